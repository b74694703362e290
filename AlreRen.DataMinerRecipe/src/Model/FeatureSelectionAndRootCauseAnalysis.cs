/*
 * Keeps per-key settings for a feature-selection step as nested collections inside one outer
 * collection, together with a predictor list and an analysis identifier. Reading a key through
 * Dictionary creates an empty nested collection when none exists, so IsDictionaryDefined must be
 * called first to learn whether a key was ever set. Values stored with Dictionary(key, val) are
 * later cast to KeyValueCustomCollection on read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerRecipe.Core;
using STATISTICA;
using AlreRen.DataMinerRecipe.View;


namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    [XmlInclude(typeof(KeyValueCustomCollection))]
    public class FeatureSelectionAndRootCauseAnalysis : StepModelBase
    {
        private KeyValueCustomCollection m_Dictionary = new KeyValueCustomCollection();
        private System.Collections.ArrayList m_ListOfSelectedPredictors = new System.Collections.ArrayList();
        private object m_AnalysisID = null;

        public FeatureSelectionAndRootCauseAnalysis()
        {
        }


        //RunAndValidate
        internal override void RunAndValidate(ref string messageID)
        {
            this.IsValidated = true;
            base.RunAndValidate(ref messageID);
        }

        //base overrides
        internal override KeyValueCustomCollection Dictionary(object key)
        {
            // Reading has a side effect: a missing key gets a new empty nested collection, which
            // is then returned.
            if (m_Dictionary.GetAtKey(key) == null)
                m_Dictionary.ReplaceOrAddValueAtKey(key, new KeyValueCustomCollection());
                
            return (KeyValueCustomCollection)m_Dictionary.GetAtKey(key).Value;
        }
        
        internal override void Dictionary(object key, object val)
        {
            m_Dictionary.ReplaceOrAddValueAtKey(key,val);
        }
        
        internal Boolean IsDictionaryDefined(object key)
        {
            // Checks for the key without creating an entry.
            if (m_Dictionary.GetAtKey(key) == null)
                return false;
                
            return true;
        }
        

        public override object AnalysisIdentifier {
	        get 
	        { 
                return m_AnalysisID; 
	        }
	        set 
	        { 
                // Stored as given, with no MarkNew and no type check, unlike DataRedundancy.
                m_AnalysisID = value; 
	        }
        }

        public override System.Collections.ArrayList SelectedPredictors
        {
	        get 
	        { 
                return m_ListOfSelectedPredictors; 
	        }
	        set 
	        { 
                m_ListOfSelectedPredictors = value; 
	        }
        }
        
        public virtual KeyValueCustomCollection DictionaryCollection
        {
            get { return m_Dictionary; }
            set { m_Dictionary = value; }
        }
    }
}
