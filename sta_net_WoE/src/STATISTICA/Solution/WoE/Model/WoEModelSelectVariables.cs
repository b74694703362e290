namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;

    using STATISTICA.NET.Include.Support;
    using STATISTICA.Solution.WoE.ViewModel;
    using STATISTICA.Solution.Resources.WoE;


    public partial class WoEModel : Model
    {
        /// <summary>
        /// Called from InternalSelectVariables3 to figure the other code
        /// </summary>
        public string GetTheOnlyOtherCode(WoEViewSpecifications parameters, string strSelectedCode)
        {
            string otherCode = String.Empty;

            // An empty string is returned when there is no selected code, no parameters or no
            // dependent variable.
            if( !String.IsNullOrEmpty( strSelectedCode ) && parameters != null && parameters.Dependents_IndexList != null && parameters.Dependents_IndexList.Length > 0 )
            {
                System.Array uniqueCases;
                object uniqueValues;
                ( (global::STATISTICA.Spreadsheet)WoEAnalysisInputSS ).GetUniqueValues2( parameters.Dependents_IndexList[0], false, true, out uniqueCases, out uniqueValues );

                string[] arrStrUniqueValues = Funcs.ConvertToArray<string>( uniqueValues );

                // get rid of quotes around the selected code, if already there, and only substitute the othercode 
                // if the values are unique!
                bool unquotedSelection = arrStrUniqueValues.Contains( strSelectedCode.Trim( '\"' ) );
                // The other code can only be inferred when the response has exactly two distinct
                // values. With three or more values, or an unknown selection, the result stays
                // empty.
                if( arrStrUniqueValues != null && arrStrUniqueValues.Length == 2 )
                {
                    if( unquotedSelection || arrStrUniqueValues.Contains( strSelectedCode ) )
                    {
                        // With two distinct values, the one that differs from the selected code is
                        // returned. For values "G" and "B" with "\"G\"" selected, the result is
                        // "B".
                        foreach( string s in arrStrUniqueValues )
                            if( s != (unquotedSelection ? strSelectedCode.Trim( '\"' ) : strSelectedCode) )
                                otherCode = s;
                    }
                }
            }
            return otherCode;
        }

        /// <summary>
        /// Called from InternalSelectVariables3 to select the first next default encountered
        /// </summary>
        public void SelectDefaultCodes( WoEViewSpecifications parameters, bool SelectGoodCode, bool SelectBadCode )
        {
            // The first unique value becomes the bad code and the second becomes the good code.
            // Any values after the second are ignored. Each flag controls whether its code is
            // overwritten.
            if( parameters != null && parameters.Dependents_IndexList != null && parameters.Dependents_IndexList.Length > 0 )
            {
                System.Array uniqueCases;
                object uniqueValues;
                ( (global::STATISTICA.Spreadsheet)WoEAnalysisInputSS ).GetUniqueValues( parameters.Dependents_IndexList[0], true, out uniqueCases, out uniqueValues );

                string[] arrStrUniqueValues = Funcs.ConvertToArray<string>( uniqueValues );

                if( arrStrUniqueValues != null && uniqueCases != null )
                {
                    if( arrStrUniqueValues.Length >= 2 )
                    {
                        for( int i = 0; i < 2; i++ )
                        {
                            if( i == 0 & SelectBadCode )
                            {
                                // A blank unique value falls back to the matching entry of the
                                // unique-cases array, read at index i + 1.
                                if( arrStrUniqueValues[i] != "" )
                                    parameters.WoEInfo.m_BadCode = WoEAnalysisInputSS.StripFormatting( arrStrUniqueValues[i] );
                                else
                                    parameters.WoEInfo.m_BadCode = System.Convert.ToString( uniqueCases.GetValue( i + 1 ) );
                            }
                            if( i == 1 & SelectGoodCode )
                            {
                                if( arrStrUniqueValues[i] != "" )
                                    parameters.WoEInfo.m_GoodCode = WoEAnalysisInputSS.StripFormatting( arrStrUniqueValues[i] );
                                else
                                    parameters.WoEInfo.m_GoodCode = System.Convert.ToString( uniqueCases.GetValue( i + 1 ) );
                            }
                        }
                    }
                    else
                    {
                        // reset the info if the status has changed
                        if( SelectGoodCode ) parameters.WoEInfo.m_GoodCode = "";
                        // With fewer than two response categories neither code can be chosen. The
                        // requested codes are cleared before the warning is shown.
                        if( SelectBadCode ) parameters.WoEInfo.m_BadCode = "";
                        // Inform if a response has less than two categories
                        System.Windows.MessageBox.Show( Messages.ID_WOE_DEPENDENT_CODES_LESSTHANTWO, Messages.ID_WOE_MESSAGEBOX_TITLE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation );
                    }
                }
            }
        }

        public void ResetVariables( WoEViewSpecifications parameters, int[] NewContVars, int[] NewCatVars )
        {
            if( parameters != null )
            {
                // Regenerate the continuous predictor variable (index,name) lists
                if( NewContVars != null && NewContVars.Length > 0 )
                {
                    // Copy the indices into a new array so the stored list does not share the
                    // caller's array.
                    parameters.ContPreds_IndexList = new int[NewContVars.Length];
                    for( int i = 0; i < NewContVars.Length; i++ )
                        parameters.ContPreds_IndexList[i] = NewContVars[i];
                    parameters.NContPredictors = parameters.ContPreds_IndexList.Length;
                    parameters.ContPreds_NameList = new string[NewContVars.Length];
                    // The names are rebuilt from the copied indices, so they replace the array
                    // allocated just above.
                    parameters.ContPreds_NameList = Funcs.VariableIndexesToVariableNames( parameters.ContPreds_IndexList, WoEAnalysisInputSS );
                }
                else
                {
                    // A null or empty selection clears the list and sets the count to zero. The
                    // combined list below then gets no entries of this kind.
                    parameters.ContPreds_IndexList = null;
                    parameters.NContPredictors = 0;
                    parameters.ContPreds_NameList = null;
                }
                // Regenerate the categorical predictor variable (index,name) lists
                if( NewCatVars != null && NewCatVars.Length > 0 )
                {
                    parameters.CatPreds_IndexList = new int[NewCatVars.Length];
                    for( int i = 0; i < NewCatVars.Length; i++ )
                        parameters.CatPreds_IndexList[i] = NewCatVars[i];
                    parameters.NCatPredictors = parameters.CatPreds_IndexList.Length;
                    parameters.CatPreds_NameList = new string[NewCatVars.Length];
                    parameters.CatPreds_NameList = Funcs.VariableIndexesToVariableNames( parameters.CatPreds_IndexList, WoEAnalysisInputSS );
                }
                else
                {
                    parameters.CatPreds_IndexList = null;
                    parameters.NCatPredictors = 0;
                    parameters.CatPreds_NameList = null;
                }

                // Completed step 2 results belong to the old predictors, so they are reset.
                // UpdatePredictors marks that the predictors must be processed again.
                if( parameters.IsRecalcGroupsComplete ) // If the user had completed step 2 with variables set previously, we need to revert to step 1 & set the RW Tabs enabled=false; if not, we don't need to revert
                {
                    if( parameters.WoEInfo.m_Preds_OListNew != null ) // if the variables were selected previously, these flags are set to previous variable's inner parts, but we have changed the flags, so these flags are useless now.
                    {
                        // Existing interactions are handed over before ResetInteractions clears
                        // them, so this order must stay.
                        parameters.WoEInfo.m_WoEStructsToReconcile.RetainExistingInteractions( ResetInteractionsAndFlagsBeforeRecompute( parameters, false ) );
                        parameters.ResetInteractions();
                        parameters.WoEInfo.m_Preds_OListNew = null;
                    }
                    parameters.UpdatePredictors = true;
                    parameters.ResetResults();
                }
                // Fill in the combined lists
                CreatePredsListFromVarSelections( parameters );
                // The combined list is rebuilt, so an old selected position may point at a
                // different variable and is cleared.
                if( parameters.Preds_SelectedIndex >= 0 )
                    parameters.Preds_SelectedIndex = -1;
                // and fill in the doubled lists
                parameters.Preds_IndexList = new int[parameters.NContPredictors + parameters.NCatPredictors];
                parameters.Preds_NameList = new string[parameters.NContPredictors + parameters.NCatPredictors];
                for( int i = 0; i < parameters.NContPredictors; i++ )
                {
                    parameters.Preds_IndexList[i] = parameters.ContPreds_IndexList[i];
                    parameters.Preds_NameList[i] = parameters.ContPreds_NameList[i];
                }
                for( int i = parameters.NContPredictors; i < parameters.NContPredictors + parameters.NCatPredictors; i++ )
                {
                    // Subtract the continuous count to get the position in the categorical list.
                    parameters.Preds_IndexList[i] = parameters.CatPreds_IndexList[i - parameters.NContPredictors];
                    parameters.Preds_NameList[i] = parameters.CatPreds_NameList[i - parameters.NContPredictors];
                }
            }
        }

        /// <summary>
        /// Lets the user select the dependent variable and the continuous and categorical predictor variables
        /// </summary>
        public void SelectVariables( object sender, EventArgs e )
        {
            // This function will use casted parameters as opposed to InternalSelectVariablesEx, which returns
            // an array of variables indexes and the numbers of selected variables of the different selection 
            // lists. The user will have to proccess the casted object array sent to carry out this call.
            WoEViewSpecifications parameters = (WoEViewSpecifications)( (ViewModelEventArgs)e ).Parameters;

            // Auto-minimize is turned off while the selection dialog is open, and the saved value
            // is put back at the end of the method.
            bool bAutoMinimize = WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize;
            WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = false;
            if( parameters != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null )
            {
                int NVars = WoEAnalysisInputSS.NumberOfVariables;
                int nContVarsSelected = 0;
                int nCatVarsSelected = 0;
                int nNumCasesSDE = 0;

                if( parameters.ParametersWoEViewModel.m_WorkspaceNode != null )
                    CheckInputDataErrors( parameters, ref nNumCasesSDE );

                // Save the current input file status before it is overwritten below, so a
                // cancelled selection can put it back.
                InputFileInfo previousInputFileInfo = new InputFileInfo( parameters.NCases, parameters.InputDataFullName, parameters.InputDataTimeStamp );

                // update the input file status parameters after the InputDataErrorMessage code call to make sure the right status is given!
                parameters.NCases = WoEAnalysisInputSS.NumberOfCases;
                parameters.InputDataFullName = ( (global::STATISTICA.Spreadsheet)WoEAnalysisInputSS ).FullName;
                if( !string.IsNullOrEmpty( parameters.InputDataFullName ) )
                {
                    FileInfo inputDataFI = new FileInfo( parameters.InputDataFullName );
                    parameters.InputDataTimeStamp = inputDataFI.LastWriteTime;
                }
                object obj = WoEAnalysisInputSS;
                // These are the variable types passed to the selector together with the three
                // lists.
                int[] arrVarTypes = new int[] { (int)global::STATISTICA.VariableTypes.statContinuous, (int)global::STATISTICA.VariableTypes.statCategorized, (int)global::STATISTICA.VariableTypes.statContinuous };
                bool bLoop = false;
                string[] messages = { Messages.ID_WOE_SELECTVARIABLES, Messages.ID_WOE_DEPENDENT, Messages.ID_WOE_CONTINUOUS_PRED, Messages.ID_WOE_CATEGORICAL_PRED };
                bool bContinue = false;
                // The dialog opens again while no continuous or categorical predictor is chosen.
                // It stops after a cancel, because bLoop is set then.
                do // Loop until there exists at least one continuous or categorical predictor variable
                {
                    try
                    {
                        // Call the SE Lite2 variable selector
                        object oA;
                        object oB;
                        object oC;
                        oA = parameters.Dependents_NameList;
                        oB = parameters.ContPreds_NameList;
                        oC = parameters.CatPreds_NameList;
                        // The lists go in with the current names and come back as index arrays.
                        // The dependent list needs exactly one variable, and the predictor lists
                        // allow from 0 up to all variables.
                        int selectVarResult = Funcs.InternalSelectVariables3Ex( ref obj, // the input spreadsheet object
                                                                                messages[0], 1, 1, ref oA, // the array of variable indexes for the dependent variable
                                                                                messages[1], 0, NVars, ref oB, // the array of variable indexes for the continuous predictor variables
                                                                                messages[2], 0, NVars, ref oC, // the array of variable indexes for the categorical predictor variables
                                                                                messages[3], arrVarTypes );
                        int[] NewDepVars = null;
                        int[] NewContVars = null;
                        int[] NewCatVars = null;
                        nContVarsSelected = nCatVarsSelected = 0;
                        // A zero result means the user cancelled. Then bLoop ends the loop and the
                        // input file status is restored below, and nothing else is changed.
                        if( selectVarResult == 0 )
                        {
                            bContinue = false;
                            bLoop = true;
                        }
                        else
                        {
                            NewDepVars = (int[])oA;
                            int nDepVarSel = NewDepVars.Length;
                            NewContVars = (int[])oB;
                            nContVarsSelected = NewContVars.Length;
                            NewCatVars = (int[])oC;
                            nCatVarsSelected = NewCatVars.Length;
                            // A dependent alone is not enough. With no predictors, bContinue stays
                            // false and the dialog opens again.
                            if( nContVarsSelected + nCatVarsSelected <= 0 ) // if the user selected no variables, we must loop again unless s/he cancelled
                                bContinue = false;
                            else
                                bContinue = true;
                        }

                        if( bContinue ) // if the user cancelled, we don't need to do anything
                        {
                            bool bResetVars = false;
                            bool bDepVarChanged = false;
                            // Once step 2 is complete, only a real change to the selection resets
                            // results. A new response variable, a different predictor count or a
                            // different index at any position counts as a change, and the order of
                            // the indices matters.
                            if( parameters.IsRecalcGroupsComplete )
                            {
                                if( parameters.Dependents_IndexList != null && NewDepVars[0] != parameters.Dependents_IndexList[0] )
                                {
                                    bResetVars = true;
                                    bDepVarChanged = true;
                                }
                                if( !bResetVars )
                                {
                                    if( parameters.ContPreds_IndexList != null ) // previous listing existed
                                    {
                                        // check for input indices being out of range!
                                        if( parameters.ContPreds_IndexList.Length < NVars )
                                        {
                                            if( nContVarsSelected == parameters.ContPreds_IndexList.Length )
                                            {
                                                for( int i = 0; i < parameters.ContPreds_IndexList.Length; i++ )
                                                {
                                                    if( NewContVars[i] != parameters.ContPreds_IndexList[i] )
                                                    {
                                                        bResetVars = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                                bResetVars = true;
                                        }
                                    }
                                    else if( nContVarsSelected >= 1 ) // if no previous listing existed and we selected something, yes we have to recalculate
                                        bResetVars = true;
                                }
                                if( !bResetVars )
                                {
                                    if( parameters.CatPreds_IndexList != null ) // previous listing existed
                                    {
                                        // check for out-of-range inputs!
                                        if( parameters.CatPreds_IndexList.Length < NVars )
                                        {
                                            if( nCatVarsSelected == parameters.CatPreds_IndexList.Length )
                                            {
                                                for( int i = 0; i < parameters.CatPreds_IndexList.Length; i++ )
                                                {
                                                    if( NewCatVars[i] != parameters.CatPreds_IndexList[i] )
                                                    {
                                                        bResetVars = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                                bResetVars = true;
                                        }
                                    }
                                    else if( nCatVarsSelected >= 1 ) // if no previous listing existed and we selected something, yes we have to recalculate
                                        bResetVars = true;
                                }
                            }
                            else
                            {
                                if( parameters.Dependents_IndexList != null && NewDepVars[0] != parameters.Dependents_IndexList[0] )
                                    bDepVarChanged = true;
                                bResetVars = true;
                            }
                            if( bResetVars ) // we need to throw a message if the currently completed flags are being reset
                            {
                                MessageBoxResult res = MessageBoxResult.Yes;
                                // The user is asked only when the response changes after step 2.
                                // If the answer is No, res stops the new selection from being
                                // applied and the earlier results stay as they were.
                                if( bDepVarChanged && parameters.IsRecalcGroupsComplete )
                                {
                                    res = ShowErrorMessage( Messages.ID_WOE_NEWRESPONSESELECTIONWARNING, System.Windows.MessageBoxImage.Exclamation, System.Windows.MessageBoxButton.YesNo );
                                    if( res == MessageBoxResult.Yes )
                                    {
                                        parameters.ResetResults();
                                        parameters.ResetVariableSelections( bDepVarChanged );
                                    }
                                }
                                // if they wanted the recalculation to happen, so let it happen, or if they want to keep the flags...
                                if( res == MessageBoxResult.Yes )
                                {
                                    DealWithNewVariableSelection( sender, e, NewDepVars, NewContVars, NewCatVars, true );
                                }

                                // This runs whenever a reset was needed, even if the user chose to
                                // keep the earlier results.
                                parameters.ShowUnboundedIntervalsColumn();

                            }
                        }
                    }
                    catch
                    {
                        // Any failure during selection shows a message and leaves the method at
                        // once.
                        ShowErrorMessage( Messages.ID_VARIABLESELECTIONFAILED, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxButton.OK );
                        return;
                    }
                }
                while( nContVarsSelected + nCatVarsSelected < 1 && !bLoop );
                if( !bContinue && !bLoop )
                    ShowErrorMessage( Messages.ID_VARIABLESELECTIONFAILED, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxButton.OK );

                if( bLoop ) // if the user cancelled, reset the previous info back 
                {
                    parameters.NCases = previousInputFileInfo.NCases;
                    parameters.InputDataFullName = previousInputFileInfo.FullName;
                    parameters.InputDataTimeStamp = previousInputFileInfo.DateTimeStamp;
                }
            }
            else // if the inputs are null, return an error message! 
            {
                ShowErrorMessage( Messages.ID_NOINPUTSPREADSHEET, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxButton.OK );
            }
            WoEAnalysisContainer.ContainerAnalysis.AnalysisOption.AutoMinimize = bAutoMinimize;
        }
    }
}
