using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class api that exposes Stauts bar and Variable selection and a few others. This is for internal use only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class STATISTICADialogBased : ViewModelMainBase
    {

        /// <summary>
        /// This property is implemented by the derived class to provide the text 
        /// shown for the edit parameters display.
        /// </summary>
        [XmlIgnore()]
        public abstract string EditParametersDisplayText { get; }

        #region Properties

        /// <summary>
        /// Provides access to the model information for and InputDescriptorInfo object that describes in detail the structure of the incomming data.
        /// This information can be used to test variables whether nominal, ordinal, continous etc.
        /// <see cref="AlreRen.Office.STATISTICA.Analytic.InputDescriptorInfo"/>
        /// </summary>
        protected InputDescriptorInfo InputDescriptor
        {
            // Asks the model for the input descriptor on every read and returns null when there is
            // no model; the cast fails if the model answers with another type.
            get
            {
                InputDescriptorInfo idi = null;

                if (ModelInterface != null)
                {
                    idi = (InputDescriptorInfo)ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }

                return idi;
            }
        }

        /// <summary>
        /// This property is implemented by the derived class to provide access to the help topic id 
        /// for a spefic model.
        /// </summary>
        [XmlIgnore()]
        public virtual int HelpId
        {
            get
            {
                // Default help topic id for nodes that do not override it.
                return 16136;
            }
        }


        /// <summary>
        /// Provides access the the TextDispaly class which is used to display a string in the status bar.
        /// </summary>
        [XmlIgnore()]
        public TextDisplay EditParametersDisplay
        {
            // Builds a new TextDisplay on every read, so bindings see a fresh object after each
            // change notification; returns null when the derived class supplies no text.
            get
            {
                TextDisplay td = null;
                if (EditParametersDisplayText != null)
                {
                    td = new TextDisplay() { LongText = EditParametersDisplayText };
                }
                return td;

            }
        }

        /// <summary>
        /// Provides acceee to the RelayCommand class that can be used to bind to a Command
        /// </summary>
        [XmlIgnore()]
        public RelayCommand EditParametersCommand { get; private set; }

        #endregion

        #region Command Methods


        /// <summary>
        /// When a UI Object invokes a Command the Parameters object are the object on which the Command is invoked. For example a combo box List Box, etc.
        /// The caller of this method must cast the object to type which is wants to use (this is known a priori)
        /// </summary>
        /// <param name="model">The model the commands are wired to</param>
        /// <see cref="AlreRen.STATISTICA.NET.Include.Command.RelayCommand"/>
        public override void WireCommands(IModel model)
        {
            // The base call must come first so that ModelInterface can resolve before the command
            // is used.
            base.WireCommands(model);
            EditParametersCommand = new RelayCommand(this.EditParametersButtonClicked);
        }

        protected virtual void EditParametersButtonClicked(object val)
        {
            if (ModelInterface != null && ModelInterface is ISTATISTICADialogBased)
            {
                (ModelInterface as ISTATISTICADialogBased).EditParameters(val, new ViewModelEventArgs(this));
                // The edit may have changed the parameters, so the status text is refreshed after
                // EditParameters returns.
                this.OnPropertyChanged("EditParametersDisplay");
            }
        }

        #endregion

        #region Macro Recording Methods
        /// <summary>
        /// Provide a string for a generic macro script which specifies a list of variables to insert in a list of variables in the UI.
        /// The format of the string is: "var1" "var2" "var3"
        /// </summary>
        /// <param name="idi">Input Descriptor Info object this identifies the orginal input needed for ConvertVariablesIsRecordForMacroToIndices</param>
        /// <param name="vars">An array of strings that are the names of variables (@@Variable) or *</param>
        /// <returns>A string with each variable quoted with spaces around it the empty string if there were no strings.</returns>
		protected static string VariablesForMacro(InputDescriptorInfo idi, string[] vars)
		{
			// idi is not used here; the output depends only on vars.
			return ViewModel.Support.SupportFunctions.VariablesArrayToString(vars);
		}

        #endregion
    }
}
