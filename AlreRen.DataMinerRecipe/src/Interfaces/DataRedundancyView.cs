/*
 * Drives the data-redundancy step from COM. Three boolean properties mirror the tab's radio
 * buttons for the correlation method, and ApplyRedundancy runs the tab's apply handler. Set the
 * method properties before calling ApplyRedundancy, because it calls the handler immediately.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("D52886D2-EAF3-43FA-B3E2-E89C0347E495")]
   public class DataRedundancyView : StepView
   {
      public DataRedundancyView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }

      private AlreRen.DataMinerRecipe.View.DataRedundancy Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.DataRedundancy;
         }
      }

      public bool CorrelationCoefficient
      {
         get
         {
            return Tab.radioButtonCorrelationCoefficient.Checked;
         }
         set
         {
            // Setting false only clears this button; no other button is checked as a result.
            Tab.radioButtonCorrelationCoefficient.Checked = value;
         }
      }

      public bool SpearmanRankCorrelation
      {
         get
         {
            return Tab.radioButtonSpearmanRankCorrelation.Checked;
         }
         set
         {
            Tab.radioButtonSpearmanRankCorrelation.Checked = value;
         }
      }


      public bool None
      {
         get
         {
            return Tab.radioButtonNone.Checked;
         }
         set
         {
            Tab.radioButtonNone.Checked = value;
         }
      }

      public void ApplyRedundancy(bool bShowDialogForVariableDeletion) // call redundancy algorithm
      {
         // The caller's flag rides in m_Boolean, and the sender passed to the handler is null.
         EventArgsDerived ea = new EventArgsDerived();
         ea.m_Boolean = bShowDialogForVariableDeletion;
         Tab.buttonApplyRedundancy_Click(null, ea);
      }
   }
}
