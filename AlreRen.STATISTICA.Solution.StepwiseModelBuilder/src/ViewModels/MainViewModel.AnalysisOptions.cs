using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    /// <summary>
    /// MainViewModel for StepwiseModelBuilder
    /// </summary>
    public partial class MainViewModel : ViewModelBaseSMB
    {   

        #region NON-SERIALIZE PROPERTIES
        /// <summary>
        /// This is derived from SMBAnalysisIdentifier on every read, so nothing is stored or saved
        /// for it.
        /// </summary>
        [XmlIgnore]
        public bool RandomForestClassification
        {
            get
            {
                return this.SMBAnalysisIdentifier == StepwiseAnalysisIdentifier.scRandomForestClassification;
            }
        }

        /// <summary>
        /// ModelComment has neither XmlIgnore nor a ShouldSerialize method, so it is written for
        /// every analysis type.
        /// </summary>
        public string ModelComment
        {
            get
            {
                return this.m_sModelComment;
            }
            set
            {
                this.m_sModelComment = value;
                this.OnPropertyChanged("ModelComment");
            }
        }

        #region VISBIBILITY AND INVISBIBILITY

        /// <summary>
        /// XmlIgnore keeps this runtime progress state out of the saved settings.
        /// </summary>
        [XmlIgnore]
        public Visibility ProgressCancelVisibility
        {
            get
            {
                return this.m_vProgressCancelVisibility;
            }
            set
            {
                this.m_vProgressCancelVisibility = value;
                OnPropertyChanged("ProgressCancelVisibility");
            }
        }

        /// <summary>
        /// Determines whether to show the statistical elements of the user interface that are "Regression model specific", that is, log linear, and residual analysis
        /// </summary>
        [XmlIgnore]
        public Visibility LogLinearVisibility
        {
            // This is visible for logistic and linear regression and collapsed for Cox and tree
            // models.
            get
            {
                if (this.LogisticRegression || this.LinearRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Determines if the the links function selection (Logit, Probit, Complementary Log-log probability) is visible. This is visible only for Logistic regression.
        /// </summary>
        [XmlIgnore]
        public Visibility LogitVisibility
        {
            get
            {
                if (LogisticRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// This is the inverse of LogitVisibility, used for elements that apply to every model
        /// except logistic regression.
        /// </summary>
        [XmlIgnore]
        public Visibility LogitInvisibility
        {
            get
            {
                if (LogisticRegression)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        [XmlIgnore]
        public Visibility CoxVisibility
        {
            get
            {
                if (CoxRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// This is the inverse of CoxVisibility.
        /// </summary>
        [XmlIgnore]
        public Visibility CoxInvisibility
        {
            get
            {
                if (CoxRegression)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        [XmlIgnore]
        public Visibility LinearVisibility
        {
            get
            {
                if (LinearRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// This is the inverse of LinearVisibility.
        /// </summary>
        [XmlIgnore]
        public Visibility LinearInvisibility
        {
            get
            {
                if (LinearRegression)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        [XmlIgnore]
        public Visibility RefVisibility
        {
            get
            {
                if (LogisticRegression || CoxRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the element's layout space, while Collapsed releases it. Hidden
                    // is used here so that neighbouring controls keep their alignment for linear
                    // and tree models.
                    return Visibility.Hidden; // This is needed to maintain the alignment.
                }
            }
        }

        [XmlIgnore]
        public Visibility TreeVisibility
        {
            get
            {
                if (IsTreeModel)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// This is the inverse of TreeVisibility.
        /// </summary>
        [XmlIgnore]
        public Visibility TreeInvisibility
        {
            get
            {
                if (IsTreeModel)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Only boosted tree classification collapses this. Random forest classification still
        /// shows it.
        /// </summary>
        [XmlIgnore]
        public Visibility ClassificationInvisibility
        {
            get
            {
                if (this.BoostedTreeClassification)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        [XmlIgnore]
        public Visibility BoostedTreeVisibility
        {
            get
            {
                if (this.BoostedTreeRegression || this.BoostedTreeClassification)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// This is the inverse of BoostedTreeVisibility; regression and classification boosted
        /// trees are treated alike.
        /// </summary>
        [XmlIgnore]
        public Visibility BoostedTreeInvisibility
        {
            get
            {
                if (this.BoostedTreeRegression || this.BoostedTreeClassification)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        
        [XmlIgnore]
        public Visibility RandomForestVisibility
        {
            get
            {
                if (this.RandomForestRegression || this.RandomForestClassification)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        [XmlIgnore]
        public Visibility RandomForestInvisibility
        {
            get
            {
                if (this.RandomForestRegression || this.RandomForestClassification)
                {
                    // For random forests this returns Hidden instead of Collapsed, so the
                    // element's space stays reserved.
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        [XmlIgnore]
        public Visibility CodesVisibility
        {
            get
            {
                if(LogisticRegression || CoxRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    // As with RefVisibility, Hidden keeps the layout slot for linear and tree
                    // models.
                    return Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Graphs are shown only for Cox regression and tree models.
        /// </summary>
        [XmlIgnore]
        public Visibility GraphsVisibility
        {
            get
            {
                if (this.CoxRegression || this.IsTreeModel)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility MarginalGraphsVisibility
        {
            get
            {
                // Marginal graphs need both a linear, Cox or tree model and IsDrillDownAvailable
                // to be true. When either condition fails, the section collapses.
                if (this.LinearRegression || this.CoxRegression || this.IsTreeModel)
                {
                    if (IsDrillDownAvailable == true)
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Collapsed;
                    }
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        [XmlIgnore]
        public Visibility ModelGraphs1Visibility
        {
            get
            {
                if (this.IsTreeModel || this.CoxRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Correlations are collapsed for every tree model.
        /// </summary>
        [XmlIgnore]
        public Visibility CorrelationsVisibility
        {
            get
            {
                if (this.IsTreeModel == true)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        [XmlIgnore]
        public Visibility SelectColumnsVisibility
        {
            get
            {
                if (this.IsTreeModel == true)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

        }
        /// <summary>
        /// This is shown for Cox and linear regression, the two models that share the sweep and
        /// effect options below.
        /// </summary>
        [XmlIgnore]
        public Visibility CoxLinearVisibility
        {
            get
            {
                if (this.CoxRegression || this.LinearRegression)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion
        #endregion

        #region COX AND LINEAR COMMON PROPERTIES

        /// <summary>
        /// If true, the effect parameters should be sigma restricted.
        /// </summary>

        public bool SigmaRestrictedEffect
        {
            get { return this.m_bSigmaRestricted; }
            // This is one of three mutually exclusive parameterization flags, together with
            // Overparameterized and Reference. Setting one to true clears the other two through
            // their own setters. The recursion stops because a setter called with false clears
            // nothing. Setting a flag to false leaves the others unchanged, so all three can end
            // up false.
            set
            {
                this.m_bSigmaRestricted = value;
                if (value == true)
                {
                    this.Overparameterized = false;
                    this.Reference = false;
                }
                this.OnPropertyChanged("SigmaRestrictedEffect");
            }
        }

        /// <summary>
        /// Returns true to reatin the value of SigmaRestrictedEffect, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSigmaRestrictedEffect()
        {
            return this.LogisticRegression || this.CoxRegression || this.LinearRegression;
        }

        /// <summary>
        /// If true, the model effect should not be sigma restricted. Instead the parameterization should be the redundant parameterization described by Neter, Wasserman, Nachtsheim. This parameterization tends to create more parameters than you can estimate so it's helpful to first estimate the model using find defaults and then using "all on" as your starting parameters.
        /// </summary>
        public bool Overparameterized
        {
            get { return this.m_bOverparameterized; }
            // Setting this to true clears SigmaRestrictedEffect and Reference. The nested calls
            // pass false, so they do not call back into this setter.
            set
            {
                this.m_bOverparameterized = value;
                if (value==true)
                {                    
                    this.SigmaRestrictedEffect = false;
                    this.Reference = false;
                }
                this.OnPropertyChanged("Overparameterized");                
            }
        }

        /// <summary>
        /// Returns true to reatin the value of Overparameterized, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeOverparameterized()
        {
            return this.LogisticRegression || this.CoxRegression || this.LinearRegression;
        }

        /// <summary>
        /// If true, the effect parameters should be reference cell coded. Except in the case of Loglinear Regression models, the reference cell is the last level of the code for categorical predictors. In the case of Loglinear Regression models, the first level is the reference category.
        /// </summary>
        public bool Reference
        {
            get { return this.m_bRef; }
            // Setting this to true clears SigmaRestrictedEffect and Overparameterized. Reference
            // is written to XML only for logistic and Cox regression, while the other two flags
            // are also written for linear regression.
            set
            {
                this.m_bRef = value;
                if (value == true)
                {                    
                    this.SigmaRestrictedEffect = false;
                    this.Overparameterized = false;
                }
                this.OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Returns true to reatin the value of Reference, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeReference()
        {
            return this.LogisticRegression || this.CoxRegression;
        }

        /// <summary>
        /// The number of switches that must reverse sign in sucession before an automatic switch to the Gauss-Newton sweep is made.
        /// </summary>
        public int SweepDelta
        {
            get { return this.m_iSweepDelta; }
            set
            {
                this.m_iSweepDelta = value;
                this.OnPropertyChanged("SweepDelta");
            }
        }

        /// <summary>
        /// Returns true to retain the value of SweepDelta, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSweepDelta()
        {
            return this.LogisticRegression || this.CoxRegression || this.LinearRegression;
        }
        #endregion

        #region LOGISTIC AND LINEAR REGRESSION ONLY

        /// <summary>
        /// Used to control how many iterations the algorithms will run. 
        /// </summary>
        public int NumberOfIterations
        {
            // The backing field is shared with MaxNumIterationsNumUpDown, so a value set here is
            // also what the Cox option reads.
            get
            {
                return this.m_iMaxNumIterationsNumUpDown;
            }
            set
            {
                this.m_iMaxNumIterationsNumUpDown = value;
                this.OnPropertyChanged("NumberOfIterations");
            }
        }


        /// <summary>
        /// Returns true to reatin the value of LogNumberofIterations, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNumberOfIterations()
        {
            return this.LogisticRegression || this.LinearRegression;
        }

        /// <summary>
        /// Used to control how close estimates must come together to stop the iterations.
        /// </summary>
        public int ConvergenceCriterion
        {
            // The backing field is shared with ConvergenceCriterionNumUpDown, so a change here
            // also changes the Cox value.
            get
            {
                return this.m_iConvergenceCriterionNumUpDown;
            }
            set
            {
                this.m_iConvergenceCriterionNumUpDown = value;
                this.OnPropertyChanged("ConvergenceCriterion");
            }
        }

        /// <summary>
        /// Returns true to reatin the value of LogConvergenceCriterion, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeConvergenceCriterion()
        {
            return this.LogisticRegression || this.LinearRegression;
        }

        #endregion
        #region COX REGRESSION ONLY
        public string SurvivalTimesNo
        {
            get
            {
                return this.m_sSurvivalTimesNo;
            }
            set
            {
                this.m_sSurvivalTimesNo = value;
                this.OnPropertyChanged("SurvivalTimesNo");
            }
        }

        /// <summary>
        /// Returns true to retain the value of SurvivalTimesNo, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSurvivalTimesNo()
        {
            return this.CoxRegression;
        }
        public string[] SurvivalTimes
        {
            get
            {
                return this.m_sSurvivalTimes;
            }
            set
            {
                this.m_sSurvivalTimes = value;
                this.OnPropertyChanged("SurvivalTimes");
            }
        }

        /// <summary>
        /// Returns true to retain the value of SurvivalTimes, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSurvivalTimes()
        {
            return this.CoxRegression;
        }
        public string StrataVariableNo
        {
            get
            {
                return this.m_sStrataVariableNo;
            }
            set
            {
                this.m_sStrataVariableNo = value;
                this.OnPropertyChanged("StrataVariableNo");
            }
        }

        /// <summary>
        /// Returns true to retain the value of StrataVariableNo, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeStrataVariableNo()
        {
            return this.CoxRegression;
        }

        public string StrataVariable
        {
            get
            {
                return this.m_sStrataVariable;
            }
            set
            {
                this.m_sStrataVariable = value;
                this.OnPropertyChanged("StrataVariable");
            }
        }

        /// <summary>
        /// Returns true to retain the value of StrataVariable, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeStrataVariable()
        {
            return this.CoxRegression;
        }

        /// <summary>
        /// The button for defining reference categories for Logistic and Cox is sometimes enabled and sometimes not. This property determines if the button is enabled.
        /// </summary>
        [XmlIgnore]
        public bool SetReferenceCategoryButtonEnabled
        {
            // The getter always returns false whatever is assigned. The setter stores nothing and
            // only raises the notification.
            get {
                return false;
            }
            set
            {
                OnPropertyChanged("SetReferenceCategoryButtonEnabled");
            }
        }

        /// <summary>
        /// The input type for Cox regression model is either "survival time" or "failure time." This indicates survival time. InputTypeSurvivalTime and InputTypeFailureTime are mutually exclusive.
        /// </summary>
        public bool InputTypeSurvivalTime
        {
            get
            {
                return this.m_bInputTypeSurvivalTime;
            }
            set
            {
                this.m_bInputTypeSurvivalTime = value;
                this.OnPropertyChanged("InputTypeSurvivalTime");
            }
        }

        /// <summary>
        /// Returns true to retain the value of InputTypeSurvivalTime, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeInputTypeSurvivalTime()
        {
            return this.CoxRegression;
        }
        /// <summary>
        /// The Breslow likelihood method computes the likelihood denominator at event time t by summing over all cases at risk at t. This method is less accurate than other likelihood methods when a large fraction of all observations are ties. MissingValuesIgnored() = Breslow is mutually exclusive with Efron() = Efron and Discrete() = Discrete. 
        /// </summary>
        public bool BreslowLikelihood
        {
            get
            {
                return this.m_bUseBreslowLikelihood;
            }
            // The three likelihood setters write the other backing fields directly instead of
            // going through their setters, so no recursion happens. Each one then raises
            // notifications for all three names so that bound option buttons redraw. Setting false
            // clears only this flag and can leave no method selected.
            set
            {
                this.m_bUseBreslowLikelihood = value;
                if (value==true)
                {                    
                    this.m_bUseEfronLikelihood = false;
                    this.m_bUseDiscreteLikelihood = false;
                }
                this.OnPropertyChanged("BreslowLikelihood");
                this.OnPropertyChanged("EfronLikelihood");
                this.OnPropertyChanged("DiscreteLikelihood");
            }
        }

        /// <summary>
        /// Returns true to retain the value of BreslowLikelihood, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeBreslowLikelihood()
        {
            return this.CoxRegression;
        }

        /// <summary>
        /// The Efron likelihood method computes the likelihood denominator at event time t by averaging over k terms. This method, without ties, is a compromise between the fast and accurate Discrete method and the time consuming Breslow method with ties. Let E denote all cases that fail at time t and s denote the number of cases in E. Then, ss = sum(X(i | i element E)) and s = num(E). Let k denote the index for individual cases that fail. Then, mk= ((k-1)/s)(ss) and B = sum(exp(BX )). Assuming there are no ties, the Efron likelihood method is computed by averaging s terms of the form sum(XB)-ln(B-m ). MissingValuesIgnored() = Efron is mutually exclusive with Breslow() = Breslow and Discrete() = Discrete. 
        /// </summary>
        public bool EfronLikelihood
        {
            get
            {
                return this.m_bUseEfronLikelihood;
            }
            // Like Breslow, this clears the sibling fields directly and notifies all three
            // likelihood names.
            set
            {
                this.m_bUseEfronLikelihood = value;
                if (value==true)
                {                    
                    this.m_bUseBreslowLikelihood = false;
                    this.m_bUseDiscreteLikelihood = false;
                }
                this.OnPropertyChanged("BreslowLikelihood");
                this.OnPropertyChanged("EfronLikelihood");
                this.OnPropertyChanged("DiscreteLikelihood");
            }
        }

        /// <summary>
        /// Returns true to retain the value of EfronLikelihood, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeEfronLikelihood()
        {
            return this.CoxRegression;
        }

        /// <summary>
        /// The Discrete likelihood method computes the likelihood denominator at event time t by taking the product of all exp(B * X_i), where i indexes the cases at risk at t. With no ties, the Discrete likelihood method simplifies to a general log linear model. Summing exp(B * X_i) over all k cases at risk, at t, is equivalent to the Breslow sum, but computed much faster. This method is used when the theory underlying the study is based on a discrete measurement of time as distinct from the more continuous measurement of the progression of survival times. If you use censored observations with the Discrete likelihood method, you must assume the censored times to be equal to the measured survival time. MissingValuesIgnored() = Discrete is mutually exclusive with Breslow() = Breslow and Efron() = Efron.
        /// </summary>
        public bool DiscreteLikelihood
        {
            get
            {
                return this.m_bUseDiscreteLikelihood;
            }
            // Like Breslow, this clears the sibling fields directly and notifies all three
            // likelihood names.
            set
            {
                this.m_bUseDiscreteLikelihood = value;
                if (value)
                {
                    this.m_bUseBreslowLikelihood = false;
                    this.m_bUseEfronLikelihood = false;
                }
                this.OnPropertyChanged("BreslowLikelihood");
                this.OnPropertyChanged("EfronLikelihood");
                this.OnPropertyChanged("DiscreteLikelihood");
            }
        }

        /// <summary>
        /// Returns true to retain the value of DiscreteLikelihood, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeDiscreteLikelihood()
        {
            return this.CoxRegression;
        }

        /// <summary>
        /// Returns true when the model is a Cox regression.
        /// </summary>
        public bool ShouldSerialize()
        {
            return this.CoxRegression;
        }

        #region APPLIES TO ALL POSSIBLE OPTIONS

        /// <summary>
        /// The Absolute likelihood difference, Relative likelihood difference and Relative parameter change options let you select the standard for determination of how close to the maximum likelihood, convergence must be before iterating stops. The absolute likelihood difference is the absolute difference in the logarithm of the likelihood. The convergence criterion and the maximum number of iterations are controlled in the next panel. Convergence is iterative; that is, the estimates of the coefficients must continuously produce improved estimates of the expected responses until the value of the criterion is reached in order for convergence to occur. Failure to converge can result from too low a maximum number of iterations (more iterations may be performed than requested as split-step iterations are automatically generated when the maximum step size allowed is exceeded; to avoid this, increase the step size by holding down the ALT key when you click on the Iteration History line) or from the selection of too strict a convergence criterion, given the starting values and data.
        /// </summary>
        public bool AbsoluteLikelihood
        {
            get
            {
                return this.m_bAbsoluteLikelihood;
            }
            // The other three convergence criteria are cleared before this field is stored. Their
            // setters receive false, so they only store and notify and never come back here. All
            // four names are then notified so that the whole option group refreshes.
            set
            {
                if (value==true)
                {                    
                    this.RelativeLikelihood = false;
                    this.RelativeParameter = false;
                    this.RelativeGradient = false;
                }
                this.m_bAbsoluteLikelihood = value;
                this.OnPropertyChanged("AbsoluteLikelihood");
                this.OnPropertyChanged("RelativeLikelihood");
                this.OnPropertyChanged("RelativeParameter");
                this.OnPropertyChanged("RelativeGradient");

            }
        }
        /// <summary>
        /// Returns true to retain the value of AbsoluteLikelihood, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeAbsoluteLikelihood()
        {
            return this.CoxRegression;
        }
        /// <summary>
        /// The Relative likelihood difference option will terminate the iterations when the absolute difference in the logarithm of likelihood divided by the estimate of the logarithm of likelihood is less than the specified convergence criterion. The two parameter estimates must also change by less than this criterion. The convergence criterion and the maximum number of iterations are controlled in the next panel. Convergence is iterative; that is, the estimates of the coefficients must continuously produce improved estimates of the expected responses until the value of the criterion is reached in order for convergence to occur. Failure to converge can result from too low a maximum number of iterations (more iterations may be performed than requested as split-step iterations are automatically generated when the maximum step size allowed is exceeded; to avoid this, increase the step size by holding down the ALT key when you click on the Iteration History line) or from the selection of too strict a convergence criterion, given the starting values and data.
        /// </summary>
        public bool RelativeLikelihood
        {
            get
            {
                return this.m_bRelativeLikelihood;
            }
            // Same rule as AbsoluteLikelihood: true clears the other three criteria first, then
            // this field is stored and the group is notified.
            set
            {
                if (value==true)
                {                    
                    this.AbsoluteLikelihood = false;
                    this.RelativeParameter = false;
                    this.RelativeGradient = false;
                }
                this.m_bRelativeLikelihood = value;
                this.OnPropertyChanged("AbsoluteLikelihood");
                this.OnPropertyChanged("RelativeLikelihood");
                this.OnPropertyChanged("RelativeParameter");
                this.OnPropertyChanged("RelativeGradient");
            }
        }
        /// <summary>
        /// Returns true to retain the value of RelativeLikelihood, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeRelativeLikelihood()
        {
            return this.CoxRegression;
        }
        /// <summary>
        /// The Relative parameter change option will terminate the iterations when the greatest absolute relative difference between estimated coefficients (the largest absolute change in a coefficient divided by the estimated coefficient) is less than the specified convergence value. The difference in the logarithm of likelihood must also change by less than the convergence criterion. The convergence criterion and the maximum number of iterations are controlled in the next panel. Convergence is iterative; that is, the estimates of the coefficients must continuously produce improved estimates of the expected responses until the value of the criterion is reached in order for convergence to occur. Failure to converge can result from too low a maximum number of iterations (more iterations may be performed than requested as split-step iterations are automatically generated when the maximum step size allowed is exceeded; to avoid this, increase the step size by holding down the ALT key when you click on the Iteration History line) or from the selection of of too strict a convergence criterion given the starting values and data.
        /// </summary>
        public bool RelativeParameter
        {
            get
            {
                return this.m_bRelativeParameter;
            }
            // True clears the other three convergence criteria before this field is stored. All
            // four names are notified afterwards.
            set
            {
                if (value == true)
                {                    
                    this.RelativeLikelihood = false;
                    this.AbsoluteLikelihood = false;
                    this.RelativeGradient = false;
                }
                this.m_bRelativeParameter = value;
                this.OnPropertyChanged("AbsoluteLikelihood");
                this.OnPropertyChanged("RelativeLikelihood");
                this.OnPropertyChanged("RelativeParameter");
                this.OnPropertyChanged("RelativeGradient");      
            }
        }
        /// <summary>
        /// Returns true to retain the value of RelativeParameter, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeRelativeParameter()
        {
            return this.CoxRegression;
        }
        /// <summary>
        /// The Relative gradient option will terminate the iteration when the relative range of the gradient (the largest relative change in the derivative of log-likelihood with respect to a parameter) is small.
        /// </summary>
        public bool RelativeGradient
        {
            get
            {
                return this.m_bRelativeGradient;
            }
            // True clears the other three convergence criteria before this field is stored. All
            // four names are notified afterwards.
            set
            {
                if (value == true)
                {                    
                    this.AbsoluteLikelihood = false;
                    this.RelativeLikelihood = false;
                    this.RelativeParameter = false;
                }
                this.m_bRelativeGradient = value;
                this.OnPropertyChanged("AbsoluteLikelihood");
                this.OnPropertyChanged("RelativeLikelihood");
                this.OnPropertyChanged("RelativeParameter");
                this.OnPropertyChanged("RelativeGradient");
            }
        }
        /// <summary>
        /// Returns true to retain the value of RelativeGradient, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeRelativeGradient()
        {
            return this.CoxRegression;
        }

        /// <summary>
        /// This property and NumberOfIterations read and write the same field,
        /// m_iMaxNumIterationsNumUpDown. Their ShouldSerialize methods split by model: this one is
        /// written for Cox, the other for logistic and linear. So at most one copy reaches the XML.
        /// Each raises only its own change notification, so a control bound to the other name is
        /// not refreshed.
        /// </summary>
        public int MaxNumIterationsNumUpDown
        {
            get
            {
                return this.m_iMaxNumIterationsNumUpDown;
            }
            set
            {
                this.m_iMaxNumIterationsNumUpDown = value;
                this.OnPropertyChanged("MaxNumIterationsNumUpDown");
            }
        }
        /// <summary>
        /// Returns true to retain the value of MaxNumIterationsNumUpDown, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeMaxNumIterationsNumUpDown()
        {
            return this.CoxRegression;
        }
        /// <summary>
        /// This property shares m_iConvergenceCriterionNumUpDown with ConvergenceCriterion. Cox
        /// saves it under this name; logistic and linear save it under the other. Each setter
        /// notifies only its own name.
        /// </summary>
        public int ConvergenceCriterionNumUpDown
        {
            get
            {
                return this.m_iConvergenceCriterionNumUpDown;
            }
            set
            {
                this.m_iConvergenceCriterionNumUpDown = value;
                this.OnPropertyChanged("ConvergenceCriterionNumUpDown");
            }
        }
        /// <summary>
        /// Returns true to retain the value of ConvergenceCriterionNumUpDown, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeConvergenceCriterionNumUpDown()
        {
            return this.CoxRegression;
        }

        #endregion

        /// <summary>
        /// If true, the Survival Plot, Termination Graph and/or Analysis report need to be regenerated.
        /// </summary>
        [XmlIgnore]
        public bool SurvivalPlotRedo
        {
            // This flag is XmlIgnore and raises no notification, so it is internal runtime state
            // only.
            get { return this.m_SurvivalPlotRedo; }
            set { this.m_SurvivalPlotRedo = value; }
        }

        /// <summary>
        /// This is saved only for Cox regression. It has no notification-free path, so a bound
        /// count refreshes whenever it is assigned.
        /// </summary>
        public int CompleteN
        {
            get
            {
                return this.m_iCompleteN;
            }
            set
            {
                this.m_iCompleteN = value;
                this.OnPropertyChanged("CompleteN");
            }
        }

        /// <summary>
        /// Returns true to retain the value of CompleteN, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeCompleteN()
        {
            return this.CoxRegression;
        }

        public int CensoredN
        {
            get
            {
                return this.m_iCensoredN;
            }
            set
            {
                this.m_iCensoredN = value;
                this.OnPropertyChanged("CensoredN");
            }
        }

        /// <summary>
        /// Returns true to retain the value of CensoredN, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeCensoredN()
        {
            return this.CoxRegression;
        }

        #region PH TEST OPTIONS
        public bool PHTestIdentityTransform
        {
            get {
                return this.m_bPHTestIdentityTransform;
            }
            // The four PH test transforms are mutually exclusive. True clears the other three
            // through their setters, and false clears nothing, which is what ends the nested
            // calls. Each setter notifies only its own name; the siblings notify themselves when
            // they are cleared.
            set
            {
                this.m_bPHTestIdentityTransform = value;
                if (value==true)
                {                    
                    this.PHTestLogTransform = false;
                    this.PHTestKMTransform = false;
                    this.PHTestRankTransform = false;
                }
                this.OnPropertyChanged("PHTestIdentityTransform");
            }
        }

        /// <summary>
        /// Returns true to retain the value of PHTestIdentityTransform, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializePHTestIdentityTransform()
        {
            return this.CoxRegression;
        }
        public bool PHTestLogTransform
        {
            get
            {
                return this.m_bPHTestLogTransform;
            }
            // True clears the identity, KM and rank transforms.
            set
            {
                this.m_bPHTestLogTransform = value;
                if (value == true)
                {                    
                    this.PHTestIdentityTransform = false;
                    this.PHTestKMTransform = false;
                    this.PHTestRankTransform = false;
                }
                this.OnPropertyChanged("PHTestLogTransform");
            }
        }

        /// <summary>
        /// Returns true to retain the value of PHTestLogTransform, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializePHTestLogTransform()
        {
            return this.CoxRegression;
        }

        public bool PHTestKMTransform
        {
            get
            {
                return this.m_bPHTestKMTransform;
            }
            // True clears the identity, log and rank transforms.
            set
            {                
                this.m_bPHTestKMTransform = value;
                if(value==true)
                {                    
                    this.PHTestIdentityTransform = false;
                    this.PHTestLogTransform = false;
                    this.PHTestRankTransform = false;
                }
                this.OnPropertyChanged("PHTestKMTransform");
            }
        }
 
        public bool PHTestRankTransform
        {
            get
            {
                return this.m_bPHTestRankTransform;
            }
            // True clears the identity, log and KM transforms.
            set
            {                
                this.m_bPHTestRankTransform = value;
                if (value == true)
                {                    
                    this.PHTestIdentityTransform = false;
                    this.PHTestLogTransform = false;
                    this.PHTestKMTransform = false;
                }
                this.OnPropertyChanged("PHTestRankTransform");
            }
        }

        /// <summary>
        /// Returns true to retain the value of PHTestRankTransform, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializePHTestRankTransform()
        {
            return this.CoxRegression;
        }

        #endregion
        #endregion
        #region LINEAR REGRESSION ONLY ITEMS
        /// <summary>
        /// Determines if the results contain a fit with no intercept.
        /// </summary>
        public bool Nointercept
        {
            get
            {
                return this.m_bNointercept;
            }
            set
            {
                this.m_bNointercept = value;
                this.OnPropertyChanged("Nointercept");
            }
        }

        /// <summary>
        /// Returns true to retain the value of Nointercept, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNointercept()
        {
            return this.LinearRegression;
        }

        /// <summary>
        /// The number of switches that must reverse sign in sucession before an automatic switch to the Gauss-Newton sweep is made.
        /// </summary>
        public int InverseDelta
        {
            get
            {
                return this.m_iInverseDelta;
            }
            set
            {
                this.m_iInverseDelta = value;
                this.OnPropertyChanged("InverseDelta");
            }
        }

        /// <summary>
        /// Returns true to retain the value of InverseDelta, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeInverseDelta()
        {
            return this.LinearRegression;
        }
        
        /// <summary>
        /// Determines the Length property of the title for the confidence interval band for linear regressions.  The flag EnableT indicates whether to allow the confidence interval band.
        /// </summary>
        [XmlIgnore]
        public double TLength
        {
            // Reading TLength also sets EnableT, so the binding that reads the width drives the
            // enable flag. For example, a linear regression with ShowModelChi2 on returns 15 and
            // enables the band. Every other combination returns 0 and disables it.
            get
            {
                if (this.LinearRegression && this.ShowModelChi2)
                {
                    this.EnableT = true;
                    return 15;
                }
                else
                {
                    this.EnableT = false;
                    return 0;
                }
            }
            // The assigned value is discarded. Assigning any value only raises the notification,
            // which makes bindings read the getter again and so recompute EnableT.
            set
            {
                this.OnPropertyChanged("TLength");
            }
        }

        /// <summary>
        /// Indicates whether to allow the t-statistic confidence interval for linear regression.
        /// </summary>
        [XmlIgnore]
        public bool EnableT
        {
            get
            {
                return this.m_bEnableT;
            }
            set
            {
                this.m_bEnableT = value;
                this.OnPropertyChanged("EnableT");
            }
        }

        /// <summary>
        /// Bootstrap confidence interval.
        /// </summary>
        public double BootstrapCI
        {
            get
            {
                return this.m_dBootstrapCI;
            }
            set
            {
                this.m_dBootstrapCI = value;
                this.OnPropertyChanged("BootstrapCI");
            }
        }

        /// <summary>
        /// Returns true to retain the value of BootstrapCI, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeBootstrapCI()
        {
            return this.LinearRegression;
        }

        /// <summary>
        /// If true, the bootstrap confidence interval percentile method is used.
        /// </summary>
        public bool LinearBootstrapPercentileCI
        {
            get
            {
                return this.m_bLinearBootstrapPercentileCI;
            }
            // The percentile and bias-corrected methods exclude each other only when one is set to
            // true. Setting either to false leaves both off.
            set
            {
                this.m_bLinearBootstrapPercentileCI = value;
                if (value==true)
                {                    
                    this.LinearBootstrapBiasCorrectedCI = false;
                }
                this.OnPropertyChanged("LinearBootstrapPercentileCI");
            }
        }

        /// <summary>
        /// Returns true to retain the value of LinearBootstrapPercentileCI, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeLinearBootstrapPercentileCI()
        {
            return this.LinearRegression;
        }

        /// <summary>
        /// If true, the bootstrap confidence interval bias-corrected method is used.
        /// </summary>
        public bool LinearBootstrapBiasCorrectedCI
        {
            get
            {
                return this.m_bLinearBootstrapBiasCorrectedCI;
            }
            // True clears LinearBootstrapPercentileCI, whose setter then receives false and does
            // not clear this one back.
            set
            {
                this.m_bLinearBootstrapBiasCorrectedCI = value;
                if (value == true)
                {                    
                    this.LinearBootstrapPercentileCI = false;
                }
                this.OnPropertyChanged("LinearBootstrapBiasCorrectedCI");
            }
        }

        /// <summary>
        /// Returns true to retain the value of LinearBootstrapBiasCorrectedCI, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeLinearBootstrapBiasCorrectedCI()
        {
            return this.LinearRegression;
        }

        #endregion
        #region BOOSTED TREE ITEMS

        /// <summary>
        /// Specifies the Length property of the title (text box width) for the misclass result. EnableMissclassRate argument indicates whether the respective misclass control should be visible.
        /// </summary>
        [XmlIgnore]
        public double MisclassRateLength
        {
            // Reading this getter sets EnableMissclassRate as a side effect. Only boosted tree
            // classification gets a width of 30 and the misclass control; every other analysis
            // type gets 0.
            get
            {
                if (this.BoostedTreeClassification)
                {
                    this.EnableMissclassRate = true;
                    return 30;
                }
                else
                {
                    this.EnableMissclassRate = false;
                    return 0;
                }
            }
        }

        /// <summary>
        /// EnableMissclassRate argument indicates whether the respective misclass control should be visible.
        /// </summary>
        [XmlIgnore]
        public bool EnableMissclassRate
        {
            get
            {
                return this.m_bEnableMissclassRate;
            }
            set
            {
                this.m_bEnableMissclassRate = value;
                this.OnPropertyChanged("EnableMissclassRate");
            }
        }

        /// <summary>
        /// Specifies the Length property of the title (text box width) for the R squared result. EnableRSquared argument indicates whether the respective misclass control should be visible.
        /// </summary>
        [XmlIgnore]
        public double RSquaredLength
        {
            // Reading this getter sets EnableRSquared as a side effect. Linear and Cox regression
            // get a width of 12; all other analysis types get 0 and have the control disabled.
            get
            {
                if (this.LinearRegression || this.CoxRegression)
                {
                    this.EnableRSquared = true;
                    return 12;
                }
                else
                {
                    this.EnableRSquared = false;
                    return 0;
                }
            }
        }

        /// <summary>
        /// EnableRSquared argument indicates whether the respective misclass control should be visible.
        /// </summary>
        [XmlIgnore]
        public bool EnableRSquared
        {
            get
            {
                return this.m_bEnableRSquared;
            }
            set
            {
                this.m_bEnableRSquared = value;
                this.OnPropertyChanged("EnableRSquared");
            }
        }

        /// <summary>
        /// FinalizeModelText raises no change notification, so a bound control sees a new value
        /// only when it reads the property again. Unlike most settings here, it has no
        /// ShouldSerialize method and no XmlIgnore, so XmlSerializer writes it for every analysis
        /// type.
        /// </summary>
        public string FinalizeModelText
        {
            get
            {
                return this.m_sFinalizeModelText;
            }
            set
            {
                this.m_sFinalizeModelText = value;
            }
        }

        /// <summary>
        /// Learning rate is multiplied before each step. It is a multiplicative factor before each tree built.
        /// </summary>
        public double LearningRate
        {
            get
            {
                return this.m_dLearningRate;
            }
            set
            {
                this.m_dLearningRate = value;
                this.OnPropertyChanged("LearningRate");
            }
        }

        /// <summary>
        /// Returns true to retain the value of LearningRate or LearningRateBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeLearningRate()
        {
            return this.IsTreeModel;
        }
        /// <summary>
        /// The number of additive trees combine to create the predictions (fit). The more, the better.
        /// </summary>
        public int NumberofAdditiveTerms
        {
            get
            {
                return this.m_iNumberofAdditiveTerms;
            }
            set
            {
                this.m_iNumberofAdditiveTerms = value;
                this.OnPropertyChanged("NumberofAdditiveTerms");
            }
        }
        /// <summary>
        /// Returns true to retain the value of m_iNumberofAdditiveTerms or m_iNumberofAdditiveTermsBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNumberofAdditiveTerms()
        {
            return this.IsTreeModel;
        }
        /// <summary>
        /// Randomly picks a portion of data for testing and rest for building the model.
        /// </summary>
        public double AutomaticTestDataProportion
        {
            get
            {
                return this.m_dRandomTestDataProportion;
            }
            set
            {
                this.m_dRandomTestDataProportion = value;
                this.OnPropertyChanged("AutomaticTestDataProportion");
            }
        }
        /// <summary>
        /// Returns true to retain the value of AutomaticTestDataProportion or m_dRandomTestDataProportionBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeAutomaticTestDataProportion()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        /// The proportion of training cases to be used for fitting the current tree.
        /// </summary>
        public double SubsampleProportion
        {
            get
            {
                return this.m_dSubsampleProportion;
            }
            set
            {
                this.m_dSubsampleProportion = value;
                this.OnPropertyChanged("SubsampleProportion");
            }
        }

        /// <summary>
        /// Returns true to retain the value of SubsampleProportion or m_dSubsampleProportionBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSubsampleProportion()
        {
            return this.IsTreeModel;
        }
        /// <summary>
        /// Sets the C++ random seed to generate the same results. If 0 then uses system time as seed
        /// </summary>
        public int Seed
        {
            get
            {
                return this.m_iSeed;
            }
            set
            {
                this.m_iSeed = value;
                this.OnPropertyChanged("Seed");
            }
        }

        /// <summary>
        /// Returns true to retain the value of Seed or m_iSeedBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSeed()
        {
            return this.IsTreeModel;
        }
        /// <summary>
        /// Specifies the minimum number of cases required to consider extending a tree node. Restricts the tree growth when fitting residuals to prevent overfitting.
        /// </summary>
        public int MinimumNToStop
        {
            get
            {
                return this.m_iMinimumCases;
            }
            set
            {
                this.m_iMinimumCases = value;
                this.OnPropertyChanged("MinimumNToStop");
            }
        }

        /// <summary>
        /// The method name does not match MinimumNToStop, so XmlSerializer does not pair it with
        /// that property.
        /// </summary>
        public bool ShouldSerializeMinimumNToStopt()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        /// Specifies the minimum number of cases allowed in a child node. Restricts the tree growth when fitting residuals to prevent overfitting.
        /// </summary>
        public int MinimumChildNodeSizeToStop
        {
            get
            {
                return this.m_iMiniumInChildNode;
            }
            set
            {
                this.m_iMiniumInChildNode = value;
                this.OnPropertyChanged("MinimumChildNodeSizeToStop");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MinimumChildNodeSizeToStop or MiniumInChildNodeBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeMinimumChildNodeSizeToStop()
        {
            return this.IsTreeModel;
        }
        /// <summary>
        /// Limits the depth (similar to depth parameter of rpart) to prevent overfitting, however, a stronger parameter is Minimum N to Stop.
        /// </summary>
        public int MaximumNumberOfLevelsInTree
        {
            get
            {
                return this.m_iMaximumLevels;
            }
            set
            {
                this.m_iMaximumLevels = value;
                this.OnPropertyChanged("MaximumNumberOfLevelsInTree");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MaximumNumberOfLevelsInTree or MaximumLevelsBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeMaximumNumberOfLevelsInTree()
        {
            return this.IsTreeModel;
        }

        public int MaximumNumberOfNodes
        {
            get
            {
                return this.m_iMaximumNodes;
            }
            set
            {
                this.m_iMaximumNodes = value;
                this.OnPropertyChanged("MaximumNumberOfNodes");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MaximumNumberOfNodes or MaximumNodesBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeMaximumNumberOfNodes()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        /// Generates graphs at the output.
        /// </summary>
        public bool TreeGraphs
        {
            get
            {
                return this.m_bTreeGraphs;
            }
            set
            {
                this.m_bTreeGraphs = value;
                this.OnPropertyChanged("TreeGraphs");
            }
        }

        /// <summary>
        /// Returns true to retain the value of m_bTreeGraphs or m_bTreeGraphsBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeTreeGraphs()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        /// Generates trees and defines the start and end tree to view in tree structures.
        /// </summary>
        public bool TreeStructures
        {
            get
            {
                return this.m_bTreeStructures;
            }
            set
            {
                this.m_bTreeStructures = value;
                this.OnPropertyChanged("TreeStructures");
            }
        }

        /// <summary>
        /// Returns true to retain the value of m_bTreeStructures or m_bTreeStructuresBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeTreeStructures()
        {
            return this.IsTreeModel;
        }

        public int StartTree
        {
            get
            {
                return this.m_iStartTree;
            }
            set
            {
                this.m_iStartTree = value;
                this.OnPropertyChanged("StartTree");
            }
        }

        /// <summary>
        /// Returns true to retain the value of StartTree or StartTreeBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeStartTree()
        {
            return this.IsTreeModel;
        }
        public int EndTree
        {
            get
            {
                return this.m_iEndTree;
            }
            set
            {
                this.m_iEndTree = value;
                this.OnPropertyChanged("EndTree");
            }
        }

        /// <summary>
        /// Returns true to retain the value of EndTree or EndTreeBlue, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeEndTree()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        ///  Specifies the category from the selected dependent variable to use as the default category.
        /// </summary>
        public int SelectedDependentCategory
        {
            get
            {
                return this.m_iSelectedDependentCategory;
            }
            set
            {
                this.m_iSelectedDependentCategory = value;
                this.OnPropertyChanged("SelectedDependentCategory");
            }
        }

        /// <summary>
        /// Returns true to retain the value of SelectedDependentCategory, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeSelectedDependentCategory()
        {
            // The selected category is saved only for classification models, while
            // DependentCategories below is saved for every tree model.
            return (this.BoostedTreeClassification || this.RandomForestClassification);
        }

        public List<string> DependentCategories
        {
            get
            {
                return this.m_lDependentCategories;
            }
            set
            {
                this.m_lDependentCategories = value;
                this.OnPropertyChanged("DependentCategories");
            }
        }

        /// <summary>
        /// Returns true to retain the value of DependentCategories, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeDependentCategories()
        {
            return this.IsTreeModel;
        }

        /// <summary>
        /// FinalizedModel has no ShouldSerialize method, so it is written for every analysis type.
        /// </summary>
        public bool FinalizedModel
        {
            get
            {
                return this.m_bFinalizedModel;
            }
            set
            {
                this.m_bFinalizedModel = value;
                this.OnPropertyChanged("FinalizedModel");
            }
        }

        #endregion
        #region RANDOM FOREST SPECIFIC ITEMS

        /// <summary>
        /// This getter always returns false and has no backing field.
        /// </summary>
        [XmlIgnore]
        public bool TotalNumberOfPredictorsSelected
        {
            get
            {
                return false;
            }
        }

        public int NumberOfPredictorsInEachNode
        {
            get
            {
                return this.m_iNumPredictor;
            }
            set
            {
                this.m_iNumPredictor = value;
                this.OnPropertyChanged("NumberOfPredictorsInEachNode");
            }
        }

        /// <summary>
        /// Returns true to retain the value of m_iNumPredictor, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNumberOfPredictorsInEachNode()
        {
            // This and the other random-forest settings are saved for both forest regression and
            // forest classification, but not for boosted trees.
            return this.RandomForestRegression || this.RandomForestClassification;
        }

        public int NumberOfAdditiveTrees
        {
            get
            {
                return this.m_iNumTrees;
            }
            set
            {
                this.m_iNumTrees = value;
                this.OnPropertyChanged("NumberOfAdditiveTrees");
            }
        }

        /// <summary>
        /// Returns true to retain the value of NumberOfAdditiveTrees, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNumberOfAdditiveTrees()
        {
            return this.RandomForestClassification || this.RandomForestRegression;
        }


        /// <summary>
        /// The stopping condition switch is stored independently of NumberOfCyclesForAverage and
        /// PercentageDecrease. Those two are saved whether or not it is on.
        /// </summary>
        public bool EnableAdvanceStoppingCondition
        {
            get
            {
                return this.m_bEnableStoppingCondition;
            }
            set
            {
                this.m_bEnableStoppingCondition = value;                
                this.OnPropertyChanged("EnableAdvanceStoppingCondition");
            }
        }

        /// <summary>
        /// Returns true to retain the value of EnableStoppingCondition, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeEnableAdvanceStoppingCondition()
        {
            return this.RandomForestClassification || this.RandomForestRegression;
        }

        public int NumberOfCyclesForAverage
        {
            get
            {
                return this.m_iMeanError;
            }
            set
            {
                this.m_iMeanError = value;
                this.OnPropertyChanged("NumberOfCyclesForAverage");
            }
        }

        /// <summary>
        /// Returns true to retain the value of NumberOfCyclesForAverage, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeNumberOfCyclesForAverage()
        {
            return this.RandomForestClassification || this.RandomForestRegression;
        }

        public int PercentageDecrease
        {
            get
            {
                return this.m_iTrainingError;
            }
            set
            {
                this.m_iTrainingError = value;       
                this.OnPropertyChanged("PercentageDecrease");
            }
        }

        /// <summary>
        /// Returns true to retain the value of PercentageDecrease, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializePercentageDecrease()
        {
            return this.RandomForestClassification || this.RandomForestRegression;
        }

        public bool EqualMisclassificationCost
        {
            get
            {
                return this.m_MissclassficationCost == MissclassificationCost.Equal;
            }
            // The cost mode is a single enum, and only a true assignment changes it. Assigning
            // false leaves the enum as it is, so one of the two options always stays selected.
            // Both names are notified so that the paired buttons stay in sync. Because false is
            // ignored, the order in which XML loading sets the two flags does not matter.
            set
            {
                if (value)
                {
                    this.m_MissclassficationCost = MissclassificationCost.Equal;
                }
                this.OnPropertyChanged("EqualMisclassificationCost");
                this.OnPropertyChanged("UseUserDefinedMisclassificationCost");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MisclassficationCost, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeEqualMisclassificationCost()
        {
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }

        public bool UseUserDefinedMisclassificationCost
        {
            get { return this.m_MissclassficationCost == MissclassificationCost.UserDefined; }
            // Only true switches the enum to UserDefined. False is ignored, and both cost names
            // are notified.
            set
            {
                if (value)
                {
                    this.m_MissclassficationCost = MissclassificationCost.UserDefined;
                }
                this.OnPropertyChanged("UseUserDefinedMisclassificationCost");
                this.OnPropertyChanged("EqualMisclassificationCost");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MisclassficationCost, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeUseUserDefinedMisclassificationCost()
        {
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }

        /// <summary>
        /// The cost text is stored without a change notification. Its ShouldSerialize method is
        /// named after MisClassificationCost, not after this property.
        /// </summary>
        public string UserDefinedMisclassificationCost
        {
            get
            {
                return this.m_sMisClassificationCost;
            }
            set
            {
                this.m_sMisClassificationCost = value;
            }
        }

        /// <summary>
        /// Returns true to retain the value of MisClassificationCost, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeMisClassificationCost()
        {
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }

        public bool UseEstimatedPriors
        {
            get
            {
                return this.m_Priors == PriorProbabilities.Estimated;
            }
            // All three prior options map onto one enum, m_Priors. Only a true assignment switches
            // it, and false is ignored. All three names are notified so that the bound radio
            // buttons follow.
            set
            {
                if (value)
                {
                    this.m_Priors = PriorProbabilities.Estimated;
                }
                this.OnPropertyChanged("UseEstimatedPriors");
                this.OnPropertyChanged("UseEqualPriors");
                this.OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Returns true to retain the value of Priors, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeUseEstimatedPriors()
        {
            // Only the selected prior option is written, because each ShouldSerialize also
            // requires its own flag to be true. On load, the single true value that was stored
            // restores m_Priors, and the unwritten options leave it alone.
            return (this.BoostedTreeClassification || this.RandomForestClassification) && this.UseEstimatedPriors;
        }

        public bool UseEqualPriors
        {
            get
            {
                return this.m_Priors == PriorProbabilities.Equal;
            }
            // True switches m_Priors to Equal; false leaves the current choice in place.
            set
            {
                if (value)
                {
                    this.m_Priors = PriorProbabilities.Equal;
                }
                this.OnPropertyChanged("UseEstimatedPriors");
                this.OnPropertyChanged("UseEqualPriors");
                this.OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Returns true to retain the value of Priors, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeUseEqualPriors()
        {
            return (this.BoostedTreeClassification || this.RandomForestClassification) && this.UseEqualPriors;
        }

        public bool UseUserSpecifiedPriors
        {
            get
            {
                return this.m_Priors == PriorProbabilities.UserDefined;
            }
            // True switches m_Priors to UserDefined; false leaves it unchanged.
            set
            {
                if (value)
                {
                    this.m_Priors = PriorProbabilities.UserDefined;
                }
                this.OnPropertyChanged("UseEstimatedPriors");
                this.OnPropertyChanged("UseEqualPriors");
                this.OnPropertyChanged("UseUserSpecifiedPriors");
            }
        }

        /// <summary>
        /// Returns true to retain the value of Priors, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeUseUserSpecifiedPriors()
        {
            return (this.BoostedTreeClassification || this.RandomForestClassification) && this.UseUserSpecifiedPriors;
        }

        /// <summary>
        /// The array reference is stored as given, with no copy and no change notification. Null is
        /// accepted and clears the stored priors.
        /// </summary>
        public Double[] UserSpecifiedPriorsArray
        {
            get
            {
                return this.m_listUserSpecifiedPriorProbabilities;
            }
            set
            {
                if (value != null)
                {
                    if (value != null)
                    {
                        this.m_listUserSpecifiedPriorProbabilities = value;
                    }
                }
                else
                    this.m_listUserSpecifiedPriorProbabilities = null;
            }
        }

        /// <summary>
        /// Returns true to retain the value of m_listUserSpecifiedPriorProbabilities, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeUserSpecifiedPriors()
        {
            // The method name does not match UserSpecifiedPriorsArray, so XmlSerializer does not
            // pair it with that property.
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }

        public bool IsResponseCodeSelected
        {
            get
            {
                return this.m_bIsResponseCodeSelected;
            }
            set
            {
                this.m_bIsResponseCodeSelected = value;
                this.OnPropertyChanged("IsResponseCodeSelected");
            }
        }

        /// <summary>
        /// Returns true to retain the value of IsResponseCodeSelected, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeIsResponseCodeSelected()
        {
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }

        /// <summary>
        /// This is saved only for boosted tree classification and random forest classification.
        /// </summary>
        public string DependentVariableCode
        {
            get
            {
                return this.m_sDependentVariableCode;
            }
            set
            {
                this.m_sDependentVariableCode = value;
                this.OnPropertyChanged("DependentVariableCode");
            }
        }

        /// <summary>
        /// Returns true to retain the value of MisClassificationCost, can't use %%RESERVED%%
        /// </summary>
        public bool ShouldSerializeDependentVariableCode()
        {
            return this.BoostedTreeClassification || this.RandomForestClassification;
        }
        #endregion
    }
}
