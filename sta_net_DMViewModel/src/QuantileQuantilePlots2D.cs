/*
 * A view model for quantile-quantile plots of variable pairs, with its settings held in a
 * Specifications object that the base class also reaches through QuickSpecifications. Validate
 * checks those settings and throws ValidateOnOKException to stop the dialog. That exception either
 * asks the UI to open variable selection or shows the dialog again. Copying, macro recording and
 * node defaults all round-trip the whole object through XML serialization. The macro-flow
 * constructor runs the default constructor first, so Specifications exists before commands are
 * wired into it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This View Model class provides an access to quantile-quantile plots of variable pairs.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a463-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QuantileQuantilePlots2D : GraphsViewModelMainBase, IQuantileQuantilePlots2D
    {
        #region Properties.
        /// <summary>
        /// Reference to the read-only property in the Specification class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get 
            {
                // Returns the same instance as Specifications, so base-class code working through
                // QuickSpecifications changes the same settings.
                return this.Specifications;
            }
        }


        /// <summary>
        /// Created by the default constructor and replaced by LoadThisObject and
        /// LoadDefaultForNode, so a reference to the old Specifications object no longer reflects
        /// this view model after a load.
        /// </summary>
        public QuantileQuantilePlots2DSpecifications Specifications
        {
            get;
            set;
        }

        #endregion

        #region Public methods.

        /// <summary>
        /// Both visibility overrides return a constant true and are kept out of the XML, so they
        /// never change per instance or across save and load.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        override public bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        override public bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Validate all mandatory fields in the model.
        /// </summary>
        /// <returns> Returns true if validation succeeded. </returns>
        public override bool Validate()
        {
            // A missing first variable does not show the dialog again; the exception tells the UI
            // to call its event_SelectVariables method so the user picks variables first.
            if (this.Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            }
            if (this.Specifications.HistXCatOn)
            {
                // With X categorization on but no X category variable list, only subsets mode can
                // pass: subsets off gives the variable error, and boundaries or codes mode gives
                // its own error.
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!this.Specifications.HistXCatSubsets)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (this.Specifications.HistXCatBoundaries)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (this.Specifications.HistXCatCodes)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else
                {
                    // When a category variable list exists, codes mode also needs
                    // FifthVariableCode to be set.
                    if (this.Specifications.HistXCatCodes && this.Specifications.FifthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }
            // The Y categorization checks run only when X categorization is also on; Y settings
            // are not checked when X is off.
            if (this.Specifications.HistYCatOn && this.Specifications.HistXCatOn)
            {
                // Same rules as the X block, applied to the Y flags, with SixthVariableCode in
                // place of FifthVariableCode.
                if (Specifications.YCategoryVariableList == null)
                {
                    if (!this.Specifications.HistYCatSubsets)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (this.Specifications.HistYCatBoundaries)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (this.Specifications.HistYCatCodes)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else
                {
                    if (this.Specifications.HistYCatCodes && this.Specifications.SixthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }

            string s = this.Specifications.ProbabilityScaleText;
            // The probability scale text is needed only when ProbabilityScale is on; otherwise it
            // is not checked.
            if (this.Specifications.ProbabilityScale)
            {
                if (String.IsNullOrEmpty(s))
                {
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_NOTENOUGHVALUESPROBABILITYSCALE)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
                // Splits on single spaces only, so repeated spaces give empty tokens, and the
                // empty check below skips them.
                var arr = s.Split(new char[]{' '});
                s = s.Trim();
                foreach (string str in arr)
                {
                    if (!String.IsNullOrEmpty(str))
                    {
                        double parsed;
                        // A token must match the pattern (optional sign, digits, one dot or comma,
                        // optional exponent) and must also parse with Double.TryParse; failing
                        // either test rejects it.
                        if (!Regex.IsMatch(str, @"^[\+\-]?\d*[\.\,]?[Ee]?[\+\-]?\d*$") || !Double.TryParse(str, out parsed))
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_INVALIDVALUE)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }

                        // Only the upper bound is checked: "0.05 0.5 0.95" passes, but "0.5 1"
                        // fails on the 1. Zero and negative values are not rejected here.
                        if (parsed >= 1.0)
                        {
                            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VALUEOUTOFRANGE)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                }
            }

            // With CaseLabelTypeIndex set to 1, a case label variable list has to be selected.
            if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            
            return true;
        }

        #endregion

        #region Constructors.

        /// <summary>
        /// Default constructor for default data flow.
        /// </summary>
        public QuantileQuantilePlots2D()
		{
            // Creates Specifications at once, so Validate, WireCommands and the serialization
            // methods find it set.
            this.Specifications = new QuantileQuantilePlots2DSpecifications();   
        }

        /// <summary>
        /// This constructor is used for macro flow.
        /// </summary>
        /// <param name="model"></param>
        public QuantileQuantilePlots2D(IModel model)
            : this()
        {
            // Runs after this(), so Specifications.WireCommands below gets a constructed object.
            WireCommands(model);
        }

        #endregion

        #region Overrides.

        /// <summary>
        /// Method to wire commands to all ViewModels
        /// </summary>        
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The base wiring runs first, then the specifications are wired with this view model
            // as their owner.
            this.Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // Builds a new instance from this object's XML, so the copy gets its own
            // Specifications instead of sharing this one.
            return Serialization.DeserializeObject<QuantileQuantilePlots2D>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if(this.Specifications != null)
            {
                // Points the specifications back at this view model before serializing, so the
                // serialized state includes that link.
                this.Specifications.ParametersObject = this;
            }
                    
            string xmlString = Serialization.SerializeObject(this);
            if (this.Specifications != null && this.Specifications.XCatMultipleSubsets != null)
            {
                // The path strings must match the serialized element names under the
                // QuantileQuantilePlots2D root; renaming the class or property without updating
                // them would leave the subset XML unchanged.
                this.Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, @"QuantileQuantilePlots2D/Specifications/XCatMultipleSubsets");
            }
            if (this.Specifications != null && this.Specifications.YCatMultipleSubsets != null)
            {
                this.Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref xmlString, @"QuantileQuantilePlots2D/Specifications/YCatMultipleSubsets");
            } 
            
            return xmlString;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The cast uses as, so an object of another type leads to a NullReferenceException
            // here, after the base class has already loaded its part.
            this.Specifications = (obj as QuantileQuantilePlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            QuantileQuantilePlots2D obj = Serialization.DeserializeObject<QuantileQuantilePlots2D>(xml);
            // Only Specifications is taken from the deserialized object; other view-model state
            // stays as it was, and the new specifications are not wired here.
            this.Specifications = obj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // The node default is the same XML that SaveXML produces for this view model, so
            // LoadDefaultForNode can read it back.
            return SaveXML();
        }  

        #endregion
	}
}
