/*
 * Gives COM clients access to the deployment step's settings by reading and writing the Deployment
 * model behind the wrapped tab for the deploy file and the assigned variables. Only
 * WriteBackToDeployedFile goes through a tab control.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("25E978A4-88B1-4F21-A497-063D62D4789F")]
   public class DeploymentView : StepView
   {
      public DeploymentView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }
      private AlreRen.DataMinerRecipe.View.DeploymentView Tab
      {
         get
         {
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.DeploymentView;
         }
      }

      private AlreRen.DataMinerRecipe.Model.Deployment ModelDep
      {
         get
         {
            // This is resolved on every access; a tab whose model is not a Deployment yields null
            // here, and the calling property then throws NullReferenceException.
            return Tab.StepModel as AlreRen.DataMinerRecipe.Model.Deployment;
         }
      }

      public string DeployFile
      {
         get
         {
            return ModelDep.DeployFile;
         }
         set
         {
            ModelDep.DeployFile = value;
         }
      }

      public bool WriteBackToDeployedFile
      {
         get
         {
            return ModelDep.WriteBackToDeployedFile;
         }
         // The getter reads the model flag, while this setter changes the tab's checkbox rather
         // than the model.
         set
         {
            Tab.checkBoxWriteBackToDataFile.Checked = value;
         }
      }

      public string AssignedVariables
      {
         get
         {
            return ModelDep.AssignedVariables;
         }
         set
         {
            ModelDep.AssignedVariables = value;
         }
      }

      public string AssignedVariableNames
      {
         get
         {
            return ModelDep.AssignedVariableNames;
         }
         set
         {
            ModelDep.AssignedVariableNames = value;
         }
      }
   }
}
