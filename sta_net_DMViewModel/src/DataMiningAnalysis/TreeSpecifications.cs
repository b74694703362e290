/*
 * Extends the analysis specifications with tree settings. These are the dependent and predictor
 * codes under their own XML names, a misclassification cost choice (equal or a user-defined
 * string), a prior-probability choice (estimated, equal or a user-specified array), and an
 * optional in-database object. Each choice is one private enum exposed as mutually exclusive bool
 * properties, whose setters act only on true and notify all siblings. Changing the dependent code
 * can reset the cost, and assigning the predictor code drops the priors. In macro recording the
 * cost string is normalized and quoted and the priors become macro text. Validate runs the base
 * check and then asks the UI for a missing cost or missing priors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.InDBAnalytics.Trees;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TreeSpecifications : Specifications
    {
        /// <summary>
        /// Backing choices for the cost and prior groups; the defaults are equal cost and estimated
        /// priors.
        /// </summary>
        enum MissclassificationCost { Equal, UserDefined }
        enum PriorProbabilities { Estimated, Equal, UserDefined }

        MissclassificationCost m_MissclassficationCost = MissclassificationCost.Equal;
        PriorProbabilities m_Priors = PriorProbabilities.Estimated;
        /// <summary>
        /// The user priors, the raw cost string and the in-database object all start null.
        /// </summary>
        double[] m_listUserSpecifiedPriorProbabilities;
        string m_sMisClassificationCost = null;
        InDatabaseAnalyticsSpecifications m_InDatabaseAnalyticsSpecifications = null;


        #region "Specifications"
        public override bool UsePreviousVariableSelection
        {
            get
            {
                //Default for SI and TD Specifications
                if (!m_UsePreviousVariableSelection.HasValue && this.InputDescriptor != null)
                {
                    // The default is true only when a dependent of the kind the analysis needs
                    // exists and at least one predictor is present. For example, a classification
                    // with a categorical dependent and 2 continuous predictors gives true, while
                    // having no predictors leaves the value unset.
                    bool bUsePrevious = true;

                    if (IsClassificationAnalysis)
                    {
                        if (InputDescriptor.ArrayCategoricalDependentVariables() == null)
                            bUsePrevious = false;
                    }
                    else
                        if (InputDescriptor.ArrayContinuousDependent() == null)
                            bUsePrevious = false;

                    if (bUsePrevious)
                        bUsePrevious = InputDescriptor.GetNumberofCategoricalPredictors() + InputDescriptor.GetNumberofContinuousPredictors() > 0;

                    // A true default is passed to the setter, but a false one is never stored; in
                    // both cases the returned value comes from base.
                    if (bUsePrevious)
                        this.UsePreviousVariableSelection = true;
                }

                return base.UsePreviousVariableSelection;
            }
            set { base.UsePreviousVariableSelection = value; }
        }

        public override string FirstVariableCode
        {
            set
            {
                string oldval = base.FirstVariableCode;

                // Only a change away from a non-empty previous code can reset the cost; the first
                // assignment never does.
                if (oldval != null && !string.IsNullOrEmpty(oldval) && value != oldval)
                {
                    //reset as it may no longer relevant
                    if (
                        (!this.EqualMisclassificationCost)
                        || (!string.IsNullOrEmpty(this.UserDefinedMisclassificationCost))
                    )
                    {
                        // When a non-equal cost choice or a user cost string is in force, the user
                        // is told through the model (if one exists). The cost then falls back to
                        // equal with the string cleared, before the new code is stored.
                        if (ModelInterface != null)
                            ModelInterface.MessageBox(Support.Resource.ID_TREES_INFOMSG);
                        this.EqualMisclassificationCost = true;
                        this.UserDefinedMisclassificationCost = null;
                    }
                }

                base.FirstVariableCode = value;
            }
        }

        /// <summary>
        /// DependentCode and PredictorCode are the serialized names for the first and second
        /// variable codes; the base names' ShouldSerialize methods return false, so each code is
        /// written once.
        /// </summary>
        public virtual string DependentCode
        {
            get
            {
                return FirstVariableCode; 
            }
            set
            {
                FirstVariableCode = value;
            }
        }


        public virtual bool ShouldSerializeDependentCode()
        {
            return true;
        }

        public override bool ShouldSerializeFirstVariableCode()
        {
            return false;
        }

        public override string SecondVariableCode
        {
            set
            {
                base.SecondVariableCode = value;
                // Any assignment, even of the same code, discards the user-specified priors.
                UserSpecifiedPriorsArray = null;
            }
        }
        
        public string PredictorCode
        {
            get
            {
                return SecondVariableCode;
            }
            set
            {
                SecondVariableCode = value;
            }
        }

        public virtual bool ShouldSerializePredictorCode()
        {
            return true;
        }

        public override bool ShouldSerializeSecondVariableCode()
        {
            return false;
        }
        #endregion

        #region "Misc"
        /// <summary>
        /// Setting true selects equal cost; setting false changes nothing but notifies both cost
        /// properties.
        /// </summary>
        public bool EqualMisclassificationCost
        {
            get { return m_MissclassficationCost == MissclassificationCost.Equal; }
            set
            {
                if (value)
                {
                    m_MissclassficationCost = MissclassificationCost.Equal;
                }

                OnPropertyChanged("EqualMisclassificationCost");
                OnPropertyChanged("UseUserDefinedMisclassificationCost");
            }
        }
        /// <summary>
        /// Cost and prior choices are written only for classification analyses, and only for the
        /// selected option.
        /// </summary>
        public virtual bool ShouldSerializeEqualMisclassificationCost()
        {
            return IsClassificationAnalysis && EqualMisclassificationCost;
        }
        public bool UseUserDefinedMisclassificationCost
        {
            get { return m_MissclassficationCost == MissclassificationCost.UserDefined; }
            set
            {
                if (value)
                {
                    m_MissclassficationCost = MissclassificationCost.UserDefined;
                }
                OnPropertyChanged("UseUserDefinedMisclassificationCost");
                OnPropertyChanged("EqualMisclassificationCost");
            }
        }
        public virtual bool ShouldSerializeUseUserDefinedMisclassificationCost()
        {
            return IsClassificationAnalysis && UseUserDefinedMisclassificationCost;
        }

        /// <summary>
        /// Get MisclassificationCost-string dependent of
        /// STATISTICA version.
        /// </summary>
        public new string UserDefinedMisclassificationCost
        {
            get
            {
                //----------------------VB-- GetMisclassificationCost--------------------------
                //
                // Get the misclassification cost values. For V11 and below, ViewModel assumes
                // that the Y variable is to the left of the "|".  However, in V12, we do not
                // require the Y variable position to be dependent on this, so we need to 
                // correct the misclassification cost string before returning.
                // Note we want to leave the internal character var unchanged in the code noted
                // in bugzilla16049 where CC3 currently calls EvaluateString with the 
                // unchanged FirstVariableString and FirstVariableCode.

                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return m_sMisClassificationCost;

                string sMissclassification = m_sMisClassificationCost;

                // Normalization runs only with a model, at least one first variable, and a
                // non-empty cost and first code; otherwise the stored string goes on to quoting as
                // it is.
                if (ModelInterface != null && FirstVariablesCount > 0 && !string.IsNullOrEmpty(m_sMisClassificationCost) && !string.IsNullOrEmpty(FirstVariableCode))
                {
                    string sFirstVariableCode = FirstVariableCode;
                    
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        // Drops the first and last characters of the code before normalizing, so a
                        // 5-character code keeps its middle 3. The code needs at least two
                        // characters.
                        StringBuilder sb = new StringBuilder(sFirstVariableCode);
                        sb.Remove(0, 1);
                        sb.Remove(sb.Length - 1, 1);
                        sFirstVariableCode = sb.ToString();
                    }

                    sMissclassification = ModelInterface.NormalizeMisclassificationCostStr(FirstVariableString, sFirstVariableCode, sMissclassification, false);
                }

                //if error occurs return as null-value to disable Node
                //let be handled elsewhere
                if ((sMissclassification == null) || (sMissclassification.Trim().Equals("")))
                    return null;

                // Embedded double quotes are doubled and the whole value is wrapped in quotes, so
                // a"b becomes "a""b". A null or blank result returns null before this point
                // instead.
                sMissclassification = sMissclassification.Replace("\"", "\"\"");
                return string.Format("\"{0}\"", sMissclassification);
            }
            set
            {
                m_sMisClassificationCost = value;
            }
        }

        public virtual bool ShouldSerializeMisClassificationCost()
        {
            return IsClassificationAnalysis;
        }

        public bool UseEstimatedPriors
        {
            get { return m_Priors == PriorProbabilities.Estimated; }
            set
            {
                if (value)
                {
                    m_Priors = PriorProbabilities.Estimated;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }
        public virtual bool ShouldSerializeUseEstimatedPriors()
        {
            return IsClassificationAnalysis && UseEstimatedPriors;
        }
        public bool UseEqualPriors
        {
            get { return m_Priors == PriorProbabilities.Equal; }
            set
            {
                if (value)
                {
                    m_Priors = PriorProbabilities.Equal;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }
        public virtual bool ShouldSerializeUseEqualPriors()
        {
            return IsClassificationAnalysis && UseEqualPriors;
        }
        public bool UseUserSpecifiedPriors
        {
            get { return m_Priors == PriorProbabilities.UserDefined; }
            set
            {
                if (value)
                {
                    m_Priors = PriorProbabilities.UserDefined;
                }
                OnPropertyChanged("UseEstimatedPriors");
                OnPropertyChanged("UseEqualPriors");
                OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }
        public virtual bool ShouldSerializeUseUserSpecifiedPriors()
        {
            return IsClassificationAnalysis && UseUserSpecifiedPriors;
        }

        public virtual double[] UserSpecifiedPriorsArray
        {
            get
            {
                // In macro recording this returns null whether or not priors are stored; the
                // priors then go out through UserSpecifiedPriorsMacroText.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_listUserSpecifiedPriorProbabilities != null)
                    return null;

                return m_listUserSpecifiedPriorProbabilities;
            }
            set 
            {
                // Null clears the priors; any other array is stored as given.
                if (value != null && value != null)
                {
                        m_listUserSpecifiedPriorProbabilities = value;
                }
                else
                    m_listUserSpecifiedPriorProbabilities = null;
            }
        }

        public virtual bool ShouldSerializeUserSpecifiedPriors()
        {
            return IsClassificationAnalysis;
        }

        [System.Xml.Serialization.XmlIgnore]
        public object UserSpecifiedPriors
        {
            get { return UserSpecifiedPriorsArray; }
            set
            {
                // Accepts any Array, converting it with HelperFunctions.ConvertToArray<double>.
                // Null and non-array values are ignored, so this property cannot clear the priors.
                if (value != null && value is Array)
                    UserSpecifiedPriorsArray = HelperFunctions.ConvertToArray<double>(value);
                else if (value != null && value is double[])
                    UserSpecifiedPriorsArray = value as double[];
            }
        }

        /// <summary>
        /// Written under the UserSpecifiedPriors element. It produces macro text only while macro
        /// recording and returns null otherwise. Its setter discards input, so reading XML does not
        /// restore the priors through it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("UserSpecifiedPriors")]
        public virtual string UserSpecifiedPriorsMacroText
        {
            get
            {
                if (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return null;

                return MacroRecordingHelper.recordDoubleArray(m_listUserSpecifiedPriorProbabilities); ;
            }
            set { }
        }
        public virtual bool ShouldSerializeUserSpecifiedPriorsMacroText()
        {
            return IsClassificationAnalysis;
        }
        #endregion
        
        #region "Node specific"
        public InDatabaseAnalyticsSpecifications InDatabaseAnalyticsSpecificationsObject
        {
            get { return m_InDatabaseAnalyticsSpecifications; }
            set 
            { 
                m_InDatabaseAnalyticsSpecifications = value;
                OnPropertyChanged("InDatabaseAnalyticsSpecificationsObject");
            }
        }

        /// <summary>
        /// Backup variable that could be used to disable percentage option
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AllowMinimumSpecificationUsingPercentage
        {
            get
            {
                // Percentage minimums are disallowed whenever an in-database specifications object
                // is set.
                if (InDatabaseAnalyticsSpecificationsObject != null)
                    return false;
                else
                    return true;
            }
        }

        #endregion

        /// <summary>
        /// Base validation runs first, and the tree checks run only if it passes. A user-defined
        /// cost that is null or blank, or user priors that are null or empty, throws with a request
        /// to call the named UI method so the missing value can be entered; the cost is checked
        /// before the priors.
        /// </summary>
        public override bool Validate()
        {
            bool bContinue = base.Validate();

            if (bContinue)
            {
                //call UI for validations
                if (this.UseUserDefinedMisclassificationCost)
                {
                    if (UserDefinedMisclassificationCost == null || UserDefinedMisclassificationCost.Trim().Length <= 0)
                    {
                        throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_TREE_MISCLASSCOST_NOTDEFINED) { 
                            Action = DialogAction.CallUIMethod, 
                            UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_GetMisclassificationCost" } };
                    }
                }
                
                if (this.UseUserSpecifiedPriors)
                {
                    if (UserSpecifiedPriorsArray == null || UserSpecifiedPriorsArray.Length == 0)
                    {
                        throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_TREE_PRIORS_NOTDEFINED)
                        {
                            Action = DialogAction.CallUIMethod,
                            UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_GetPriorProbabilities" }
                        };
                    }
                }
                
                bContinue = true;
            }

            return bContinue;
        }
    }
}
