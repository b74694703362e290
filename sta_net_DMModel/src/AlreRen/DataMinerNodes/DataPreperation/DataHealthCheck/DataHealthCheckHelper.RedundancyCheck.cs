/*
 * Finds redundant variables and reports them. RunRedundancyCheck computes three matrices:
 * correlations among continuous variables, Cramer's V among categorical variables, and ANOVA
 * between the two kinds. It then calls PrepareRedundantSpreadsheet, which turns those matrices
 * into per-variable redundancy lists in m_lVariableSummary and writes them to
 * m_ssRedundantVariableSummary. The shared index rule is that continuous variables sit at
 * 0..m_iNoCont-1 and categorical ones follow at m_iNoCont onward. AutomaticallyRemoveRedundancies
 * reads that summary sheet to choose variables to drop, greedily. GenerateRedundancySummary writes
 * the counts and removals as report text, and GenerateRedundancyResults routes the spreadsheets as
 * output documents.
 */
using System;
using System.Collections.Generic;

using STATISTICIANPRO = STATISTICA;
using STATISTICADATAMINER = STATISTICADataMiner;

using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Model.Support;
using SolteNor;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// This class contains helper functions and variables for <see cref="DataHealthCheckModel"/>
    /// </summary>
    public partial class DataHealthCheckHelper
    {
        /// <summary>
        /// Creates the redundant variable spreadsheet
        /// </summary>
        private void PrepareRedundantSpreadsheet()
        {
            // Three thresholds are used. Correlations are compared by absolute value, and ANOVA
            // and Cramer's V values by their plain value. Every comparison is strict, so a value
            // equal to its threshold is not redundant.
            DataHealthCheckSpec _pObjSpec = this.Parameters.Specifications;
            double _dRedundantRValue = _pObjSpec.RedundancyRValue;
            double _dRedundantRSquaredValue = _pObjSpec.RedundancyRSquaredValue; // ANOVA
            double _dRedundantCramersVRValue = _pObjSpec.RedundancyCramersV;
            // Receives each parsed cell. A cell whose text does not parse as a number is skipped
            // and never counts as a redundancy.
            double _dMatrixValue = 0;
            Int32 _iMaxRedundanciesInAnyVariable;

            // first clead all redundant variable summaries
            for (int _i = 0; _i < this.m_iNoSelVars; _i++)
            {
                // Each list and count is reset first, so running the check again does not pile new
                // entries on top of old ones.
                this.m_lVariableSummary[_i].m_iRedundantVars = new List<Int32>();
                this.m_lVariableSummary[_i].m_iNoRedundancies = 0;

            }

            // now go through the spreadsheets one by one and create the redundancies
            // In a correlation matrix the diagonal will be 1 (but with standard deviation as 0)
            // So consider all |correlations| above the redundancy R value as redundant 
            // here m_ssCorrelationMat is the spreadsheet that has the actual correlation value and 
            // the color spreadsheet of color matrix
            for (int _i = 0; _i < this.m_iNoCont; _i++)
            {
                // Both (i, j) and (j, i) are visited, so each continuous variable records its own
                // partners and only row _i is updated here.
                for (int _j = 0; _j < this.m_iNoCont; _j++)
                {
                    // Cells are 1-based and the value columns start after two leading columns,
                    // hence _j + 1 + 2. Example: threshold 0.8 and r = -0.85 gives |r| = 0.85 >
                    // 0.8, so the pair is redundant; r = 0.8 is not. The _i != _j test comes first
                    // and skips the diagonal before get_Text runs, so with a single continuous
                    // variable the matrix is never read.
                    if (_i != _j && double.TryParse(this.m_ssCorrelationMat.get_Text(_i + 1, _j + 1 + 2), out _dMatrixValue) && Math.Abs(_dMatrixValue) > _dRedundantRValue)
                    {
                        this.m_lVariableSummary[_i].m_iNoRedundancies++;
                        this.m_lVariableSummary[_i].m_iRedundantVars.Add(_j);
                    }
                }
            }

            // now see the ANOVA 
            // here there will be no diagonal in matrix as there are annova values only for Cont vs Cat
            // here m_ssANOVA is the spreadsheet that has the actual ANOVA value and 
            // the color spreadsheet of color matrix
            for (int _i = 0; _i < this.m_iNoCont; _i++)
            {
                // The ANOVA sheet has one row per categorical variable and one column per
                // continuous variable, so it is read as (_j + 1, _i + 1). It is not square and
                // each pair is seen once, which is why both variables are updated here.
                for (int _j = 0; _j < this.m_iNoCat; _j++)
                {
                    if (double.TryParse(this.m_ssANOVA.get_Text(_j + 1, _i + 1), out _dMatrixValue) && _dMatrixValue > _dRedundantRSquaredValue)
                    {
                        this.m_lVariableSummary[_i].m_iNoRedundancies++;
                        // A categorical index _j maps to m_iNoCont + _j in m_lVariableSummary.
                        // With 3 continuous variables, the first categorical one is entry 3.
                        this.m_lVariableSummary[_j + this.m_iNoCont].m_iNoRedundancies++;
                        this.m_lVariableSummary[_i].m_iRedundantVars.Add(_j + this.m_iNoCont);  // here the redundant variables of a cat var will be all the con vars
                        this.m_lVariableSummary[_j + this.m_iNoCont].m_iRedundantVars.Add(_i);
                    }
                }
            }

            // now Cramer's V 
            for (int _i = 0; _i < this.m_iNoCat; _i++)
            {
                // Cramer's V cells have no column offset. As with correlations, both orders are
                // visited, so only the row variable is updated.
                for (int _j = 0; _j < this.m_iNoCat; _j++)
                {
                    if (_i != _j && double.TryParse(this.m_ssCramer.get_Text(_i + 1, _j + 1), out _dMatrixValue) && _dMatrixValue > _dRedundantCramersVRValue)
                    {
                        this.m_lVariableSummary[_i + this.m_iNoCont].m_iNoRedundancies++;
                        this.m_lVariableSummary[_i + this.m_iNoCont].m_iRedundantVars.Add(_j + this.m_iNoCont); // format of col list - Redundant Var - var 2
                    }
                }
            }

            // now we have all the information of redundant variables,
            // print it in each variables spreadsheet 
            _iMaxRedundanciesInAnyVariable = 0;
            // The largest count decides how many "redundant variable" columns the summary needs.
            for (int _i = 0; _i < this.m_iNoSelVars; _i++)
                _iMaxRedundanciesInAnyVariable = Math.Max(_iMaxRedundanciesInAnyVariable, this.m_lVariableSummary[_i].m_iNoRedundancies);
            // Columns are the name, the count, then one per possible partner. Example: if the
            // largest count is 3, the sheet gets 2 + 3 = 5 columns.
            this.m_ssRedundantVariableSummary.SetSize(this.m_iNoSelVars, 2 + _iMaxRedundanciesInAnyVariable);
            // Column labels: name, count, then the numbered partner columns written below.
            this.m_ssRedundantVariableSummary[1] = Resource.ID_DHC_REDUNDANCIESSUM_VARNAME;
            this.m_ssRedundantVariableSummary[2] = Resource.ID_DHC_REDUNDANCIESSUM_NUMREDUNDANCIES;
            for (int _j = 0; _j < _iMaxRedundanciesInAnyVariable; _j++)
            {
                // Partner columns get the resource label plus a 1-based number, for example the
                // label followed by 1, then by 2.
                String _sVarName = String.Format("{0} {1}", Resource.ID_DHC_REDUNDANCIESSUM_REDUNDANTVAR, _j + 1);
                this.m_ssRedundantVariableSummary[_j + 1 + 2] = _sVarName;
            }

            // for continuous, just print the number of redundancies
            // and each redundant variable
            for (int _i = 0; _i < this.m_iNoCont; _i++)
            {
                // Row _i + 1 holds continuous variable _i. Each stored partner index is looked up
                // in m_lVariableSummary to print the partner's name, from column 3 onward.
                this.m_ssRedundantVariableSummary.set_Value(_i + 1, 1, this.m_lVariableSummary[_i].m_sVarName);
                this.m_ssRedundantVariableSummary.set_Value(_i + 1, 2, this.m_lVariableSummary[_i].m_iNoRedundancies);
                for (int _j = 0; _j < this.m_lVariableSummary[_i].m_iNoRedundancies; _j++)
                    this.m_ssRedundantVariableSummary.set_Value(_i + 1, _j + 1 + 2, this.m_lVariableSummary[this.m_lVariableSummary[_i].m_iRedundantVars[_j]].m_sVarName);
            }

            // for cat, first print the variabelno.  followed by number of redundancies followed by each redundant variable 
            for (int _i = 0; _i < this.m_iNoCat; _i++)
            {
                // Categorical rows come after all continuous rows, so their row is m_iNoCont + _i
                // + 1.
                int _iVariableIndex = this.m_iNoCont + _i;
                String _sVarName = this.m_lVariableSummary[_iVariableIndex].m_sVarName;
                this.m_ssRedundantVariableSummary.set_Value(_iVariableIndex + 1, 1, _sVarName);
                int _iVarNoCat = this.m_lVariableSummary[_iVariableIndex].m_iNoRedundancies;
                // A categorical variable without redundancies shows NA instead of 0 when its error
                // list contains code 2. The key is the name as stored, untrimmed, as
                // CatchCatVarError records it.
                if (_iVarNoCat == 0 && m_dicCatVarsErrors.ContainsKey(_sVarName) && m_dicCatVarsErrors[_sVarName].Contains(2))
                {
                    this.m_ssRedundantVariableSummary.set_Value(_iVariableIndex + 1, 2, Resource.ID_DHC_NA);
                }
                else
                {
                    this.m_ssRedundantVariableSummary.set_Value(_iVariableIndex + 1, 2, _iVarNoCat);
                }

                // Partner names start at column 3, the same as for continuous variables, whatever
                // text column 2 holds.
                for (int _j = 0; _j < this.m_lVariableSummary[_iVariableIndex].m_iNoRedundancies; _j++)
                {
                    this.m_ssRedundantVariableSummary.set_Value(_iVariableIndex + 1, _j + 1 + 2, this.m_lVariableSummary[this.m_lVariableSummary[_iVariableIndex].m_iRedundantVars[_j]].m_sVarName);
                }
            }

            // Resizes rows and columns to fit the new contents.
            this.m_ssRedundantVariableSummary.AutoFitCase();
            this.m_ssRedundantVariableSummary.AutoFitVariables(true, true, false);
        }

        /// <summary>
        /// Automatically removes one variable from every pair of redundant variables
        /// </summary>
        private void AutomaticallyRemoveRedundancies()
        {
            // Column numbers in the working spreadsheet. They are set once the two extra columns
            // are appended.
            Int32 _iCurrentNumOfRedundanciesCol = 0, _iRemovalFlagCol = 0;
            Int32 _iMaxRedCol = 0;
            String _sVarToRemove = "";
            // All bookkeeping in this method happens on this spreadsheet, built from
            // m_ssRedundantVariableSummary. PrepareRedundantSpreadsheet must already have filled
            // that sheet.
            STATISTICIANPRO.Spreadsheet _tObjVirtSpreadsheet = ModelBase.CreateVirtualSpreadsheet(this.m_ssRedundantVariableSummary as STATISTICIANPRO.InputSpreadsheet);
            // Logging on the working sheet stays suspended until ResumeLogging at the end of the
            // method.
            SuspendLogging _tObjLogging = new SuspendLogging(_tObjVirtSpreadsheet, "Creating result spreadsheet");

            // The column count is taken before any columns are added. That way the partner-name
            // search below scans only columns 3.._iMaxRedCol and never the added ones.
            _iMaxRedCol = _tObjVirtSpreadsheet.NumberOfVariables;

            // Appends a column, fills it from column 2 (the redundancy count) through the "=v2"
            // formula and a recalculation, then clears the formula. The cleared column holds plain
            // values that the loop can decrement.
            _tObjVirtSpreadsheet.AddVariables(Resource.ID_DHC_CURRENTNUMOFREDUNDANCIES, _tObjVirtSpreadsheet.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            _iCurrentNumOfRedundanciesCol = _tObjVirtSpreadsheet.NumberOfVariables;
            _tObjVirtSpreadsheet.set_VariableLongName(_iCurrentNumOfRedundanciesCol, "=v2");
            _tObjVirtSpreadsheet.Recalculate(Type.Missing, Type.Missing, Type.Missing);
            _tObjVirtSpreadsheet.set_VariableLongName(_iCurrentNumOfRedundanciesCol, "");

            // Appends a second column the same way, with every case set to 0.
            _tObjVirtSpreadsheet.AddVariables(Resource.ID_DHC_REMOVALFLAG, _tObjVirtSpreadsheet.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            _iRemovalFlagCol = _tObjVirtSpreadsheet.NumberOfVariables;
            _tObjVirtSpreadsheet.set_VariableLongName(_iRemovalFlagCol, "=0");
            _tObjVirtSpreadsheet.Recalculate(Type.Missing, Type.Missing, Type.Missing);
            _tObjVirtSpreadsheet.set_VariableLongName(_iRemovalFlagCol, "");

            // first sort data
            _tObjVirtSpreadsheet.SortData(Convert.ToString(_iCurrentNumOfRedundanciesCol), 1);

            // remove each variable until all the current number of redundancies is 0
            while (_tObjVirtSpreadsheet.get_Value(1, _iCurrentNumOfRedundanciesCol) > 0)
            {
                // first pick the variable with most reduncdancies and set its current number of redundancies to 0
                _tObjVirtSpreadsheet.set_Value(1, _iCurrentNumOfRedundanciesCol, 0);

                // now mark the variable as deleted
                for (int _i = 0; _i < this.m_lVariableSummary.Length; _i++)
                {
                    // The row is matched to m_lVariableSummary by exact name. m_bRemoved is set
                    // only when automatic removal is enabled, but the removal-reason counter is
                    // incremented in either case.
                    if (_tObjVirtSpreadsheet.get_Text(1, 1).Equals(this.m_lVariableSummary[_i].m_sVarName))
                    {
                        if (this.Parameters.Specifications.AutomaticallyRemoveRedundantVariables)
                            this.m_lVariableSummary[_i].m_bRemoved = true;

                        this.m_lVariableSummary[_i].m_iVarRemovalReason++;

                    }
                }

                // Keeps the chosen name so that partner cells in the other rows can be compared
                // with it.
                _sVarToRemove = _tObjVirtSpreadsheet.get_Text(1, 1);

                // decrement the count of redundancies from all the variables it has redundancies with
                for (int _i = 2; _i <= _tObjVirtSpreadsheet.NumberOfCases; _i++) // for number of cases
                {
                    if (_tObjVirtSpreadsheet.get_Value(_i, _iCurrentNumOfRedundanciesCol) == 0)
                        break;
                    // At most one decrement per row per chosen variable: the inner loop breaks on
                    // the first matching partner name.
                    for (int _j = 3; _j <= _iMaxRedCol; _j++)
                    {

                        // Example: A is redundant with B and C, giving counts A=2, B=1, C=1. A is
                        // picked, and B and C each drop to 0. After re-sorting the top count is 0,
                        // so only A is marked.
                        if (_sVarToRemove.Equals(_tObjVirtSpreadsheet.get_Text(_i, _j)))
                        {
                            _tObjVirtSpreadsheet.set_Value(_i, _iCurrentNumOfRedundanciesCol, _tObjVirtSpreadsheet.get_Value(_i, _iCurrentNumOfRedundanciesCol) - 1);
                            double _iTempVal = _tObjVirtSpreadsheet.get_Value(_i, _iCurrentNumOfRedundanciesCol);
                            break;
                        }
                    }
                }

                // Re-sorting after every pass brings the new largest count to row 1.
                _tObjVirtSpreadsheet.SortData(Convert.ToString(_iCurrentNumOfRedundanciesCol), 1);
            }
            // Restores logging that was suspended at the start of the method.
            _tObjLogging.ResumeLogging();
            _tObjVirtSpreadsheet = null; // Added to force the destruction if the virtual spreadshett object to handle VA-2863
        }

        /// <summary>
        /// Runs Redundancy check
        /// </summary>
        private Boolean RunRedundancyCheck(ref STATISTICIANPRO.StaDocCollection pResultsDocs)
        {
            // Starts the error/warning sheet at one case and two columns, with headings and a
            // name. GenerateRedundancyResults later removes duplicates by column 2 and outputs the
            // sheet only if it has at least two cases.
            this.m_ssErrorWarningRedundancyCheck.SetSize(1, 2);
            this.m_ssErrorWarningRedundancyCheck[1] = Resource.ID_DHC_COLUMNPROCESS;
            this.m_ssErrorWarningRedundancyCheck[2] = Resource.ID_DHC_COLUMNERRORWARNINGMSG;
            // The same heading resource serves as both the sheet's name and its header text.
            this.m_ssErrorWarningRedundancyCheck.Name = Resource.ID_DHC_ERRORWARNINGSPREADSHEETHEADING;
            this.m_ssErrorWarningRedundancyCheck.Header.Value = Resource.ID_DHC_ERRORWARNINGSPREADSHEETHEADING;



            // first compute the correlations
            // No color spreadsheet gets returned as it will be computed latter in the node
            if (this.m_iNoCont > 1)
                ComputeCorrelations();

            // now compute Cramer's V
            if (this.m_iNoCat > 1)
                ComputeCramersV();

            // Finally the ANOVA
            if (this.m_iNoCat > 0 && this.m_iNoCont > 0)
                ComputeANOVA();


            // Now all the color spreadsheets are ready
            // Print the variables severed by each variable
            this.PrepareRedundantSpreadsheet();


            // The result is true on every path through this method.
            return true;
        }

        private void GenerateRedundancySummary()
        {
            // The whole report section is written only when the redundancy check is enabled.
            DataHealthCheckSpec _pObjSpec = this.Parameters.Specifications;
            if (_pObjSpec.RunRedundancyCheck)
            {
                #region Print Redundancy Summary for each variable strings

                // Before each styled block, the selection is collapsed to the end of the text. The
                // bold and underline changes then apply to the text appended next, and are
                // switched off after the heading.
                this.m_DataHealthReport.SelectionText += "\n\n";
                this.m_DataHealthReport.SetSelection(this.m_DataHealthReport.CharacterCount, this.m_DataHealthReport.CharacterCount);
                this.m_DataHealthReport.SelectionFont.Bold = true;
                this.m_DataHealthReport.SelectionFont.Underline = true;
                this.m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_VariableRedundanciesSummary;
                this.m_DataHealthReport.SelectionText += "\n";
                this.m_DataHealthReport.SelectionFont.Bold = false;
                this.m_DataHealthReport.SelectionFont.Underline = false;

                // The continuous block is written only when continuous variables exist. Its
                // entries are numbered from 1.
                if (this.m_iNoCont > 0)
                {
                    this.m_DataHealthReport.SetSelection(this.m_DataHealthReport.CharacterCount, this.m_DataHealthReport.CharacterCount);
                    this.m_DataHealthReport.SelectionFont.Bold = true;
                    this.m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_NoOfRedundancies4EachContVar;
                    this.m_DataHealthReport.SelectionText += "\n";
                    this.m_DataHealthReport.SelectionFont.Bold = false;
                    for (int _i = 0; _i < this.m_iNoCont; _i++)
                    {
                        // Produces lines such as "(1) name : 2".
                        this.m_DataHealthReport.SelectionText += "(" + Convert.ToString(_i + 1) + ") ";
                        this.m_DataHealthReport.SelectionText += this.m_lVariableSummary[_i].m_sVarName;
                        this.m_DataHealthReport.SelectionText += " : ";
                        this.m_DataHealthReport.SelectionText += Convert.ToString(this.m_lVariableSummary[_i].m_iNoRedundancies);
                        this.m_DataHealthReport.SelectionText += "\n";
                    }
                    this.m_DataHealthReport.SelectionText += "\n";
                }

                // Categorical entries are numbered from 1 within their own block, while their data
                // comes from index m_iNoCont + _i.
                if (this.m_iNoCat > 0)
                {
                    this.m_DataHealthReport.SetSelection(this.m_DataHealthReport.CharacterCount, this.m_DataHealthReport.CharacterCount);
                    this.m_DataHealthReport.SelectionFont.Bold = true;
                    this.m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_NoOfRedundancies4EachCatVar;
                    this.m_DataHealthReport.SelectionText += "\n";
                    this.m_DataHealthReport.SelectionFont.Bold = false;
                    for (int _i = 0; _i < this.m_iNoCat; _i++)
                    {

                        String _sVarName = this.m_lVariableSummary[_i + this.m_iNoCont].m_sVarName;
                        this.m_DataHealthReport.SelectionText += "(" + Convert.ToString(_i + 1) + ") ";
                        this.m_DataHealthReport.SelectionText += _sVarName;
                        this.m_DataHealthReport.SelectionText += " : ";
                        int _iReduncancies = this.m_lVariableSummary[_i + this.m_iNoCont].m_iNoRedundancies;
                        // Same rule as the summary sheet: zero redundancies together with error
                        // code 2 prints NA. This keeps the report text and the spreadsheet in
                        // agreement.
                        if (_iReduncancies == 0 && m_dicCatVarsErrors.ContainsKey(_sVarName) && m_dicCatVarsErrors[_sVarName].Contains(2))
                        {
                            this.m_DataHealthReport.SelectionText += Resource.ID_DHC_NA;
                        }
                        else
                        {
                            this.m_DataHealthReport.SelectionText += Convert.ToString(_iReduncancies);
                        }
                        this.m_DataHealthReport.SelectionText += "\n";
                    }
                    this.m_DataHealthReport.SelectionText += "\n";
                }

                // The removed-variables list is written only for the Variable_List or Both output
                // types, and only when automatic removal is on.
                if (_pObjSpec.OutputType == DataHealthCheckSpec.OutputTypes.Variable_List || _pObjSpec.OutputType == DataHealthCheckSpec.OutputTypes.Both)
                {
                    if (_pObjSpec.AutomaticallyRemoveRedundantVariables)
                    {
                        this.m_DataHealthReport.SetSelection(this.m_DataHealthReport.CharacterCount, this.m_DataHealthReport.CharacterCount);
                        this.m_DataHealthReport.SelectionText += "\n";
                        this.m_DataHealthReport.SelectionFont.Bold = true;
                        this.m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_Variablesremoved;
                        this.m_DataHealthReport.SetSelection(this.m_DataHealthReport.CharacterCount, this.m_DataHealthReport.CharacterCount);
                        this.m_DataHealthReport.SelectionFont.Bold = false;
                        this.m_DataHealthReport.SelectionFont.Underline = false;

                        bool _bAnyVarsRemoved = false;
                        int _iCnt;
                        for (_iCnt = 0; _iCnt < this.m_lVariableSummary.Length; _iCnt++)
                        {
                            // Only variables that are flagged removed and whose removal-reason
                            // counter is exactly 1 are counted or listed in this section.
                            if (this.m_lVariableSummary[_iCnt].m_bRemoved && this.m_lVariableSummary[_iCnt].m_iVarRemovalReason == 1)
                            {
                                _bAnyVarsRemoved = true;
                                break;
                            }
                        }
                        // When nothing qualifies, a single notice is written and the method
                        // returns, because nothing else follows in this section.
                        if (!_bAnyVarsRemoved)
                        {
                            this.m_DataHealthReport.SelectionText += "\n";
                            this.m_DataHealthReport.SelectionText += Resource.ID_DATAHEALTHCHECK_NoVarsRemovedDue2Redundancies;
                            this.m_DataHealthReport.SelectionText += "\n";
                            return;
                        }
                        this.m_DataHealthReport.SelectionText += "\n";
                        this.m_DataHealthReport.SelectionFont.Bold = true;
                        // The font color is changed for the count line and set back to 0x0 right
                        // after it.
                        this.m_DataHealthReport.SelectionFont.Color = 0xFF;
                        int _iVarsRemovedCount = 0;
                        for (_iCnt = 0; _iCnt < this.m_lVariableSummary.Length; _iCnt++)
                        {
                            if (this.m_lVariableSummary[_iCnt].m_bRemoved && this.m_lVariableSummary[_iCnt].m_iVarRemovalReason == 1)
                            {
                                _iVarsRemovedCount++;
                            }
                        }
                        // Produces a line such as "2 " followed by the resource text.
                        this.m_DataHealthReport.SelectionText += Convert.ToString(_iVarsRemovedCount) + " " + Resource.ID_DATAHEALTHCHECK_VarsRemovedDue2Redundancies + "\n";
                        this.m_DataHealthReport.SelectionFont.Color = 0x0;

                        for (int _i = 0; _i < this.m_lVariableSummary.Length; _i++)
                        {
                            if (this.m_lVariableSummary[_i].m_bRemoved && this.m_lVariableSummary[_i].m_iVarRemovalReason == 1)
                            {
                                this.m_DataHealthReport.SelectionText += this.m_lVariableSummary[_i].m_sVarName;
                                this.m_DataHealthReport.SelectionText += "\n";
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Generates redundancy check results (except redundancy summary which has been generated earlier with GenerateRedundancySummary method) 
        /// </summary>
        private void GenerateRedundancyResults(STATISTICIANPRO.StaDocCollection oDocs, STATISTICADATAMINER.DataMinerNode pThisNode)
        {
            // Redundancy documents are added only when the check ran. Routing at the end still
            // happens for whatever oDocs already holds.
            if (this.Parameters.Specifications.RunRedundancyCheck)
            {

                // These conditions match those in RunRedundancyCheck, so only matrices that were
                // computed are output. Each color map is added only when color maps are enabled.
                if (this.m_iNoCont > 1)
                {
                    oDocs.Add(this.m_ssCorrelationMat);
                    if (this.Parameters.Specifications.GenerateColorMaps)
                        oDocs.Add(this.m_ssColorMap);
                }
                if (this.m_iNoCat > 1)
                {
                    oDocs.Add(this.m_ssCramer);
                    if (this.Parameters.Specifications.GenerateColorMaps)
                        oDocs.Add(this.m_ssCramerColorMap);
                }
                if (this.m_iNoCat > 0 && this.m_iNoCont > 0)
                {
                    oDocs.Add(this.m_ssANOVA);
                    if (this.Parameters.Specifications.GenerateColorMaps)
                        oDocs.Add(this.m_ssANOVAColorMap);
                }
                // The summary sheet is renamed just before it is added.
                this.m_ssRedundantVariableSummary.Name = Resource.ID_DATAHEALTHCHECK_VariableRedundancies;
                oDocs.Add(this.m_ssRedundantVariableSummary);

                // Now get the print the error warning summary
                Int32 _iNumRows = this.m_ssErrorWarningRedundancyCheck.NumberOfCases;
                // Duplicate messages are removed by sorting on column 2 and then comparing each
                // case with the one above it.
                if (_iNumRows >= 2) // varibales the 1st row is reserved for Text1 thing
                {
                    // well we may have duplicated error warning in each columns, remove that first
                    // column 2 is what usually differs for common warnings/error in a below mentioned way
                    this.m_ssErrorWarningRedundancyCheck.SortData("2", 1);

                    // remove all copies except one
                    for (int _i = _iNumRows; _i > 1; _i--)
                    {
                        // The scan walks from the last case upward, so deleting case _i never
                        // shifts the cases still to be compared. Example: column 2 reads "a", "b",
                        // "b" → case 3 is deleted; case 2 differs from case 1 and stays. Case 1 is
                        // never deleted.
                        String _sCurrentCaseText = this.m_ssErrorWarningRedundancyCheck.get_Text(_i, 2);
                        String _sPreviousCaseText = this.m_ssErrorWarningRedundancyCheck.get_Text(_i - 1, 2);
                        if (_sCurrentCaseText == _sPreviousCaseText)
                        {
                            this.m_ssErrorWarningRedundancyCheck.DeleteCases(_i, _i);
                        }
                    }
                }


                // The count is read again because duplicates may have been deleted.
                _iNumRows = this.m_ssErrorWarningRedundancyCheck.NumberOfCases; // recompute the rows again to generate correct results later.
                if (_iNumRows >= 2) // varibales the 1st row is reserved for Text1 thing
                {
                    // With two or more cases left, the last case is deleted, the sheet is fitted,
                    // and it is added. With fewer cases the sheet is not output.
                    this.m_ssErrorWarningRedundancyCheck.DeleteCases(_iNumRows, _iNumRows);
                    this.m_ssErrorWarningRedundancyCheck.AutoFitCase();
                    this.m_ssErrorWarningRedundancyCheck.AutoFitVariables(true, true, true);
                    oDocs.Add(this.m_ssErrorWarningRedundancyCheck);
                }

            }
            if (oDocs.Count > 0)
            {
                // Everything collected is routed under one heading, then the collection is emptied
                // so the caller can reuse it for the next output group.
                pThisNode.RouteOutput2(oDocs, Resource.ID_DATAHEALTHCHECK_RedundancyCheck, true);
                oDocs.RemoveAll();
            }
        }


        /// <summary>
        /// Gets the parallel coordinate plot
        /// </summary>
        /// <param name="sTitle">Name given to each created graph</param>
        private void get_ParallelCoordinatePlot(ref STATISTICIANPRO.StaDocCollection oDocs, String selvars, STATISTICIANPRO.TypeOfPCPlotNormalize xType, String sTitle)
        {
            STATISTICIANPRO.Analysis _tObjAnalysis = null;
            try
            {
                // The plot runs against m_ssInput. selvars is passed to the dialog as its variable
                // selection, and xType as its normalization.
                _tObjAnalysis = this.m_app.Analysis(STATISTICIANPRO.AnalysisIdentifier.AdvancedModels_ParallelCoordinatePlot, this.m_ssInput);
                STATISTICIANPRO.ParallelCoordinatePlot _dlgObj = (STATISTICIANPRO.ParallelCoordinatePlot)_tObjAnalysis.Dialog;
                _dlgObj.Variables = selvars;
                _dlgObj.Normalize = xType;
                // Turns off target values, grouping, categories, titles, footnotes and case
                // labels, so the graph shows only the plotted variables. The title is supplied
                // afterwards by renaming each graph.
                _dlgObj.DisplayTargetValues = false;
                _dlgObj.Grouping = STATISTICIANPRO.TypeOfPCGrouping.TypeNone;
                _dlgObj.GroupAxesTogether = false;
                _dlgObj.CategoryOne.EnableCategory = false;
                _dlgObj.CategoryTwo.EnableCategory = false;
                _dlgObj.Options.DisplayDefaultTitle = false;
                _dlgObj.Options.TitlePosition = STATISTICIANPRO.PositionOfTitle.PositionInternal;
                _dlgObj.Options.Title = "";
                _dlgObj.Options.DisplayDefaultFootnote = false;
                _dlgObj.Options.Footnote = "";
                _dlgObj.Options.DisplayCaseLabels = STATISTICIANPRO.CaseLabelType.CaseLabelTypeCaseNumber;
                _dlgObj.Options.DisplayCaseLabelsOnOff = false;
                _dlgObj.Options.DisplayTextValuesAsAxisValues = true;
                _dlgObj.Options.CoordinateSystem = STATISTICIANPRO.PlotCoordinate.PlotCoordinateCartesian;
                _dlgObj.Options.XYAxisPosition = STATISTICIANPRO.PlotOrientation.PlotOrientationVertical;
                _dlgObj.Options.RandomSampling = false;
                _dlgObj.Options.set_AxisType(STATISTICIANPRO.ScaleAxis.XAxis, STATISTICIANPRO.ScaleType.ScaleLinear);
                _dlgObj.Options.set_AxisType(STATISTICIANPRO.ScaleAxis.XYAxis, STATISTICIANPRO.ScaleType.ScaleLinear);
                _dlgObj.Options.set_AxisType(STATISTICIANPRO.ScaleAxis.YAxis, STATISTICIANPRO.ScaleType.ScaleLinear);
                _dlgObj.Options.set_AxisType(STATISTICIANPRO.ScaleAxis.ZAxis, STATISTICIANPRO.ScaleType.ScaleLinear);
                // Auto-update options are set to always. Dialog re-runs on data change, large-data
                // attachment and random sampling are turned off.
                _dlgObj.Options.AutoUpdateType = STATISTICIANPRO.TypeOfGraphAutoUpdate.TypeOfGraphAutoUpdateAlways;
                _dlgObj.Options.SpreadSheetUpdateMethod = STATISTICIANPRO.SpreadsheetAutoUpdateMethod.SpreadsheetAutoUpdateMethodAlways;
                _dlgObj.Options.UpdateFromDialogWhenDataChanged = false;
                _dlgObj.Options.AttachLargeData = false;
                // Case selection is taken from selection mode and then disabled, so every case of
                // m_ssInput is plotted.
                _tObjAnalysis.SelectionConditionSource = STATISTICIANPRO.SelectionConditionSource.SelectionMode;
                _tObjAnalysis.SelectionCondition.Enabled = false;
                
                // Each graph in the 1-based collection is renamed to sTitle and appended to oDocs.
                // If the collection is null, nothing is added.
                STATISTICIANPRO.StaDocuments _tObjCol = (STATISTICIANPRO.StaDocuments)_dlgObj.Graphs;

                if (_tObjCol != null)
                {
                    for (int i = 1; i <= _tObjCol.Count; i++)
                    {
                        SolteNor.Graph _pObjGraph = (Graph)_tObjCol[i];
                        _pObjGraph.Name = sTitle;
                        oDocs.Add(_pObjGraph);
                    }

                }
                return;
            }
            catch (Exception _tObjExc)
            {
                // Any failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(_tObjExc.Message);
            }
            finally
            {
                // Runs after both success and failure. The analysis is closed only when its dialog
                // is a parallel coordinate plot.
                if (_tObjAnalysis != null && _tObjAnalysis.Dialog != null && _tObjAnalysis.Dialog is STATISTICIANPRO.ParallelCoordinatePlot)
                {
                    _tObjAnalysis.Close();
                    _tObjAnalysis = null;
                }
            }
        }
    }
}
