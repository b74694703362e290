/*
 * View model and specification base for a 3D wafer plot graph node. WaferPlots3D owns a
 * WaferPlots3DSpecifications instance. That instance's WireCommands, inherited from
 * WaferPlots3DSpec, stores the view model as ParametersObject and creates the case-label command,
 * which forwards to the model's IWaferPlots3DModel interface. Validate reports the first missing
 * input by throwing ValidateOnOKException, whose Action tells the dialog what to do next. Saving
 * serializes the view model to XML and then lets the X and Y category subset objects rewrite their
 * own parts for macro recording; copies and stored defaults are made by deserializing that XML.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.XPath;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a3e6-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class WaferPlots3D : GraphsViewModelMainBase, IWaferPlots3D
    {
        /// <summary>
        /// Base-typed view of Specifications for shared graph code; XmlIgnore keeps it from being
        /// written alongside Specifications.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }
        public WaferPlots3DSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws; the method never returns
        /// false. Example: with HistXCatOn set, no X category list, HistXCatSubsets true and
        /// HistXCatBoundaries true, the subsets check passes and the boundaries error is thrown.
        /// </summary>
        public override bool Validate()
        {
            if (Specifications.FirstVariableString == null)
            {
                // A missing first variable shows no message; instead the UI is asked to call its
                // event_SelectVariables method.
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                };
            }

            if (Specifications.HistXCatOn)
            {
                // Without an X category variable list, only subset mode can pass, and only if
                // neither boundaries nor codes mode is also set.
                if (Specifications.XCategoryVariableList == null)
                {
                    if (Specifications.HistXCatSubsets == false)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }

                    if (Specifications.HistXCatBoundaries)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (Specifications.HistXCatCodes)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else if ((Specifications.HistXCatCodes) && (Specifications.FifthVariableCode == null))
                {
                    // With a category list present, codes mode still needs FifthVariableCode.
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }

            // Y categories are checked only when X categories are on too; the Y rules mirror the X
            // ones, with SixthVariableCode for codes mode.
            if ((Specifications.HistYCatOn) && (Specifications.HistXCatOn))
            {
                if (Specifications.YCategoryVariableList == null)
                {
                    if (Specifications.HistYCatSubsets == false)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }

                    if (Specifications.HistYCatBoundaries)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (Specifications.HistYCatCodes)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else if ((Specifications.HistYCatCodes) && (Specifications.SixthVariableCode == null))
                {
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }

            // Case label type index 1 requires a case label variable list; other index values need
            // none.
            if ((Specifications.CaseLabelTypeIndex == 1) && (Specifications.CaseLabelVariableList == null))
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }


            return true;
        }

        /// <summary>
        /// Empty constructor needed for serialization
        /// </summary>
        public WaferPlots3D()
        {
            // Specifications must exist before WireCommands, which the IModel constructor calls
            // right after this one.
            Specifications = new WaferPlots3DSpecifications();
           
        }

        public WaferPlots3D(IModel model) : this()
        {
            WireCommands(model);
        }


        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }


        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<WaferPlots3D>(SaveXML());
        }



        protected override string SaveXMLViewModel()
        {
            // Sets ParametersObject to this view model, as WireCommands does, because an instance
            // made by deserialization has not been wired.
            if (Specifications != null)
                Specifications.ParametersObject = this;
            string strResult = Serialization.SerializeObject<WaferPlots3D>(this);
            if ((Specifications != null) && (Specifications.XCatMultipleSubsets != null))
            {
                // The path follows the XML element names produced from this class and property, so
                // renaming either would make the path miss; the Y subsets get the same rewrite
                // next.
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref strResult, @"WaferPlots3D/Specifications/XCatMultipleSubsets");
            }

            if ((Specifications != null) && (Specifications.YCatMultipleSubsets != null))
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref strResult, @"WaferPlots3D/Specifications/YCatMultipleSubsets");
            }
            return strResult;
        }


        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes over the specifications object by reference; its ParametersObject is not
            // updated here.
            this.Specifications = (obj as WaferPlots3D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            WaferPlots3D l_obj = Serialization.DeserializeObject<WaferPlots3D>(xml);
            // Only the specifications come from the stored defaults; other state in the XML is
            // discarded.
            Specifications = l_obj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }

    /// <summary>
    /// Shared graph specifications extended with the case-label command, a raw data points flag and
    /// fixed UI state; WaferPlots3DSpecifications is its COM-visible subclass.
    /// </summary>
    public class WaferPlots3DSpec : GraphsCommonSpecifications
    {
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            // ParametersObject is stored before the command is created, and CommandsInterface
            // reads it again each time the command fires.
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand((val) => CaseLabelsVariableSelection(val));
        }

        private IWaferPlots3DModel CommandsInterface
        {
            get
            {
                // Returns null when no parameters object is set, when it is not a
                // GraphsViewModelMainBase, when it has no model, or when the model does not
                // implement IWaferPlots3DModel.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase l_avmb_param = (ParametersObject as GraphsViewModelMainBase);
                    if (l_avmb_param.ModelInterface != null)
                    {
                        return l_avmb_param.ModelInterface as IWaferPlots3DModel;
                    }
                }
                return null;
            }
        }

        #region Label Variable command

        public void CaseLabelsVariableSelection(object val)
        {
            // Does nothing when no suitable model is reachable; otherwise passes the command
            // argument and the parameters object to the model.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        #endregion


        protected override string VariablesInternalUse
        {
            get
            {
                // While recording a macro, the three variable displays go through MacroValue and
                // are joined as one quoted string; if they yield X, Y and Z, the result is "X | Y
                // | Z" including the quotes.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }

        #region ShowRAwDataPoints

        bool m_bShowRawDataPoints = false;

        public bool ShowRawDataPoints
        {
            get
            {
                return m_bShowRawDataPoints;
            }

            set
            {
                // Raises PropertyChanged on every assignment, even when the value is unchanged.
                m_bShowRawDataPoints = value;
                OnPropertyChanged("ShowRawDataPoints");
            }
        }
        #endregion

        #region ShouldSerializeX methods

        /// <summary>
        /// The getter always returns Hidden and the setter discards the value, only raising a
        /// change notification, so this layout stays hidden whatever a binding writes.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility CategorizedLayoutVisibility { get { return System.Windows.Visibility.Hidden; } 
            set { OnPropertyChanged("CategorizedLayoutVisibility"); } }
        /// <summary>
        /// Like the visibility above, this flag and ScalingOptions1Enabled always read false;
        /// setting them only raises a notification.
        /// </summary>
        [XmlIgnore]
        public bool CoordinateSystemOptions2Enabled {get{return false;}  set{ OnPropertyChanged("CoordinateSystemOptions2Enabled");}  
        }


        [XmlIgnore]
        public bool ScalingOptions1Enabled { get { return false; } set { OnPropertyChanged("ScalingOptions1Enabled"); } }
       
        #endregion
    }
}
