/*
 * Runs a Data Miner descriptive-statistics analysis node and handles the plot and variable pickers
 * in its settings UI. The event handlers receive a parameter object in ViewModelEventArgs, open
 * variable, list or code dialogs through DataMinerHelper for input 1, and write the choices and
 * on/off flags back into that object. Edit shows the WPF module on a copy of the stored parameters
 * and keeps the copy only when the dialog returns true. ExecuteModelBase takes the one input,
 * starts the analysis, copies each stored option onto its dialog, and adds the requested result
 * documents to pResultsDocs. It throws a COMException when no analysis variables were chosen.
 */
using System;
using System.Linq;

using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics;
using AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Descriptive Statistics Data Miner Node Model
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a197-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DescriptiveStatistics : BasicStatsModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode,
        AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.IDescriptiveStatistics
    {
        /// <summary>
        /// Property to get the Node Parameters
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.BasDescriptiveStatistics Parameters
        {
            // Casts the inherited _Parameters field to this node's parameter type. A null field
            // returns null, and a field holding another type makes the cast throw
            // InvalidCastException. Edit and ExecuteModelBase both read the stored settings
            // through this property.
            get
            {
                return (AlreRen.DataMinerNodes.ViewModel.BasDescriptiveStatistics)_Parameters;
            }
            // Writes straight into the inherited field. Edit uses this to replace the stored
            // settings with the dialog's data context after the user presses OK.
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Property to get the CLSID
        /// </summary>
        public string CLSID
        {
            // Returns the same GUID as the class's Guid attribute, in braces. COM registration and
            // this string must change together.
            get { return "{c9e2a197-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Property to get a new instance of the Node Parameters
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            // Builds a new, default parameter object on every read, so callers never get the
            // node's stored settings from this property.
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.BasDescriptiveStatistics();
            }
        }

        #region Parameters Events

        /// <summary>
        /// Event raised to select the two variables required for 2D scatterplots
        /// </summary>
        public void Parameters_event_Select2DScatterplotsVariables(object sender, EventArgs e)
        {
            // Every picker handler starts with this guard: a helper, a node pointer and at least
            // one input source are needed before input 1's structure can be asked for. Failing any
            // of them shows the same spreadsheet-structure error and changes no setting.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                // This local shadows the class's Parameters property, so in this handler every
                // write goes to the object carried by the event, not to the node's stored
                // settings. The cast throws if e is not a ViewModelEventArgs or its Parameters is
                // not a DescriptivesSpecs.
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                // Reads the structure of input 1. A null result means the dialogs below have
                // nothing to list, so the else branch reports the error instead.
                var InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    // The current third and fourth strings go into object locals because the
                    // dialog takes them by ref. The dialog starts from the saved choice and hands
                    // back the new one in the same variables.
                    object TwoDVariableListsScatterplot1 = Parameters.ThirdVariableString;
                    object TwoDVariableListsScatterplot2 = Parameters.FourthVariableString;

                    // The pickable variables come from the analysis variable string, so these
                    // lists can only use variables already chosen in event_SelectVariables. The
                    // count is passed as the last number of each list's argument group.
                    int[] Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);

                    int n_variables = Variables.Length;

                    // The dialog's owner window is found from the sender, the button that runs the
                    // command, so the sender must be inside a WPF Window.
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // When the dialog returns true, both lists are copied back as strings and the
                    // 2D scatterplot flag is set. 'as string' yields null if the returned object
                    // is not a string. When it returns false, only the flag is cleared and the
                    // saved strings are left as they were.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, FLAGFOR_VARIABLE_DIALOG, true, Variables, Support.Resource.ID_SELECTTWOVARLISTSTITLE,
                        Support.Resource.ID_HORIZONTALVARIABLELIST, 2, 1, n_variables, ref TwoDVariableListsScatterplot1, Support.Resource.ID_VERTICAL_VARIABLELIST, 2, 1, n_variables, ref TwoDVariableListsScatterplot2))
                    {
                        Parameters.ThirdVariableString = TwoDVariableListsScatterplot1 as string;
                        Parameters.FourthVariableString = TwoDVariableListsScatterplot2 as string;
                        Parameters.TwoDScatterplots = true;
                    }
                    else
                    {
                        Parameters.TwoDScatterplots = false;
                    }
                }
                else
                {
                    // Reached when input 1's structure could not be read even though the guard
                    // passed.
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                // Reached when the guard fails: no helper, no node pointer, or zero input sources.
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event raised to select the two variables and the Case Name variable required for 2D scatterplots with casenames
        /// </summary>
        public void Parameters_event_Select2DScatterplotsWithNamesVariables(object sender, EventArgs e)
        {
            // Same flow as the 2D scatterplot handler, but it saves into the fifth and sixth
            // strings and sets the with-names flag. The two plot kinds therefore keep separate
            // variable choices.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                var InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    // Seeds the dialog with the fifth and sixth strings, so reopening it shows the
                    // last saved pair for this plot kind.
                    object TwoDVariableListsScatterplot1 = Parameters.FifthVariableString;
                    object TwoDVariableListsScatterplot2 = Parameters.SixthVariableString;

                    int[] Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);

                    int n_variables = Variables.Length;

                    // The dialog's owner handle comes from the Window that contains the sender.
                    // The sender must therefore be a FrameworkElement inside a WPF Window for the
                    // cast and the lookup to work.
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // Called with the same title, labels and numbers as the plain 2D handler. Only
                    // the ref variables differ.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, FLAGFOR_VARIABLE_DIALOG, true, Variables, Support.Resource.ID_SELECTTWOVARLISTSTITLE,
                        Support.Resource.ID_HORIZONTALVARIABLELIST, 2, 1, n_variables, ref TwoDVariableListsScatterplot1, Support.Resource.ID_VERTICAL_VARIABLELIST, 2, 1, n_variables, ref TwoDVariableListsScatterplot2))
                    {
                        Parameters.FifthVariableString = TwoDVariableListsScatterplot1 as string;
                        Parameters.SixthVariableString = TwoDVariableListsScatterplot2 as string;
                        // The flag is set only after both strings have been stored, so a true flag
                        // always comes with this handler's latest choice.
                        Parameters.TwoDScatterplotsWithNames = true;
                    }
                    else
                    {
                        Parameters.TwoDScatterplotsWithNames = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        /// <summary>
        /// Event raised to select the three variables required for 3D scatterplots
        /// </summary>
        public void Parameters_event_Select3DScatterplotsVariables(object sender, EventArgs e)
        {
            // Picks three variable lists for 3D scatterplots. Unlike the 2D handlers, it stores
            // variable names rather than the dialog's strings.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                var InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    //Scatterplot 1

                    object ThreeDVariableListsScatterplot1_1 = null;
                    object ThreeDVariableListsScatterplot1_2 = null;
                    object ThreeDVariableListsScatterplot1_3 = null;

                    // The first, second and third 3D lists are passed in as the dialog's starting
                    // choice. The null initialisers above are overwritten at once.
                    ThreeDVariableListsScatterplot1_1 = Parameters.ThreeDScatFirstVariableList;
                    ThreeDVariableListsScatterplot1_2 = Parameters.ThreeDScatSecondVariableList;
                    ThreeDVariableListsScatterplot1_3 = Parameters.ThreeDScatThirdVariableList;

                    int[] Variables = null;

                    // A bad analysis variable string is caught here. The error and the exception
                    // text are shown, and the handler returns without touching the 3D flag or
                    // lists.
                    try
                    {
                        Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);
                    }
                    catch (Exception err1)
                    {
                        ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, err1.Message));
                        return;
                    }

                    int n_variables = Variables.Length;

                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // This call passes (short)1 and false where the 2D handlers pass
                    // FLAGFOR_VARIABLE_DIALOG and true. Each of the three lists gets its own label
                    // and ref variable.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, Variables, Support.Resource.ID_3DSCATTERPLOTSTITLE,
                        Support.Resource.ID_FIRSTVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot1_1, Support.Resource.ID_SECONDVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot1_2, Support.Resource.ID_THIRDVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot1_3))
                    {
                        // The dialog returns its choices as objects. Each one is converted to an
                        // int index array before being turned into names.
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot1_1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot1_2);
                        int[] SelectedVariables_3 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot1_3);

                        // Indexes are turned into names against input 1's structure.
                        // ExecuteModelBase later turns these names back into indexes against the
                        // input it actually runs on. The saved choice therefore follows a variable
                        // by name if its column position changes.
                        Parameters.ThreeDScatFirstVariableList = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        Parameters.ThreeDScatSecondVariableList = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                        Parameters.ThreeDScatThirdVariableList = VariableIndexesToVariableNames(SelectedVariables_3, InputDescriptorSpreadsheet, 0);
                        // The flag goes true only on the OK path. Cancel clears it and leaves the
                        // saved name lists unchanged.
                        Parameters.ThreeDScatterplots = true;
                    }
                    else
                    {
                        Parameters.ThreeDScatterplots = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Same flow as the 3D scatterplot handler, but it reads and writes the fourth to sixth 3D
        /// lists and the with-names flag.
        /// </summary>
        public void Parameters_event_Select3DScatterplotsWithNamesVariables(object sender, EventArgs e)
        {
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    //Scatterplot 2

                    object ThreeDVariableListsScatterplot2_1 = null;
                    object ThreeDVariableListsScatterplot2_2 = null;
                    object ThreeDVariableListsScatterplot2_3 = null;

                    // These three lists are separate from the first to third lists used by the
                    // plain 3D handler, so the two plots can use different variables.
                    ThreeDVariableListsScatterplot2_1 = Parameters.ThreeDScatFourthVariableList;
                    ThreeDVariableListsScatterplot2_2 = Parameters.ThreeDScatFifthVariableList;
                    ThreeDVariableListsScatterplot2_3 = Parameters.ThreeDScatSixthVariableList;

                    int[] Variables = null;

                    try 
                    {
                        Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);
                    }
                    catch (Exception err1)
                    {
                        ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, err1.Message));
                        return;
                    }

                    int n_variables = Variables.Length;

                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // The same title and labels as the plain 3D handler are used. Only the ref
                    // variables decide which lists are updated.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, Variables, Support.Resource.ID_3DSCATTERPLOTSTITLE,
                        Support.Resource.ID_FIRSTVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot2_1, Support.Resource.ID_SECONDVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot2_2, Support.Resource.ID_THIRDVARIABLE, 2, 1, n_variables, ref ThreeDVariableListsScatterplot2_3))
                    {
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot2_1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot2_2);
                        int[] SelectedVariables_3 = SupportFunctions.ConvertToArray<int>(ThreeDVariableListsScatterplot2_3);

                        // Stores names, not indexes. ExecuteModelBase resolves them against
                        // InputData.DataSource before requesting the 3D scatterplot with names.
                        Parameters.ThreeDScatFourthVariableList = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        Parameters.ThreeDScatFifthVariableList = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                        Parameters.ThreeDScatSixthVariableList = VariableIndexesToVariableNames(SelectedVariables_3, InputDescriptorSpreadsheet, 0);
                        Parameters.ThreeDScatterplotsWithNames = true;
                    }
                    else
                    {
                        Parameters.ThreeDScatterplotsWithNames = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Picks three variable lists for surface plots, using the same three-list dialog as the 3D
        /// scatterplots but with the surface plot title.
        /// </summary>
        public void Parameters_event_SelectSurfaceplotVariables(object sender, EventArgs e)
        {
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    object SurfaceVariableList1 = null;
                    object SurfaceVariableList2 = null;
                    object SurfaceVariableList3 = null;

                    // The saved surface lists start the dialog. The null initialisers above are
                    // overwritten at once.
                    SurfaceVariableList1 = Parameters.SurfaceplotFirstVariableList;
                    SurfaceVariableList2 = Parameters.SurfaceplotSecondVariableList;
                    SurfaceVariableList3 = Parameters.SurfaceplotThirdVariableList;

                    int[] Variables = null;

                    // Parse failures of the analysis variable string are reported and end the
                    // handler, leaving the surface flag as it was.
                    try
                    {
                        Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);
                    }
                    catch (Exception err1)
                    {
                        ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, err1.Message));
                        return;
                    }

                    int n_variables = Variables.Length;

                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // The analysis variables are the pool for all three lists, and n_variables
                    // closes each list's argument group.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, Variables, Support.Resource.ID_SURFACEPLOTTITLE,
                        Support.Resource.ID_FIRSTVARIABLE, 2, 1, n_variables, ref SurfaceVariableList1, Support.Resource.ID_SECONDVARIABLE, 2, 1, n_variables, ref SurfaceVariableList2, Support.Resource.ID_THIRDVARIABLE, 2, 1, n_variables, ref SurfaceVariableList3))
                    {
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(SurfaceVariableList1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(SurfaceVariableList2);
                        int[] SelectedVariables_3 = SupportFunctions.ConvertToArray<int>(SurfaceVariableList3);

                        // Names are saved against input 1's structure. ExecuteModelBase resolves
                        // them back to indexes before reading the Surface result.
                        Parameters.SurfaceplotFirstVariableList = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        Parameters.SurfaceplotSecondVariableList = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                        Parameters.SurfaceplotThirdVariableList = VariableIndexesToVariableNames(SelectedVariables_3, InputDescriptorSpreadsheet, 0);
                        Parameters.Surfaceplots = true;
                    }
                    else
                    {
                        Parameters.Surfaceplots = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event raised to select the variables required for scatterplot matrix
        /// </summary>
        public void Parameters_event_SelectScatterplotMatrixVariables(object sender, EventArgs e)
        {
            // Picks one variable list for the scatterplot matrix and keeps it as the dialog's own
            // string, not as names.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                var InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    // The second variable string both seeds the dialog and receives the result.
                    // ExecuteModelBase later passes this string unchanged as ResultsVariables.
                    object ScatterplotMatrixVariableList = Parameters.SecondVariableString;

                    int[] Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);

                    int n_variables = Variables.Length;

                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // A single-list dialog limited to the analysis variables. Its argument group
                    // is 2, 2, n_variables, where the other single and double list pickers use 2,
                    // 1.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)waitHandleGetParent, FLAGFOR_VARIABLE_DIALOG, Variables, 
                        Support.Resource.ID_VARIABLESELECTION_TITLE, Support.Resource.ID_FIRSTVARIABLE, 2, 2, n_variables, ref ScatterplotMatrixVariableList))
                    {
                        // On OK the list is stored as a string ('as string' gives null for any
                        // other type) and the matrix flag is set. Cancel only clears the flag.
                        Parameters.SecondVariableString = ScatterplotMatrixVariableList as string;
                        Parameters.ScatterplotMatrix = true;
                    }
                    else
                    {
                        Parameters.ScatterplotMatrix = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event raised to select the variables required for Histograms and Bivariate Distributions
        /// </summary>
        public void Parameters_event_Select3DHistogramsVariables(object sender, EventArgs e)
        {
            // Picks two variable lists for 3D histograms and bivariate distributions from the
            // analysis variables.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    int[] Variables = null;
                    
                    try
                    {
                        Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);
                    }
                    catch (Exception err1)
                    {
                        ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, err1.Message));
                        return;
                    }

                    int n_variables = Variables.Length;

                    // With an empty analysis variable list, no dialog opens and no message is
                    // shown. The flag and both lists are left exactly as they were.
                    if (n_variables > 0)
                    {
                        // Both lists live in m_3DHistogramsVariables on the concrete
                        // DescriptivesSpecifications type, so the parameter object must be of that
                        // type or the cast throws.
                        object _3DVariableListsPlot_1 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_3DHistogramsVariables.FirstVariableList;
                        object _3DVariableListsPlot_2 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_3DHistogramsVariables.SecondVariableList;

                        IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                        // This two-list dialog passes (short)1 and a leading 0 in each list's
                        // argument group, where the 2D scatterplot pickers pass
                        // FLAGFOR_VARIABLE_DIALOG and 2.
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, true, Variables, Support.Resource.ID_SELECTTWOVARLISTSTITLE2,
                            Support.Resource.ID_FIRSTVARIABLE_LIST, 0, 1, n_variables, ref _3DVariableListsPlot_1, Support.Resource.ID_SECONDVARIABLE_LIST2, 0, 1, n_variables, ref _3DVariableListsPlot_2))
                        {
                            // The returned objects become index arrays, then names against input
                            // 1, and are written into the same m_3DHistogramsVariables object that
                            // seeded the dialog.
                            int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(_3DVariableListsPlot_1);
                            int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(_3DVariableListsPlot_2);

                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_3DHistogramsVariables.FirstVariableList = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_3DHistogramsVariables.SecondVariableList = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                            // True only after both lists are stored. Cancel sets it false and
                            // keeps the earlier lists.
                            Parameters.ThreeDHistogramsAndBivariateDistributions = true;
                        }
                        else
                        {
                            Parameters.ThreeDHistogramsAndBivariateDistributions = false;
                        }
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event raised to select the variables required for categorized box-whisker plots
        /// </summary>
        public void Parameters_event_SelectCategorizedBoxWhiskerplotVariables(object sender, EventArgs e)
        {
            // Runs two dialogs in sequence: up to three grouping variables, then codes for those
            // variables. The box-whisker flag ends true only if both dialogs return true.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    // The owner handle is taken once and shared by both dialogs below.
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // The three saved grouping variables seed the dialog. They are name lists
                    // stored on m_CategorizedBoxWhiskerplotVariables.
                    object Variables1 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable;
                    object Variables2 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable;
                    object Variables3 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable;


                    // Passes null instead of the analysis variable array, unlike the 3D pickers.
                    // The first list's group is 0, 1, 1, the second and third are 0, 0, 1.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, null,
                        Support.Resource.ID_SELECTUPTOTHREEGROUPINGVARSTITLE, Support.Resource.ID_FIRSTVARIABLE, 0, 1, 1, ref Variables1, Support.Resource.ID_SECONDVARIABLE, 0, 0, 1, ref Variables2, Support.Resource.ID_THIRDVARIABLE, 0, 0, 1, ref Variables3))
                    {
                        // Each returned object becomes an index array and is then saved back as
                        // names on the same variables object.
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(Variables1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(Variables2);
                        int[] SelectedVariables_3 = SupportFunctions.ConvertToArray<int>(Variables3);

                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_3, InputDescriptorSpreadsheet, 0);

                        System.Collections.Generic.List<string> CategorizedBoxWhiskerplotVariables = new System.Collections.Generic.List<string>();
                        // The first grouping list must hold at least one name here, since element
                        // 0 is read without a check. Only the first name of each list is used for
                        // the codes dialog.
                        CategorizedBoxWhiskerplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable[0]);

                        // The third list is read only when the second is non-null. For example,
                        // first ["A"], second null and third ["C"] gives ["A"]; first ["A"],
                        // second ["B"] and third ["C"] gives ["A", "B", "C"].
                        if (((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable != null)
                        {
                            CategorizedBoxWhiskerplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable[0]);

                            if (((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable != null)
                            {
                                CategorizedBoxWhiskerplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable[0]);
                            }
                        }

                        // The collected names are turned back into indexes against input 1,
                        // because the codes dialog takes index arrays.
                        int[] Variables = VariableNamesToVariableIndexes(CategorizedBoxWhiskerplotVariables.ToArray(), InputDescriptorSpreadsheet, false);

                        // One slot per grouping variable. For two variables, MinValues becomes {2,
                        // 2} and MaxValues {500, 500} after Populate.
                        int[] MinValues = new int[Variables.Length];
                        int[] MaxValues = new int[Variables.Length];

                        // Populate fills every slot of each array with the given value.
                        SupportFunctions.Populate<int>(MinValues, 2);
                        SupportFunctions.Populate<int>(MaxValues, 500);

                        // An empty index array throws an Exception carrying
                        // VARIABLES_NOT_SELECTED. It is not caught in this handler, so it leaves
                        // to whoever raised the event.
                        if ((Variables == null) || (Variables.Length == 0))
                        {
                            throw new Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                        }

                        // The saved codes string seeds the codes dialog and receives its new value
                        // by ref.
                        string CategorizedBoxWhiskerplotCodes = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedBoxWhiskerplotCodes;

                        // Int32.MinValue and Int32.MaxValue go in after the per-variable arrays.
                        // On true the codes are saved and the flag is set. On false the flag is
                        // cleared, but the grouping names stored above stay changed.
                        if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)waitHandleGetParent, Support.Resource.ID_SELECTCODESFORGRPVARSTITLE, (short)1,
                            Variables, MinValues, MaxValues, Int32.MinValue, Int32.MaxValue, ref CategorizedBoxWhiskerplotCodes))
                        {
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedBoxWhiskerplotCodes = CategorizedBoxWhiskerplotCodes;
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedBoxWhiskerplots = true;
                        }
                        else
                        {
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedBoxWhiskerplots = false;
                        }
                    }
                    else
                    {
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedBoxWhiskerplots = false;
                    }
                }
                else
                {
                    // Reached when input 1's structure could not be read.
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                // Reached when the guard on helper, node pointer or input count fails.
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// Event raised to select the variables required for categorized mean interaction plots
        /// </summary>
        public void Parameters_event_SelectCategorizedMeansplotVariables(object sender, EventArgs e)
        {
            // Same two-dialog flow as the categorized box-whisker handler, but it works on
            // m_CategorizedMeansplotVariables, CategorizedMeansplotCodes and the means plot flag.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // Saved grouping lists for the means plot seed the three-list dialog.
                    object Variables1 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.FirstCategorizationVariable;
                    object Variables2 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.SecondCategorizationVariable;
                    object Variables3 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.ThirdCategorizationVariable;


                    // The three lists are labelled with the upper X axis, lower X axis and line
                    // pattern resources. Their argument groups match the box-whisker picker's.
                    if (DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, null,
                        Support.Resource.ID_SELECTUPTOTHREEGROUPINGVARSTITLE, Support.Resource.ID_XAXISUPPER, 0, 1, 1, ref Variables1, Support.Resource.ID_XAXISLOWER, 0, 0, 1, ref Variables2, Support.Resource.ID_LINEPATTERNS, 0, 0, 1, ref Variables3))
                    {
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(Variables1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(Variables2);
                        int[] SelectedVariables_3 = SupportFunctions.ConvertToArray<int>(Variables3);

                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.FirstCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.SecondCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.ThirdCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_3, InputDescriptorSpreadsheet, 0);

                        System.Collections.Generic.List<string> CategorizedMeansplotVariables = new System.Collections.Generic.List<string>();
                        // The first grouping list must have a name at index 0. Second and third
                        // names are added only in order, as in the box-whisker handler.
                        CategorizedMeansplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.FirstCategorizationVariable[0]);

                        if (((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.SecondCategorizationVariable != null)
                        {
                            CategorizedMeansplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.SecondCategorizationVariable[0]);

                            if (((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.ThirdCategorizationVariable != null)
                            {
                                CategorizedMeansplotVariables.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedMeansplotVariables.ThirdCategorizationVariable[0]);
                            }
                        }

                        // Grouping names become indexes again so that the codes dialog can take
                        // them.
                        int[] Variables = VariableNamesToVariableIndexes(CategorizedMeansplotVariables.ToArray(), InputDescriptorSpreadsheet, false);

                        int[] MinValues = new int[Variables.Length];
                        int[] MaxValues = new int[Variables.Length];

                        // Every grouping variable gets 2 as its min value and 500 as its max
                        // value.
                        SupportFunctions.Populate<int>(MinValues, 2);
                        SupportFunctions.Populate<int>(MaxValues, 500);

                        // An empty selection throws VARIABLES_NOT_SELECTED out of the handler.
                        if ((Variables == null) || (Variables.Length == 0))
                        {
                            throw new Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                        }

                        string CategorizedMeansplotCodes = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedMeansplotCodes;

                        // True saves the codes and sets the means plot flag. False clears the flag
                        // and keeps the grouping names already stored.
                        if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)waitHandleGetParent, Support.Resource.ID_SELECTCODESFORGRPVARSTITLE, (short)1,
                            Variables, MinValues, MaxValues, Int32.MinValue, Int32.MaxValue, ref CategorizedMeansplotCodes))
                        {
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedMeansplotCodes = CategorizedMeansplotCodes;
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedMeansplots = true;
                        }
                        else
                        {
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedMeansplots = false;
                        }
                    }
                    else
                    {
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedMeansplots = false;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }



        /// <summary>
        /// Selects which variables object and which flag SelectTwoCategorizationVariables works on.
        /// </summary>
        internal enum CategorizedPlots
        {
            CategorizedHistogramplot,
            CategorizedScatterplot,
            CategorizedNormalProbabilityplot,
            CategorizedHalfNormalProbabilityplot,
            CategorizedDetrendedNormalProbabilityplot
        }


        /// <summary>
        /// Shared body for the categorized plots that take one or two grouping variables: pick the
        /// variables, then pick their codes. PlotType chooses the variables object read and
        /// written, and the flag set.
        /// </summary>
        internal void SelectTwoCategorizationVariables(object sender, EventArgs e, CategorizedPlots PlotType)
        {
            // The same guard on helper, node pointer and input count as the other pickers, with
            // the same error on failure.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // The two dialog slots are filled from whichever variables object the switch
                    // below picks.
                    object Variables1 = null;
                    object Variables2 = null;
                    ViewModel.Descriptives._CategorizedPlotVariables CategorizedPlotVariables = null;

                    // Normal, half-normal and detrended plot types each have their own variables
                    // object on DescriptivesSpecifications.
                    switch (PlotType)
                    {
                        case CategorizedPlots.CategorizedNormalProbabilityplot:
                            CategorizedPlotVariables = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedNormalProbabilityplotVariables;
                            break;
                        case CategorizedPlots.CategorizedHalfNormalProbabilityplot:
                            CategorizedPlotVariables = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedHalfNormalProbabilityplotVariables;
                            break;
                        case CategorizedPlots.CategorizedDetrendedNormalProbabilityplot:
                            CategorizedPlotVariables = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedDetrendedNormalProbabilityplotVariables;
                            break;
                        // Any value without its own case, CategorizedScatterplot and
                        // CategorizedHistogramplot included, uses the histogram variables.
                        default:
                        case CategorizedPlots.CategorizedHistogramplot:
                            CategorizedPlotVariables = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedHistogramsplotVariables;
                            break;
                    }
                    // CategorizedPlotVariables is a reference to the object held by the
                    // specifications, so the assignments further down change the parameters
                    // directly.
                    Variables1 = CategorizedPlotVariables.FirstCategorizationVariable;
                    Variables2 = CategorizedPlotVariables.SecondCategorizationVariable;

                    // A two-list grouping dialog with no analysis variable pool (null). Its
                    // argument groups are 1, 1, 1 for the first list and 1, 0, 1 for the second.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, null,
                        Support.Resource.ID_SELECTONEORTWOGROUPINGVARSTITLE, Support.Resource.ID_FIRSTVARIABLE, 1, 1, 1, ref Variables1, Support.Resource.ID_SECONDVARIABLE, 1, 0, 1, ref Variables2))
                    {
                        // Dialog results become index arrays and then names against input 1's
                        // structure.
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(Variables1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(Variables2);

                        CategorizedPlotVariables.FirstCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        CategorizedPlotVariables.SecondCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);

                        System.Collections.Generic.List<string> CategorizedPlotVariables_ = new System.Collections.Generic.List<string>();
                        // The first grouping list must hold a name. The second name is added only
                        // when that list is non-null, giving one or two variables for the codes
                        // dialog.
                        CategorizedPlotVariables_.Add(CategorizedPlotVariables.FirstCategorizationVariable[0]);

                        if (CategorizedPlotVariables.SecondCategorizationVariable != null)
                        {
                            CategorizedPlotVariables_.Add(CategorizedPlotVariables.SecondCategorizationVariable[0]);
                        }

                        // Names are turned back into indexes because the codes dialog works with
                        // index arrays.
                        int[] Variables = VariableNamesToVariableIndexes(CategorizedPlotVariables_.ToArray(), InputDescriptorSpreadsheet, false);

                        // For one grouping variable the arrays become {2} and {500}. For two they
                        // become {2, 2} and {500, 500}.
                        int[] MinValues = new int[Variables.Length];
                        int[] MaxValues = new int[Variables.Length];

                        SupportFunctions.Populate<int>(MinValues, 2);
                        SupportFunctions.Populate<int>(MaxValues, 500);

                        // An empty selection throws VARIABLES_NOT_SELECTED out of this method and
                        // its caller.
                        if ((Variables == null) || (Variables.Length == 0))
                        {
                            throw new Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                        }

                        // The codes are kept on the chosen variables object and passed by ref, so
                        // the dialog starts from the saved codes.
                        string Codes = CategorizedPlotVariables.CodesForCategorizationVariables;
                        
                        if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)waitHandleGetParent, Support.Resource.ID_SELECTCODESFORGRPVARSTITLE,
                          (short)1, Variables, MinValues, MaxValues, Int32.MinValue, Int32.MaxValue, ref Codes))
                        {
                            // Saved only when the codes dialog returns true.
                            CategorizedPlotVariables.CodesForCategorizationVariables = Codes;

                            // Sets the flag that matches PlotType, using the same mapping as the
                            // first switch, so the flag always pairs with the variables object
                            // just updated.
                            switch (PlotType)
                            {
                                case CategorizedPlots.CategorizedNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedNormalProbabilityplots = true;
                                    break;
                                case CategorizedPlots.CategorizedHalfNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHalfNormalProbabilityplots = true;
                                    break;
                                case CategorizedPlots.CategorizedDetrendedNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedDetrendedNormalProbabilityplots = true;
                                    break;
                                default:
                                case CategorizedPlots.CategorizedHistogramplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHistogramsplots = true;
                                    break;
                            }
                        }
                        else
                        {
                            // A cancelled codes dialog clears the matching flag. The grouping
                            // names stored above stay as chosen.
                            switch (PlotType)
                            {
                                case CategorizedPlots.CategorizedNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedNormalProbabilityplots = false;
                                    break;
                                case CategorizedPlots.CategorizedHalfNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHalfNormalProbabilityplots = false;
                                    break;
                                case CategorizedPlots.CategorizedDetrendedNormalProbabilityplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedDetrendedNormalProbabilityplots = false;
                                    break;
                                default:
                                case CategorizedPlots.CategorizedHistogramplot:
                                    ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHistogramsplots = false;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A cancelled grouping dialog clears the matching flag and leaves the
                        // variables object and codes untouched.
                        switch (PlotType)
                        {
                            case CategorizedPlots.CategorizedNormalProbabilityplot:
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedNormalProbabilityplots = false;
                                break;
                            case CategorizedPlots.CategorizedHalfNormalProbabilityplot:
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHalfNormalProbabilityplots = false;
                                break;
                            case CategorizedPlots.CategorizedDetrendedNormalProbabilityplot:
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedDetrendedNormalProbabilityplots = false;
                                break;
                            default:
                            case CategorizedPlots.CategorizedHistogramplot:
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedHistogramsplots = false;
                                break;
                        }
                    }
                }
                else
                {
                    // Reached when input 1's structure could not be read.
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// This handler and the next three only pass their plot type to
        /// SelectTwoCategorizationVariables.
        /// </summary>
        public void Parameters_event_SelectCategorizedHistogramsplotVariables(object sender, EventArgs e)
        {
            SelectTwoCategorizationVariables(sender, e, CategorizedPlots.CategorizedHistogramplot);
        }

        public void Parameters_event_SelectCategorizedNormalProbabilityplotVariables(object sender, EventArgs e)
        {
            SelectTwoCategorizationVariables(sender, e, CategorizedPlots.CategorizedNormalProbabilityplot);
        }

        public void Parameters_event_SelectCategorizedHalfNormalProbabilityplotVariables(object sender, EventArgs e)
        {
            SelectTwoCategorizationVariables(sender, e, CategorizedPlots.CategorizedHalfNormalProbabilityplot);
        }

        public void Parameters_event_SelectCategorizedDetrendedNormalProbabilityplotVariables(object sender, EventArgs e)
        {
            SelectTwoCategorizationVariables(sender, e, CategorizedPlots.CategorizedDetrendedNormalProbabilityplot);
        }

        /// <summary>
        /// Runs three dialogs in a row: the horizontal and vertical variable lists from the
        /// analysis variables, the one or two grouping variables, then their codes. The scatterplot
        /// flag ends true only if all three return true.
        /// </summary>
        public void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e)
        {
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    object Variables1 = null;
                    object Variables2 = null;
                    int n_variables = 0;

                    // The saved horizontal and vertical lists seed the first dialog.
                    Variables1 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.FirstVariableList;
                    Variables2 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondVariableList;

                    int[] Variables = null;
                    
                    // A bad analysis variable string is reported and ends the handler before any
                    // dialog opens.
                    try
                    {
                        Variables = VariablesStringToIntegerArray(Parameters.FirstVariableString);
                    }
                    catch (Exception err1)
                    {
                        ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Support.Resource.INVALID_VARIABLE_SELECTION, err1.Message));
                        return;
                    }
                    n_variables = Variables.Length;

                    // The first dialog offers only the analysis variables. Both list groups are 0,
                    // 1, n_variables.
                    if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, true, Variables,
                        Support.Resource.ID_SELECTTWOVARLISTSTITLE, Support.Resource.ID_HORIZONTALVARIABLELIST, 0, 1, n_variables, ref Variables1, Support.Resource.ID_VERTICAL_VARIABLELIST, 0, 1, n_variables, ref Variables2))
                    {
                        // The plotted lists are saved as names right away, so they stay changed
                        // even if a later dialog is cancelled.
                        int[] SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(Variables1);
                        int[] SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(Variables2);

                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.FirstVariableList = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondVariableList = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);

                        // The same two locals are reused for the grouping variables. Clearing them
                        // first keeps no value from the first dialog.
                        Variables1 = null;
                        Variables2 = null;
                        n_variables = InputDescriptorSpreadsheet.NumberOfVariables;

                        Variables1 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.FirstCategorizationVariable;
                        Variables2 = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondCategorizationVariable;

                        // The grouping dialog has the same title, pool (null) and argument groups
                        // as SelectTwoCategorizationVariables.
                        if (DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (int)waitHandleGetParent, (short)1, false, null,
                            Support.Resource.ID_SELECTONEORTWOGROUPINGVARSTITLE, Support.Resource.ID_FIRSTVARIABLE, 1, 1, 1, ref Variables1, Support.Resource.ID_SECONDVARIABLE, 1, 0, 1, ref Variables2))
                        {
                            // The grouping choices become index arrays and are saved as names,
                            // like the plotted lists.
                            SelectedVariables_1 = SupportFunctions.ConvertToArray<int>(Variables1);
                            SelectedVariables_2 = SupportFunctions.ConvertToArray<int>(Variables2);

                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.FirstCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_1, InputDescriptorSpreadsheet, 0);
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondCategorizationVariable = VariableIndexesToVariableNames(SelectedVariables_2, InputDescriptorSpreadsheet, 0);

                            // The first grouping list must hold a name. The second is added only
                            // when non-null, so one or two variables go to the codes dialog.
                            System.Collections.Generic.List<string> CategorizedScatterplotCategorizationVariables_ = new System.Collections.Generic.List<string>();
                            CategorizedScatterplotCategorizationVariables_.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.FirstCategorizationVariable[0]);

                            if (((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondCategorizationVariable != null)
                            {
                                CategorizedScatterplotCategorizationVariables_.Add(((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).m_CategorizedScatterplotVariables.SecondCategorizationVariable[0]);
                            }

                            // Names are turned back into indexes against input 1 for the codes
                            // dialog.
                            int[] CategorizedScatterplotCategorizationVariables = VariableNamesToVariableIndexes(CategorizedScatterplotCategorizationVariables_.ToArray(), InputDescriptorSpreadsheet, false);

                            // One 2 and one 500 per grouping variable, as in the other categorized
                            // pickers.
                            int[] MinValues = new int[CategorizedScatterplotCategorizationVariables.Length];
                            int[] MaxValues = new int[CategorizedScatterplotCategorizationVariables.Length];

                            SupportFunctions.Populate<int>(MinValues, 2);
                            SupportFunctions.Populate<int>(MaxValues, 500);

                            // An empty grouping index array throws VARIABLES_NOT_SELECTED out of
                            // the handler.
                            if ((CategorizedScatterplotCategorizationVariables == null) || (CategorizedScatterplotCategorizationVariables.Length == 0))
                            {
                                throw new Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
                            }

                            // The saved scatterplot codes seed the codes dialog and take its new
                            // value by ref.
                            string CategorizedScatterplotCodes = ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplotCodes;

                            // True stores the codes and sets the flag. Any false result along the
                            // way clears the flag.
                            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)waitHandleGetParent, Support.Resource.ID_SELECTCODESFORGRPVARSTITLE,
                              (short)1, CategorizedScatterplotCategorizationVariables, MinValues, MaxValues, Int32.MinValue, Int32.MaxValue, ref CategorizedScatterplotCodes))
                            {
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplotCodes = CategorizedScatterplotCodes;
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplots = true;
                            }
                            else
                            {
                                ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplots = false;
                            }
                        }
                        else
                        {
                            ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplots = false;
                        }
                    }
                    else
                    {
                        ((ViewModel.Descriptives.DescriptivesSpecifications)Parameters).CategorizedScatterplots = false;
                    }
                }
                else
                {
                    // Reached when input 1's structure could not be read.
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                // Reached when the guard on helper, node pointer or input count fails.
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        /// <summary>
        /// Set all available basic statistics to true
        /// </summary>
        public void Parameters_event_SelectAllStats(object sender, EventArgs e)
        {
            // Turns on the same 27 statistic flags that Parameters_event_ResetToDefault sets, so a
            // flag added to one list needs adding to the other. Plot flags and variable choices
            // are not touched.
            ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;
            Parameters.ValidN = true;
            Parameters.PercentValidObs = true;
            Parameters.Mean = true;
            Parameters.Sum = true;
            Parameters.Median = true;
            Parameters.Mode = true;
            Parameters.GMean = true;
            Parameters.HMean = true;

            Parameters.STDV = true;
            Parameters.CIforSampleSD = true;
            Parameters.CoeffVariation = true;
            Parameters.Variance = true;

            Parameters.StdErrMean = true;
            Parameters.ConfLimitsforMeans = true;
            Parameters.Skewness = true;
            Parameters.StdErrSkewness = true;
            Parameters.Kurtosis = true;
            Parameters.StdErrKurtosis = true;

            Parameters.MinMax = true;
            Parameters.LowerUpperQuartiles = true;
            Parameters.PercentileBoundaries = true;
            Parameters.Range = true;
            Parameters.QuartileRange = true;

            Parameters.SummaryStatistics = true;
            Parameters.TrimmedMean = true;
            Parameters.WinsorizedMean = true;
            Parameters.GrubbsTest = true;
        }

        /// <summary>
        /// Restore to default on selected basic statistics
        /// </summary>
        public void Parameters_event_ResetToDefault(object sender, EventArgs e)
        {
            // Of the 27 statistic flags also set by Parameters_event_SelectAllStats, only valid N,
            // mean, standard deviation, min/max and summary statistics end true; all others go
            // false.
            ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)((ViewModelEventArgs)e).Parameters;
            Parameters.ValidN = true;
            Parameters.PercentValidObs = false;
            Parameters.Mean = true;
            Parameters.Sum = false;
            Parameters.Median = false;
            Parameters.Mode = false;
            Parameters.GMean = false;
            Parameters.HMean = false;

            Parameters.STDV = true;
            Parameters.CIforSampleSD = false;
            Parameters.CoeffVariation = false;
            Parameters.Variance = false;

            Parameters.StdErrMean = false;
            Parameters.ConfLimitsforMeans = false;
            Parameters.Skewness = false;
            Parameters.StdErrSkewness = false;
            Parameters.Kurtosis = false;
            Parameters.StdErrKurtosis = false;

            Parameters.MinMax = true;
            Parameters.LowerUpperQuartiles = false;
            Parameters.PercentileBoundaries = false;
            Parameters.Range = false;
            Parameters.QuartileRange = false;

            Parameters.SummaryStatistics = true;
            Parameters.TrimmedMean = false;
            Parameters.WinsorizedMean = false;
            Parameters.GrubbsTest = false;
        }

        /// <summary>
        /// Event raised to select the analysis variables
        /// </summary>
        public override void event_SelectVariables(object sender, ViewModelEventArgs e)
        {
            // Picks the analysis variables from all of input 1's variables. All other pickers that
            // read FirstVariableString take their choices from this result.
            if ((DataMinerHelper != null) && (ThisNodePtr != null) && (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0))
            {
                ViewModel.DescriptivesSpecs Parameters = (ViewModel.DescriptivesSpecs)e.Parameters;

                bool FromCache = false;

                global::STATISTICA.InputSpreadsheet InputDescriptorSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out FromCache);

                if (InputDescriptorSpreadsheet != null)
                {
                    // The full variable count of input 1 goes into the dialog's argument group,
                    // because here there is no analysis list to limit the choice.
                    int n_variables = InputDescriptorSpreadsheet.NumberOfVariables;

                    // The current analysis variable string seeds the dialog and takes back the new
                    // choice by ref.
                    object SelectedVariables = Parameters.FirstVariableString;

                    // Here too the sender itself must be a FrameworkElement inside a Window.
                    IntPtr waitHandleGetParent = (new System.Windows.Interop.WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((System.Windows.FrameworkElement)sender))).Handle;

                    // A single-list dialog with a null pool, the second title resource and the
                    // argument group 2, 1, n_variables.
                    if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)waitHandleGetParent, FLAGFOR_VARIABLE_DIALOG, null,
                        Support.Resource.ID_VARIABLESELECTION_TITLE2, Support.Resource.ID_SELECTVARIABLES, 2, 1, n_variables, ref SelectedVariables))
                    {
                        // Called before the new string is stored. A cancelled dialog changes
                        // neither the display nor the variables.
                        Parameters.ResetDisplayOnVariableSelection();
                        Parameters.FirstVariableString = SelectedVariables as string;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(Support.ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        #endregion

        #region ModelBase Abstract Members

        /// <summary>
        /// Called to edit the node before dragging it to the workspace
        /// </summary>
        /// <param name="bChangesMade">A flag you return to the Data Miner, to tell it if the edit parameter is changed or not</param>
        /// <param name="bOutputDatasetChanged">A flag you return to the Data Miner, to tell it if the number of variables in the output dataset changes</param>
        override protected void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // Both out values start false, so closing the dialog without OK reports no change to
            // the Data Miner.
            bChangesMade = false; // always initialize in & out parameters!
            bOutputDatasetChanged = false; // always initialize in & out parameters!

            // With no stored settings, the default object is edited. Otherwise a copy is edited,
            // so a cancelled dialog leaves the stored settings unchanged.
            ViewModel.BasDescriptiveStatistics thisVM = new ViewModel.BasDescriptiveStatistics();
            if (Parameters != null)
            {
                thisVM = (ViewModel.BasDescriptiveStatistics)Parameters.CreateCopy();
            }
            // The copy is given this node so that its commands can reach the picker handlers
            // above. The dialog's data context must be this wired copy.
            thisVM.WireCommands(this);

            // Weights count as selected when the node's input descriptor has case weights on.
            // Otherwise they count only when the copy has a non-null, enabled weight variable. In
            // all other cases WtsSelected is false.
            if (AlreRen.DataMinerNodes.Model.Nodes.Modules.BasicStatistics.Support.Funcs.GetInputDescriptor(DataMinerHelper, this.ThisNodePtr).CaseWeight.Enabled)
            {
                thisVM.Specifications.WtsSelected = true;
            }
            else if ((thisVM.WeightVariable != null) && (thisVM.WeightVariable.Enabled))
            {
                thisVM.Specifications.WtsSelected = true;
            }
            else
            {
                thisVM.Specifications.WtsSelected = false;
            }

            // The WPF module gets the prepared copy as its data context.
            AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics.Module UI = new AlreRen.DataMinerNodes.View.Nodes.Modules.BasicStatistics.DescriptiveStatistics.Module();
            UI.DataContext = thisVM;

            // Shown modally over HWNDParent, with this node passed to the dialog.
            bool? Modal = UI.ShowDialog(HWNDParent, this);

            // Only an explicit true result is taken. False and null both leave the stored settings
            // and both flags unchanged.
            if ((Modal.HasValue) && Modal.Value)
            {
                //Update the current item's Properties with the things returned.
                Parameters = (ViewModel.BasDescriptiveStatistics)UI.DataContext;

                // Both flags are reported true on OK, whatever was actually edited.
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        #endregion

        #region IDMNode Members

        /// <summary>
        /// Indicates the Node type (Auxiliary, output, etc)
        /// </summary>
        public STATISTICADataMiner.DMNodeType NodeType
        {
            get
            {
                // Reports this node to the Data Miner as an analysis node.
                return STATISTICADataMiner.DMNodeType.scDMAnalysisNode;
            }
        }

        /// <summary>
        /// Return the number of dataset inputs allowed
        /// </summary>
        /// <param name="DataMiner">Current Data Miner session</param>
        /// <param name="pThisNode">Current Node</param>
        /// <returns>Max number of dataset inputs allowed</returns>
		public override Int32 GetMaxNumberOfInputs(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
        {
            // Allows exactly one input dataset, which matches ExecuteModelBase reading only a
            // single-element input array.
            return 1;
        }

        /// <summary>
        /// Property to indicate where the node will go on the Data Miner layout
        /// </summary>
        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                // Places the node in the Data Miner's analysis area.
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        /// <summary>
        /// Called to execute the Module
        /// </summary>
        /// <param name="DataMiner">Current Data Miner session</param>
        /// <param name="pThisNode">Current Node</param>
        /// <param name="inputDescriptorArray">input(s) to this node</param>
        /// <param name="pResultsDocs">Results documents placed into Statistica</param>
        /// <param name="ppOutputData">output dataset to be sent to node(s) downstream</param>
        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // The out value must be assigned on every path, including the early return. It stays
            // null unless summary output is requested as the downstream document.
            ppOutputData = null;

            // Any input that is not an array ends execution quietly, with no output and no
            // results.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array)))
            {
                ppOutputData = null;
                return;
            }

            global::STATISTICA.InputDescriptor InputData = null;

            // Only a single-element array supplies InputData. The element is read at the array's
            // lower bound, so COM arrays that do not start at index 0 still work.
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                InputData = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }

            // Starts the general descriptives analysis on the input. Its Dialog is cast to the
            // BasicStatistics start panel type to pick the statistics kind.
            global::STATISTICA.Analysis DescriptiveStatistics = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.CLSID_BASDESCRIPTIVES_GENERALSTART, InputData);

            //Setting Descriptive Statistics Dialog to Start
            ((STABasicStatistics.BasStartup)DescriptiveStatistics.Dialog).Statistics = STABasicStatistics.BasicStatisticsConstants.BSC_DESCRIPTIVESTATISTICS;

            // Run moves from the start panel to the next dialog. The Dialog read below is cast to
            // BasDescriptiveStatistics, so the options that follow are set after this call.
            DescriptiveStatistics.Run();

            string Variables = "";

            // The stored settings must be present here; a null Parameters throws. A null analysis
            // variable string is treated as empty.
            if (Parameters.Specifications.FirstVariableString != null)
	        {
                Variables = Parameters.Specifications.FirstVariableString;
	        }

            string ErrorMessage = "";

            // With no analysis variables, all option setting and result collection is skipped. The
            // error is thrown only after the cleanup at the end.
            if (Variables == "")
            {
                ErrorMessage = AlreRen.DataMinerNodes.Model.Support.ErrorMessages.VARIABLES_NOT_SELECTED;
            }
            else
            {
                // All later option writes and result reads go through this one dialog object.
                STABasicStatistics.BasDescriptiveStatistics DescriptiveStatisticsGeneralDialog = (STABasicStatistics.BasDescriptiveStatistics)DescriptiveStatistics.Dialog;
                DescriptiveStatisticsGeneralDialog.set_Variables(Variables);

                // Case weights and selection conditions are applied after the variables are set.
                // UsePreviousVariableSelection is passed to both.
                CaseWeight(DescriptiveStatistics, DataMiner, pThisNode, InputData, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

                SelectionConditions(DescriptiveStatistics, DataMiner, pThisNode, InputData, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

                // The stored WtsSelected is refreshed from the analysis's actual case weight
                // state, not from the choice made in Edit.
                Parameters.Specifications.WtsSelected = DescriptiveStatistics.CaseWeight.Enabled;

                // Weighted-moment settings are written only when case weights are on. The DF
                // choice matters only when weighted moments are requested.
                if (Parameters.Specifications.WtsSelected)
                {
                    DescriptiveStatisticsGeneralDialog.WeightedMoments = (Parameters.Specifications.WghtdMomnts) ? 1 : 0;

                    if (Parameters.Specifications.WghtdMomnts)
                    {
                        // Exactly one DF flag is 1. WMinus1 picks the W-1 flag, and any other
                        // value picks N-1.
                        if (Parameters.Specifications.DFforWghtsType == ViewModel.DFforWghts.WMinus1)
                        {
                            DescriptiveStatisticsGeneralDialog.DfEqualsWMinus1 = 1;
                            DescriptiveStatisticsGeneralDialog.DfEqualsNMinus1 = 0;
                        }
                        else //DF_N_minus_1
                        {
                            DescriptiveStatisticsGeneralDialog.DfEqualsNMinus1 = 1;
                            DescriptiveStatisticsGeneralDialog.DfEqualsWMinus1 = 0;
                        }
                    }
                }
                else
                {
                    DescriptiveStatistics.CaseWeight.Enabled = false;
                }

                // Set the rest of the START panel properties.
                if (Parameters.Specifications.MDDeletionType == ViewModel.MDDeletion.Pairwise)
                {
                    // Exactly one missing-data flag is 1. Pairwise picks pairwise deletion, and
                    // any other value picks casewise.
                    DescriptiveStatisticsGeneralDialog.PairwiseDeletionOfMD = 1;
                    DescriptiveStatisticsGeneralDialog.CasewiseDeletionOfMD = 0;
                }
                else
                {
                    DescriptiveStatisticsGeneralDialog.CasewiseDeletionOfMD = 1;
                    DescriptiveStatisticsGeneralDialog.PairwiseDeletionOfMD = 0;
                }

                // Boolean options are sent as 1 or 0 because the dialog's properties are integers.
                DescriptiveStatisticsGeneralDialog.DisplayLongVariableNames = (Parameters.Specifications.DisplayLongVariableNames) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.ExtendedPrecisionCalculations = (Parameters.Specifications.ExtendedPrecisionCalculations) ? 1 : 0;

                // If none of the four box-whisker styles is chosen, mean with SD is switched on
                // only while the dialog flags are written. For example, all four false gives
                // PlotMeanSD196TimesSD = 1 and the other three 0.
                bool PlotMeanSD196TimesSD_Changed = false;
                if ((!Parameters.Specifications.BoxWhisker_Mean_SD) && (!Parameters.Specifications.BoxWhisker_Mean_SE) && (!Parameters.Specifications.BoxWhisker_Mean_SE_SD) && (!Parameters.Specifications.BoxWhisker_Median_Quartiles_Range))
                {
                    Parameters.Specifications.BoxWhisker_Mean_SD = true;
                    PlotMeanSD196TimesSD_Changed = true;
                }
                // Each style flag is written from its setting, including the temporary mean with
                // SD choice.
                DescriptiveStatisticsGeneralDialog.PlotMedianQuartileRange = (Parameters.Specifications.BoxWhisker_Median_Quartiles_Range) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.PlotMeanSEAndSD = (Parameters.Specifications.BoxWhisker_Mean_SE_SD) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.PlotMeanSD196TimesSD = (Parameters.Specifications.BoxWhisker_Mean_SD) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.PlotMeanSE196TimesSE = (Parameters.Specifications.BoxWhisker_Mean_SE) ? 1 : 0;

                // Puts the stored setting back to false, so the temporary default never shows up
                // in the saved parameters.
                if (PlotMeanSD196TimesSD_Changed)
                {
                    Parameters.Specifications.BoxWhisker_Mean_SD = false;
                }
                
                // Percentile boundaries turn on user-defined percentiles. Then exactly one style
                // is written: two boundaries, a boundary list, or an interval. Any other style
                // sets only the user-defined flag.
                if (Parameters.Specifications.PercentileBoundaries)
                {
                    DescriptiveStatisticsGeneralDialog.UserDefinedPercentiles = 1;
                    if (Parameters.Specifications.PercentileBoundariesType == ViewModel.PercentileOptions.TwoBoundaries)
                    {
                        DescriptiveStatisticsGeneralDialog.FirstPercentile = Parameters.Specifications.FirstPercentile;
                        DescriptiveStatisticsGeneralDialog.SecondPercentile = Parameters.Specifications.SecondPercentile;
                    }
                    else if (Parameters.Specifications.PercentileBoundariesType == ViewModel.PercentileOptions.ListOfBoundaries)
                    {
                        DescriptiveStatisticsGeneralDialog.ListOfBoundaries = 1;
                        DescriptiveStatisticsGeneralDialog.set_Boundaries(Parameters.Specifications.PercentileBoundaryList);
                    }
                    else if (Parameters.Specifications.PercentileBoundariesType == ViewModel.PercentileOptions.Intervals)
                    {
                        DescriptiveStatisticsGeneralDialog.Intervals = 1;
                        DescriptiveStatisticsGeneralDialog.IntervalValue = Parameters.Specifications.PercentileIntervals;
                    }
                }
                else
                {
                    // With boundaries off, none of the style values above is written.
                    DescriptiveStatisticsGeneralDialog.UserDefinedPercentiles = 0;
                }

                // Each statistic flag is copied one to one from the settings that SelectAllStats
                // and ResetToDefault control.
                DescriptiveStatisticsGeneralDialog.ValidN = (Parameters.Specifications.ValidN) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.PercentOfValidObservation = (Parameters.Specifications.PercentValidObs) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Mean = (Parameters.Specifications.Mean) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Median = (Parameters.Specifications.Median) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Mode = (Parameters.Specifications.Mode) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.GeometricMean = (Parameters.Specifications.GMean) ? 1 : 0;

                // The harmonic mean flag is written only when weighted moments are not in use.
                // Otherwise the dialog keeps its own value.
                if (Parameters.Specifications.NotUsingWghtdMomnts)
                {
                    DescriptiveStatisticsGeneralDialog.HarmonicMean = (Parameters.Specifications.HMean) ? 1 : 0;
                }

                // A confidence level is sent only when confidence limits for means are on. The
                // same pattern follows for SD limits, trimmed means and winsorized means.
                if (Parameters.Specifications.ConfLimitsforMeans)
                {
                    DescriptiveStatisticsGeneralDialog.ConfLimitsForMeans = 1;
                    DescriptiveStatisticsGeneralDialog.ConfidenceLevel = Parameters.Specifications.LimitsForMeans;
                }
                else
                {
                    DescriptiveStatisticsGeneralDialog.ConfLimitsForMeans = 0;
                }

                if (Parameters.Specifications.CIforSampleSD)
                {
                    DescriptiveStatisticsGeneralDialog.ConfLimitsForSD = 1;
                    DescriptiveStatisticsGeneralDialog.ConfidenceLevelSD = Parameters.Specifications.IntervalForSampleSD;
                }
                else
                {
                    DescriptiveStatisticsGeneralDialog.ConfLimitsForSD = 0;
                }

                // The trim percentage is written only with the trimmed mean turned on.
                if (Parameters.Specifications.TrimmedMean)
                {
                    DescriptiveStatisticsGeneralDialog.TrimmedMean = 1;
                    DescriptiveStatisticsGeneralDialog.TrimPercentCasesForTrimmedMean = Parameters.Specifications.TMeanPercentCases;
                }
                else
                {
                    DescriptiveStatisticsGeneralDialog.TrimmedMean = 0;
                }

                // The winsorized mean has its own trim percentage, separate from the trimmed
                // mean's.
                if (Parameters.Specifications.WinsorizedMean)
                {
                    DescriptiveStatisticsGeneralDialog.WinsorizedMean = 1;
                    DescriptiveStatisticsGeneralDialog.TrimPercentCasesForWinsorizedMean = Parameters.Specifications.WMeanPercentCases;
                }
                else
                {
                    DescriptiveStatisticsGeneralDialog.WinsorizedMean = 0;
                }

                // Grubbs test and sum are plain 1 or 0 flags.
                DescriptiveStatisticsGeneralDialog.GrubbsTest = (Parameters.Specifications.GrubbsTest) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Sum = (Parameters.Specifications.Sum) ? 1 : 0;

                DescriptiveStatisticsGeneralDialog.StandardDeviation = (Parameters.Specifications.STDV) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.CoefficientofVariation = (Parameters.Specifications.CoeffVariation) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Variance = (Parameters.Specifications.Variance) ? 1 : 0;

                DescriptiveStatisticsGeneralDialog.StandardErrorOfMean = (Parameters.Specifications.StdErrMean) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.MinimumMaximum = (Parameters.Specifications.MinMax) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.LowerUpperQuartiles = (Parameters.Specifications.LowerUpperQuartiles) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Range = (Parameters.Specifications.Range) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.QuartileRange = (Parameters.Specifications.QuartileRange) ? 1 : 0;

                DescriptiveStatisticsGeneralDialog.Skewness = (Parameters.Specifications.Skewness) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.Kurtosis = (Parameters.Specifications.Kurtosis) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.StandardErrorOfSkewness = (Parameters.Specifications.StdErrSkewness) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.StandardErrorOfKurtosis = (Parameters.Specifications.StdErrKurtosis) ? 1 : 0;

                // With the number-of-intervals mode, the three normality options are written only
                // when EnableNumberofIntevalsOptions is true. Otherwise the dialog keeps its own
                // values.
                if (Parameters.Specifications.Statistics.CategorizationIntervalType == ViewModel.Descriptives.CategorizationIntervals.UseNumberofIntervals)
                {
                    DescriptiveStatisticsGeneralDialog.UseNumberOfIntervals = 1;

                    if (Parameters.Specifications.EnableNumberofIntevalsOptions)
                    {
                        DescriptiveStatisticsGeneralDialog.KSAndLillieforsTestForNormality = (Parameters.Specifications.Kolmogorov_Lilliefors) ? 1 : 0;
                        DescriptiveStatisticsGeneralDialog.ShapiroWilkWTest = (Parameters.Specifications.Shapiro_Wilks) ? 1 : 0;
                        DescriptiveStatisticsGeneralDialog.NormalExpectedFrequencies = (Parameters.Specifications.NormalExpectedFrequencies) ? 1 : 0;
                    }
                }
                else
                {
                    // In the other interval modes, the integer-intervals flag is 1 only for
                    // UseIntegerIntervals and 0 for any other mode.
                    DescriptiveStatisticsGeneralDialog.UseIntegerIntervalsCategories = ((Parameters.Specifications.Statistics.CategorizationIntervalType == ViewModel.Descriptives.CategorizationIntervals.UseIntegerIntervals)) ? 1 : 0;
                }

                // The interval count is written in every mode, not just the number-of-intervals
                // mode.
                DescriptiveStatisticsGeneralDialog.NumberOfIntervals = Parameters.Specifications.NumberofIntervals;
                DescriptiveStatisticsGeneralDialog.CompressedStemAndLeaf = (Parameters.Specifications.CompressedStemAndLeaf) ? 1 : 0;
                DescriptiveStatisticsGeneralDialog.ConfidenceIntervalForMeansPlot = Parameters.Specifications.ConfidenceIntervalForMeansPlot;
                
                // The summary is needed if it was asked for as a results document or as the
                // downstream dataset. It is read once and used for both.
                if (((Parameters.Specifications).SummaryStatistics) || (Parameters.OutputDocumentType == ViewModel.DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives))
                {
                    object Summary = DescriptiveStatisticsGeneralDialog.Summary;               
                    
                    // Only the summary output type produces a downstream dataset. In every other
                    // case ppOutputData stays null.
                    if (Parameters.OutputDocumentType == ViewModel.DescriptiveStatisticsOutputDocumentTypes.scSummaryDescriptives)
                    {
                        ppOutputData = AlreRen.DataMinerNodes.Model.ModelBase.GenerateDownstreamDoc(Summary);
                    }

                    // Summary statistics adds the same summary object to the results as well.
                    if (((Parameters.Specifications).SummaryStatistics))
                    {
                        pResultsDocs.Add(Summary);
                    }

                    // Drops this method's reference once the summary has been handed on.
                    Summary = null;
                }

                // Each of these results is added only if its setting is on. None of them needs
                // ResultsVariables to be set first.
                if ((Parameters.Specifications).CompoundGraphs2)
                {
                    pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.VariableSummaryGraphs);
                }

                if ((Parameters.Specifications).FrequencyTables)
                {
                    pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.FrequencyTables);
                }

                if ((Parameters.Specifications).Histograms)
                {
                    pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Histograms);
                }

                if ((Parameters.Specifications).GraphicalSummary)
                {
                    pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.GraphicalSummaryPlot);
                }

                if ((Parameters.Specifications).StemLeafPlot)
                {
                    pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.StemAndLeafPlots);
                }

                // This whole group of plots, categorized ones included, is produced only when
                // weighted moments are not in use.
                if (Parameters.Specifications.NotUsingWghtdMomnts)
                {
                    if ((Parameters.Specifications).CompoundGraphs1)
                    {
                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.SummaryGraphs);
                    }

                    if ((Parameters.Specifications).BoxWhiskerPlot)
                    {
                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.BoxWhiskerPlot);
                    }

                    if ((Parameters.Specifications).NormalProbPlot)
                    {
                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.NormalProbabilityPlots);
                    }

                    if ((Parameters.Specifications).HalfNormalProbPlot)
                    {
                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.HalfNormalProbabilityPlots);
                    }

                    if ((Parameters.Specifications).DetrendedNormalProbPlot)
                    {
                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.DetrendedNormalProbabilityPlots);
                    }

                    // ResultsVariables is shared by all the plots below. Each block sets it, and
                    // ResultsCodes where used, immediately before reading its own result, so the
                    // order inside each block matters.
                    if ((Parameters.Specifications).ThreeDHistogramsAndBivariateDistributions)
                    {
                        // The saved histogram name lists are resolved to indexes in the input's
                        // data source and combined into one variables string.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_3DHistogramsVariables.FirstVariableList, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_3DHistogramsVariables.SecondVariableList, InputData.DataSource, false), null, null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.BivariateDistributionHistogram);
                    }

                    // Up to three grouping lists are resolved from names. The box-whisker codes
                    // from the picker go into ResultsCodes before the plots are read.
                    if ((Parameters.Specifications).CategorizedBoxWhiskerplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedBoxWhiskerplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedBoxWhiskerplotVariables.SecondCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedBoxWhiskerplotVariables.ThirdCategorizationVariable, InputData.DataSource, false), null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedBoxWhiskerplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedBoxWhiskerPlots);
                    }

                    // Same pattern with the means plot grouping lists and codes.
                    if ((Parameters.Specifications).CategorizedMeansplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedMeansplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedMeansplotVariables.SecondCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedMeansplotVariables.ThirdCategorizationVariable, InputData.DataSource, false), null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedMeansplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedMeansInteractionPlots);
                    }

                    // The categorized plots with one or two grouping variables pass two lists and
                    // two nulls. Each uses its own codes property.
                    if ((Parameters.Specifications).CategorizedHistogramsplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedHistogramsplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedHistogramsplotVariables.SecondCategorizationVariable, InputData.DataSource, false), null, null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedHistogramsplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedHistograms);
                    }

                    if ((Parameters.Specifications).CategorizedNormalProbabilityplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedNormalProbabilityplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedNormalProbabilityplotVariables.SecondCategorizationVariable, InputData.DataSource, false), null, null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedNormalProbabilityplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedNormalProbabilityPlot);
                    }

                    if ((Parameters.Specifications).CategorizedHalfNormalProbabilityplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedHalfNormalProbabilityplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedHalfNormalProbabilityplotVariables.SecondCategorizationVariable, InputData.DataSource, false), null, null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedHalfNormalProbabilityplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedHalfNormalProbabilityPlots);
                    }

                    if ((Parameters.Specifications).CategorizedDetrendedNormalProbabilityplots)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedDetrendedNormalProbabilityplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedDetrendedNormalProbabilityplotVariables.SecondCategorizationVariable, InputData.DataSource, false), null, null);

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedDetrendedNormalProbabilityplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedDetrendedNormalProbabilityPlots);
                    }

                    // The categorized scatterplot needs both the plotted lists and the grouping
                    // lists in one ResultsVariables string.
                    if (Parameters.Specifications.CategorizedScatterplots)
                    {
                        string Variables_ = "";
                        // The horizontal and vertical lists come first, built from names resolved
                        // in the input's data source.
                        Variables_ += Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterplotVariables.FirstVariableList, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterplotVariables.SecondVariableList, InputData.DataSource, false), null, null);

                        // The grouping variables come next, joined to the first part with " || ".
                        Variables_ += " || " + Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterplotVariables.FirstCategorizationVariable, InputData.DataSource, false), VariableNamesToVariableIndexes(Parameters.Specifications.m_CategorizedScatterplotVariables.SecondCategorizationVariable, InputData.DataSource, false), null, null);

                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Variables_;

                        DescriptiveStatisticsGeneralDialog.ResultsCodes = Parameters.Specifications.CategorizedScatterplotCodes;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.CategorizedScatterplot);
                    }
                }

                // 2D scatterplots are produced only when Enable2DScatterplots is true, whatever
                // the individual flags are.
                if ((Parameters.Specifications).Enable2DScatterplots)
                {
                    if ((Parameters.Specifications).TwoDScatterplots)
                    {
                        // The 2D lists are stored as the dialog's own strings, not as names, so
                        // they are parsed to indexes here rather than looked up by name.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString), VariablesStringToIntegerArray(Parameters.Specifications.FourthVariableString), null, null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Scatterplot2D);
                    }

                    if ((Parameters.Specifications).TwoDScatterplotsWithNames)
                    {
                        // The with-names plot uses the fifth and sixth strings that its picker
                        // saved.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariablesStringToIntegerArray(Parameters.Specifications.FifthVariableString), VariablesStringToIntegerArray(Parameters.Specifications.SixthVariableString), null, null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Scatterplot2DWithNames);
                    }
                }

                // 3D scatterplots and surfaces are produced only when Enable3Dplots is true.
                if ((Parameters.Specifications).Enable3Dplots)
                {
                    if ((Parameters.Specifications).ThreeDScatterplots)
                    {
                        // Each 3D result resolves three saved name lists into indexes in the
                        // input's data source and sets ResultsVariables just before it is read.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatFirstVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatSecondVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatThirdVariableList), InputData.DataSource, false), null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Scatterplot3D);
                    }

                    if ((Parameters.Specifications).ThreeDScatterplotsWithNames)
                    {
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatFourthVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatFifthVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).ThreeDScatSixthVariableList), InputData.DataSource, false), null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Scatterplot3DWithNames);
                    }

                    if ((Parameters.Specifications).Surfaceplots)
                    {
                        // Surface lists are resolved the same way as the 3D scatterplot lists.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Funcs.VariablesStringFromKeysLists<int>(VariableNamesToVariableIndexes(((Parameters.Specifications).SurfaceplotFirstVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).SurfaceplotSecondVariableList), InputData.DataSource, false), VariableNamesToVariableIndexes(((Parameters.Specifications).SurfaceplotThirdVariableList), InputData.DataSource, false), null);

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.Surface);
                    }
                }

                // The matrix is produced only when both the enabling setting and the matrix flag
                // are true.
                if ((Parameters.Specifications).EnableScatterplotMatrix)
                {
                    if ((Parameters.Specifications).ScatterplotMatrix)
                    {
                        // The matrix picker's string is used as it stands. It is not parsed.
                        DescriptiveStatisticsGeneralDialog.ResultsVariables = Parameters.Specifications.SecondVariableString;

                        pResultsDocs.Add(DescriptiveStatisticsGeneralDialog.ScatterplotMatrix);
                    }
                }
            }

            // Keeps the analysis reachable up to this point, then forces a collection and waits
            // for finalizers. Wrappers around COM objects that are no longer referenced are then
            // finalized before the method returns.
            System.GC.KeepAlive(DescriptiveStatistics);
            System.GC.Collect(); 
            System.GC.WaitForPendingFinalizers();

            // The missing-variables error is thrown only after the cleanup, so the analysis
            // references are dropped before execution stops.
            if (ErrorMessage != "")
            {
                // This will cause the upstream execution to stop
                throw new System.Runtime.InteropServices.COMException(ErrorMessage, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
            }
        }

        #endregion
    }
}
