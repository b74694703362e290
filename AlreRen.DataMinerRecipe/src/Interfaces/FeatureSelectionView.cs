/*
 * Exposes the feature-selection step to COM. Three booleans mirror the tab's method radio buttons,
 * and AddKeyValueToDictionary stores a setting in the step model's dictionary for a given
 * analysis.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using STATISTICA;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("7E6EB40E-9DA9-42F8-B3B0-DD4889518FFE")]
   public class FeatureSelectionView : StepView
   {
      public FeatureSelectionView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }
      private AlreRen.DataMinerRecipe.View.FeatureSelection Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.FeatureSelection;
         }
      }

      public bool CART
      {
         get
         {
            return Tab.radioButtonFeatureSelectionCART.Checked;
         }
         set
         {
            Tab.radioButtonFeatureSelectionCART.Checked = value;
         }
      }

      public bool FeatureSelection
      {
         get
         {
            return Tab.radioButtonFeatureSelection.Checked;
         }
         set
         {
            Tab.radioButtonFeatureSelection.Checked = value;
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

      public void AddKeyValueToDictionary(AnalysisIdentifier analysisid, Object key, Object value)
      {
         // The identifier is passed as a plain object to pick which dictionary the model returns.
         KeyValueCustomCollection keyval = Tab.StepModel.Dictionary(analysisid as object);
         // This uses Add, whereas the model-building view uses ReplaceOrAddValueAtKey; what a
         // repeated key does here depends on KeyValueCustomCollection.Add.
         keyval.Add(key, value);
      }
   }
}
