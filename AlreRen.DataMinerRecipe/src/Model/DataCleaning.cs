/*
 * Holds the data-cleaning step's validation sampling choice together with a temporary copy;
 * IsSamplingChanged compares the two with ==. GetVariableListForEachMissingDataMethod reads the
 * first table of a cleaning object's dataset and builds lists of 1-based variable numbers for each
 * missing-data method, plus a condition string for out-of-range values. Dictionary exposes the
 * sampling percentage as a key/value entry. The XmlInclude attributes let XmlSerializer write and
 * read the listed types as part of this step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using STATISTICA;
using System.Data;
using System.Resources;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// Summary description for DataCleaning.
    /// </summary>
    [XmlInclude(typeof(DataCleaningAndTransformationObject))]
    [XmlInclude(typeof(VariableData))]
    [XmlInclude(typeof(VariableDataKey))]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataCleaning : StepModelBase
    {
        #region Data Members

        /// <summary>
        /// The sampling that is saved; the temporary copy is marked XmlIgnore and is not
        /// serialized.
        /// </summary>
        Sampling m_ValidationSample = new Sampling();
        Sampling m_ValidationSampleTemporary = new Sampling();
        #endregion

        #region constructor
        public DataCleaning() { }

        #endregion
        #region Method

        internal override void RunAndValidate(ref string messageID)
        {
            base.RunAndValidate(ref messageID);
        }

        /// <summary>
        /// This method shall define which missingdata method apply with variable
        /// </summary>
        /// <returns>string array of variable lists per method and the case selection</returns>
        public Array GetVariableListForEachMissingDataMethod(ref DataCleaningAndTransformationObject methodObj)
        {
            // A null object returns null. The ref parameter is only read, never reassigned.
            if (methodObj != null)
            {
                System.Data.DataTable dTb = null;
                dTb = methodObj.MissingDataInvalidCase.Tables[0];

                System.Data.DataRow dataRow;
                string[] ListVariable = new string[4];

                int MethodType;

                // Slots 0–2 hold variable numbers for method codes 0, 1 and 2, and slot 3 holds
                // the out-of-range condition. All four start empty so that concatenation works.
                for (int i = 0; i < 4; i++)
                    ListVariable[i] = "";

                for (int i = 0; i < dTb.Rows.Count; i++)
                {
                    dataRow = dTb.Rows[i];
                    // Column 1 must hold a boxed int, or the unboxing cast throws. Codes other
                    // than 0, 1 and 2 add the row to no list.
                    MethodType = (int)dataRow[1];

                    if (0 == MethodType)
                        ListVariable[0] = ListVariable[0] + (i + 1).ToString() + " ";
                    else if (1 == MethodType)
                        ListVariable[1] = ListVariable[1] + (i + 1).ToString() + " ";
                    else if (2 == MethodType)
                        ListVariable[2] = ListVariable[2] + (i + 1).ToString() + " ";

                    // Columns 2 and 3 are an optional lower and upper bound; a DBNull value adds
                    // no condition.
                    if (dataRow[2] != System.DBNull.Value)
                    {
                        double LowValue = (double)dataRow[2];
                        ListVariable[3] = ListVariable[3] + "v" + (i + 1).ToString() + "<=" + LowValue.ToString() + "or ";
                    }
                    if (dataRow[3] != System.DBNull.Value)
                    {
                        double HighValue = (double)dataRow[3];
                        ListVariable[3] = ListVariable[3] + "v" + (i + 1).ToString() + ">" + HighValue.ToString() + "or ";
                    }

                }
                // Removes the trailing "or ": "v1<=5or v2>9or " becomes "v1<=5or v2>9". An empty
                // string is left as it is.
                if (ListVariable[3].Length > 4)
                    ListVariable[3] = ListVariable[3].Substring(0, ListVariable[3].Length - 3);

                return ListVariable;
            }
            else
                return null;

        }

        internal override AlreRen.DataMinerRecipe.Core.KeyValueCustomCollection
                                                Dictionary(object key)
        {
            KeyValueCustomCollection jsonDic = new KeyValueCustomCollection();

            // Adds the "PercentValue" entry only when sampling is set and uses the
            // percentage-of-cases method; otherwise the collection is empty.
            if ((this.ValidationSampling != null) && (this.ValidationSampling.SamplingMethod == ValidationSamplingMethod.PercentageOfCases))
            {
                jsonDic.Add("PercentValue", this.ValidationSampling.PercentageCase);
            }

            return jsonDic;
        }
        #endregion

        #region Properties
        [XmlIgnore]
        public Sampling ValidationSamplingTemporary
        {
            set { m_ValidationSampleTemporary = value; }
            get { return m_ValidationSampleTemporary; }
        }

        public Sampling ValidationSampling
        {
            set
            {
                // Marks the step new before the value is replaced, on every assignment.
                MarkNew();
                m_ValidationSample = value;
            }
            get
            {
                return m_ValidationSample;
            }
        }
        
        [XmlIgnore]
        public virtual bool IsSamplingChanged
        {
            get
            {
                // Returns false only when == reports the saved and temporary sampling as equal.
                if ( ValidationSampling == ValidationSamplingTemporary)
                    return false;
                else
                    return true;
            }
        }
        #endregion

        #region events

        private void obj_IsEditing(object sender, EventArgs e)
        {
            MarkNew();
        }

        #endregion
    }
}
