/*
 * Editable grid for the misclassification cost matrix of an Evaluation. PrepareTable turns the
 * matrix into a square table with one row per observed code and one column per predicted code
 * after a text label column. On OK, SetMissclassification writes every cell back into the matrix.
 * Diagonal cells start empty, and any empty cell is saved as cost 1. CostChanged tells whether the
 * latest OK changed any entered value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.View
{
	[ComVisible(false)]
	class MissclassificationCostGridDialog :GridDialog
	{
		private Evaluation m_Evaluation= null;
        private bool m_bCostChanged = false;
        public MissclassificationCostGridDialog(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, Evaluation eval):base(pp)
		{
			EvaluationModel= eval;
			OnOkResult = DialogResult.None;
			Initialize();
			// Set before the table is passed to Initialize below, so its label column is already
			// treated as a header.
			TreatFirstColumnOfTableAsHeaderColumn = true;
			Initialize(PrepareTable(),false,false,false,true, true);
		}

		protected override void buttonXPOK_Click(object sender, EventArgs e)
		{
			OnOkReadInput(true);
			// With missing data the message is shown and the dialog stays open without saving.
			if (MissingData)
			{
                Resource.MessageBoxWithOwnerWindow(Message.ID_STATISTICA_Evaluation_CostNotProper, this);
				return;
			}
            // Cleared before comparing, so the flag covers only this OK.
            m_bCostChanged = false;
			SetMissclassification(GridData);
			base.Dispose();
		}

		private void SetMissclassification(DataTable dT)
		{
            MissclassificationCosts cost = EvaluationModel.MissclassificationCostMatrix;
            // Codes are 1-based here: table row i-1 and column j hold the cost for the code pair
            // (i-1, j-1), and column 0 is the label.
            for (int i = 1; i <= cost.Codes.Length; i++)
            {
                DataRow dR = dT.Rows[i - 1];
                for (int j = 1; j <= cost.Codes.Length; j++)
                {
                    // Only non-empty cells are compared, so blanking a cell never sets the flag.
                    if (dR[j] != DBNull.Value && Convert.ToDouble(dR[j]) != cost.Value(cost.Codes[i - 1], cost.Codes[j - 1]))
                    {
                        m_bCostChanged = true;
                    }
                    // Every pair is written, diagonal included; with 3 codes that makes 9 AddCost
                    // calls, and blank cells become 1.
                    cost.AddCost(cost.Codes[i - 1], cost.Codes[j - 1], dR[j] != DBNull.Value ? Convert.ToDouble(dR[j]) : 1);
                }
            }
		}

		private DataTable PrepareTable()
		{
            // A null matrix makes this return null instead of a table.
            MissclassificationCosts cost = EvaluationModel.MissclassificationCostMatrix;
            string[] str = new string[2] { Message.ID_STATISTICA_Observed, Message.ID_STATISTICA_Predicted };
			if (cost != null)
			{
				DataTable tbl = new DataTable("Missclassification cost");

				string s = "";
                // i = 0 gives the label column an empty name; the others become "Predicted" plus a
                // line break plus the code, so two codes with the same label would give duplicate
                // column names, which the table rejects.
                for (int i = 0; i <= cost.Codes.Length; i++)
				{
					if (i != 0)
					{
                        if (cost.IsTextCodeAvailableForDisplay)
                            s = str[1] + " \n" + cost.TextCodes[i - 1];
                        else
                            s = str[1] + " \n" + cost.Codes[i - 1].ToString();
					}
					// The label column holds text; the cost columns hold doubles.
					DataColumn c = new DataColumn(s, (i == 0 ? typeof(System.String) : typeof(System.Double)));
					c.ReadOnly = false;
					tbl.Columns.Add(c);
				}
                for (int i = 1; i <= cost.Codes.Length; i++)
				{
					DataRow r = tbl.NewRow();
                    if (cost.IsTextCodeAvailableForDisplay)
                        r[0] = str[0] + " \n" + cost.TextCodes[i - 1];
                    else
                        r[0] = str[0] + " \n" + cost.Codes[i - 1].ToString();
                    for (int j = 1; j <= cost.Codes.Length; j++)
					{
						// The diagonal starts empty; on OK it is saved as cost 1.
						if (i == j)
							r[j] = DBNull.Value;
						else
							r[j] = cost.Value(cost.Codes[i - 1], cost.Codes[j - 1]);
					}
					tbl.Rows.Add(r);
				}
				return tbl;
			}
			return null;
		}
		protected override string GetTextToolTip(Control c)
		{
			if (c == m_DataGridView)
			{
				return ToolTips.MissclassificationCostGridDialog_DataGridView;
			}
			else if (c == buttonXPCancel)
			{
				return ToolTips.MissclassificationCostGridDialog_buttonXPCancel;
			}
			else if (c == buttonXPOK)
			{
				return ToolTips.MissclassificationCostGridDialog_buttonXPOK;
			}
			return base.GetTextToolTip(c);
		}

        private Evaluation EvaluationModel 
		{
            get
            {
                return m_Evaluation;
            }
            set
            {
                m_Evaluation = value;
            }
        }

        internal bool CostChanged
        {
            get
            {
                return m_bCostChanged;
            }
        }
        internal override string TitleText
        {
            get
            {
                return Message.ID_STATISTICA_Evaluation_MissclassificationDialogTitle;
            }
        }

        internal override  object RowHeight
        {
            get
            {
                return 30;
            }
        }
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissclassificationCostGridDialog));
			this.SuspendLayout();
			// 
			// MissclassificationCostGridDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MissclassificationCostGridDialog";
			this.ResumeLayout(false);

		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// Marked handled so the base form does not process the help request as well.
			hevent.Handled = true; 
			// Show help here...
			ApplicationView.CallHelp(HelpIds.ID_HelpID_MissclassificationCostGridDialog);
		}

		internal override string HelpID
		{
			get
			{
				return HelpIds.ID_HelpID_MissclassificationCostGridDialog;
			} 
		}
	}
}
