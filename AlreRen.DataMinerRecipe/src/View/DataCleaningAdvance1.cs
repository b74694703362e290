/*
 * Builds a designer-laid-out panel of buttons, labels and a two-column list view for further
 * data-cleaning options in the step sequence. Of the buttons, only the case selection,
 * transformation functions and custom editor buttons get Click handlers; the first two just call
 * UpdateTabPage(null) to refresh the tab and the editor handler is empty. The step engine is found
 * through ProjectProperties by node, the same way as in the main data-cleaning view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataCleaningAdvance1 : StepTabBase
    {
        private System.Windows.Forms.Button buttonDataCleaningCustomeSVBEditor;
        private System.Windows.Forms.Label labelCustomSVBEditor;
        private System.Windows.Forms.Label labelDataTransformationFunctions;
        private System.Windows.Forms.Button buttonDataCleaningDefineDataTransformationFunctions;
        private System.Windows.Forms.Label labelCaseSelection;
        private System.Windows.Forms.Label labelMissingDataMethod;
        private System.Windows.Forms.Button buttonXPMissingDataMethod;
        private System.Windows.Forms.Button buttonDataCleaningQuickApplyDataCleaningSequence;
        private System.Windows.Forms.Button buttonDataCleaningQuickMoveDown;
        private System.Windows.Forms.Button buttonDataCleaningQuickMoveUp;
        /// <summary>
        /// Shown in details view with two columns, selecting one whole row at a time.
        /// </summary>
        private System.Windows.Forms.ListView listViewSequenceOfStepsForDataCleaningAndTransformation;
        private System.Windows.Forms.ColumnHeader columnHeaderSequenceOfStepsForDataCleaningAndTransformation;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.Button buttonDataCleaningDefineCaseSelection;

        /// <summary>
        /// Creates each control, applies localized layout and text from the resources, and wires
        /// the Click handlers; layout is suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (DataCleaningAdvance1));
            this.buttonDataCleaningCustomeSVBEditor = new System.Windows.Forms.Button();
            this.labelCustomSVBEditor = new System.Windows.Forms.Label();
            this.labelDataTransformationFunctions = new System.Windows.Forms.Label();
            this.buttonDataCleaningDefineDataTransformationFunctions = new System.Windows.Forms.Button();
            this.labelCaseSelection = new System.Windows.Forms.Label();
            this.buttonDataCleaningDefineCaseSelection = new System.Windows.Forms.Button();
            this.labelMissingDataMethod = new System.Windows.Forms.Label();
            this.buttonXPMissingDataMethod = new System.Windows.Forms.Button();
            this.buttonDataCleaningQuickApplyDataCleaningSequence = new System.Windows.Forms.Button();
            this.buttonDataCleaningQuickMoveDown = new System.Windows.Forms.Button();
            this.buttonDataCleaningQuickMoveUp = new System.Windows.Forms.Button();
            this.listViewSequenceOfStepsForDataCleaningAndTransformation = new System.Windows.Forms.ListView();
            this.columnHeaderSequenceOfStepsForDataCleaningAndTransformation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            //
            // buttonDataCleaningCustomeSVBEditor
            //
            this.buttonDataCleaningCustomeSVBEditor.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningCustomeSVBEditor.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonDataCleaningCustomeSVBEditor, "buttonDataCleaningCustomeSVBEditor");
            this.buttonDataCleaningCustomeSVBEditor.Name = "buttonDataCleaningCustomeSVBEditor";
            this.buttonDataCleaningCustomeSVBEditor.UseVisualStyleBackColor = false;
            this.buttonDataCleaningCustomeSVBEditor.Click += new System.EventHandler(this.buttonDataCleaningCustomeSVBEditor_Click);
            //
            // labelCustomSVBEditor
            //
            this.labelCustomSVBEditor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labelCustomSVBEditor, "labelCustomSVBEditor");
            this.labelCustomSVBEditor.Name = "labelCustomSVBEditor";
            //
            // labelDataTransformationFunctions
            //
            this.labelDataTransformationFunctions.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labelDataTransformationFunctions, "labelDataTransformationFunctions");
            this.labelDataTransformationFunctions.Name = "labelDataTransformationFunctions";
            //
            // buttonDataCleaningDefineDataTransformationFunctions
            //
            this.buttonDataCleaningDefineDataTransformationFunctions.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningDefineDataTransformationFunctions.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonDataCleaningDefineDataTransformationFunctions, "buttonDataCleaningDefineDataTransformationFunctions");
            this.buttonDataCleaningDefineDataTransformationFunctions.Name = "buttonDataCleaningDefineDataTransformationFunctions";
            this.buttonDataCleaningDefineDataTransformationFunctions.UseVisualStyleBackColor = false;
            this.buttonDataCleaningDefineDataTransformationFunctions.Click += new System.EventHandler(this.buttonDataCleaningDefineDataTransformationFunctions_Click);
            //
            // labelCaseSelection
            //
            this.labelCaseSelection.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labelCaseSelection, "labelCaseSelection");
            this.labelCaseSelection.Name = "labelCaseSelection";
            //
            // buttonDataCleaningDefineCaseSelection
            //
            this.buttonDataCleaningDefineCaseSelection.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningDefineCaseSelection.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonDataCleaningDefineCaseSelection, "buttonDataCleaningDefineCaseSelection");
            this.buttonDataCleaningDefineCaseSelection.Name = "buttonDataCleaningDefineCaseSelection";
            this.buttonDataCleaningDefineCaseSelection.UseVisualStyleBackColor = false;
            this.buttonDataCleaningDefineCaseSelection.Click += new System.EventHandler(this.buttonDataCleaningDefineCaseSelection_Click);
            //
            // labelMissingDataMethod
            //
            this.labelMissingDataMethod.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.labelMissingDataMethod, "labelMissingDataMethod");
            this.labelMissingDataMethod.Name = "labelMissingDataMethod";
            //
            // buttonXPMissingDataMethod
            //
            this.buttonXPMissingDataMethod.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXPMissingDataMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonXPMissingDataMethod, "buttonXPMissingDataMethod");
            this.buttonXPMissingDataMethod.Name = "buttonXPMissingDataMethod";
            this.buttonXPMissingDataMethod.UseVisualStyleBackColor = false;
            // 
            // buttonDataCleaningQuickApplyDataCleaningSequence
            // 
            this.buttonDataCleaningQuickApplyDataCleaningSequence.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            resources.ApplyResources(this.buttonDataCleaningQuickApplyDataCleaningSequence, "buttonDataCleaningQuickApplyDataCleaningSequence");
            this.buttonDataCleaningQuickApplyDataCleaningSequence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDataCleaningQuickApplyDataCleaningSequence.Name = "buttonDataCleaningQuickApplyDataCleaningSequence";
            this.buttonDataCleaningQuickApplyDataCleaningSequence.UseVisualStyleBackColor = false;
            // 
            // buttonDataCleaningQuickMoveDown
            // 
            this.buttonDataCleaningQuickMoveDown.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningQuickMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonDataCleaningQuickMoveDown, "buttonDataCleaningQuickMoveDown");
            this.buttonDataCleaningQuickMoveDown.Name = "buttonDataCleaningQuickMoveDown";
            this.buttonDataCleaningQuickMoveDown.UseVisualStyleBackColor = false;
            // 
            // buttonDataCleaningQuickMoveUp
            // 
            this.buttonDataCleaningQuickMoveUp.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonDataCleaningQuickMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonDataCleaningQuickMoveUp, "buttonDataCleaningQuickMoveUp");
            this.buttonDataCleaningQuickMoveUp.Name = "buttonDataCleaningQuickMoveUp";
            this.buttonDataCleaningQuickMoveUp.UseVisualStyleBackColor = false;
            // 
            // listViewSequenceOfStepsForDataCleaningAndTransformation
            // 
            resources.ApplyResources(this.listViewSequenceOfStepsForDataCleaningAndTransformation, "listViewSequenceOfStepsForDataCleaningAndTransformation");
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSequenceOfStepsForDataCleaningAndTransformation,
            this.columnHeaderID});
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.FullRowSelect = true;
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.MultiSelect = false;
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.Name = "listViewSequenceOfStepsForDataCleaningAndTransformation";
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.UseCompatibleStateImageBehavior = false;
            this.listViewSequenceOfStepsForDataCleaningAndTransformation.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSequenceOfStepsForDataCleaningAndTransformation
            // 
            resources.ApplyResources(this.columnHeaderSequenceOfStepsForDataCleaningAndTransformation, "columnHeaderSequenceOfStepsForDataCleaningAndTransformation");
            // 
            // columnHeaderID
            // 
            resources.ApplyResources(this.columnHeaderID, "columnHeaderID");
            // 
            // DataCleaningAdvance1
            // 
            this.Controls.Add(this.buttonDataCleaningQuickApplyDataCleaningSequence);
            this.Controls.Add(this.buttonDataCleaningQuickMoveDown);
            this.Controls.Add(this.buttonDataCleaningQuickMoveUp);
            this.Controls.Add(this.listViewSequenceOfStepsForDataCleaningAndTransformation);
            this.Controls.Add(this.labelMissingDataMethod);
            this.Controls.Add(this.buttonXPMissingDataMethod);
            this.Controls.Add(this.buttonDataCleaningCustomeSVBEditor);
            this.Controls.Add(this.labelCustomSVBEditor);
            this.Controls.Add(this.labelDataTransformationFunctions);
            this.Controls.Add(this.buttonDataCleaningDefineDataTransformationFunctions);
            this.Controls.Add(this.labelCaseSelection);
            this.Controls.Add(this.buttonDataCleaningDefineCaseSelection);
            this.Name = "DataCleaningAdvance1";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public DataCleaningAdvance1()
        {
            // The controls are created here, so no other member can be used before construction
            // completes.
            this.InitializeComponent();
        }

        private void buttonDefineMissingDataAndInvalidCaseDeletionMethod_Click(object sender, EventArgs e)
        {
            this.UpdateTabPage(null);
        }

        /// <summary>
        /// Only refreshes the tab through UpdateTabPage; no selection is made here.
        /// </summary>
        private void buttonDataCleaningDefineCaseSelection_Click(object sender, EventArgs e)
        {
            this.UpdateTabPage(null);
        }

        private void buttonDataCleaningDefineDataTransformationFunctions_Click(object sender, EventArgs e)
        {
            this.UpdateTabPage(null);

        }

        private void buttonDataCleaningCustomeSVBEditor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null without ProjectProperties; otherwise casts the node's engine to the
        /// data-cleaning engine.
        /// </summary>
        private DataMinerRecipe.Engine.DataCleaning DataClean
        {
            get
            {
                if (this.ProjectProperties != null)
                {
                    DataMinerRecipe.Engine.DataCleaning step = (DataMinerRecipe.Engine.DataCleaning)this.ProjectProperties.get_StepEngine(this.Node);
                    return step;
                }
                return null;
            }
        }

        /// <summary>
        /// Get the file name of your help (*.chm) file.
        /// </summary>
        internal override string HelpTextID { get { return HelpIds.ID_HelpTextID_DataCleaningAdvance; } }

        /// <summary>
        /// Get the Help ID.  Help ID is of 8 digits, ranging 0 - 99999999.
        /// SA03-0003-0004 is 00030004.  To cover 99999999 of ID, an integer will not be enough because
        /// 2147483647 is the largest number an integer can cover (without using Int64).
        /// </summary>
        internal override string HelpID { get { return HelpIds.ID_HelpID_DataCleaningAdvance; } }
    }
}
