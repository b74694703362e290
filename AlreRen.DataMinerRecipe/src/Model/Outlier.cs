/*
 * Holds the settings for outlier recoding of a STATISTICA spreadsheet and applies them.
 * ApplyOutlierRemoval takes the chosen variables, or every variable of the data definition when
 * none are chosen, and has the data-definition model split them into continuous and categorical
 * groups. If asked, it first recodes missing data in the categorical variables through
 * TreatMissingDataAsCategory. It then builds one entry per variable in each of six parallel arrays
 * and hands them to Spreadsheet.RecodeOutliers. Equals and Copy work over the same ten settings
 * fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using STATISTICA;

using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// The fixed GUID and AutoDual interface let COM clients bind to this class and call its public
    /// members directly.
    /// </summary>
    [Guid("F5212E98-DB88-40D1-9285-E92C84B38168")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Outlier
    {
        #region public Methods

        public Outlier()
        {
        }
        #endregion
        
        #region Internal Engine Methods

        /// <summary>
        /// The spreadsheet is changed in place and saved. When variables are found, it is saved
        /// once at the end, and once more if the missing-data recode runs. pp must carry a
        /// DataDefinitionModel, and for the missing-data step an Application.
        /// </summary>
        internal void ApplyOutlierRemoval(ProjectProperties pp , ref Spreadsheet spr)
        {            
            // A null or empty selection means every variable. The default is stored in the field,
            // so later calls and Equals see it as an explicit list.
            if (m_ListOfVariables == null || m_ListOfVariables.Count <= 0)
                m_ListOfVariables = pp.DataDefinitionModel.VariableNameStringList;

            ArrayList listOfCategoricalVariable = null;
            ArrayList listOfContinuousVariable = null;
            ArrayList listOfVariableDontExclude = null;
            // The field is passed by ref, so this call may replace m_ListOfVariables. Its grouped
            // output comes back in listOfVariableDontExclude.
            pp.DataDefinitionModel.SplitVariablesAccordingToCategory(ref m_ListOfVariables, ref listOfVariableDontExclude);

            if (listOfVariableDontExclude == null)
                throw new Exception("Condition should never occur");

            int i = 0;
            // Slots are read by position: slots 0 and 2 feed the continuous list and slots 1 and 3
            // feed the categorical list. Slots past 3 are ignored.
            foreach (object o in listOfVariableDontExclude)
            {
                if (o != null)
                {
                    string[] l = (string[])o;

                    if (i == 0)
                        CommonFunctions.Copy(ref listOfContinuousVariable, ref l);
                    else if (i == 1)
                        CommonFunctions.Copy(ref listOfCategoricalVariable, ref l);
                    else if (i == 2)
                        CommonFunctions.Copy(ref listOfContinuousVariable, ref l);
                    else if (i == 3)
                        CommonFunctions.Copy(ref listOfCategoricalVariable, ref l);
                }

                // The counter advances even for a null slot, so each later slot keeps its fixed
                // meaning.
                i++;                
            }

            //Identify the number of variables            
            int noOfVariable = 0;
            if (listOfCategoricalVariable != null)
                noOfVariable = listOfCategoricalVariable.Count;

            if (listOfContinuousVariable != null)
                noOfVariable += listOfContinuousVariable.Count;

            // With no variables, the method returns before any recode and before saving.
            if (noOfVariable <= 0)
                return;
                        
            string strVariableForRecode = "";
            // The six arrays are parallel, with one slot per variable: categorical variables
            // first, then continuous, in the same order as the numbers in strVariableForRecode.
            // For example, 2 categorical and 3 continuous variables give noOfVariable 5, with
            // slots 0-1 categorical and 2-4 continuous.
            object[] measurement = new object[noOfVariable];
            object[] ttype = new object[noOfVariable];
            object[] parameter = new object[noOfVariable];
            object[] rtype = new object[noOfVariable];
            object[] value = new object[noOfVariable];
            object[] mark = new object[noOfVariable];


            // The missing-data recode must run here, before the categorical list is walked and
            // cleared below.
            if(m_TreatNoResponseForCategoricalVariablesAsCategory == true)
                if (listOfCategoricalVariable != null && listOfCategoricalVariable.Count > 0)
                    TreatMissingDataAsCategory(ref pp, ref spr, ref listOfCategoricalVariable);

            //--Process the measurement array
            i = 0;            
            if(listOfCategoricalVariable != null)
            {
                foreach (object o in listOfCategoricalVariable)
                {
                    // Each name is turned into its column number and added to a space-separated
                    // list, such as "3 7 ".
                    strVariableForRecode = strVariableForRecode + spr.VariableNumber(o.ToString()).ToString() + " ";
                    measurement[i] = MeasurementCategorical;
                    ttype[i] = CategoricalTestType;
                    // The cast makes the division floating point, so the default 5 gives 0.05
                    // rather than 0 from integer division.
                    parameter[i] = (double)this.m_PercentageCategoryLessThan / 100 ;
                    rtype[i] = CategoricalRecodeType;
                    value[i] = BlankCategory;                    
                    mark[i] = Mark;
                    i++;
                }
                listOfCategoricalVariable.Clear();
            }

            if (listOfContinuousVariable != null)
            {
                foreach (object o in listOfContinuousVariable)
                {
                    strVariableForRecode = strVariableForRecode + spr.VariableNumber(o.ToString()).ToString() + " ";
                    measurement[i] = MeasurementContinuous;
                    ttype[i] = ContinuousTestType;                    
                    parameter[i] = Parameter;
                    rtype[i] = ContinuousRecodeType;
                    value[i] = Value;
                    mark[i] = Mark;
                    i++;
                }
                listOfContinuousVariable.Clear();
            }

            //--Process the spreadsheet
            object indexVariablesThatHaveOutliers = null;
            // The output range spans every column. A sheet with 12 variables gives "1-12".
            string s = "1-" + spr.NumberOfVariables.ToString();
            // The arrays are passed in the order measurement, test type, parameter, recode type,
            // value, mark. Each index i describes the i-th variable number in
            // strVariableForRecode.
            spr.RecodeOutliers(strVariableForRecode, s, measurement, ttype, parameter, rtype, value, mark, 0, false, false, "", "", "", "", false, false, out indexVariablesThatHaveOutliers);            
            
            spr.Save();
        }

        /// <summary>
        /// Marks the NoResponseCategory code as user missing data in each listed categorical
        /// variable. It does this by running STATISTICA's missing-data process on the spreadsheet,
        /// then saves it.
        /// </summary>
        private void TreatMissingDataAsCategory(ref ProjectProperties pp, ref Spreadsheet spr, ref ArrayList l)
        {
            // Each variable gets the same action, mdSetUserMissingCodes, with the same value,
            // NoResponseCategory. The two arrays are indexed in step with the variable numbers in
            // inputVariable.
            System.Array rtypes = new object[l.Count];
            System.Array values = new object[l.Count];
            string inputVariable = "";

            int i = 0;
            foreach (object o in l)
            {
                inputVariable = inputVariable + spr.VariableNumber(o.ToString()).ToString() + " ";
                rtypes.SetValue(STATISTICA.MDRecodeAction.mdSetUserMissingCodes, i);
                values.SetValue(this.NoResponseCategory, i);
                i++;
            }

            inputVariable.Trim();
            
            // The ProcessMD object comes from the application and is bound to this spreadsheet. It
            // is released after Run, so it must not be used past that point.
            ProcessMD mdRecode = pp.Application.ProcessMD;            
            mdRecode.Spreadsheet = (STATISTICA.InputSpreadsheet)spr;
            mdRecode.InputVariables = inputVariable;
            mdRecode.OutputVariables = "1-" + spr.NumberOfVariables.ToString();
            mdRecode.RecodeActions = rtypes;
            if(values != null && values.Length > 0)
                mdRecode.RecodeValues = values;

            // With both flags off, non-numeric and whitespace-only cells are not counted as
            // missing data. Only the codes set above are.
            mdRecode.NonNumericAsMD = false;
            mdRecode.WhiteSpaceAsMD = false;            
            
            mdRecode.Run(true, false);
            CommonFunctions.ReleaseComObject(ref mdRecode);

            spr.Save();
        }
        #endregion

        #region Overriten Methods
        /// <summary>
        /// The runtime type must match exactly, so an instance of a derived class never equals an
        /// Outlier. The variable list is compared through CommonFunctions.IsArrayListEqual, and the
        /// other nine fields by value. The strings are compared by content.
        /// </summary>
        public override bool Equals(object obj)
        {            
            if (obj == null || obj.GetType() != typeof(Outlier))
                return false;
            else
            {
                Outlier o = (Outlier)obj;
                if (CommonFunctions.IsArrayListEqual(o.m_ListOfVariables, m_ListOfVariables) &&
                    m_OutlierRecodeTypeForCategoricalVariable == o.m_OutlierRecodeTypeForCategoricalVariable &&
                    m_OutlierRecodeTypeForContinuousVariable == o.m_OutlierRecodeTypeForContinuousVariable &&
                    m_OutlierTestTypeForCategoricalVariable == o.m_OutlierTestTypeForCategoricalVariable &&
                    m_OutlierTestTypeForContinuousVariable == o.m_OutlierTestTypeForContinuousVariable &&
                    m_Parameters == o.m_Parameters &&
                    m_PercentageCategoryLessThan == o.m_PercentageCategoryLessThan &&
                    m_TreatNoResponseForCategoricalVariablesAsCategory == o.m_TreatNoResponseForCategoricalVariablesAsCategory &&
                    m_BlankCategory == o.m_BlankCategory &&
                    m_NoResponseCategory == o.m_NoResponseCategory)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The hash comes from object identity and does not use the fields that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }        
        #endregion

        #region Internal Methods
        /// <summary>
        /// Takes the same ten fields that Equals compares. The variable list goes through
        /// CommonFunctions.Copy, and the others are assigned directly.
        /// </summary>
        internal void Copy(Outlier obj)
        {
            m_ListOfVariables = CommonFunctions.Copy(obj.m_ListOfVariables);
            m_OutlierRecodeTypeForCategoricalVariable = obj.m_OutlierRecodeTypeForCategoricalVariable;
            m_OutlierRecodeTypeForContinuousVariable = obj.m_OutlierRecodeTypeForContinuousVariable;
            m_OutlierTestTypeForCategoricalVariable = obj.m_OutlierTestTypeForCategoricalVariable;
            m_OutlierTestTypeForContinuousVariable = obj.m_OutlierTestTypeForContinuousVariable;
            m_Parameters = obj.m_Parameters;
            m_PercentageCategoryLessThan = obj.m_PercentageCategoryLessThan;
            m_TreatNoResponseForCategoricalVariablesAsCategory = obj.m_TreatNoResponseForCategoricalVariablesAsCategory;
            m_BlankCategory = obj.m_BlankCategory;
            m_NoResponseCategory = obj.m_NoResponseCategory;
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Null or empty here makes ApplyOutlierRemoval fall back to every variable in the data
        /// definition.
        /// </summary>
        ArrayList m_ListOfVariables = null;
        OutlierTestType m_OutlierTestTypeForCategoricalVariable = OutlierTestType.oltCatIQR;
        OutlierTestType m_OutlierTestTypeForContinuousVariable = OutlierTestType.oltStdDev;
        OutlierRecodeType m_OutlierRecodeTypeForCategoricalVariable = OutlierRecodeType.orcMakeBlank;
        OutlierRecodeType m_OutlierRecodeTypeForContinuousVariable = OutlierRecodeType.orcMakeBlank;
        /// <summary>
        /// The test parameter for continuous variables. Each continuous variable receives this same
        /// value.
        /// </summary>
        double m_Parameters = 3;
        bool m_TreatNoResponseForCategoricalVariablesAsCategory = false;
        /// <summary>
        /// A whole-number percentage. It is divided by 100 before being passed as the categorical
        /// test parameter.
        /// </summary>
        int m_PercentageCategoryLessThan = 5;
        /// <summary>
        /// Defaults for the two category codes come from the message resources. NoResponseCategory
        /// is the code marked as missing when TreatNoResponseForCategoricalVariablesAsCategory is
        /// set.
        /// </summary>
        string m_BlankCategory = View.Message.ID_STATISTICA_DataPreparation_OutlierRemoval_NewValueDefault;        
        string m_NoResponseCategory = View.Message.ID_STATISTICA_DataPreparation_OutlierRemoval_NoResponseCategoryCode;
        #endregion

        #region Public Attributes
        /// <summary>
        /// Returns a fixed STATISTICA measurement type. It is written into the measurement array
        /// for every continuous variable.
        /// </summary>
        public MeasurementType MeasurementContinuous
        {
            get
            {
                return STATISTICA.MeasurementType.mtContinuous;
            }
        }

        /// <summary>
        /// Returns a fixed STATISTICA measurement type. It is written into the measurement array
        /// for every categorical variable.
        /// </summary>
        public MeasurementType MeasurementCategorical
        {
            get
            {
                return STATISTICA.MeasurementType.mtCategorical;
            }
        }

        public OutlierTestType CategoricalTestType
        {
            get { return m_OutlierTestTypeForCategoricalVariable; }
            set { m_OutlierTestTypeForCategoricalVariable = value; }
        }

        public OutlierTestType ContinuousTestType
        {
            get { return m_OutlierTestTypeForContinuousVariable; }
            set { m_OutlierTestTypeForContinuousVariable = value; }
        }

        public OutlierRecodeType CategoricalRecodeType
        {
            get { return m_OutlierRecodeTypeForCategoricalVariable; }
            set { m_OutlierRecodeTypeForCategoricalVariable = value; }
        }

        public OutlierRecodeType ContinuousRecodeType
        {
            get { return m_OutlierRecodeTypeForContinuousVariable; }
            set { m_OutlierRecodeTypeForContinuousVariable = value; }
        }

        /// <summary>
        /// The setter stores the given list itself. ApplyOutlierRemoval may later replace it with
        /// the model's list when it is empty, or through the split call.
        /// </summary>
        public ArrayList ListOfVariables
        {
            get { return m_ListOfVariables; }
            set { m_ListOfVariables = value; }
        }

        public double Parameter
        {
            get { return m_Parameters; }
            set { m_Parameters = value; }
        }

        //value is not applicable
        public string Value
        {
            get { return ""; }
        }

        //Mark is not applicable
        public OutlierMarkType Mark
        {
            get { return OutlierMarkType.omtNone; }
        }

        /// <summary>
        /// When true, ApplyOutlierRemoval runs TreatMissingDataAsCategory on the categorical
        /// variables before outliers are recoded.
        /// </summary>
        public bool TreatNoResponseForCategoricalVariablesAsCategory
        {
            get { return m_TreatNoResponseForCategoricalVariablesAsCategory; }
            set { m_TreatNoResponseForCategoricalVariablesAsCategory = value; }
        }

        /// <summary>
        /// This value fills the value array for each categorical variable. Continuous variables
        /// take Value instead.
        /// </summary>
        public string BlankCategory
        {
            get { return m_BlankCategory; }
            set { m_BlankCategory = value; }
        }

        public string NoResponseCategory
        {
            get { return m_NoResponseCategory; }
            set { m_NoResponseCategory = value; }
        }
        #endregion
    }
}
