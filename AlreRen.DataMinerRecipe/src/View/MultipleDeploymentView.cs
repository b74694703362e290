/*
 * Deployment tab for multiple models: it hides the write-back, variable-assignment and
 * output-label controls, shrinks the local deployment group, and reports model mode 1 with no
 * variable name.
 */
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MultipleDeploymentView : DeploymentView
	{
		public MultipleDeploymentView() : base()
		{
		}

		protected override void InitializeComponent()
		{
			base.InitializeComponent();
			checkBoxWriteBackToDataFile.Visible = false;
            buttonXPAssignVariables.Visible = false;
            labelOutputVariable.Visible = false;
			groupBoxLocalDeployment.Height = groupBoxLocalDeployment.Height - 50;
			buttonViewCode.Location = new System.Drawing.Point(groupBoxLocalDeployment.Location.X, groupBoxLocalDeployment.Location.Y + groupBoxLocalDeployment.Height + 8);
			buttonDeployToSTATISTICAEnterprise.Location = new System.Drawing.Point(buttonViewCode.Location.X, buttonViewCode.Location.Y + buttonViewCode.Height + 8);
		}

		protected override string VariableNameForDeployment
		{
			get
			{
				// we don't send value for this tag
				return null;
			}
		}

		protected override int MultipleDeploymentModel
		{
			get
			{
				return 1;
			}
        }
	}
}
