/*
 * Backs a COM-visible analysis node whose user settings live in one
 * MissingRangeDataPlots2DSpecifications object, created in the constructor and exposed as both
 * Specifications and QuickSpecifications. Validate runs when the dialog is confirmed and reports
 * each problem by throwing ValidateOnOKException, mostly asking for the dialog to be shown again;
 * otherwise it returns true. It checks the variable list, each outlier variable list against the
 * chosen variables, the eight min/max pairs, the category options and the case label. State
 * travels as XML: saving first sets the settings' back-reference to this node, copies come from
 * deserializing that XML, and loading swaps in another Specifications object.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true),
     Guid("c9e2a459-3d45-11d4-9ff4-00c04fa0d540"),
     ClassInterface(ClassInterfaceType.None)]
    public class MissingRangeDataPlots2D : GraphsViewModelMainBase, IMissingRangeDataPlots2D
    {
        /// <summary>
        /// Excluded from XML so the settings are written once, under Specifications, even though
        /// this property returns the same object.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }

        /// <summary>
        /// The parameters of the analysis (to be filled in through the GUI by the user
        /// </summary>
        public MissingRangeDataPlots2DSpecifications Specifications { get; set; }

        /// <summary>
        /// Fixed at true and excluded from XML, so nothing about it is saved or restored.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Also fixed at true and not serialized, the same as VisibleCase.
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Signals every failure by throwing, so a caller never receives false; reaching the end
        /// means all checks passed.
        /// </summary>
        public override bool Validate()
        {
            // Starts true, so the subset check passes when MissingDataComboBoxIndex is 0 or every
            // outlier list is null.
            bool bSelectedSubsetOfDsiplayVars = true;
            // The exception thrown here sets no Action, unlike the later ones that ask for the
            // dialog again.
            if (!ModelInterface.ValidateVariableList(1, Specifications.FirstVariableString))
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }

            /// Get variables to be used
            string[] varsPassed = (Specifications.InputDescriptor == null) ? null : Specifications.InputDescriptor.VariablesStringToArray(Specifications.FirstVariableString);
            // An empty array lets the loops below run without a null check; with no chosen
            // variables the inner loops never execute and the flag keeps its earlier value.
            if (varsPassed == null)
                varsPassed = new string[0];

            // The outlier and range checks below run only when this index is nonzero.
            if (Specifications.MissingDataComboBoxIndex != 0)
            {
                if (Specifications.OutliersVariable1List != null)
                {
                    // After each inner scan the flag is true only if the outlier name matched a
                    // chosen variable, since every mismatch sets false and a match sets true and
                    // stops. Example: chosen {"A","B"}, outliers {"B","C"}: "B" ends true, "C"
                    // ends false and the outer loop stops.
                    foreach (string outlierString in Specifications.OutliersVariable1List)
                    {
                        foreach (string varsPassedString in varsPassed)
                        {
                            if (varsPassedString == outlierString)
                            {
                                bSelectedSubsetOfDsiplayVars = true;
                                break;
                            }
                            bSelectedSubsetOfDsiplayVars = false;
                        }
                        if (!bSelectedSubsetOfDsiplayVars)
                            break;
                    }


                }


                if (Specifications.OutliersVariable2List != null)
                {
                    // Later lists are scanned only while every earlier name matched, so the first
                    // missing name stops all further scanning.
                    if (bSelectedSubsetOfDsiplayVars)
                    {
                        foreach (string outlierString in Specifications.OutliersVariable2List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }


                    }
                }


                if (Specifications.OutliersVariable3List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {

                        foreach (string outlierString in Specifications.OutliersVariable3List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }


                    }
                }


                if (Specifications.OutliersVariable4List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {
                        foreach (string outlierString in Specifications.OutliersVariable4List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }



                    }
                }


                if (Specifications.OutliersVariable5List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {

                        foreach (string outlierString in Specifications.OutliersVariable5List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }


                    }
                }


                if (Specifications.OutliersVariable6List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {

                        foreach (string outlierString in Specifications.OutliersVariable6List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }



                    }
                }


                if (Specifications.OutliersVariable7List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {

                        foreach (string outlierString in Specifications.OutliersVariable7List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }


                    }
                }


                if (Specifications.OutliersVariable8List != null)
                {
                    if (bSelectedSubsetOfDsiplayVars)
                    {

                        foreach (string outlierString in Specifications.OutliersVariable8List)
                        {
                            foreach (string varsPassedString in varsPassed)
                            {
                                if (varsPassedString == outlierString)
                                {
                                    bSelectedSubsetOfDsiplayVars = true;
                                    break;
                                }
                                bSelectedSubsetOfDsiplayVars = false;
                            }
                            if (!bSelectedSubsetOfDsiplayVars)
                                break;
                        }


                    }
                }

                // Applies only to index 1; other nonzero indexes with all eight lists null get
                // past this check.
                if (Specifications.MissingDataComboBoxIndex == 1 && Specifications.OutliersVariable1List == null && Specifications.OutliersVariable2List == null && Specifications.OutliersVariable3List == null && Specifications.OutliersVariable4List == null && Specifications.OutliersVariable5List == null && Specifications.OutliersVariable6List == null && Specifications.OutliersVariable7List == null && Specifications.OutliersVariable8List == null)
                {
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_OUTLIERSNOTSEELECTED) { Action = DialogAction.ShowDialogAgain };
                }

                // Equal bounds pass; any pair with min above max fails, and it is reported with
                // the same outliers-not-selected message.
                if (Specifications.Min1NumUpDown > Specifications.Max1NumUpDown || Specifications.Min2NumUpDown > Specifications.Max2NumUpDown ||
                    Specifications.Min3NumUpDown > Specifications.Max3NumUpDown || Specifications.Min4NumUpDown > Specifications.Max4NumUpDown ||
                    Specifications.Min5NumUpDown > Specifications.Max5NumUpDown || Specifications.Min6NumUpDown > Specifications.Max6NumUpDown ||
                    Specifications.Min7NumUpDown > Specifications.Max7NumUpDown || Specifications.Min8NumUpDown > Specifications.Max8NumUpDown
                    )
                {
                    throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_OUTLIERSNOTSEELECTED) { Action = DialogAction.ShowDialogAgain };
                }

            }



            // Thrown after the range checks, so a bad min/max pair is reported first even when an
            // outlier name is also missing.
            if (!bSelectedSubsetOfDsiplayVars)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLESELECTEDNOTSUBSETOFVARIABLESPLOTTED) { Action = DialogAction.ShowDialogAgain };

            }

            // Gives the missing first-variable selection its own message and asks for the dialog
            // again.
            if (Specifications.FirstVariableString == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            if (Specifications.HistXCatOn)
            {
                // With no category variable list, turning subsets off fails at once; with subsets
                // on, the boundaries or codes flag each raise their own error, and if neither is
                // set the check passes.
                if (Specifications.XCategoryVariableList == null)
                {
                    if (!Specifications.HistXCatSubsets)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                    if (Specifications.HistXCatBoundaries)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                    if (Specifications.HistXCatCodes)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
                else
                {

                    // Once a category variable list exists, only the codes option needs something
                    // more, a non-null FifthVariableCode.
                    if (Specifications.HistXCatCodes && Specifications.FifthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
                    }
                }
            }
            // Index 1 requires a case label variable list; other index values skip this check.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }
            return true;

        }

        #region IScripting


        #region Constructors

        /// <summary>
        /// Always creates a Specifications object, so Validate, WireCommands and SaveXMLViewModel
        /// start with an instance.
        /// </summary>
        public MissingRangeDataPlots2D()
            : base()
        {
            Specifications = new MissingRangeDataPlots2DSpecifications();

        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Specifications exists before
        /// WireCommands passes it this node.
        /// </summary>
        public MissingRangeDataPlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion
        /// <summary>
        /// Wires the base first, then the Specifications object present at this moment; an object
        /// assigned later through LoadThisObject or LoadDefaultForNode is not wired by this call.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }
        /// <summary>
        /// Builds the copy from this node's XML text instead of copying its fields one by one.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<MissingRangeDataPlots2D>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            // Sets the back-reference to this node before serializing, so the written state
            // includes it.
            if (Specifications != null)
                Specifications.ParametersObject = this;
            string state = Serialization.SerializeObject<MissingRangeDataPlots2D>(this);
            // Parse XML for this node only
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref state, "MissingRangeDataPlots2D/Specifications/XCatMultipleSubsets");
            return state;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the same Specifications reference rather than a copy; if obj is not a
            // MissingRangeDataPlots2D, the as cast gives null and this line throws.
            Specifications = (obj as MissingRangeDataPlots2D).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only Specifications is taken from the deserialized node; the rest of this node's
            // state stays as it is.
            MissingRangeDataPlots2D o = Serialization.DeserializeObject<MissingRangeDataPlots2D>(xml);
            Specifications = o.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // Defaults use the same XML as a normal save, which LoadDefaultForNode reads back
            // through the same type.
            return SaveXML();
        }


        #endregion
    }
}
