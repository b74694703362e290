/*
 * Holds the evaluation step's result collection, the models chosen for deployment, and an optional
 * misclassification cost matrix. Validation passes only when exactly one model is selected and
 * sets a message otherwise. MissclassificationCosts keeps a square table with a cost for every
 * ordered pair of class codes. The table is stored flat in row-major order, every cost starts at
 * 1, and entries are found by numeric or text code through one shared position formula.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
using System.Xml.Serialization;

namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    public class Evaluation:StepModelBase
    {
        private KeyValueCustomCollection m_Dictionary = null;
        private System.Collections.ArrayList m_SelectedModelIDForDeployment = new System.Collections.ArrayList();
        private MissclassificationCosts m_MissclassificationCost = null;
        
        public Evaluation ()
        {
        }

        //RunAndValidate
        internal override void RunAndValidate(ref string messageID)
        {
            // A null or empty selection and a selection of more than one each set their own
            // message; IsValidated is set only for exactly one, and the base check runs in every
            // case.
            if (this.SelectedModelIDForDeployment == null || this.SelectedModelIDForDeployment.Count == 0)
                messageID = Message.ID_STATISTICA_Evaluation_NoModelSelectedForDeployment;
            else if (this.SelectedModelIDForDeployment.Count > 1)
                messageID = Message.ID_STATISTICA_Evaluation_OnlyOneModelToBeSelectedForDeployment;
            else
                this.IsValidated = true;
            base.RunAndValidate(ref messageID);
        }

        //base overrides
        internal override KeyValueCustomCollection Dictionary(object key)
        {
            // Reads and writes ignore the key and use one collection; the write replaces it
            // without MarkNew.
            return this.m_Dictionary;
        }
        internal override void Dictionary(object key, object val)
        {
            this.m_Dictionary = (KeyValueCustomCollection)val;
        }
        
        public System.Collections.ArrayList SelectedModelIDForDeployment
        {
            get { return m_SelectedModelIDForDeployment; }
            set {
                // Changing the selection marks the step new, whereas the DictionaryEvaluation
                // setter does not.
                MarkNew();
                m_SelectedModelIDForDeployment = value; }
        }
        
        public KeyValueCustomCollection DictionaryEvaluation
        {
            get { return m_Dictionary; }
            set { m_Dictionary = value; }
        }

        [XmlIgnoreAttribute]
        public override object AnalysisIdentifier
        {
	        get 
	        {
                // The getter always reports scRapidDeploy, so a value given to the setter goes to
                // the base but is never read back here; the property is also left out of XML.
                return STATISTICA.AnalysisIdentifier.scRapidDeploy;
	        }
	        set 
	        {
                base.AnalysisIdentifier = value;
	        }
        }

        public MissclassificationCosts MissclassificationCostMatrix
        {
            get { return m_MissclassificationCost; }
            set { m_MissclassificationCost = value; }
        }
    }

    [Guid("E2687222-AC82-415D-9E36-B9B232F2CF4E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MissclassificationCosts
    {
        /// <summary>
        /// Flat table of length n*n for n codes; position Index(x, y) holds the cost for the codes
        /// at positions x and y.
        /// </summary>
        private double [] m_ListOfCost = null;
        private double [] m_Codes = null;
        private string[] m_TextCodes = null;
        /// <summary>
        /// Set only by the constructor, when text codes match the code count and forcing is
        /// requested.
        /// </summary>
        private Boolean m_IsTextCodes = false;

        public double[] ListOfCost
        {
            get { return m_ListOfCost; }
            set { m_ListOfCost = value; }
        }

        public double[] Codes
        {
            get { return m_Codes; }
            set { m_Codes = value; }
        }

        public string[] TextCodes
        {
            get { return m_TextCodes; }
            set { m_TextCodes = value; }
        }

        public Boolean IsTextCodes
        {
            get { return m_IsTextCodes; }
            set { m_IsTextCodes = value; }
        }

        internal bool IsTextCodeAvailableForDisplay
        {
	        get 
	        { 
		        // True when text codes exist and either there are no numeric codes or both arrays
		        // have the same length.
		        if( this.m_Codes == null  && this.m_TextCodes != null)
                    return true;
                else if(           this.m_TextCodes != null && this.m_Codes != null
                            && this.m_TextCodes.Length == this.m_Codes.Length)
                    return true;
                return false;
	        }
        }

        /// <summary>
        /// The evaluation workbook's spreadsheet of costs has this in its name.
        /// </summary>
        internal const string optionname = "Cost";

        public MissclassificationCosts()
        {

        }

        public MissclassificationCosts( ref System.Array codes, ref System.String[] text, Boolean bForceTextVariableUse)
        {
            //copy codes
            int i = 0;
            // Each element of codes is unboxed as double, so the array must hold doubles.
            m_Codes = new double[codes.Length];
            foreach (object o in codes)
            {
                m_Codes[i] = (double)o;
                i++;
            }
            //copy text
            if (text != null)
            {
                // Text codes are kept only when there are exactly as many as numeric codes;
                // otherwise they are dropped and IsTextCodes stays false.
                if (text.Length == codes.Length)
                {
                    if(bForceTextVariableUse)
                        m_IsTextCodes = true;
                    m_TextCodes = new string[codes.Length];
                    i = 0;
                    foreach (string s in text)
                    {
                        m_TextCodes[i] = s;
                        i++;
                    }
                }
            }
            //create cost structure
            int size = codes.Length * codes.Length;
            // E.g. 3 codes give 9 costs, all starting at 1.
            m_ListOfCost = new double[size];
            for (int j = 0; j < size; j++)
                m_ListOfCost[j] = 1;
        }

        //accessor for costs, change this for different format
        private int Index(double code1, double code2)
        {
            //get indices first
            int index1 = -1, index2 = -1;
            // One pass finds both codes, and there is no early exit, so a code listed twice
            // resolves to its later position.
            for (int i = 0; i < m_Codes.Length; i++)
            {
                if (code1 == m_Codes[i])
                    index1 = i;
                if (code2 == m_Codes[i])
                    index2 = i;
            }
            // Returns -1 when either code is not found.
            if (index1 >= 0 && index2 >= 0)
                return Index(index1, index2);
            return -1;
        }

        //acess cost values at
        private int Index(int x, int y)
        {
            // Row-major order: with 3 codes, positions (1, 2) map to 1*3+2 = 5.
            return x * m_Codes.Length + y * 1;
        }

        private int Index(string code1, string code2)
        {
            //get indices first
            int index1 = -1, index2 = -1;
            // Same search over the text codes, using string equality.
            for (int i = 0; i < m_TextCodes.Length; i++)
            {
                if (code1 == m_TextCodes[i])
                    index1 = i;
                if (code2 == m_TextCodes[i])
                    index2 = i;
            }
            if (index1 >= 0 && index2 >= 0)
                return Index(index1, index2);
            return -1;
        }

        public void AddCost(object code1, object code2, double value)
        {
            int n = -1;
            // The runtime type of code1 picks the lookup, and code2 is cast to the same type, so
            // both must be double or both string.
            if (code1.GetType() == typeof(double))
                n = Index((double)code1, (double)code2);
            else
                n = Index((string)code1, (string)code2);
            m_ListOfCost[n] = value;
        }

        public double Value(object code1, object code2)
        {
            int n = -1;
            // Same dispatch as AddCost.
            if (code1.GetType() == typeof(double))
                n = Index((double)code1, (double)code2);
            else
                n = Index((string)code1, (string)code2);
            return m_ListOfCost[n];
        }
    }
    
}
