using STATISTICA;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region model interface

    // Summary:
    //     Model interface descendant
    //
    [ComVisible(true)]
    [Guid("c9e2a147-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IModelUnitTesting
    {
        // Summary:
        //     Sets the value of the model property value to equal true or false
        //     if unit testing is set to on or off
        //
        // Parameters:
        //   An:
        //     bool, when true unit testing is set to on
        bool IsUnitTesting
        {
            get;
            set;
        }
        //
        // Summary:
        //     Reads the value of the model property delay in millisecond after
        //     showing dialog
        //
        // Parameters:
        //   An:
        //     Int, the miliseconds delay for invisible controls
        int DelayInMillisecondAfterShowingDialog
        {
            get;
            set;
        }
        //
        // Summary:
        //     Read only collection of unit testing commands, i.e. unit testing
        //     inputs in listbox
        //
        // Parameters:
        //   An:
        //     object, collection of unit testing inputs
        object CommandsArray
        {
            get;
            set;
        }
        //
        // Summary:
        //     Gets the value of the model property macro
        //
        // Parameters:
        //   An:
        //     object, the model property macro
        object Macro
        {
            get;
            set;
        }
        //
        // Summary:
        //     Gets the value of the model property report
        //
        // Parameters:
        //   An:
        //     object, the model property report output
        object XMLReport
        {
            get;
            set;
        }

        //
        // Summary:
        //     Sets the value of the model property UITest to text that describes
        //     the unit test result
        //
        // Parameters:
        //   An:
        //     string, the model property UITest
        string UIText
        {
            set;
        }
        object UIReport { get; set; }
        //
        // Summary:
        //     Reads the Macro code
        //
        // Parameters:
        //   object,
        //     Parameter 1, dataminerProxy
        //
        // Returns:
        //     String with the node Macro code
        string GetMacroCodeForTesting(
            object dataminerhelper,
            object thisnode);
    }

    // Summary:
    //     Model interface descendant
    //
    [ComVisible(false)]
    public interface IModel
    {
        object ParametersObject { get; }

        // Summary:
        //     Gets the value of the view property node name
        //
        // Parameters:
        //   An:
        //     string, the model property node name
        string NodeName
        {
            get;
            set;
        }

        string Description { get; }
        long NumberOfCasesInInput { get; }
        long NumberOfColumnsInInput { get; }
        /// <summary>
        /// When bDeleteSpecsBasedOnData is true, specifications that depend on the input data may
        /// be dropped as well.
        /// </summary>
        bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData);

        /// <summary>
        /// bPrevious reports back to the caller, through the out parameter, whether an earlier
        /// selection condition existed.
        /// </summary>
        SelectionCondition SelectionConditionForNode(object sender, ViewModelEventArgs e, out bool bPrevious);
        Weight WeightForNode(object sender, ViewModelEventArgs e);

        // Summary:
        //     Get information from a model node
        //
        // Parameters:
        //   Enum:
        //     ModelInformationType, from the model interface
        //
        //   An:
        //     object, the arguments
        //
        // Returns:
        //     the object
        //Gets current model information
        //Getting information that defines current state of model
        //getting parameter by ID or any other information by ID
        object GetInformation(ModelInformationType infotype, object arguments);

        // Summary:
        //     Displays a MessageBox
        //
        // Parameters:
        //   An:
        //     string, the error message
        void MessageBox(string message);

        // Summary:
        //     Set the view icon
        //
        // Parameters:
        //   An:
        //     Int, the icon id
        void SetWindowIcon(IntPtr intPtr);
        bool NodeSupportByGroup(object val, ViewModelEventArgs viewModelEventArgs);
        bool IsByGroupForNodeOn(object sender, ViewModelEventArgs e);
        bool event_ByGroupButton(object val, ViewModelEventArgs viewModelEventArgs);

        #region helper methods

        // Summary:
        //     Gets the variables name as an string array
        //
        // Parameters:
        //   An:
        //     string, the Comma separated variable names string
        //
        // Returns:
        //     Array that contains the variable names
        string[] GetUniqueVariableCode(string VariableName);

        // Summary:
        //     Converts a (semi-)colon or comma separated String into an Array
        //
        // Parameters:
        //   An:
        //     string, name of the Semicolon separated variable
        //
        // Returns:
        //     Array that contains the variable Id's
        int[] MacrostringtoIntArray(string VariableName);
        string[] FirstVariableCaselist();
        string FirstVariableCase();
        // Summary:
        //     Checks if a string of variables are valid for the current input
        //     data
        //
        // Parameters:
        //   An:
        //     string, a semicolon separated string of variable names
        //
        // Returns:
        //     True if all variables are in the input data
        bool ValidateVariableList(int datasetIndex, string varList);
        #endregion

        #region general event handling
        //get the value from the GUI view and update model elements, after storing in local member there obtained node specification could be shared with other windows
        void event_DependentCodesSelection(object val, ViewModelEventArgs viewModelEventArgs);
        void event_PredictorCodesSelection(object val, ViewModelEventArgs viewModelEventArgs);
        void event_SelectVariables(object val, ViewModelEventArgs viewModelEventArgs);

        /// <summary>
        /// switchRowCol swaps rows and columns when the cost matrix string is normalized.
        /// </summary>
        string NormalizeMisclassificationCostStr(string variable, string codeStr, string userDefinedMisclassificationCost, bool switchRowCol);

        void event_GetMisclassificationCost(object val, ViewModelEventArgs viewModelEventArgs);
        void event_GetPriorProbabilities(object val, ViewModelEventArgs viewModelEventArgs);
        void event_GetTestSample(object val, ViewModelEventArgs eventargs);
        #endregion

        #region weight handling

        void Event_WeightOk(object val, ViewModelEventArgs viewModelEventArgs);
        void Event_WeightCancel(object val, ViewModelEventArgs viewModelEventArgs);
        void Event_WeightVariableSelection(object val, ViewModelEventArgs viewModelEventArgs);

        #endregion

        #region reset and apply for all windows
        // Summary:
        //-- this method can change all windows new controls to their values and reset specification if needed
        //
        // Parameters:
        //   An:
        //     System.Object
        //   An:
        //     System.Windows.RoutedEventArgs
        //
        // Returns:
        //     No value is returned by this method
        //for the Windows ok & default buttons
        void event_SetAsDefaultButtonClicked(object val, ViewModelEventArgs viewModelEventArgs);
        void event_GetDefaultButtonClicked(object val, ViewModelEventArgs viewModelEventArgs);
        #endregion

        #region event from main window handlers
        void event_CaseSelectionConditionButton(object val, ViewModelEventArgs viewModelEventArgs);
        void event_CaseWeightButton(object val, ViewModelEventArgs viewModelEventArgs);
        void event_CreateMacroButtonClick(object val, ViewModelEventArgs viewModelEventArgs);
        #endregion

    }
    #endregion

    /// <summary>
    /// COM wrapper that carries subset conditions as an untyped object so that script callers can
    /// set them.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a296-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMultipleSubsetCondition
    {
        object Conditions { get; set; }
    }
}
