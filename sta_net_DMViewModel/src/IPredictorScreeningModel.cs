/*
 * Declares the handlers a predictor-screening view model offers: commands for choosing variables,
 * response and factor codes, and good and bad codes, plus a callback when the variable selection
 * changes and a check on code validity. The interface is marked invisible to COM.
 */
using STATISTICA;
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Xml.Xsl;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region Selector Command Methods

    [ComVisible(false)]
    public interface IPredictorScreeningModel
    {

        void UsePreviousVariableSelectionCommandMethod(Object sender, EventArgs e);
        
        void SelectVariablesCommandMethod(Object sender, EventArgs e);

        void SelectResponseCodesCommandMethod(Object sender, EventArgs e);

        void SelectFactorCodesCommandMethod(Object sender, EventArgs e);
        
        void SelectGoodCodeCommandMethod(Object sender, EventArgs e);
        
        void SelectBadCodeCommandMethod(Object sender, EventArgs e);
        
        void VariableSelectionChanged(Nodes.PredictorScreening.PredictorScreening objViewModel);

        /// <summary>
        /// Returns only a bool for a code string against a variable list, so a caller learns no
        /// reason for a rejection.
        /// </summary>
        bool VariableCodesAreValid(string sTestCodes, string[] sVarList);

        void _Parameters_SaveAsDataRecodeConditions(object sender, ViewModelEventArgs e);
    }
    #endregion
}
