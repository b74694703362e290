/*
 * Lets COM clients read and replace the validation sampling settings of the data-cleaning step by
 * going straight to the DataCleaning model behind the wrapped tab, without touching any control.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.DataMinerRecipe.Interfaces;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("AC913ECB-F124-43DA-AD53-FCC88D86BAF2")]
   public class DataForAnalysisView : StepView
   {
      public DataForAnalysisView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }
      private AlreRen.DataMinerRecipe.View.DataCleaning Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.DataCleaning;
         }
      }

      public AlreRen.DataMinerRecipe.Model.Sampling Sampling
      {
         get
         {
            // If the tab's model is not a DataCleaning, the as cast gives null and the member
            // access throws.
            return (Tab.StepModel as AlreRen.DataMinerRecipe.Model.DataCleaning).ValidationSampling;
         }
         set
         {
            (Tab.StepModel as AlreRen.DataMinerRecipe.Model.DataCleaning).ValidationSampling = value;
         }
      }
   }
}
