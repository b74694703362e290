/*
 * Stores the settings and results of a redundancy step: one result collection, selected and
 * deleted predictor lists, and an analysis identifier. Both Dictionary overrides ignore their key
 * and work on that single collection, and every read forces OutputFormat to 2 when the identifier
 * is scNonparametrics. Changing the identifier, or replacing the collection through
 * DictionaryEvaluation, marks the step new.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    public class DataRedundancy : StepModelBase
    {
        private KeyValueCustomCollection m_Dictionary = null; //for Results
        private ArrayList m_ListOfSelectedPredictors = null;
        private ArrayList m_ListOfDeletedPredictors = null;
        private object m_AnalysisIdentifier = null;

        public DataRedundancy()
        {
        }

        //RunAndValidate
        internal override void RunAndValidate(ref string messageID)
        {
            // Validation always succeeds for this step.
            this.IsValidated = true;
            base.RunAndValidate(ref messageID);
        }

        //base overrides
        internal override KeyValueCustomCollection Dictionary(object key)
        {
            // For analysis identifier scNonparametrics, OutputFormat is forced to 2 each time the dictionary
            // is read.
            if (this.m_Dictionary != null && this.AnalysisIdentifier != null 
                && AnalysisIdentifier is STATISTICA.AnalysisIdentifier
                && (STATISTICA.AnalysisIdentifier)AnalysisIdentifier == STATISTICA.AnalysisIdentifier.scNonparametrics)
            {
                m_Dictionary.ReplaceOrAddValueAtKey("OutputFormat", 2);
            }
            // Callers get the same collection whatever key they pass, or null if none was set.
            return this.m_Dictionary;
        }

        internal override void Dictionary(object key, object val)
        {
            // Replaces the whole collection without calling MarkNew, unlike the
            // DictionaryEvaluation setter.
            this.m_Dictionary = (KeyValueCustomCollection)val;
        }

        //self properties
        public override System.Collections.ArrayList SelectedPredictors
        {
            get { return m_ListOfSelectedPredictors; }
            set { m_ListOfSelectedPredictors = value; }
        }
        
        public KeyValueCustomCollection DictionaryEvaluation
        {
            get { return m_Dictionary; }
            set { 
                MarkNew();
                m_Dictionary = value;
            }
        }

        /// <summary>
        /// When both are non-null they are compared as AnalysisIdentifier values after unboxing, so
        /// two boxes holding the same value are equal; both null counts as equal and exactly one
        /// null as different.
        /// </summary>
        private bool IsAnalysisIdentifierSame(object value)
        {
            if (m_AnalysisIdentifier != null && value != null)
            {
                return (STATISTICA.AnalysisIdentifier)m_AnalysisIdentifier == (STATISTICA.AnalysisIdentifier)value;
            }
            else if (m_AnalysisIdentifier == value)
                return true;
            return false;
        }

        public override object AnalysisIdentifier
        {
            get
            {
                return m_AnalysisIdentifier;
            }

            set
            {
                // MarkNew runs only on a real change, so reassigning the same identifier leaves
                // the step's state alone.
                if (!IsAnalysisIdentifierSame(value))
                    MarkNew();
                // Non-null values are cast to AnalysisIdentifier, so only that enum type is
                // accepted.
                if(value==null)
                    m_AnalysisIdentifier = value;
                else
                    m_AnalysisIdentifier = (STATISTICA.AnalysisIdentifier)value;
            }
        }

        [XmlIgnoreAttribute]
        public ArrayList ListOfDeletedPredictors
        {
            get { return m_ListOfDeletedPredictors; }
            set { m_ListOfDeletedPredictors = value; }
        }

        [XmlIgnoreAttribute]
        internal object CriterionValue
        {
            get 
            { 
                // Yields the PLevelForHighlighting entry's value, or null when there is no
                // collection or no such key.
                if (m_Dictionary != null && m_Dictionary.IsKeyInCollection("PLevelForHighlighting"))
                    return m_Dictionary.GetAtKey("PLevelForHighlighting").Value;
                return null; }
        }
    }
}
