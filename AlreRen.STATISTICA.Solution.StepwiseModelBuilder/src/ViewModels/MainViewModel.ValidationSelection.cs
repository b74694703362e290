/*
 * Lets the user pick a validation variable and validation code for the stepwise model builder, and
 * sorts its list views when a column header is clicked. ChooseValidationVar first clears any
 * earlier analysis the user agrees to discard. It then takes one variable from a selection dialog
 * and seeds a code from that variable's unique labels or values. ValidationCodeSelection lets the
 * user pick another code. Both subset the spreadsheet to count the cases that meet the validation
 * condition, set TotalN and the sampling size from that count, and finish with ShowDialog.
 * SortingCommand keeps the last clicked header and direction between calls so that repeated clicks
 * toggle the order.
 */
using System;
using System.Windows;
using Window = System.Windows.Window;
using System.Xml.Serialization;
using System.Windows.Input;
using System.Data;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Markup;
using System.Linq;

using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;

using SolnUtilities = AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models.VarFunc;
using AlreRen.STATISTICA.Solution;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    public partial class MainViewModel: ViewModelBaseSMB
    {
        #region Methods

        #region private functions

        /// <summary>
        /// Method is used to get the validation variable and validation condition from
        /// dataspreadsheet
        /// </summary>
        /// <param name="sender">stepwise control</param>
        private void ChooseValidationVar(object sender)
        {
            InputSpreadsheet SS = this.SS;
            int iNVars = SS.NumberOfVariables;
            int[] vars = new int[1];
            int[] iVarsListChecked = new int[1];
            int[] iVarsListLocked = new int[1] { 1 };
            Object objSpreadsheet = SS;
            // The first entry is the dialog title and the second is the label for the single
            // validation slot.
            string[] prompt = new string[2] { SMBResource.ID_VARIABLESELECTION, SMBResource.ID_VALIDATIONVAR };
            // A new validation variable makes existing marginal or stepwise results stale, so they
            // are cleared only after the user agrees; answering No returns without calling
            // ShowDialog.
            if (SelectedMarginalVariables.Count > 0 || StepwiseAnalysisVariables.Count > 0)
            {
                if (MessageBox.Show(
                    SMBResource.ID_CLEARANALYSIS, "",
                    MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return;
                SelectedMarginalVariables.Clear();
                this.StepwiseAnalysisVariables.CleanUpStepwise();
                Variables.Clear();
                // Both statistics are reset to the value from Funcs.GetDefaultMD.
                this.SomersD = this.KSStat = Funcs.GetDefaultMD();
                this.IsVariableSelected = false;
                this.EnableMarginal = false;
                this.EnableDeployment = false;
                this.EnableValidationCodeSelectBox = false;
            }
            // A return of 1 means the dialog was confirmed; the code reads vars[0] as the chosen
            // variable index and iVarsListChecked[0] as how many were chosen, from 0 to 1.
            if (Funcs.InternalSelectVariables1PROCEED(ref objSpreadsheet,
                                            prompt[0], 0, 1, vars, iVarsListChecked, prompt[1]) == 1)
            {
                // Choosing no variable removes the validation setup entirely.
                if (iVarsListChecked[0] == 0)
                {
                    this.ValidationVar = null;
                    this.ValidationCode = null;
                    this.EnableValidationCodeSelectBox = false;
                }
                else
                {
                    // Because at most one variable can be chosen, these arrays have a length of 1
                    // here.
                    int[] vn = new int[iVarsListChecked[0]];
                    vn[0] = vars[0];
                    string[] names = new string[iVarsListChecked[0]];
                    names = SolnUtilities.VariableIndexesToVariableNames(vn, SS);

                    this.ValidationVar = names[0];
                    // If the variable fails CheckValidationVar, the name set just above is cleared
                    // again and a warning is shown.
                    if (CheckValidationVar())
                    {
                        Array values;
                        object labels;
                        ((Spreadsheet)(object)SS).GetUniqueValues(vn[0], true, out values, out labels);
                        // When labels convert to null, ValidationCode keeps its previous value,
                        // but the code box is still enabled.
                        string[] strLabels = Funcs.ConvertToArray<string>(labels);
                        if (strLabels != null)
                        {
                            // A non-empty first label makes the code a text label and sets
                            // m_bValidationCode; otherwise the code is the element at index 1 of
                            // values, turned into a string.
                            if (strLabels[0] != "")
                            {
                                this.m_bValidationCode = true;
                                this.ValidationCode = SS.StripFormatting(strLabels[0]);
                            }
                            else
                            {
                                this.m_bValidationCode = false;
                                this.ValidationCode = (((Array)values).GetValue(1)).ToString();
                            }
                        }
                        this.EnableValidationCodeSelectBox = true;
                    }
                    else
                    {
                        this.EnableValidationCodeSelectBox = false;
                        this.ValidationVar = null;
                        MessageBox.Show(SMBResource.ID_WRONGVALIDATIONVAR, "", MessageBoxButton.OK);
                    }
                    if (this.EnableValidationCodeSelectBox)
                    {
                        // Data-change warnings are switched off before the temporary subset
                        // spreadsheets are made.
                        ContainerAnalysis.WarnOnDataChange = false;
                        Spreadsheet spsht = SS as Spreadsheet;
                        // Logging stays suspended until ResumeLogging is called at the end of this
                        // block.
                        SuspendLogging handle = new SuspendLogging(spsht, "Creating result spreadsheet");
                        string _Cases = String.Format("{0}", vn[0]);
                        string strsb = GetValidationCondition(true);
                        // The condition is rewritten to refer to V1, the variable that the subset
                        // holds. For example, a condition of "X=1" becomes "V1=1" because the text
                        // is kept from the '=' onward.
                        int index = strsb.IndexOf('=');
                        strsb = "V1" + strsb.Substring(index, strsb.Length - index);
                        // The first subset keeps only the validation variable; the second subset
                        // keeps all of its variables ("*") but only the cases that match the
                        // rewritten condition.
                        spsht = (Spreadsheet)spsht.get_SubsetEx2(_Cases, true, false, "", "", "", "", true);
                        spsht = (Spreadsheet)spsht.get_SubsetEx("*", true, false, "", "", strsb, "");
                        // The number of matching cases becomes TotalN and sets the sampling size,
                        // so earlier case counts are replaced; the message that follows tells the
                        // user about this.
                        TotalN = spsht.NumberOfCases.ToString();
                        SetSamplingSize(spsht.NumberOfCases);
                        // Give the user a warning
                        MessageBox.Show(SMBResource.ID_RESETNOCASES, "", MessageBoxButton.OK);
                        // The stored condition is the unmodified form, not the "V1" form used for
                        // subsetting.
                        ValidationCondition = GetValidationCondition(true);
                        handle.ResumeLogging();
                    }
                }
            }
            // Every path except a No answer to the clear prompt ends by showing the dialog again.
            ShowDialog(sender);
        }

        #endregion

        #region SmbCommands 

        /// <summary>
        /// The command is created on first use and cached, so each read returns the same instance.
        /// </summary>
        [XmlIgnore]
        public ICommand GetValidationCodeCommand
        {
            get
            {
                if (getValidationCodeCommand == null)
                {
                    getValidationCodeCommand = new RelayCommand(ValidationCodeSelection);
                }
                return getValidationCodeCommand;
            }
        }

        /// <summary>
        /// Method is used to the get the validation code from the dataspreadsheet
        /// </summary>
        /// <param name="val">Name of the validation variable</param>
        private void ValidationCodeSelection(object val)
        {
            InputSpreadsheet spsht = this.SS;
            object objinput = spsht;
            int[] outIndex = new int[1];
            int[] outIndexAsize = new int[outIndex.Length];
            string strPrmpt = SMBResource.ID_SELECTCODE + " " + spsht.Name;
            int outIndex_0;
            object searchEx = "";
            // The current validation variable is found by name so that the code dialog opens on
            // that variable.
            outIndex[0] = Funcs.GetIndexofVariableName(this.ValidationVar, spsht);
            // A return of 0 is treated as success, and searchEx then holds the chosen code.
            if (Funcs.SingleCodeSelection(ref objinput, 0, strPrmpt, 0, outIndex_0 = outIndex[0],
                int.MinValue, int.MaxValue, outIndexAsize, ref searchEx) == 0)
            {
                string strSearch;
                // An empty code leaves ValidationCode unchanged and only clears m_bValidationCode.
                if (!string.IsNullOrEmpty(searchEx.ToString()))
                {
                    strSearch = searchEx.ToString();
                    ValidationCode = SS.StripFormatting(strSearch);
                }
                else
                    m_bValidationCode = false;
                // The same two-step subset as in ChooseValidationVar recounts the cases that match
                // the newly chosen code.
                ContainerAnalysis.WarnOnDataChange = false;
                Spreadsheet spsht1 = spsht as Spreadsheet;
                SuspendLogging handle = new SuspendLogging(spsht1, "Creating result spreadsheet");
                string _Cases = String.Format("{0}", outIndex[0]);
                string strsb = GetValidationCondition(true);
                int index = strsb.IndexOf('=');
                strsb = "V1" + strsb.Substring(index, strsb.Length - index);
                spsht1 = (Spreadsheet)spsht1.get_SubsetEx2(_Cases, true, false, "", "", "", "", true);
                spsht1 = (Spreadsheet)spsht1.get_SubsetEx("*", true, false, "", "", strsb, "");
                TotalN = spsht1.NumberOfCases.ToString();
                SetSamplingSize(spsht1.NumberOfCases);
                // Give the user a warning
                MessageBox.Show(SMBResource.ID_RESETNOCASES, "", MessageBoxButton.OK);
                ValidationCondition = GetValidationCondition(true);
                handle.ResumeLogging();
            }
            // The dialog is shown again whether or not a code was chosen.
            ShowDialog(val);
        }

        /// <summary>
        /// The command is created once and cached, like GetValidationCodeCommand.
        /// </summary>
        [XmlIgnore]
        public ICommand SortClick
        {
            get
            {
                if (sortClick == null)
                {
                    sortClick = new RelayCommand(SortingCommand);
                }
                return sortClick;
            }
        }

        /// <summary>
        /// Each template setter raises OnPropertyChanged so that bound views pick up the new
        /// template.
        /// </summary>
        [XmlIgnore]
        public DataTemplate NewVariableTemplate
        {
            get { return m_tVariabletemplate; }
            set
            {
                m_tVariabletemplate = value;
                OnPropertyChanged("NewVariableTemplate");
            }
        }

        [XmlIgnore]
        public DataTemplate SommerDTemplate
        {
            get { return m_tSommerDTemplate; }
            set
            {
                m_tSommerDTemplate = value;
                OnPropertyChanged("SommerDTemplate");
            }
        }

        [XmlIgnore]
        public DataTemplate VariableNumberTemplate
        {
            get { return m_tVariablenNumberTemplate; }
            set
            {
                m_tVariablenNumberTemplate = value;
                OnPropertyChanged("VariableNumberTemplate");
            }
        }

        /// <summary>
        /// Method is to sort the listview on click of the headers
        /// </summary>
        /// <param name="val">GridviewHeader of the listview</param>
        public void SortingCommand(object val)
        {
            GridViewColumnHeader column = (GridViewColumnHeader)val;
            Window parent = Funcs.FindParent<Window>((FrameworkElement)val);
            // Padding headers sit outside any real column and are ignored.
            if (column != null && column.Role != GridViewColumnHeaderRole.Padding)
            {
                ListSortDirection direction;
                // A newly clicked column starts in Descending order, and a repeat click on the
                // same column flips the order. For example, three clicks give Descending, then
                // Ascending, then Descending.
                if (column != _lastHeaderClicked)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    if (_lastDirection == ListSortDirection.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                    }
                    else
                    {
                        direction = ListSortDirection.Ascending;
                    }
                }
                // The trimmed header text is passed to Sort as the key.
                String header = column.Content.ToString().Trim();
                Sort(header, direction);
                // The header template is removed from the previously clicked column so that only
                // the current column keeps one.
                if (_lastHeaderClicked != null && _lastHeaderClicked != column)
                {
                    _lastHeaderClicked.Column.HeaderTemplate = null;
                }
                // The clicked header and its direction are remembered so the next click can decide
                // whether to toggle.
                _lastHeaderClicked = column;

                _lastDirection = direction;
            }
            return;
        }

        #endregion

        #endregion
    }
}
