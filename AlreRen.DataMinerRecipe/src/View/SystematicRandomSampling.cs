/*
 * Lets the user pick the K value for systematic random sampling and hands it back through KValue.
 * The constructor first calls SetDefaults on the data file's systematic sampling settings, then
 * reads K from them and shows it. OK copies the up-down value into m_KValue and, through its
 * DialogResult, closes the dialog. The dialog never writes K back to the model, so the caller has
 * to read KValue afterward.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// диалоговая панель для задания параметров для построения систематически случайной выборки
    /// </summary>
    [ComVisible(false)]
    public class SystematicRandomSampling: BaseDialogForm
    {
        private Button buttonXPCancel;
        private Button buttonXPOK;
        private Label labelKValue;
        private NumericUpDown numericUpDownKValue;

        /// <summary>
        /// This is -1 until the constructor reads K from the settings. After that it changes only
        /// when OK is clicked, so after Cancel KValue still returns the value read at construction.
        /// </summary>
        private int m_KValue = -1;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pp">Kласс для доступа к рабочему проекту</param>
        public SystematicRandomSampling(ProjectProperties pp)
            : base(pp)
        {
            // Runs before K is read, so the value shown is whatever
            // SetDefaultsForSystematicSampling leaves in the settings.
            SetDefaults();
            
            m_KValue = DataDefinition.DataFile.Sampling.SystematicSamplingSettings.KValue;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the control. A K outside 1 to 1000
            // makes NumericUpDown throw, and this call replaces the designer default of 2.
            numericUpDownKValue.Value = m_KValue;

            //для всполывающих подсказок
            AddMouseMoveEventsForControl();
        }

        /// <summary>
        /// установка значений по умолчанию
        /// </summary>
        private void SetDefaults()
        {
            DataDefinition.DataFile.SetDefaultsForSystematicSampling();
        }
        #region Tool tip
        /// <summary>
        /// метод, возвращающий текст подсказки для контрола
        /// </summary>
        /// <param name="c">контрол, текст подсказки для которого интересует</param>
        /// <returns>текст подсказки</returns>
        protected override string GetTextToolTip(Control c)
        {
            if (c == buttonXPCancel)
                return ToolTips.SystematicRandomSampling_buttonXPCancel;
            if (c == buttonXPOK)
                return ToolTips.SystematicRandomSampling_buttonXPOK;
            if (c == numericUpDownKValue)
                return ToolTips.SystematicRandomSampling_numericUpDownKValue;
            return base.GetTextToolTip(c);
        }
        #endregion

        /// <summary>
        /// выбранное значение K для построения систематически случайной выборки
        /// </summary>
        public int KValue
        {
            // Read by the caller after the dialog closes. It holds a new choice only if OK was
            // clicked.
            get { return m_KValue; }
        }

        /// <summary>
        /// свойство для упращения доступа к свойству "DataDefinitionModel" класса "ProjectProperties" "Property Bag" приложения
        /// </summary>
        private AlreRen.DataMinerRecipe.Model.DataDefinition DataDefinition
        {
            get { return ProjectProperties.DataDefinitionModel; }
        }

        private void buttonXPOK_Click(object sender, EventArgs e)
        {
            // Runs before the button's DialogResult.OK closes the form. The 1 to 1000 range makes
            // the int cast exact.
            m_KValue = (int)numericUpDownKValue.Value;
        }

        #region Help
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // для того, чтобы не вызывался Help по умолчанию при одном F1
            hevent.Handled = true;
            CommonFunctions.CallHelp(HelpIds.ID_HelpID_SystematicRandomSampling);
        }
        #endregion

        #region Источники, сгенерированные конструктором Windows Forms
        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;

        #region работа с компонентами в ручную
        /// <summary>
        /// Создание элементов диалогового окна 
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystematicRandomSampling));
			this.buttonXPCancel = new System.Windows.Forms.Button();
			this.buttonXPOK = new System.Windows.Forms.Button();
			this.labelKValue = new System.Windows.Forms.Label();
			this.numericUpDownKValue = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKValue)).BeginInit();
			this.SuspendLayout();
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
			// buttonXPOK
			// 
			this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonXPOK.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.buttonXPOK, "buttonXPOK");
			this.buttonXPOK.Name = "buttonXPOK";
			this.buttonXPOK.UseVisualStyleBackColor = false;
			this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
			// 
			// labelKValue
			// 
			resources.ApplyResources(this.labelKValue, "labelKValue");
			this.labelKValue.Name = "labelKValue";
			// 
			// numericUpDownKValue
			// 
			resources.ApplyResources(this.numericUpDownKValue, "numericUpDownKValue");
			this.numericUpDownKValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownKValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownKValue.Name = "numericUpDownKValue";
			this.numericUpDownKValue.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// SystematicRandomSampling
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numericUpDownKValue);
			this.Controls.Add(this.labelKValue);
			this.Controls.Add(this.buttonXPCancel);
			this.Controls.Add(this.buttonXPOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SystematicRandomSampling";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
