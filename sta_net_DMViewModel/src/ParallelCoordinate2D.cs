/*
 * Validates and persists the settings of a parallel coordinate plot node, built like the other
 * graph view models with typed Specifications, command wiring in the model constructor and copying
 * by XML round trip. Besides checking that variables and any case label variable are chosen,
 * Validate runs RangesCheck, which reads the input spreadsheet to check the spec limits and target
 * values of each selected variable. RangesCheck returns a result code and the index of the failing
 * variable, and Validate turns both into one error message.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region ParallelCoordinate2DSpecifications
    /// <summary>
    /// COM-visible class with a fixed GUID that only adds the IParallelCoordinate2DSpecifications
    /// interface to ParallelCoordinate2DSpec.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a548-3d45-11d4-9ff4-00c04fa0d540")]
    public class ParallelCoordinate2DSpecifications : ParallelCoordinate2DSpec, IParallelCoordinate2DSpecifications
    {       
        public ParallelCoordinate2DSpecifications()
        {
        }
    }
    #endregion

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("c9e2a54a-3d45-11d4-9ff4-00c04fa0d540")]
    public class ParallelCoordinate2D : GraphsViewModelMainBase, IParallelCoordinate2D
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }
        public ParallelCoordinate2DSpecifications Specifications { get; set; }

        /// <summary>
        /// Returns the 1-based row of the last non-missing value in column nVar, searching upward
        /// from the smaller of the case count and nMaxCount; 0 when every row is missing or there
        /// are no cases. For example, with 10 cases and rows 9 and 10 missing but row 8 present,
        /// the result is 8; missing rows above that are not counted.
        /// </summary>
        private int GetValidValuesCount(InputSpreadsheet Table, int nVar, int nMaxCount)
        {
            for (int i = Math.Min(Table.NumberOfCases, nMaxCount); i >= 1; i--)
                if (!Table.get_MissingData(i, nVar))
                    return i;
            return 0;
        }

        /// <summary>
        /// Returns 0 when all checks pass, 1 for the first bad spec limit and 2 for the first bad
        /// target value; nFaultVar is the index into SelectedVariables, set before each variable is
        /// checked and reset to 0 on success, since an out parameter must be assigned on every
        /// path.
        /// </summary>
        private int RangesCheck(out int nFaultVar)
        {
            InputSpreadsheet Table = Specifications.Spreadsheet;
            int nVars = Specifications.SelectedVariables.Count;
            int nCases = Table.NumberOfCases;
            // Spec limits are checked only when normalizing to percent of spec limits or grouping
            // by Groups2Spec.
            if (Specifications.Normalize == TypeOfPCPlotNormalize.PctSpecLimits ||
                Specifications.Grouping == TypeOfPCGrouping.Groups2Spec)
                for (int iv = 0; iv < nVars; iv++)
                {
                    nFaultVar = iv;
                    if (Specifications.SLDefinition == TypeOfPCPlotDefinition.VariableList)
                    {
                        // The limit lists are indexed with iv, in step with SelectedVariables; an
                        // empty list or a column number of 0 fails.
                        if (Specifications.LSLVariables.Count == 0 || Specifications.USLVariables.Count == 0)
                            return 1;
                        int nLSLVar = Specifications.LSLVariables[iv];
                        int nUSLVar = Specifications.USLVariables[iv];
                        if (nLSLVar == 0 || nUSLVar == 0)
                            return 1;
                        int nLSLCount = GetValidValuesCount(Table, nLSLVar, nCases);
                        int nUSLCount = GetValidValuesCount(Table, nUSLVar, nCases);
                        if (nLSLCount == 0 || nUSLCount == 0)
                            return 1;
                        // && binds tighter than ||, so each limit column must have either a single
                        // valid row or valid data down to the last case: with 100 cases, counts of
                        // 1 or 100 pass and 50 fails.
                        if (nLSLCount > 1 && nLSLCount != nCases || nUSLCount > 1 && nUSLCount != nCases)
                            return 1;
                        // Both columns must end at the same row, and on every row up to it the
                        // lower limit must be strictly below the upper; equal values fail.
                        if (nLSLCount != nUSLCount)
                            return 1;
                        for (int i = 1; i <= nLSLCount; i++)
                        {
                            double dLSL = Table.get_Value(i, nLSLVar);
                            double dUSL = Table.get_Value(i, nUSLVar);
                            if (dLSL >= dUSL)
                                return 1;
                        }
                    }
                    else
                    {
                        // Constant limits must also keep lower strictly below upper for this
                        // variable.
                        if (Specifications.LSLValues.Count == 0 || Specifications.USLValues.Count == 0)
                            return 1;
                        if (Specifications.LSLValues[iv] >= Specifications.USLValues[iv])
                            return 1;
                    }
                }
            // Target values are checked when they are displayed or grouping is Groups3Target;
            // unlike spec limits, the two target columns may end at different rows.
            if (Specifications.DisplayTargetValues || Specifications.Grouping == TypeOfPCGrouping.Groups3Target)
                for (int iv = 0; iv < nVars; iv++)
                {
                    nFaultVar = iv;
                    if (Specifications.TVDefinition == TypeOfPCPlotDefinition.VariableList) // vars
                    {
                        if (Specifications.LTVVariables.Count == 0 || Specifications.UTVVariables.Count == 0)
                            return 2;
                        int nLTVVar = Specifications.LTVVariables[iv];
                        int nUTVVar = Specifications.UTVVariables[iv];
                        if (nLTVVar == 0 || nUTVVar == 0)
                            return 2;
                        int nLTVCount = GetValidValuesCount(Table, nLTVVar, nCases);
                        int nUTVCount = GetValidValuesCount(Table, nUTVVar, nCases);
                        if (nLTVCount == 0 || nUTVCount == 0)
                            return 2;
                        // Each target column must hold one constant: every non-missing row from 2
                        // to its last valid row must equal row 1.
                        double dLTVValue = Table.get_Value(1, nLTVVar);
                        for (int i = 2; i <= nLTVCount; i++)
                            if (!Table.get_MissingData(i, nLTVVar) && Table.get_Value(i, nLTVVar) != dLTVValue)
                                return 2;
                        double dUTVValue = Table.get_Value(1, nUTVVar);
                        for (int i = 2; i <= nUTVCount; i++)
                            if (!Table.get_MissingData(i, nUTVVar) && (Table.get_Value(i, nUTVVar) != dUTVValue))
                                return 2;
                        // Lower and upper targets are then compared row by row up to the lower
                        // column's count, with equality failing.
                        for (int i = 1; i <= nLTVCount; i++)
                        {
                            double dLTVValue1 = Table.get_Value(i, nLTVVar);
                            double dUTVValue1 = Table.get_Value(i, nUTVVar);
                            if (dLTVValue1 >= dUTVValue1)
                                return 2;
                        }
                    }
                    else  // const
                    {
                        if (Specifications.LTVValues.Count == 0 || Specifications.UTVValues.Count == 0)
                            return 2;
                        if (Specifications.LTVValues[iv] >= Specifications.UTVValues[iv])
                            return 2;
                    }
                }
            nFaultVar = 0;
            return 0;
        }

        public override bool Validate()
        {
            // With no variable chosen, the UI is asked to run event_SelectVariables.
            if (Specifications.FirstVariableString == null)
                throw new ValidateOnOKException() { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" } };

            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };

            int nFaultVar;
            int nResult = RangesCheck(out nFaultVar);
            // The message is the resource text for code 1 or 2 with the failing selected variable
            // appended; for example, code 2 and nFaultVar 1 give the target-value message followed
            // by the second selected variable.
            if (nResult > 0)
                throw new ValidateOnOKException(
                    (nResult == 1 ? Support.Resource.ERROR_GRAPHICS_INVALIDSPECLIMITS : Support.Resource.ERROR_GRAPHICS_INVALIDTARGETVALIES)
                    + Specifications.SelectedVariables[nFaultVar]) { Action = DialogAction.ShowDialogAgain };
            return true;
        }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        /// <summary>
        /// Parameterless constructor, which the XML serializer needs; it does not wire commands.
        /// </summary>
        public ParallelCoordinate2D()
        {
            Specifications = new ParallelCoordinate2DSpecifications();
        }

        public ParallelCoordinate2D(IModel model)
            : this()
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
            return Serialization.DeserializeObject<ParallelCoordinate2D>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // Unlike the normal probability plot, the XML is returned without setting
            // ParametersObject or rewriting any subset sections.
            return Serialization.SerializeObject<ParallelCoordinate2D>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a ParallelCoordinate2D; any other type makes the cast null and this line
            // throw.
            Specifications = (obj as ParallelCoordinate2D).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            var ml = Serialization.DeserializeObject<ParallelCoordinate2D>(xml);
            Specifications = ml.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
