/*
 * Holds variable rows for binding in lists. CVariable carries one variable's categorical flag,
 * name, type label, number, tooltip and selection state. CVariableModel collects them as an
 * observable list: AddtoVarList appends selected rows, while AddRemovedMarginalVariables appends
 * marginal-analysis results as deselected rows and keeps categorical variables to one row per
 * variable number.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{  
    public partial class CVariable
    {
        public bool m_bIsCategorical { get; set; }
        public string m_sVarName { get; set; }
        public string VariableType { get; set; }
        public int VariableNo { get; set; }

        public string TypeTooltip { get; set; }
        public bool IsSelected { get; set; }
       
        public CVariable() { }

        /// <summary>
        /// The sel parameter defaults to true, so a row is selected unless the caller passes false.
        /// </summary>
        public CVariable(bool Cat, string Name, string VarType, int VarNo, string TypeTP, bool sel = true)
        {
            m_bIsCategorical = Cat;
            m_sVarName = Name;
            VariableType = VarType;
            VariableNo = VarNo;
            TypeTooltip = TypeTP;
            IsSelected = sel;
        }
        

    }

    /// <summary>
    /// Observable list of variables for binding; Current is a separate lazily created list, not
    /// this one.
    /// </summary>
    public class CVariableModel : ObservableCollection<CVariable>
    {
        private CVariableModel m_vmCurrent;

        public CVariableModel() { }
        public CVariableModel Current
        {
            get
            {
                // Created on the first read and reused afterwards, so every caller shares one
                // instance, which starts empty.
                if (m_vmCurrent == null)
                {
                    m_vmCurrent = new CVariableModel();
                }
                return m_vmCurrent;
            }
        }


        /// <summary>
        /// Every row added here is selected and no duplicate check is made, so adding the same
        /// variable twice gives two rows.
        /// </summary>
        public void AddtoVarList(bool Cat, string sVar, string VarType, int VarNo, string tooltip)
        {
            CVariable cvar = new CVariable(Cat, sVar, VarType, VarNo, tooltip , true);
            Add(cvar);
        }

        /// <summary>
        /// Continuous variables (level 0) are always added; categorical ones are added only once
        /// per variable number, all deselected.
        /// </summary>
        public void AddRemovedMarginalVariables(global::STATISTICA._Application pApp,List<CMarginalAnalysis> lVars)
        {
            foreach (CMarginalAnalysis m in lVars)
            {
                if (m.m_iLev == 0)
                {
                    Add(new CVariable(false, m.m_sVarName, Resources.StepwiseModelBuilder.SMBResource.ID_CONTINUOUS_PREDICTOR, m.m_iVarNo, Resources.StepwiseModelBuilder.SMBResource.ID_CONTINUOUS_PREDICTOR_TOOLTIP,false));
                }
                else
                {
                    bool bFound = false;
                    // The scan covers all rows, including ones from AddtoVarList and ones added
                    // earlier in this loop. For example, marginal entries for variable 5 at levels
                    // 1, 2 and 3 yield one row, taken from the first entry.
                    foreach (CVariable v in this)
                    {
                        if (v.VariableNo==m.m_iVarNo)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        CVariable temp = new CVariable(true, m.m_sVarName, Resources.StepwiseModelBuilder.SMBResource.ID_CATEGORICAL_PREDICTOR, m.m_iVarNo, Resources.StepwiseModelBuilder.SMBResource.ID_CATEGORICAL_PREDICTOR_TOOLTIP,false);
                        Add(temp);
                    }
                }
            }
        }


    }


}
