/*
 * Shows a step's annotation text and a date and time stamp, and copies edits back into
 * StepModel.Option. UpdateTabPage saves changed annotation lines and shows the current time for an
 * unvalidated step, or the stored stamp once it is validated. RunAndValidate refreshes the page
 * first, then stamps the current time only while the step is unvalidated.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;


namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public partial class StepOptionTab : StepTabBase
    {
        public StepOptionTab()
            : base()
        {
            this.InitializeComponent();
        }
        internal override string HelpTextID
        {
            get { return HelpIds.ID_HelpTextID_Annotations; }
        }
        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_Annotations; }
        }
        internal virtual void ClearStep()
        {
            richTextBoxStepAnnotations.Clear();
        }

        public override void UpdateTabPage(System.EventArgs e)
        {
            if (StepModel.IsValidated == false)
                this.SetStepOptionsDateTimeLabel(DateTime.Now);
            else
                this.SetStepOptionsDateTimeLabel(StepModel.Option.DateTimeStamp);

            // The model's annotation array is replaced only when the box's lines differ from it.
            if (CommonFunctions.IsArrayOfStringEqual(richTextBoxStepAnnotations.Lines, StepModel.Option.Annotation) == false)
                StepModel.Option.Annotation = richTextBoxStepAnnotations.Lines;

            base.UpdateTabPage(e);
        }


        private void SetStepOptionsDateTimeLabel(System.DateTime datetime)
        {
            labelStepOptionsDateStamp.Text = datetime.Date.ToString("D", DateTimeFormatInfo.CurrentInfo);
            labelStepOptionsDateStamp.ForeColor = System.Drawing.Color.DarkBlue;
            // TimeOfDay is under one day, so its text starts with hh:mm:ss, e.g.
            // "14:05:09.1234567" becomes "14:05:09".
            labelStepOptionsTimeStamp.Text = datetime.TimeOfDay.ToString().Substring(0, 8);
            labelStepOptionsTimeStamp.ForeColor = System.Drawing.Color.DarkBlue;
        }

        public override void RunAndValidate(ref string messageID)
        {
            // This runs first so edited annotation lines reach the model before the stamp is set.
            UpdateTabPage(null);

            // Set the running time only when the current step is not yet validated.
            if (StepModel.IsValidated == false)
                StepModel.Option.DateTimeStamp = System.DateTime.Now;
        }
    }
}
