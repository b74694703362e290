/*
 * Lets a COM client start model evaluation on the evaluation step by invoking the tab's evaluate
 * handler.
 */
using System;
using System.Runtime.InteropServices;


namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("54DDAB9D-CD2A-4FB7-BCC7-7BA102D5DEE5")]
   public class EvaluationView : StepView
   {
      public EvaluationView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }
      private AlreRen.DataMinerRecipe.View.EvaluationView Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.EvaluationView;
         }
      }

      public void EvaluateModels()
      {
         // Both sender and event args are null, so the handler receives no payload.
         Tab.buttonEvaluationViewEvaluateModels_Click(null, null);
      }
   }
}
