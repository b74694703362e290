/*
 * Shows a grid with one row per built model, giving its name, error figures, optional
 * correlations, an evaluation checkbox and an annotation. FillTable fills the rows from the
 * model-building model, and the column layout comes from the engine's header ids. ReadUserInput
 * copies the checkbox and annotation back into each model. It reports whether later steps must be
 * re-evaluated, asking for confirmation when the models have already been validated.
 */
namespace AlreRen.DataMinerRecipe.View
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComVisible(false)]
    public partial class ModelSelectAnnotate : GridBase
    {
        private Model.ModelBuilding m_MBModel = null;
        private Engine.ModelBuilding m_eMB = null;

        /// <summary>
        /// mb is passed by reference but only the reference is stored, so edits made through
        /// ReadUserInput reach the caller's models. The order is Initialize, then FillTable writing
        /// rows into m_DataView's table, then InitializeTable, and finally the dialog is sized to
        /// 800 by 289.
        /// </summary>
        public ModelSelectAnnotate(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, ref AlreRen.DataMinerRecipe.Model.ModelBuilding mb, AlreRen.DataMinerRecipe.Engine.ModelBuilding emb)
            : base(pp, true)
        {
            m_MBModel = mb;
            m_eMB = emb;

            Initialize();
            FillTable();
            InitializeTable();

            InitializeDialog(Message.ID_STATISTICA_DMR_ModelBuild_SelectAnnotateDialog, new System.Drawing.Size(800, 289));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void FillTable()
        {
            // When there are no models, this returns without clearing the table.
            if (m_MBModel == null || m_MBModel.Models == null) return;

            m_DataView.Table.Rows.Clear();
            foreach (System.Collections.DictionaryEntry kvp in m_MBModel.Models)
            {
                System.Data.DataRow row = m_DataView.Table.NewRow();
                int i = 0;

                // These flags decide which optional cells exist. For a categorical target with a
                // validation sample, a row holds key, name, training error, validation error,
                // selected and annotation, so i ends at 6.
                bool isValidation = m_eMB.ProjectProperties.IsValidationSampleExists;
                bool isCategorical = m_eMB.TargetVariableType == Core.Enums.TypeOfVariable.Categorical;

                row[i++] = kvp.Key.ToString();
                AlreRen.DataMinerRecipe.Model.SingleModel sModel = (AlreRen.DataMinerRecipe.Model.SingleModel)((AlreRen.DataMinerRecipe.Core.ObjectWithKey)kvp.Value).Value;
                row[i++] = sModel.ModelName;
                row[i++] = sModel.PercentageTrainingError;
                if (isValidation) row[i++] = sModel.PercentageValidationError;
                if (!isCategorical)
                {
                    // A NaN correlation leaves its cell unassigned but still advances i, so every
                    // later value lands in the same column for every row.
                    if (!Double.IsNaN(sModel.TrainingCorrelationCoeff))
                        row[i++] = sModel.TrainingCorrelationCoeff;
                    else
                        i++;
                    if (isValidation)
                    {
                        if (!Double.IsNaN(sModel.ValidationCorrelationCoeff))
                            row[i++] = sModel.ValidationCorrelationCoeff;
                        else
                            i++;
                    }
                }
                row[i++] = sModel.ModelSelectedForEvaluation;
                // A null annotation is stored as an empty string so the grid cell never holds a
                // null.
                row[i++] = sModel.Annotation == null ? "" : sModel.Annotation;

                m_DataView.Table.Rows.Add(row);
            }
        }

        /// <summary>
        /// The body is empty, so pressing OK writes nothing back itself; changes reach the models
        /// only through ReadUserInput.
        /// </summary>
        protected override void OnOK()
        {
        }

        internal bool ReadUserInput()    // true if any value changed, false if no changes
        {
            // The last two columns are the evaluation checkbox and the annotation. With 8 columns,
            // colIxLastCheck is 6 and colIxAnno is 7, and columns 0 to 5 are the ones passed to
            // DataSet.
            int colIxLastCheck = m_DataView.Table.Columns.Count - 2;
            int colIxAnno = colIxLastCheck + 1;
            System.Collections.ArrayList edit = new System.Collections.ArrayList();
            for (int i = 0; i < colIxLastCheck; i++) edit.Add(i);
            DataSet(ref m_DataView, edit);

            bool forceReEval = false;

            foreach (System.Data.DataRow row in m_DataView.Table.Rows)
            {
                // Column 0 holds the key written by FillTable, which is used here to look the
                // model up again.
                AlreRen.DataMinerRecipe.Model.SingleModel sModel = (AlreRen.DataMinerRecipe.Model.SingleModel)m_MBModel.Models.GetValueAtKey(row[0]);
                string annotation = row[colIxAnno] == System.DBNull.Value ? "" : (string)row[colIxAnno];

                if (sModel.ModelSelectedForEvaluation != (bool)row[colIxLastCheck] ||
                    sModel.Annotation != annotation)
                {
                    // When the models are not yet validated, any change forces re-evaluation
                    // without a prompt. Otherwise the user is asked once, and the first Yes covers
                    // every later changed row.
                    if (!m_MBModel.IsValidated)
                        forceReEval = true;
                    else
                    {
                        if (!forceReEval)   // only ask once
                        {
                            // Answering No returns false at once. Rows earlier in the loop keep
                            // the values already written to their models, and this row and the
                            // ones after it are left unchanged.
                            if (Core.Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_STAApplication_Message_DoYouWishToDeleteSubsequentSteps, MessageBoxButtons.YesNo, ProjectProperties) == DialogResult.Yes)
                                forceReEval = true;
                            else
                                return false;
                        }
                    }
                }
                // Values are written back for every row, changed or not. An empty annotation cell
                // becomes an empty string.
                sModel.ModelSelectedForEvaluation = (bool)row[colIxLastCheck];
                if (row[colIxAnno] == System.DBNull.Value) sModel.Annotation = ""; else sModel.Annotation = (string)row[colIxAnno];
            }

            return forceReEval;
        }

        protected override string GetTextToolTip(Control c)
        {
            if (c == gridStrata)
                return ToolTips.ModelSelectAnnotate_gridStrata;
            else if (c == buttonXPCancel)
                return ToolTips.ModelSelectAnnotate_buttonXPCancel;
            else if (c == buttonXPOK)
                return ToolTips.ModelSelectAnnotate_buttonXPOK;
            else
                return base.GetTextToolTip(c);

        }

        /// <summary>
        /// With n header ids this builds n-1 columns. Take n = 7: columns 0 to 3 are strings from
        /// hIds[0..3] with true, column 4 is the bool checkbox from hIds[4], and column 5 is the
        /// string annotation from hIds[6]. That leaves hIds[5] unused.
        /// </summary>
        protected override ColumnDefinition[] Columns
        {
            get
            {
                string[] hIds = m_eMB.ColumnHeaderIds;
                ColumnDefinition[] cd = new ColumnDefinition[hIds.Length - 1];

                for (int i = 0; i < hIds.Length - 1; i++)
                {
                    if (i == hIds.Length - 2)
                        cd[i] = new ColumnDefinition(hIds[i + 1], typeof(string), false);
                    else if (i == hIds.Length - 3)
                        cd[i] = new ColumnDefinition(hIds[i], typeof(bool), false);
                    else
                        cd[i] = new ColumnDefinition(hIds[i], typeof(string), true);
                }
                return cd;
            }
        }

        /// <summary>
        /// This is a fixed 40-pixel header height for the grid.
        /// </summary>
        internal override int ColumnHeaderHeightForGrid
        {
            get
            {
                return 40;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSelectAnnotate));
            this.SuspendLayout();

            // 
            // ModelSelectAnnotate
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ModelSelectAnnotate";
            this.ResumeLayout(false);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = true;
            ApplicationView.CallHelp(HelpIds.ID_HelpID_ModelSelectAnnotate);
        }

        /// <summary>
        /// It returns the same help id that OnHelpRequested opens.
        /// </summary>
        internal override string HelpID
        {
            get
            {
                return HelpIds.ID_HelpID_ModelSelectAnnotate;
            }
        }
    }
}
