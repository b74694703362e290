/*
 * Exposes the model-building step to COM. Five booleans mirror the tab's algorithm checkboxes, and
 * AddKeyValueToDictionary records per-analysis settings in the step model. BuildModel and
 * QuickResultsForSelectedModel invoke the tab's button handlers directly. Tick the algorithms and
 * fill the dictionary before calling BuildModel, since the handler runs as soon as it is called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using STATISTICA;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("00BE9C8A-2F20-47C6-B99D-87A157936DC5")]
   public class ModelBuildingView : StepView
   {
      public ModelBuildingView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }

      private AlreRen.DataMinerRecipe.View.ModelBuilding Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.ModelBuilding;
         }
      }
      
      /// <summary>
      /// Reads the model through m_StepTabBase rather than through the Tab cast, so it does not
      /// depend on the tab being a ModelBuilding view.
      /// </summary>
      private AlreRen.DataMinerRecipe.Model.ModelBuilding ModelMB
      {
         get
         {
            return m_StepTabBase.StepModel as AlreRen.DataMinerRecipe.Model.ModelBuilding;
         }
      }

      private AlreRen.DataMinerRecipe.Engine.ModelBuilding EngineMB
      {
         get
         {
            // Resolves the engine object behind the tab, which is used to check the target
            // variable's type before asking for quick results.
            return Tab.Step as AlreRen.DataMinerRecipe.Engine.ModelBuilding;
         }
      }

      public bool CheckCART
      {
         get
         {
            return Tab.checkBoxCART.Checked;
         }
         set
         {
            Tab.checkBoxCART.Checked = value;
         }
      }

      public bool CheckRandomForest
      {
         get
         {
            return Tab.checkBoxRandomForest.Checked;
         }
         set
         {
            Tab.checkBoxRandomForest.Checked = value;
         }
      }

      public bool CheckBoostingTree
      {
         get
         {
            return Tab.checkBoxBoostingTrees.Checked;
         }
         set
         {
            Tab.checkBoxBoostingTrees.Checked = value;
         }
      }

      public bool CheckNeuralNetworks
      {
         get
         {
            return Tab.checkBoxNeuralNetworks.Checked;
         }
         set
         {
            Tab.checkBoxNeuralNetworks.Checked = value;
         }
      }

      public bool CheckSVM
      {
         get
         {
            return Tab.checkBoxSVM.Checked;
         }
         set
         {
            Tab.checkBoxSVM.Checked = value;
         }
      }

      public void AddKeyValueToDictionary(AnalysisIdentifier analysisid, Object key, Object value)
      {
         KeyValueCustomCollection keyval = Tab.StepModel.Dictionary(analysisid as object);
         // Calls ReplaceOrAddValueAtKey rather than Add, as the feature-selection view does, so
         // writing a key a second time goes through the replacing path.
         keyval.ReplaceOrAddValueAtKey(key, value);
      }

      public void BuildModel()
      {
         Tab.buttonBuildModel_Click(null, null);
      }

      public void QuickResultsForSelectedModel()
      {
         // When the target variable is not continuous, the call does nothing and reports nothing
         // to the caller.
         if (EngineMB.IsTargetVariableContinuous)
            Tab.buttonModelBuildingQuickViewResultsForSelectedModels_Click(null, null);
      }
   }
}
