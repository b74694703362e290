/*
 * Holds deployment settings: a target file, a write-back flag that defaults to true, and
 * assigned-variable text. The result collection is created up front, so Dictionary reads never
 * return null. Writes store values under their key, while reads ignore the key and return the
 * whole collection. Validation always succeeds.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.Model
{
    [ComVisible(false)]
    public class Deployment:StepModelBase
    {
        protected KeyValueCustomCollection m_Dictionary = new KeyValueCustomCollection();//for Results
        protected string m_DeployFile = null;
        protected bool m_WriteBackToDeployedFile = true;
        protected string m_AssignedVariables = null;
        protected string m_AssignedVariableNames = null;

        public Deployment ()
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
            // The key is ignored and the full collection is returned.
            return this.m_Dictionary;
        }
        internal override void Dictionary(object key, object val)
        {
            // Adds the value under key or replaces the existing one.
            this.m_Dictionary.ReplaceOrAddValueAtKey(key, val);
        }
        
        public virtual string DeployFile
        {
            get { return m_DeployFile; }
            set { m_DeployFile = value; }
        }

        public override object AnalysisIdentifier
        {
            // Always the fixed identifier scRapidDeploy. No setter is overridden here.
            get { return STATISTICA.AnalysisIdentifier.scRapidDeploy; }
        }

        public virtual bool WriteBackToDeployedFile
        {
            get { return m_WriteBackToDeployedFile; }
            set { m_WriteBackToDeployedFile = value; }
        }

        /// <summary>
        /// Fixed at one.
        /// </summary>
        public int NumberOfVariablesToAssign
        { get { return 1; } }
        
        public virtual string AssignedVariables
        {
            get { return m_AssignedVariables; }
            set { m_AssignedVariables = value; }
        }

        public virtual string AssignedVariableNames
        {
            get { return m_AssignedVariableNames; }
            set { m_AssignedVariableNames = value; }
        }
    }

    
}
