using System;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// This class provides data binding for the wpf control.
    /// </summary>
    public class SubsetSpec : MergeSpecificationsBase
    {

        /// <summary>
        /// 1 marks a node not yet saved as LatestVersion; Subset stamps 2 on save or at creation.
        /// </summary>
        private Int32 version = 1;                              // Version of the node implementation.

        private bool m_bIncludeCasesAll = true;
        private bool m_bIncludeCasesSpecific = false;
        private string m_sIncludeCasesExpr = "";
        private string m_sIncludeCasesList = "";
        private string m_sExcludeCasesExpr = "";
        private string m_sExcludeCasesList = "";

        /// <summary>
        /// Performs parsing of its string variables between 
        /// native and US representations.
        /// Used to import string between representations.
        /// </summary>
        /// <param name="bToUS">if true - importing from native representation into US</param>
        public void Parse(bool bToUS = false)
        {
            // Parse all saved strings and fix the decimal and list separators.
            m_sIncludeCasesExpr = SupportFunctions.ParseTo(m_sIncludeCasesExpr, bToUS);
            m_sIncludeCasesList = SupportFunctions.ParseTo(m_sIncludeCasesList, bToUS);
            m_sExcludeCasesExpr = SupportFunctions.ParseTo(m_sExcludeCasesExpr, bToUS);
            m_sExcludeCasesList = SupportFunctions.ParseTo(m_sExcludeCasesList, bToUS);
        }

        /// <summary>
        /// Version.
        /// </summary>
        public Int32 Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        #region Include File 1 Cases

        /// <summary>
        /// Include All Cases.
        /// </summary>
        public bool IncludeCasesAll
        {
            get { return this.m_bIncludeCasesAll; }
            set
            {
                // IncludeCasesAll and IncludeCasesSpecific exclude each other, and setting one to
                // true clears the other.
                if (value)
                    this.IncludeCasesSpecific = false;
                // The field is set after the other flag is cleared, so clearing it can't reset
                // this one.
                this.m_bIncludeCasesAll = value;
                OnPropertyChanged("IncludeCasesAll");
                OnPropertyChanged("IncludeCasesSpecific");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeIncludeCasesAll()
        {
            // Written only when true, so a missing element reads as false on load even though the
            // field starts true.
            return this.IncludeCasesAll;
        }
        /// <summary>
        /// Include Specific Case Selection.
        /// </summary>
        public bool IncludeCasesSpecific
        {
            get { return this.m_bIncludeCasesSpecific; }
            set
            {
                if (value)
                    this.IncludeCasesAll = false;
                this.m_bIncludeCasesSpecific = value;
                OnPropertyChanged("IncludeCasesAll");
                OnPropertyChanged("IncludeCasesSpecific");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeIncludeCasesSpecific()
        {
            // Written only when true; false is the default anyway.
            return this.IncludeCasesSpecific;
        }
        /// <summary>
        /// Quick Include Expression.
        /// </summary>
        public string IncludeCasesExpr
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.m_sIncludeCasesExpr);
                else
                    return this.m_sIncludeCasesExpr;
            }
            set
            {
                this.m_sIncludeCasesExpr = value;
                OnPropertyChanged("IncludeCasesExpr");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeIncludeCasesExpr()
        {
            if (this.IncludeCasesExpr != null)
                return this.IncludeCasesExpr.Length > (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? 2 : 0);
            else
                return false;
        }
        /// <summary>
        /// Selected Case Numbers delimited by list separator in region.
        /// </summary>
        public string IncludeCasesList
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.m_sIncludeCasesList);
                else
                    return this.m_sIncludeCasesList;
            }
            set
            {
                this.m_sIncludeCasesList = value;
                OnPropertyChanged("IncludeCasesList");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeIncludeCasesList()
        {
            if (this.IncludeCasesList != null)
                return this.IncludeCasesList.Length > (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? 2 : 0);
            else
                return false;
        }

        /// <summary>
        /// Quick Exclude Expression.
        /// </summary>
        public string ExcludeCasesExpr
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.m_sExcludeCasesExpr);
                else
                    return this.m_sExcludeCasesExpr;
            }
            set
            {
                this.m_sExcludeCasesExpr = value;
                OnPropertyChanged("ExcludeCasesExpr");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeExcludeCasesExpr()
        {
            if (this.ExcludeCasesExpr != null)
                return this.ExcludeCasesExpr.Length > (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? 2 : 0);
            else
                return false;
        }
        /// <summary>
        /// Selected Case Numbers delimited by list separator in region.
        /// </summary>
        public string ExcludeCasesList
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return String.Format("\"{0}\"", this.m_sExcludeCasesList);
                else
                    return this.m_sExcludeCasesList;
            }
            set
            {
                this.m_sExcludeCasesList = value;
                OnPropertyChanged("ExcludeCasesList");
            }
        }
        /// <summary>
        /// Conditional serialization. See Microsoft documentation.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerializeExcludeCasesList()
        {
            if (this.ExcludeCasesList != null)
                return this.ExcludeCasesList.Length > (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) ? 2 : 0);
            else
                return false;
        }

        #endregion
    }
}
