
/*
 * Holds the options of the observed versus expected analysis: one Summary option, on by default,
 * plus the macro form of its two variable selections. The remaining members keep base options that
 * do not apply here out of the XML.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.ObservedVsExpected
{
    public class ObservedVsExpectedSpecifications : NonparametricsSpecifications
    {
        bool m_bSummary=true;
        public bool Summary
        {
            get { return m_bSummary; }
            set
            {
                m_bSummary = value;
                OnPropertyChanged("Summary");
            }
        }

        #region VariablesInternalUse
        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is being recorded, both selections are joined into one quoted
                // string with a bar between them, first then second; otherwise the base class's
                // stored string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                { // saving for macro
                    return string.Format("\"{0}|{1}\"", MacroValue(FirstVariableDisplay), 
                                                        MacroValue(SecondVariableDisplay));
                }

                return m_VariablesStringForMacro;
            }
        }
        #endregion

        #region Serialization section
        /// <summary>
        /// UsePreviousVariableSelection is never written for this node.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        public override bool ShouldSerializeUnSorted() { return false; }
        public override bool ShouldSerializeAscending() { return false; }
        public override bool ShouldSerializeDescending() { return false; }
        public override bool ShouldSerializeEnable() { return false; }
        public override bool ShouldSerializeOutputtoSingleFolder() { return false; }
        public override bool ShouldSerializeLabelOutputs() { return false; }
        public override bool ShouldSerializeOutputAllGroups() { return false; }
        public override bool ShouldSerializeAccumulateTabularResults() { return false; }
        public override bool ShouldSerializeGroupingvariableDisplay() { return false; }
        #endregion

    }
}
