/*
 * A graph node view model for a 3D bivariate histogram, built around one
 * BivariateHistograms3DSpecifications object. The constructor that takes a model wires the base
 * class and then the specifications, passing this object to them. Validate checks the settings
 * when the dialog is confirmed. It reports the first failed check by throwing
 * ValidateOnOKException, which either names a UI method to call or asks for the dialog to be shown
 * again. Copies and saved defaults are made by a round trip through XML, so they come back
 * unwired.
 */
using System;
using System.Windows;

using System.Xml;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Visible to COM under a fixed GUID; with ClassInterfaceType.None, COM clients reach it only
    /// through the interfaces it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true), global::System.Runtime.InteropServices.Guid("c9e2a3d7-3d45-11d4-9ff4-00c04fa0d540"), global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BivariateHistograms3D : GraphsViewModelMainBase, IBivariateHistograms3D
    {
        #region Serialization Parameters
        //derived
        [System.Xml.Serialization.XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public BivariateHistograms3DSpecifications Specifications { get; set; }
        #endregion

        #region Derived

        /// <summary>
        /// Always true, so the case-selection option is offered for this node; VisibleWeight below
        /// does the same for weights.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        #region Validation Function

        /// <summary>
        /// Checks run in a fixed order and the first failure throws. A missing variable leads to a
        /// call of event_SelectVariables. A missing case-label variable, X subset or Y subset
        /// reshows the dialog with a message. A missing code for either axis calls a
        /// category-selection UI method. The method never returns false.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null || Specifications.SecondVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    #region SelectVariables Method call
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() 
                    { 
                        MethodToCall = "event_SelectVariables"
                    }
                    #endregion
                };
            }
            #region Selection Check
            if (Specifications.CaseLabelTypeIndex == 1)//selected by variable
            {
                if (Specifications.CaseLabelVariableList == null)
                {
                    throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            #endregion

            #region Interval Check x and y
            if (Specifications.XIntervalsSubsets == true)
            {
                // Testing for null before reading TextFileString avoids a null dereference; a null
                // object and an empty string both count as not selected.
                if (Specifications.XIntervalMultipleSubsets == null || Specifications.XIntervalMultipleSubsets.TextFileString == "")
                {
                    throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_GRAPHICS_INTERVALMULTIPLESUBSETNOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }

            if (Specifications.YIntervalsSubsets == true)
            {
                if (Specifications.YIntervalMultipleSubsets == null || Specifications.YIntervalMultipleSubsets.TextFileString == "")
                {
                    throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_GRAPHICS_INTERVALMULTIPLESUBSETNOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            #endregion

            #region Category Selection Check
            if (Specifications.XIntervalsCodes == true)
            {
                if (Specifications.FirstVariableCode == null)
                {
                    throw new ValidateOnOKException()
                    {
                        #region XCategorySelect Method call
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() 
                        { 
                            MethodToCall = "_Parameters__XCategorySelectFirstVariableCode"
                        }
                        #endregion
                    };
                }
            }

            if (Specifications.YIntervalsCodes == true)
            {
                if (Specifications.SecondVariableCode == null)
                {
                    throw new ValidateOnOKException()
                    {
                        #region YCategorySelect Method call
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate() 
                        { 
                            MethodToCall = "_Parameters__YCategorySelectFirstVariableCode"
                        }
                        #endregion
                    };
                }
            }
            #endregion

            return true;
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer requires this public parameterless constructor. It creates specifications
        /// that are not wired, so objects deserialized through it stay unwired until WireCommands
        /// is called.
        /// </summary>
        public BivariateHistograms3D()
        {
            Specifications = new BivariateHistograms3DSpecifications();
        }

        #endregion
        
        #region WireCommands

        /// <summary>
        /// Chains to this() so that Specifications exists before WireCommands uses it.
        /// </summary>
        public BivariateHistograms3D(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Runs after the base wiring and hands this view model to the specifications as their
            // parameters object.
            Specifications.WireCommands(this);          

        }
        #endregion

        #region Methods

        /// <summary>
        /// Makes a deep copy by serializing this object and reading the XML back; the copy is not
        /// wired to a model.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            string sXML = SaveXML();
            var ret = Serialization.DeserializeObject<BivariateHistograms3D>(sXML);

            return ret;
        }
        protected override String SaveXMLViewModel()
        {
            // The back-reference is set before serializing, so the specifications point at this
            // view model while the XML is being built.
            if (Specifications != null)
            {
                Specifications.ParametersObject = this; 
            }

            String XMLString = Serialization.SerializeObject<BivariateHistograms3D>(this);

            // Each subset object adjusts the XML for macro recording. The path given to it runs
            // from the root element through Specifications to that subset's element.
            if (Specifications != null && Specifications.XIntervalMultipleSubsets != null)
            {
                Specifications.XIntervalMultipleSubsets.ModifyXMLForMacroRecording(ref XMLString, "BivariateHistograms3D/Specifications/XIntervalMultipleSubsets");
            }
            if (Specifications != null && Specifications.YIntervalMultipleSubsets != null)
            {
                Specifications.YIntervalMultipleSubsets.ModifyXMLForMacroRecording(ref XMLString, "BivariateHistograms3D/Specifications/YIntervalMultipleSubsets");
            }
            return XMLString;
        }

        /// <summary>
        /// Takes the other node's Specifications by reference, so both nodes then share one object.
        /// The cast gives null if obj is not a BivariateHistograms3D.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.Specifications = (obj as BivariateHistograms3D).Specifications;
        }

        /// <summary>
        /// Replaces only Specifications with the ones read from the XML; the other base state stays
        /// as it is, and the new specifications are not wired here.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            BivariateHistograms3D node = Serialization.DeserializeObject<BivariateHistograms3D>(xml);
            this.Specifications = node.Specifications;
        }

        /// <summary>
        /// Saved defaults are the same XML that SaveXML produces, and LoadDefaultForNode reads that
        /// format back.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion
    }
}
