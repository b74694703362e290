/*
 * Shows a grid dialog listing each stratification group of the given sampling settings beside a
 * number of cases, and turns the edited counts back into one space-separated string. The
 * constructor loads rows from the settings before table setup. On OK the grid is validated and
 * each count is parsed as an integer and summed. The dialog result becomes Retry on any failure or
 * a total of 1 or less, and OK otherwise; the caller then reads the string through
 * NOfCasesInEachStrata.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Engine;
using System.Data;
using AlreRen.DataMinerRecipe.Core;
namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public class StratifiedSamplingDefNoOfCase : GridBase
    {
        /// <summary>
        /// Source of the groups and stored counts; this class only reads it.
        /// </summary>
        private AlreRen.DataMinerRecipe.Model.SamplingCasesForModeling m_Sampling = null;
        /// <summary>
        /// Reset to empty on each OK attempt that passes grid validation, then built as counts each
        /// followed by one space, so rows 10 and 20 give "10 20 ".
        /// </summary>
        private string m_NOfCasesInEachStrata = null;

        #region Constructor & UI Overrides...
        public StratifiedSamplingDefNoOfCase(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp,
            ref AlreRen.DataMinerRecipe.Model.SamplingCasesForModeling sampling)
            : base(pp, false)
        {
            m_Sampling = sampling;
            Initialize();
            FillTable();
            InitializeTable();

            AddMouseMoveEventsForControl();
        }
        #endregion Constructor & Methods...


        #region UI Overrides
        protected override void InitializeTable()
        {
            base.InitializeTable();
        }
        private void FillTable()
        {            
            // With no settings or groups there is nothing to list, so the grid is left as it is.
            if (m_Sampling == null
                || m_Sampling.StratifiedSamplingSettings == null
                || m_Sampling.StratifiedSamplingSettings.StratificationGroups == null)
                return;

            string[] nOfCasesForEachStrata = null;
            if (m_Sampling.StratifiedSamplingSettings.NumberOfCasesForEachStrata != null)
            {
                // Trimming removes the trailing space that OnOK leaves, so "10 20 " splits into
                // exactly two entries.
                nOfCasesForEachStrata = m_Sampling.StratifiedSamplingSettings.NumberOfCasesForEachStrata.Trim().Split(' ');
                // A stored list whose length differs from the group count throws instead of being
                // partly applied; a null list gives every row 0.
                if (nOfCasesForEachStrata.Length != m_Sampling.StratifiedSamplingSettings.StratificationGroups.Count)
                    throw new Exception(Message.ID_STATISTICA_DataPreparation_StrataNumberNotMatch);
            }                

            // Clears old rows so that filling again does not duplicate groups.
            m_DataView.Table.Rows.Clear();
            string strRow = "";
            for (int i = 0; i < m_Sampling.StratifiedSamplingSettings.StratificationGroups.Count; i++)
            {
                DataRow row = m_DataView.Table.NewRow();
                strRow = "";
                // A group is a list of values joined by hyphens; values A and 3 give "A-3" once
                // the trailing hyphen is trimmed.
                foreach (object ret in (ArrayList)m_Sampling.StratifiedSamplingSettings.StratificationGroups[i])
                    strRow += ret.ToString() + "-";
                if (strRow != null)
                    strRow = strRow.TrimEnd('-');
                row[0] = strRow;

                if (nOfCasesForEachStrata != null && i < nOfCasesForEachStrata.Length)
                    row[1] = double.Parse(nOfCasesForEachStrata[i]);
                else
                    row[1] = 0;

                m_DataView.Table.Rows.Add(row);
            }
        }

		protected override void OnOK()
        {   
			// DataSet receives a one-item list holding 0; any exception it throws is shown with
			// its text and the result is set to Retry.
			ArrayList arr = new ArrayList();
			arr.Add(0);
			try
			{
				DataSet(ref m_DataView, (ArrayList)arr);
			}
			catch (Exception ex)
			{
				Resource.MessageBoxOK(Message.ID_STATISTICA_DataPreparation_StrataNumberNotProper + "\n" + ex.Message,ProjectProperties);
				DialogResult = DialogResult.Retry;
				return;
			}

			m_NOfCasesInEachStrata = "";			
			int total = 0;
			foreach(DataRow row in m_DataView.Table.Rows)
			{
                try
                {
				    // The count must parse as an integer even though the column is typed double,
				    // so a value such as 2.5 fails here and sets Retry.
				    total += int.Parse(row[1].ToString());
                }
                catch (Exception ex)
                {
                    Resource.MessageBoxOK(Message.ID_STATISTICA_DataPreparation_StrataNumberNotProper + "\n" + ex.Message, ProjectProperties);
                    DialogResult = DialogResult.Retry;
                    return;
                }
				m_NOfCasesInEachStrata = m_NOfCasesInEachStrata + row[1].ToString() + " ";
			}
			// The total must exceed 1, e.g. 1 is rejected and 1+1 accepted.
			if(total <= 1)
			{
				DialogResult = DialogResult.Retry;
				Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_Sampling_TotalNumberShouldBeGreaterThan1,ProjectProperties);				
			}
			else
				DialogResult = DialogResult.OK;
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// Handled is set and the base is not called, so the help shown is this dialog's own
			// help ID.
			hevent.Handled = true;
			ApplicationView.CallHelp(HelpIds.ID_HelpID_StratifiedSamplingDefNoOfCase);
		}

		protected override string GetTextToolTip(Control c)
		{
			// The two buttons and the grid get this dialog's tooltips; any other control uses the
			// base text.
			if (c == buttonXPCancel) return ToolTips.StratifiedSamplingDialog_buttonXPCancel;
			else if (c == buttonXPOK) return ToolTips.StratifiedSamplingDialog_buttonXPOK;
			else if (c == gridStrata) return ToolTips.StratifiedSamplingDialog_gridStrata;
			else return base.GetTextToolTip(c);
		}
		#endregion 


		#region Properties...

        /// <summary>
        /// returns space separated "n" number of cases in strata
        /// where "n" is total number strata
        /// </summary>
		internal string NOfCasesInEachStrata
		{
			get
			{
				return m_NOfCasesInEachStrata;
			}
		}
		#endregion

		#region Logic Methods & Overrides...
		protected override ColumnDefinition[] Columns
		{
			get
			{
				// Builds a new definition on each read: column 0 is the group label as a string
				// and column 1 the approximate case count as a double, matching FillTable's row[0]
				// and row[1].
				return new ColumnDefinition[]{new ColumnDefinition(Message.ID_STATISTICA_StratifiedSampling_ColumnName_StratificationGroups,typeof(string),true),
												new ColumnDefinition(Message.ID_STATISTICA_StratifiedSampling_ColumnName_ApproximateNumberOfCases,typeof(double),false)};
			}

		}
		#endregion

		#region Windows Designer Generated Code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StratifiedSamplingDefNoOfCase));
            this.SuspendLayout();
            // 
            // StratifiedSamplingDefNoOfCase
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "StratifiedSamplingDefNoOfCase";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
