/*
 * Edits the stratified sampling settings of one node's data file on a working copy, m_Sampling,
 * and assigns that copy back only when OK passes its checks. The constructor fills the copy from
 * the node's current sampling, which it reaches through m_Node and the project properties. It then
 * builds the controls and pushes the copy into them with UpdateControl. The strata-variable button
 * picks variables from the opened data and resets the dependent strata settings when the choice
 * changes. The per-stratum button builds the strata from the data and collects a case count for
 * each in a nested dialog. On OK the control values are written into the copy, validated, and
 * assigned as the data file's sampling.
 */
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.View
{
	/// <summary>
	/// Диалоговое окно для задания параметров стратифицированной выборки
	/// </summary>
	[ComVisible(false)]
	public class StratifiedSamplingDialog :BaseDialogForm
    {
        private System.Windows.Forms.Button buttonStrataVariables;
        private System.Windows.Forms.Label labelStrataVariables;
        private System.Windows.Forms.Button buttonXPOK;
        private System.Windows.Forms.Button buttonXPCancel;
        private System.Windows.Forms.GroupBox groupBoxEqualNumberOfCases;
        private System.Windows.Forms.CheckBox checkBoxMaxNumFromSmallStratum;
        private System.Windows.Forms.Label labelNumberOfCases;
        private System.Windows.Forms.RadioButton radioButtonSpecNumCasesEachStratum;
        private System.Windows.Forms.Button buttonXPSpecNumOfCases;
        private System.Windows.Forms.RadioButton radioButtonSelEqualNumOfCases;
        /// <summary>
        /// InitializeComponent gives this a range of 1 to 10,000,000 and a default of 50.
        /// UpdateControl then overwrites the value from the settings.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfCases;
        private System.ComponentModel.Container components = null;

        #region Defines
        /// <summary>
        /// Класс инкапсулирующий тег узла (Содержит информацию об узле, для связи View с другими компонентами)
        /// </summary>
        private NodeTag m_Node = null;

        #region New

        /// <summary>
        /// Model для хранения информации о семплинге
        /// </summary>
        private SamplingCasesForModeling m_Sampling = new SamplingCasesForModeling();


        #endregion
        #endregion


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pp">Kласс для доступа к рабочему проекту</param>
        /// <param name="nodetag">Класс инкапсулирующий тег узла (Содержит информацию об узле, для связи View с другими компонентами)</param>
        public StratifiedSamplingDialog(ProjectProperties pp, NodeTag nodetag)
            : base(pp)
        {
            // Sampling, DataDefinitionModel and the other node properties all resolve through
            // m_Node, so it is assigned before any of them is read.
            m_Node = nodetag;
            // m_Sampling stays a separate object from Sampling, and Copy fills it from the stored
            // settings. Only the OK handler assigns it back to Sampling.
            if (Sampling != null)
                m_Sampling.Copy(Sampling);
            else
                m_Sampling = new SamplingCasesForModeling();

            // The controls must exist before UpdateControl sets them. The designer defaults
            // (equal-number mode, the max-from-smallest box checked, 50 cases) are then replaced
            // by the copied settings.
            InitializeComponent();
            UpdateControl();
            AddMouseMoveEventsForControl();
        }

        #region InitializeComponents
        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Создание элементов диалогового окна
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StratifiedSamplingDialog));
            this.buttonStrataVariables = new System.Windows.Forms.Button();
            this.labelStrataVariables = new System.Windows.Forms.Label();
            this.buttonXPOK = new System.Windows.Forms.Button();
            this.buttonXPCancel = new System.Windows.Forms.Button();
            this.groupBoxEqualNumberOfCases = new System.Windows.Forms.GroupBox();
            this.numericUpDownNumberOfCases = new System.Windows.Forms.NumericUpDown();
            this.labelNumberOfCases = new System.Windows.Forms.Label();
            this.checkBoxMaxNumFromSmallStratum = new System.Windows.Forms.CheckBox();
            this.radioButtonSelEqualNumOfCases = new System.Windows.Forms.RadioButton();
            this.radioButtonSpecNumCasesEachStratum = new System.Windows.Forms.RadioButton();
            this.buttonXPSpecNumOfCases = new System.Windows.Forms.Button();
            this.groupBoxEqualNumberOfCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCases)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStrataVariables
            // 
            this.buttonStrataVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonStrataVariables.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonStrataVariables, "buttonStrataVariables");
            this.buttonStrataVariables.Name = "buttonStrataVariables";
            this.buttonStrataVariables.UseVisualStyleBackColor = false;
            this.buttonStrataVariables.Click += new System.EventHandler(this.buttonStrataVariables_Click);
            // 
            // labelStrataVariables
            // 
            this.labelStrataVariables.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labelStrataVariables, "labelStrataVariables");
            this.labelStrataVariables.Name = "labelStrataVariables";
            // 
            // buttonXPOK
            // 
            this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.UseVisualStyleBackColor = false;
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // buttonXPCancel
            // 
            this.buttonXPCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonXPCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPCancel, "buttonXPCancel");
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.UseVisualStyleBackColor = false;
            // 
            // groupBoxEqualNumberOfCases
            // 
            this.groupBoxEqualNumberOfCases.Controls.Add(this.numericUpDownNumberOfCases);
            this.groupBoxEqualNumberOfCases.Controls.Add(this.labelNumberOfCases);
            this.groupBoxEqualNumberOfCases.Controls.Add(this.checkBoxMaxNumFromSmallStratum);
            resources.ApplyResources(this.groupBoxEqualNumberOfCases, "groupBoxEqualNumberOfCases");
            this.groupBoxEqualNumberOfCases.Name = "groupBoxEqualNumberOfCases";
            this.groupBoxEqualNumberOfCases.TabStop = false;
            // 
            // numericUpDownNumberOfCases
            // 
            resources.ApplyResources(this.numericUpDownNumberOfCases, "numericUpDownNumberOfCases");
            this.numericUpDownNumberOfCases.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDownNumberOfCases.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfCases.Name = "numericUpDownNumberOfCases";
            this.numericUpDownNumberOfCases.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // labelNumberOfCases
            // 
            resources.ApplyResources(this.labelNumberOfCases, "labelNumberOfCases");
            this.labelNumberOfCases.Name = "labelNumberOfCases";
            // 
            // checkBoxMaxNumFromSmallStratum
            // 
            this.checkBoxMaxNumFromSmallStratum.Checked = true;
            this.checkBoxMaxNumFromSmallStratum.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxMaxNumFromSmallStratum, "checkBoxMaxNumFromSmallStratum");
            this.checkBoxMaxNumFromSmallStratum.Name = "checkBoxMaxNumFromSmallStratum";
            this.checkBoxMaxNumFromSmallStratum.CheckedChanged += new System.EventHandler(this.checkBoxMaxNumFromSmallStratum_CheckedChanged);
            // 
            // radioButtonSelEqualNumOfCases
            // 
            this.radioButtonSelEqualNumOfCases.Checked = true;
            resources.ApplyResources(this.radioButtonSelEqualNumOfCases, "radioButtonSelEqualNumOfCases");
            this.radioButtonSelEqualNumOfCases.Name = "radioButtonSelEqualNumOfCases";
            this.radioButtonSelEqualNumOfCases.TabStop = true;
            this.radioButtonSelEqualNumOfCases.CheckedChanged += new System.EventHandler(this.radioButtonSelEqualNumOfCases_CheckedChanged);
            // 
            // radioButtonSpecNumCasesEachStratum
            // 
            resources.ApplyResources(this.radioButtonSpecNumCasesEachStratum, "radioButtonSpecNumCasesEachStratum");
            this.radioButtonSpecNumCasesEachStratum.Name = "radioButtonSpecNumCasesEachStratum";
            // 
            // buttonXPSpecNumOfCases
            // 
            this.buttonXPSpecNumOfCases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            resources.ApplyResources(this.buttonXPSpecNumOfCases, "buttonXPSpecNumOfCases");
            this.buttonXPSpecNumOfCases.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonXPSpecNumOfCases.Name = "buttonXPSpecNumOfCases";
            this.buttonXPSpecNumOfCases.UseVisualStyleBackColor = false;
            this.buttonXPSpecNumOfCases.Click += new System.EventHandler(this.buttonXPSpecNumOfCases_Click);
            // 
            // StratifiedSamplingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonXPSpecNumOfCases);
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.Controls.Add(this.buttonStrataVariables);
            this.Controls.Add(this.radioButtonSpecNumCasesEachStratum);
            this.Controls.Add(this.groupBoxEqualNumberOfCases);
            this.Controls.Add(this.labelStrataVariables);
            this.Controls.Add(this.radioButtonSelEqualNumOfCases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StratifiedSamplingDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxEqualNumberOfCases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCases)).EndInit();
            this.ResumeLayout(false);

        }

        #region LV What Completed

        /// <summary>
        /// формируем тип для закладок
        /// </summary>
        protected virtual ColumnHeader[] ListViewColumnHeader()
        {
            // Builds one ColumnHeader per text returned by ColumnsHeaders, in the same order, so
            // an override of ColumnsHeaders changes the columns produced here.
            string[] colType = ColumnsHeaders();
            ColumnHeader[] columnHeaders = new ColumnHeader[colType.Length];

            int i = 0;
            foreach (string t in colType)
            {
                columnHeaders[i] = new ColumnHeader();
                columnHeaders[i].Text = t;
                i++;
            }

            return columnHeaders;
        }

        #endregion

        #endregion

        #region LV What Completed
        /// <summary>
        /// формируем заголовки для закладок
        /// </summary>
        public virtual string[] ColumnsHeaders()
        {
            // Two columns: the stratification group and its approximate percentage.
            return (new string[] { ApplicationResource.ID_STATISTICA_DataDefinition_Sampling_ListViewHeader_StratificationGroups, 
                                   ApplicationResource.ID_STATISTICA_DataDefinition_Sampling_ListViewHeader_ApproximatePercentage});
        }
        /// <summary>
        /// добавляем вкладки для списка
        /// </summary>
        protected virtual void AddGroupsToListView()
        {
        }

        #endregion

        /// <summary>
        /// диалоговая панель для выбора cтратифицированной переменной
        /// </summary>
        private void buttonStrataVariables_Click(object sender, EventArgs e)
        {
            // DefineDataForAdvancedTabOptions fills sp. A false result disables OK and skips the
            // rest of the handler.
            STATISTICA.Spreadsheet sp = null;
            if (!ProjectProperties.DataDefinitionEngine.DefineDataForAdvancedTabOptions(ref sp))
            {
                buttonXPOK.Enabled = false;
            }
            else
            {
                buttonXPOK.Enabled = true;
                object data = sp;
                // At most three strata variables can be chosen. variableNumbersBrought receives
                // their column numbers, and numVars_text[0] receives how many were picked.
                int numOfBrought = 3;
                int[] variableNumbersBrought = new int[numOfBrought];
                int[] numVars_text = new int[1];	// положительное значение для Open Data

                #region Проба
                // When variables are already chosen, their names are mapped to column numbers in
                // the opened spreadsheet so that the selection dialog can start from them.
                if ((m_Sampling.StratifiedSamplingSettings != null) &&
                    (m_Sampling.StratifiedSamplingSettings.StrataVariables != null) &&
                    (m_Sampling.StratifiedSamplingSettings.StrataVariables.Count > 0) && (sp != null))
                {
                    int j = 0;
                    string[] varnames = new string[m_Sampling.StratifiedSamplingSettings.StrataVariables.Count];
                    foreach (object var in m_Sampling.StratifiedSamplingSettings.StrataVariables)
                        varnames[j++] = var.ToString();

                    DataMinerRecipe.Core.STATISTICAFunctionsAddIn.
                        VariableListForMappingVariableSelection(ref varnames, ref variableNumbersBrought,
                                                                                ref sp, ref numVars_text);
                }

                #endregion

                int iSuccess = 0;
                iSuccess = DataMinerRecipe.Core.STATISTICAFunctionsAddIn.
                   SelectVariable1(ref data, ApplicationResource.ID_STATISTICA,
                                                       1, numOfBrought, variableNumbersBrought, numVars_text,
                                                                        ApplicationResource.ID_STATISTICA, ProjectProperties);	// Caption: STATISTICA
                // Only a result of 1 with at least one picked variable changes the settings.
                // Otherwise the handler just releases the spreadsheet and refreshes the controls.
                if ((iSuccess == 1) && (numVars_text[0] > 0))
                {
                    System.Collections.ArrayList strvar = new System.Collections.ArrayList();
                    for (int i = 0; i < (int)numVars_text[0]; i++)
                    {
                        // Each picked column number is turned into its variable name with the
                        // formatting stripped, so the settings store names rather than positions.
                        strvar.Add(((STATISTICA._Spreadsheet)sp).StripFormatting(((STATISTICA._Spreadsheet)sp)[variableNumbersBrought[i]]));
                    }

                    if (m_Sampling.StratifiedSamplingSettings.StrataVariables == null)
                        m_Sampling.StratifiedSamplingSettings.StrataVariables = strvar;
                    else
                    {
                        // Despite its name, sameValues becomes true as soon as a position differs,
                        // or when the old list is longer than the new one. Example: old [A, B] and
                        // new [A, C] set it at i = 1. Old [A] and new [A, B] leave it false, and
                        // the count check below catches that difference.
                        bool sameValues = false;
                        ArrayList strSamplVar = m_Sampling.StratifiedSamplingSettings.StrataVariables;
                        for (int i = 0; (i < strSamplVar.Count) && !sameValues; i++)
                        {
                            if (i < strvar.Count)
                            {
                                if (!strSamplVar[i].Equals(strvar[i]))
                                    sameValues = true;
                            }
                            else
                                sameValues = true;
                        }

                        // A changed selection makes the stored groups, per-stratum counts and
                        // variable codes stale, so they are cleared before the new list is stored.
                        // An identical selection keeps all of them.
                        if (sameValues || (strSamplVar.Count != strvar.Count))
                        {
                            if (m_Sampling.StratifiedSamplingSettings.StratificationGroups != null)
                                m_Sampling.StratifiedSamplingSettings.StratificationGroups.Clear();

                            m_Sampling.StratifiedSamplingSettings.NumberOfCasesForEachStrata = null;

                            if (m_Sampling.StratifiedSamplingSettings.CodesForStrataVariables != null)
                                m_Sampling.StratifiedSamplingSettings.CodesForStrataVariables.Clear();

                            strSamplVar.Clear();
                            m_Sampling.StratifiedSamplingSettings.StrataVariables = strvar;
                        }
                    }
                }
                // The spreadsheet COM reference is released before the controls are refreshed.
                CommonFunctions.ReleaseComObject(ref sp);

                UpdateControl();
            }
        }

        /// <summary>
        /// приводим в соответствии все атрибуты контрола
        /// </summary>
        private void UpdateControl()
        {
            // The mode radio buttons are enabled only when at least one strata variable is known.
            // Null settings or a null list count as none.
            if ((m_Sampling == null) || (m_Sampling.StratifiedSamplingSettings == null) ||
                (m_Sampling.StratifiedSamplingSettings.StrataVariables == null))
                radioButtonSelEqualNumOfCases.Enabled = false;
            else
                radioButtonSelEqualNumOfCases.Enabled = m_Sampling.StratifiedSamplingSettings.StrataVariables.Count > 0;

            radioButtonSpecNumCasesEachStratum.Enabled = radioButtonSelEqualNumOfCases.Enabled;
            // When the value changes, setting Checked raises
            // radioButtonSelEqualNumOfCases_CheckedChanged. That handler writes the same value
            // back into the copy and updates the dependent enables.
            radioButtonSelEqualNumOfCases.Checked = m_Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases;

            // Likewise, a change here raises checkBoxMaxNumFromSmallStratum_CheckedChanged, which
            // enables the case count only when the box is clear and equal-number mode is on.
            checkBoxMaxNumFromSmallStratum.Checked = m_Sampling.StratifiedSamplingSettings.SelectMaxFromSmallestStratum;

            groupBoxEqualNumberOfCases.Enabled = radioButtonSelEqualNumOfCases.Checked;
            numericUpDownNumberOfCases.Value = m_Sampling.StratifiedSamplingSettings.NumberOfCases;

            // Both radio buttons are set explicitly so that the pair matches the setting whichever
            // way it points.
            radioButtonSpecNumCasesEachStratum.Checked = !m_Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases;

            // With no strata variables the label keeps its resource text.
            ArrayList strataVars = m_Sampling.StratifiedSamplingSettings.StrataVariables;
            if (strataVars == null)
                return;

            // Each name is followed by a space. For example, the list [Region, Age] shows as
            // Region Age with a trailing blank.
            string varsInString = "";
            foreach (object variable in strataVars)
                varsInString += variable.ToString() + " ";

            labelStrataVariables.Text = varsInString;
        }

        /// <summary>
        /// обработчик события клика по кнопке OK
        /// </summary>
        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            // The control values are copied into the working copy first, so the validation below
            // sees what the user chose.
            m_Sampling.SamplingMethod = SamplingMethod.Stratified;
            m_Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases = radioButtonSelEqualNumOfCases.Checked;
            m_Sampling.StratifiedSamplingSettings.SelectMaxFromSmallestStratum = checkBoxMaxNumFromSmallStratum.Checked;
            // The up-down range of 1 to 10,000,000 fits in an int, so the cast is exact.
            m_Sampling.StratifiedSamplingSettings.NumberOfCases = (int)numericUpDownNumberOfCases.Value;
            // Per-stratum mode needs valid case counts. On failure a message is shown and the
            // dialog stays open, with the copy already updated.
            if (!m_Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases)
            {
                if (!IsStratificationGroupValid(m_Sampling.StratifiedSamplingSettings))
                {
                    Resource.
                                    MessageBoxOK((Message.ID_DataDefinition_StratifiedSampling_StrataNotProperlyDefined),
                                                                                                            ProjectProperties);
                    return;
                }
            }

            // Without strata variables nothing is assigned: a message is shown and the dialog
            // stays open.
            if ((m_Sampling.StratifiedSamplingSettings != null) && (m_Sampling.StratifiedSamplingSettings.StrataVariables != null) &&
                (m_Sampling.StratifiedSamplingSettings.StrataVariables.Count > 0))
            {
                // The condition reduces to Sampling != m_Sampling.
                if ((Sampling == null) || ((Sampling != null) && (Sampling != m_Sampling)))
                {
                    if (Sampling != null)
                    {
                        // Replacing an existing sampling goes through DataDefinitionView.Modify
                        // first. A false result closes the dialog without assigning the copy.
                        if (!DataDefinitionView.Modify())
                        {
                            Close();
                            return;
                        }

                        // Sub-sample use is flagged only when an earlier sampling is replaced. A
                        // first-time assignment leaves the flag as it is.
                        DataDefinitionModel.DataFile.IsSubSampleUsed = true;
                    }

                    // Assigning the property stores the copy on the data file of this node's data
                    // definition model; this is the commit step.
                    Sampling = m_Sampling;
                }

                // The OK button has no DialogResult of its own, so the dialog closes here.
                Close();
            }
            else
            {
                Resource.
                                    MessageBoxOK((Message.ID_STATISTICA_DataPreparation_StrataVariableNotDefined_OnOK),
                                                                                                         ProjectProperties);
            }
        }

        /// <summary>
        /// проверяем на корректность описания страт
        /// </summary>
        /// <param name="ss">ссылка на класс Стратифицированного Семплинга </param>
        /// <returns> true - в случае корректного определения страт, в противном случае  - false</returns>
        private bool IsStratificationGroupValid(AlreRen.DataMinerRecipe.Model.StratifiedSampling ss)
        {
            // The groups must already be built, which the per-stratum button does, before any
            // counts can be valid.
            if (ss.StratificationGroups == null)
                return false;

            int valuesSum = 0;
            if ((ss.NumberOfCasesForEachStrata != null) && (ss.NumberOfCasesForEachStrata.Length > 0))
            {
                // NumberOfCasesForEachStrata is a space-separated list of integers. There must be
                // at least as many tokens as groups, and each token must parse as an integer.
                string[] values = ss.NumberOfCasesForEachStrata.Split(' ');
                if (values.Length >= ss.StratificationGroups.Count)
                {
                    // Returns true as soon as the running sum becomes positive. With three groups,
                    // "0 0 5" gives sums 0, 0 and 5 and returns true. "0 0" fails the length
                    // check, and "0 0 0" ends with false.
                    foreach (string val in values)
                    {
                        valuesSum += Int32.Parse(val);
                        if (valuesSum > 0)
                            return true;
                    }
                }
            }
            return false;
        }

        #region Helps
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // для того, чтобы не вызывался Help по умолчанию при одном F1
            hevent.Handled = true;
            // Opens the stratified-sampling help topic instead.
            CommonFunctions.CallHelp(HelpIds.ID_HelpID_StratifiedSampling);
        }
        #endregion

        #region Tooltip

        /// <summary>
        /// Controls not matched here, such as the labels and the group box, fall through to the
        /// base class.
        /// </summary>
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonStrataVariables)
                return ToolTips.StratifiedSamplingDialog_buttonStrataVariables;

            if (c == buttonXPOK)
                return ToolTips.StratifiedSamplingDialog_buttonXPOK;

            if (c == buttonXPCancel)
                return ToolTips.StratifiedSamplingDialog_buttonXPCancel;

            if (c == checkBoxMaxNumFromSmallStratum)
                return ToolTips.StratifiedSamplingDialog_checkBoxMaxNumFromSmallStratum;

            if (c == radioButtonSpecNumCasesEachStratum)
                return ToolTips.StratifiedSamplingDialog_radioButtonSpecNumCasesEachStratum;

            if (c == buttonXPSpecNumOfCases)
                return ToolTips.StratifiedSamplingDialog_buttonXPSpecNumOfCases;

            if (c == radioButtonSelEqualNumOfCases)
                return ToolTips.StratifiedSamplingDialog_radioButtonSelEqualNumOfCases;

            if (c == numericUpDownNumberOfCases)
                return ToolTips.StratifiedSamplingDialog_numericUpDownNumberOfCases;

            return base.GetTextToolTip(c);
        }

        #endregion

        private void checkBoxMaxNumFromSmallStratum_CheckedChanged(object sender, EventArgs e)
        {
            // The case count is editable only in equal-number mode with the max-from-smallest box
            // clear. Example: with the mode on and the box checked, the result is false.
            numericUpDownNumberOfCases.Enabled = !checkBoxMaxNumFromSmallStratum.Checked && radioButtonSelEqualNumOfCases.Checked;
        }

        /// <summary>
        /// Only this radio button has a handler, so it runs on both check and uncheck. It also runs
        /// when the user picks the other radio button and this one clears. It writes the mode into
        /// the working copy at once and switches the equal-number group against the per-stratum
        /// button.
        /// </summary>
        private void radioButtonSelEqualNumOfCases_CheckedChanged(object sender, EventArgs e)
        {
            m_Sampling.StratifiedSamplingSettings.SelectEqualNumberOfCases = radioButtonSelEqualNumOfCases.Checked;
            groupBoxEqualNumberOfCases.Enabled = radioButtonSelEqualNumOfCases.Checked;
            buttonXPSpecNumOfCases.Enabled = !radioButtonSelEqualNumOfCases.Checked;
            checkBoxMaxNumFromSmallStratum.Enabled = radioButtonSelEqualNumOfCases.Checked;
        }

        /// <summary>
        /// Builds the strata from the original data file and lets the user enter a case count for
        /// each in a nested dialog.
        /// </summary>
        private void buttonXPSpecNumOfCases_Click(object sender, EventArgs e)
        {
            // These checks run before the try below; each shows its message and returns.
            if (ProjectProperties.DataFileAccess.OriginalDataFile == null)
            {
                Resource.MessageBoxOK(Message.ID_STATISTICA_DMR_FileNotFound, ProjectProperties);
                return;
            }

            if ((m_Sampling.StratifiedSamplingSettings.StrataVariables == null) || !(m_Sampling.StratifiedSamplingSettings.StrataVariables.Count > 0))
            {
                Resource.MessageBoxOK(Message.ID_STATISTICA_DataPreparation_StrataVariableNotDefined, ProjectProperties);
                return;
            }

            // The original data file is opened with the project's input type and workbook flag.
            // Both this spreadsheet and the workbook are released at the end.
            STATISTICA.Spreadsheet sp = DataDefinitionEngine.
                                                 OpenData(ProjectProperties.DataFileAccess.OriginalDataFile, false,
                                                                                    DataDefinitionModel.DataFile.InputDataTypeForProject,
                                                                                                    DataDefinitionModel.DataFile.DataInWorkbook);


            // BuildStratums fills the group list from the column numbers of the strata variables.
            // The list is passed by ref and stored back, in case the call replaces it.
            ArrayList list = m_Sampling.StratifiedSamplingSettings.StratificationGroups;
            int[] variableNumber = null;
            DataMinerRecipe.Core.STATISTICASamplingFunctions.
                             VariableNumbers(ref sp, m_Sampling.StratifiedSamplingSettings.StrataVariables, ref variableNumber);
            DataMinerRecipe.Core.STATISTICASamplingFunctions.BuildStratums(ref sp, ref variableNumber, ref list, true);
            m_Sampling.StratifiedSamplingSettings.StratificationGroups = list;
            try
            {
                // The nested dialog receives the working copy by ref.
                StratifiedSamplingDefNoOfCase frmSamplingSetup = new StratifiedSamplingDefNoOfCase(ProjectProperties, ref m_Sampling);
                DialogResult result = DialogResult.Retry;
                // The nested dialog is shown again for as long as it returns Retry. Only OK stores
                // its counts string, which IsStratificationGroupValid later splits on spaces.
                do
                {
                    result = frmSamplingSetup.ShowDialog();
                    if (result == DialogResult.OK)
                        m_Sampling.StratifiedSamplingSettings.NumberOfCasesForEachStrata = frmSamplingSetup.NOfCasesInEachStrata;
                }
                while (result == DialogResult.Retry);

                frmSamplingSetup.Dispose();
            }
            catch (Exception Error)
            {
                // Only failures raised inside the try are shown here. The spreadsheet and workbook
                // are released afterward in either case.
                Resource.MessageBoxOK(Error.Message, ProjectProperties);
            }
            CommonFunctions.ReleaseComObject(ref sp);
            DataDefinitionEngine.ReleaseWorkbook();
        }

        #region Properties
        /// <summary>
        /// модель шага определения данных для текущего узла
        /// </summary>
        protected AlreRen.DataMinerRecipe.Model.DataDefinition DataDefinitionModel
        {
            // Looked up on every access through m_Node, so it follows the project's current model
            // for this node.
            get { return (AlreRen.DataMinerRecipe.Model.DataDefinition)ProjectProperties.get_StepModel(m_Node); }
        }

        /// <summary>
        /// параметры семплинга файла данных
        /// </summary>
        protected SamplingCasesForModeling Sampling
        {
            // Reads and writes the data file's sampling on that model. The setter is how OK
            // commits m_Sampling.
            get { return DataDefinitionModel.DataFile.Sampling; }
            set { DataDefinitionModel.DataFile.Sampling = value; }
        }

        /// <summary>
        /// движок шага определения данных для текущего узла
        /// </summary>
        protected AlreRen.DataMinerRecipe.Engine.DataDefinition DataDefinitionEngine
        {
            // Also resolved on every access through m_Node.
            get { return (AlreRen.DataMinerRecipe.Engine.DataDefinition)ProjectProperties.get_StepEngine(m_Node); }
        }

        /// <summary>
        /// представление шага определения данных для текущего узла
        /// </summary>
        protected DataDefinition DataDefinitionView
        {
            // The page array stored for the node holds the data definition view at index 0.
            get { return (DataDefinition)((Array)ProjectProperties.TabPagesDefined.GetAtKey(m_Node)).GetValue(0); }
        }
        #endregion
    }
}
