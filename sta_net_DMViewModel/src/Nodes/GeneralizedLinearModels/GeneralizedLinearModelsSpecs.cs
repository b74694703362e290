/*
 * Holds the user's settings for a generalized linear model analysis node as a bindable view model.
 * Selecting a model index or distribution type picks a remembered link function. It also raises
 * change notifications for many computed enable and visibility flags, and the view re-reads those
 * flags. Option groups such as effect coding, model-building method and test statistic act as
 * radio groups: setting one member true pushes the others false through their setters. While the
 * macro-recording flag is set, several string properties come back wrapped in double quotes, and
 * some settings are left out of serialization. The command handlers forward to the model
 * interface, and the helper methods build syntax and response-code strings from the current values
 * and from the input spreadsheet.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using System.Windows;

    using STATISTICA.NET;
    using STATISTICA.NET.Include.Command;
    using STATISTICA.NET.Include.Support;
    
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

    /// <summary>
    /// Specifications for analysis.
    /// </summary>
    public class GeneralizedLinearModelsSpecs : Specifications
    {
        #region Member Variables

        //General Z & G options.
        private int m_iGLZmodelIndex = 6;

        /// <summary>
        /// One-shot flag read by the DistributionType setter: while true, changing the distribution
        /// clears the selected variables. ResetDisplayOnDistributionSelection sets it back to false
        /// after doing so.
        /// </summary>
        private bool m_bRefreshView;
        /// <summary>
        /// Used both as a GZDISTR value and as an index into m_iLinks, so it has to stay within
        /// that array's bounds.
        /// </summary>
        private int m_iDistributionType;
        /// <summary>
        /// Current link choice. It is copied out of m_iLinks whenever the distribution or model
        /// index changes, and written back into m_iLinks whenever LinkFunction is set.
        /// </summary>
        private int m_iLinkFunction;

        /// <summary>
        /// Link function remembered for each distribution, indexed by distribution type; it has ten
        /// entries, so indexes 0 to 9 are valid. The DistributionType setter restores the stored
        /// entry, and the LinkFunction setter overwrites it. Both setters and GLZmodelIndex index
        /// it without a bounds check, so any other index throws IndexOutOfRangeException.
        /// </summary>
        private int[] m_iLinks = {0, 1, 0, 0, 1, 0, 0, 0, 0, 0};

        /// <summary>
        /// DefaultDesign and CustomDesign start as default-on and custom-off. Each setter clears
        /// the other flag only when it is set true, so both can end up false.
        /// </summary>
        private bool m_bDefaultDesign = true;
        private bool m_bCustomDesign;
        /// <summary>
        /// Stored without quotes, and null stands for no offset. The OffsetVariable getter adds
        /// quotes only while a macro is being recorded.
        /// </summary>
        private string m_sOffsetVariable;

        /// <summary>
        /// modify Syntax to contain the selected
        /// between and within factor based on the custom
        /// design or the default design and 
        /// sweep settings if any
        /// </summary>
        /// <param name="iFlag"> flag enumeration</param>
        /// <param name="sDesign">original design</param>
        /// <param name="sDisplay">display string</param>
        /// <returns></returns>
        //
        public string ModifySyntax(int iFlag, string sDesign, string sDisplay)
        {
            String[] Values = null;
            string sTemp;
            // Each case replaces the assignment after the first occurrence of its keyword with the
            // current property value, or with sDisplay for DESIGN. Everything before the keyword
            // and everything from the next ';' onward is kept. Example: with MaxIterations at 100,
            // "A; MAXITER = 50; B" becomes "A; MAXITER  = 100; B". A flag that matches no case
            // returns sDesign unchanged.
            switch (iFlag)
            {
                case (int)FACTGENERAL.DESIGN:
                    // A split count of 2 cuts only at the first match, even when the keyword sits
                    // inside a longer token. Values[0] is the text before it and Values[1]
                    // everything after it. If the keyword is absent, Values has one element and
                    // reading Values[1] throws IndexOutOfRangeException.
                    Values = sDesign.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    // Drops the old value by keeping the remainder from the first ';' on. If no
                    // ';' follows the keyword, IndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException.
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "DESIGN  = " + sDisplay;
                    // Reassembles the text with the fresh "KEYWORD  = value" in place of the old
                    // assignment; the ';' and the text after it come from Values[1].
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.MAXSUB:
                    Values = sDesign.Split(new string[] { "MAXSUB" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    // The numeric cases format their values with ToString(), which follows the
                    // current culture; for example a double such as P1Enter can come out with a
                    // comma as the decimal separator.
                    sTemp = "MAXSUB  = " + (this.MaxSubset).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.P1ENTER:
                    Values = sDesign.Split(new string[] { "P1ENTER" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "P1ENTER  = " + (this.P1Enter).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.P2REMOVE:
                    Values = sDesign.Split(new string[] { "P2REMOVE" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "P2REMOVE  = " + (this.P2Remove).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.MAXITER:
                    Values = sDesign.Split(new string[] { "MAXITER" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "MAXITER  = " + (this.MaxIterations).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.CONVERGE:
                    Values = sDesign.Split(new string[] { "CONVERGE" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "CONVERGE   = " + (this.Converge).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
                case (int)FACTGENERAL.MAXSTEP:
                    Values = sDesign.Split(new string[] { "MAXSTEP" }, 2, StringSplitOptions.None);
                    sTemp = Values[1];
                    sTemp = sTemp.Substring(sTemp.IndexOf(';'));
                    Values[1] = sTemp;
                    sTemp = "MAXSTEP   = " + (this.MaxSteps).ToString();
                    sDesign = Values[0] + sTemp + Values[1];
                    break;
            }
            
            return sDesign;
        }

        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method, and a false result means
        /// UsePreviousVariableSelection is never written for this specification.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        #endregion
        #region Overrides (public)

        /// <summary>
        /// Gets first variable code display.
        /// </summary>
        [XmlIgnore]
        public override TextDisplay FirstVariableCodeDisplay
        {
            get
            {
                if (FirstVariableCode != null)
                {
                    // The literal 3 is compared with DistributionType directly. When it matches,
                    // the chosen code itself is shown in all three display slots; for any other
                    // distribution the display shows the generic "selected" resource text instead
                    // of the codes.
                    if (DistributionType == 3)
                    {
                        return new TextDisplay(FirstVariableCode, FirstVariableCode, FirstVariableCode);
                    }
                    else //multinomial and ordinal and general 
                    {
                        return new TextDisplay(Resource.ID_SELECTED, Resource.ID_SELECTED, Resource.ID_SELECTED);
                    }
                }
                else
                {
                    // Without a chosen response code, an empty display is returned, so the view
                    // shows nothing.
                    return new TextDisplay();
                }
            }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Gets BetweenEffectsDisplayDailog Command.
        /// </summary>
        [XmlIgnore]
        public RelayCommand BetweenEffectDisplayDailogCommand { get; private set; }

        /// <summary>
        /// Gets Ok Command.
        /// </summary>
        [XmlIgnore]
        public RelayCommand OkCommand { get; private set; }

        /// <summary>
        /// Gets Cancel Command.
        /// </summary>
        [XmlIgnore]
        public RelayCommand CancelCommand { get; private set; }

        /// <summary>
        /// Gets Offset command
        /// </summary>
        [XmlIgnore]
        public RelayCommand OffsetCommand { get; private set; }

        /// <summary>
        /// Gets SetReferenceLevel command
        /// </summary>
        [XmlIgnore]
        public RelayCommand SetRefLevelCommand { get; private set; }

        /// <summary>
        /// Gets SetScaleParams command
        /// </summary>
        [XmlIgnore]
        public RelayCommand SetScaleParamsCommand { get; private set; }
        #endregion
        #region Command Implementations

        /// <summary>
        /// Occurs when user clicks the SetScaleParams button.
        /// </summary>
        public void SetScaleParams(object val)
        {
            // Each button handler here follows the same pattern. It does nothing until
            // ModelInterface and ParametersObject are both set (WireCommands assigns the latter),
            // then raises the matching IGLZModel event with ParametersObject wrapped in the event
            // arguments. If ModelInterface does not implement IGLZModel, the 'as' cast yields null
            // and the call throws NullReferenceException.
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_SetScaleParams(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Occurs when user clicks the SetReferenceLevel button.
        /// </summary>
        public void SetReferenceLevel(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_SetReferenceLevel(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// /// Occurs when user clicks the Define Effects button under the Between Factor
        /// </summary>
        public void BetweenEffectDisplayDailog(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_BetweenEffectDisplayDailog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// The OK and Cancel handlers only raise the model events; closing the dialog and keeping
        /// or discarding the settings are up to the event receiver.
        /// </summary>
        public void OkButton(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_OkButton(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public void CancelButton(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_CancelButton(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public void Offset(object val)
        {
            if (ModelInterface != null && ParametersObject != null)
            {
                (ModelInterface as IGLZModel).event_Offset(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Occurs when user selects response variables.
        /// </summary>
        public override void DependentCodesSelection(object val)
        {
            // Unlike the button handlers, this one checks only ModelInterface, calls through the
            // base interface without the IGLZModel cast, and passes this specification rather than
            // ParametersObject as the event payload.
            if (ModelInterface != null)
            {
                ModelInterface.event_DependentCodesSelection(val, new ViewModelEventArgs(this));
            }
        }

        #endregion

        /// <summary>
        /// Wires commands.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base wiring runs first. ParametersObject is then stored before the commands are
            // created, so every handler reads the parameters object at execution time. Until this
            // method runs, all six command properties are null, and bindings to them do nothing.
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            //Set the Bind events for these commands.
            SetScaleParamsCommand = new RelayCommand(SetScaleParams);
            SetRefLevelCommand = new RelayCommand(SetReferenceLevel);
            OffsetCommand = new RelayCommand(Offset);
            BetweenEffectDisplayDailogCommand = new RelayCommand(BetweenEffectDisplayDailog);
            OkCommand = new RelayCommand(OkButton);
            CancelCommand = new RelayCommand(CancelButton);
        }

        #region Refresh View

        /// <summary>
        /// To refresh the model view when distribution is selected.
        /// </summary>
        [XmlIgnore]
        public bool RefreshView
        {
            get
            {
                return m_bRefreshView;
            }
            set
            {
                // Only stores the value and notifies; the clearing it arms happens in the next
                // DistributionType assignment.
                m_bRefreshView = value;
                OnPropertyChanged("RefreshView");
            }
        }

        #endregion

        #region Specs Properties (public)

        /// <summary>
        /// Gets or sets Logit Link Function listbox Visibility.
        /// </summary>
        [XmlIgnore]
        public System.Windows.Visibility LinkFunctionLogitListVisibility
        {
            get
            {
                // Visible for binomial, ordinal multinomial and beta distributions. The list is
                // Hidden rather than Collapsed, so it keeps its layout space when not shown.
                if (DistributionType == (int)GZDISTR.GZDISTRBINOMIAL || DistributionType == (int)GZDISTR.GZDISTRORDINALMULTINOMIAL || DistributionType == (int)GZDISTR.GZDISTRBETA) //binomial or ordinal multinomial or beta
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            {
                // The setter ignores its value. Assigning anything only makes the view re-read the
                // getter, and the same pattern holds for the other computed flags in this region.
                OnPropertyChanged("LinkFunctionLogitListVisibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility LinkFunctionLogPowerListVisibility
        {
            get
            {
                // Visible for normal, Poisson, exponential, gamma, Tweedie and negative binomial
                // distributions; these six do not overlap with the logit-list distributions or the
                // multinomial-list distribution.
                if (DistributionType == (int)GZDISTR.GZDISTRNORMAL || DistributionType == (int)GZDISTR.GZDISTRPOISSON
                    || DistributionType == (int)GZDISTR.GZDISTREXPONENTIAL || DistributionType == (int)GZDISTR.GZDISTRGAMMA 
                    || DistributionType == (int)GZDISTR.GZDISTRTWEEDIE || DistributionType == (int)GZDISTR.GZDISTRNEGBINOMIAL) 
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            {
                OnPropertyChanged("LinkFunctionLogPowerListVisibility");
            }
        }

        [XmlIgnore]
        public System.Windows.Visibility LinkFunctionLogMultinomialListVisibility
        {
            get
            {
                // Visible only for the (non-ordinal) multinomial distribution, so for any
                // distribution exactly one of the three link lists is visible or none at all.
                if (DistributionType == (int)GZDISTR.GZDISTRMULTINOMIAL)
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
            set
            {
                OnPropertyChanged("LinkFunctionLogMultinomialListVisibility");
            }
        }

        /// <summary>
        /// Gets or sets EnableHL groups.
        /// </summary>
        [XmlIgnore]
        public bool EnableHLgroups
        {
            get
            {
                // True only for the binomial distribution. Both the DistributionType and
                // GLZmodelIndex setters notify this name so the view can refresh it.
                if (DistributionType == (int)GZDISTR.GZDISTRBINOMIAL)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("EnableHLgroups");
            }
        }

        /// <summary>
        /// Get sets diatributionType based on Index.
        /// </summary>
        public int GLZmodelIndex
        {
            get
            {
                return m_iGLZmodelIndex;
            }
            set
            {
                // Stores the index first, then goes through the DistributionType setter rather
                // than the field. That way the link restore, the optional variable reset and the
                // beta adjustments all run. Indexes 0 and 1 both map to binomial, and 3 and 4 both
                // map to ordinal multinomial. Any index from 10 up, or below 0, sets no
                // distribution and throws at the m_iLinks lookup below.
                m_iGLZmodelIndex = value;
                if (value == 0)	//Logistic Regression - Binomial
                {
                    DistributionType = (int)GZDISTR.GZDISTRBINOMIAL;

                }
                else if (value == 1) //Probit Response Model
                {
                    DistributionType = (int)GZDISTR.GZDISTRBINOMIAL;
                }
                else if (value == 2)	//Logistic Regression - Multinomial
                {
                    DistributionType = (int)GZDISTR.GZDISTRMULTINOMIAL;
                }
                else if (value == 3) //Logistic Regression - Ordinal (Proportional Odds)
                {
                    DistributionType = (int)GZDISTR.GZDISTRORDINALMULTINOMIAL;
                }
                else if (value == 4) //Probit Response Model - Ordinal (Proportional Odds)
                {
                    DistributionType = (int)GZDISTR.GZDISTRORDINALMULTINOMIAL;
                }
                else if (value == 5) //Poisson Regression
                {
                    DistributionType = (int)GZDISTR.GZDISTRPOISSON;
                }
                else if (value == 6) //Normal Regression
                {
                    DistributionType = (int)GZDISTR.GZDISTRNORMAL;
                }
                else if (value == 7) //Tweedie Regression
                {
                    DistributionType = (int)GZDISTR.GZDISTRTWEEDIE;
                }
                else if (value == 8) //Negative Binomial Regression
                {
                    DistributionType = (int)GZDISTR.GZDISTRNEGBINOMIAL;
                }
                else if (value == 9) //Beta Regression
                {
                    DistributionType = (int)GZDISTR.GZDISTRBETA;
                    // For beta, a stepwise, forward-entry or backward-removal choice is replaced
                    // by all effects, which clears those four and BestSubset. Likelihood is then
                    // selected, which clears LikelihoodScore and AkaikeIC. The DistributionType
                    // setter has already applied the same two adjustments.
                    if (BackwardRemoval || ForwardEntry || BackwardStepwise || ForwardStepwise)
                    {
                        Alleffects = true;
                    }
                    Likelihood = true;
                }
                // Takes the link from m_iLinks at the model index, replacing the entry the
                // DistributionType setter just restored by distribution. Example: index 1 with the
                // initial array gives link 1, while the binomial entry may hold a different value.
                m_iLinkFunction = m_iLinks[m_iGLZmodelIndex];
                // Notifies the link-list, binomial, beta and HL-group flags so the view re-reads
                // them after the index change. The DistributionType setter has already raised its
                // own, wider set of names.
                OnPropertyChanged("GLZmodelIndex");
                OnPropertyChanged("DistributionType");
                OnPropertyChanged("LinkFunction");
                OnPropertyChanged("LinkFunctionLogitListVisibility");
                OnPropertyChanged("LinkFunctionLogPowerListVisibility");
                OnPropertyChanged("LinkFunctionLogMultinomialListVisibility");
                OnPropertyChanged("BinomialVisibility");
                OnPropertyChanged("IsBetaDistribution");
                OnPropertyChanged("EnableHLgroups");
            }
        }

        /// <summary>
        /// Gets or sets distribution type.
        /// </summary>
        public int DistributionType
        {
            get
            {
                return m_iDistributionType;
            }
            set
            {
                m_iDistributionType = value;
                // Restores this distribution's last link from m_iLinks. An out-of-range value
                // throws here after the field has already been updated.
                m_iLinkFunction = m_iLinks[m_iDistributionType];

                // While RefreshView is set, a distribution change clears the variable selections,
                // unless a code variable came from a macro. Afterwards the flag is off, so later
                // changes keep the variables.
                if (RefreshView)
                {
                    ResetDisplayOnDistributionSelection();
                }
                // Beta forces the likelihood test statistic and replaces a stepwise, entry or
                // removal model-building method with all effects; BestSubset is not in the
                // condition and stays as it is.
                if (m_iDistributionType == (int)GZDISTR.GZDISTRBETA)
                {
                    Likelihood = true;
                    if (BackwardRemoval || ForwardEntry || BackwardStepwise || ForwardStepwise)
                    {
                        Alleffects = true;
                    }
                }

                // These are the names of every computed flag that depends on the distribution, so
                // bound controls re-evaluate their getters. Reading EnableIntercept in response
                // can also clear Nointercept.
                OnPropertyChanged("DistributionType");
                OnPropertyChanged("EnableHLgroups");
                OnPropertyChanged("EnableAgggregationandOthers");
                OnPropertyChanged("LinkFunctionLogitListVisibility");
                OnPropertyChanged("LinkFunctionLogPowerListVisibility");
                OnPropertyChanged("LinkFunctionLogMultinomialListVisibility");
                OnPropertyChanged("LinkFunction");
                OnPropertyChanged("EnableDispersionParam");
                OnPropertyChanged("EnableTweedieParam");
                OnPropertyChanged("EnableIntercept");
                OnPropertyChanged("EnableAggregation");
                OnPropertyChanged("EnableOverDispersion");
                OnPropertyChanged("IsResponseCodeEnabled");
                OnPropertyChanged("EnableProbPlot");
                OnPropertyChanged("IsBinomial");
                OnPropertyChanged("IsOrdinalMultinomial");
                OnPropertyChanged("BinomialVisibility");
                OnPropertyChanged("IsBetaDistribution");
            }
        }

        /// <summary>
        /// Gets or sets link function.
        /// </summary>
        public int LinkFunction
        {
            get
            {
                return m_iLinkFunction;
            }
            set
            {
                // Also writes the value into m_iLinks at the current distribution, so switching
                // away and back restores it. Example: link 1 under distribution 0, a switch to 5
                // and back to 0 gives link 1 again. EnablePowerParam and BinomialVisibility depend
                // on the link and are notified.
                m_iLinkFunction = value;
                m_iLinks[m_iDistributionType] = value;
                OnPropertyChanged("LinkFunction");
                OnPropertyChanged("EnablePowerParam");
                OnPropertyChanged("BinomialVisibility");
            }
        }

        /// <summary>
        /// Gets or sets link values.
        /// </summary>
        public int[] Links
        {
            get
            {
                // Returns null while a macro is being recorded, so the link array is left out of
                // the recorded settings.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) 
                    return null;
                return m_iLinks;
            }
            set
            {
                // Replaces the array reference itself, so later changes made through the caller's
                // array show up here. An array with fewer entries than a distribution index makes
                // the link lookups throw.
                m_iLinks = value;
                OnPropertyChanged("Links");
            }
        }

        /// <summary>
        /// Gets or sets DefaultDesign.
        /// </summary>
        public bool DefaultDesign
        {
            get
            {
                return m_bDefaultDesign;
            }
            set
            {
                // Turning the default design on clears the custom flag directly through the field,
                // so no setter recursion happens. It also notifies FactorialBetweenEffectDisplay,
                // whose getter rebuilds the default text.
                m_bDefaultDesign = value;
                if (value)
                {
                    m_bCustomDesign = false;
                }
                OnPropertyChanged("DefaultDesign");
                OnPropertyChanged("CustomDesign");
                OnPropertyChanged("FactorialBetweenEffectDisplay");
            }
        }

        /// <summary>
        /// Gets or sets CustomDesign.
        /// </summary>
        public bool CustomDesign
        {
            get
            {
                return m_bCustomDesign;
            }
            set
            {
                // Turning the custom design on clears the default flag through the field. After
                // that, both between-effects getters return the stored text instead of rebuilding
                // it.
                m_bCustomDesign = value;
                if (value)
                {
                    m_bDefaultDesign = false;
                }
                OnPropertyChanged("CustomDesign");
                OnPropertyChanged("DefaultDesign");
             }
        }

        /// <summary>
        /// Backing text shared by BetweenEffectDisplay and FactorialBetweenEffectDisplay. Under the
        /// default design each getter overwrites it in its own format, so the value depends on
        /// which getter ran last.
        /// </summary>
        private string m_sBetweenEffectsDisplay;

        /// <summary>
        /// Determines if BetweenEffectDisplay should be serialized.
        /// </summary>
        /// 
        public bool ShouldSerializeBetweenEffectDisplay()
        {
            // Only a custom design's effect text is written out; a default design's text is
            // rebuilt from the selected variables each time it is read.
            return CustomDesign;
        }
        public string BetweenEffectDisplay
        {
            get
            {
                // Under the default design, the display is rebuilt on every read. Names from
                // ThirdVariableString come first, then names from SecondVariableString, each
                // single-quoted and joined with " + ". Without an InputDescriptor both lists are
                // null and the result is an empty string.
                if (!CustomDesign)
                {
                    int count = 0;
                    StringBuilder sb = new StringBuilder();

                    //create default design between effects display
                    string[] arrWithinFactors = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(ThirdVariableString) : null;
                    string[] arrBetaFactors = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(SecondVariableString) : null;
                    //within
                    if (arrWithinFactors != null && arrWithinFactors.Length > 0)
                    {
                        // Example: lists [A, B] and [C] give "'A' + 'B' + 'C'". The loop stops one
                        // short so that no trailing separator follows the last name.
                        for (count = 0; count < arrWithinFactors.Length - 1; count++)
                        {
                            sb.Append("'" + arrWithinFactors[count] + "' + ");
                        }
                        sb.Append("'" + arrWithinFactors[arrWithinFactors.Length - 1] + "'");
                        // The joining " + " is added only when the second list also has names, so
                        // a single non-empty list produces no dangling separator.
                        if (arrBetaFactors != null && arrBetaFactors.Length > 0)
                        {
                            sb.Append(" + ");
                        }
                    }
                    //between
                    if (arrBetaFactors != null && arrBetaFactors.Length > 0)
                    {
                        for (count = 0; count < arrBetaFactors.Length - 1; count++)
                        {
                            sb.Append("'" + arrBetaFactors[count] + "' + ");
                        }
                        sb.Append("'" + arrBetaFactors[arrBetaFactors.Length - 1] + "'");
                    }
                
                    m_sBetweenEffectsDisplay = sb.ToString();
                }

                //for interactive macro run in case user stored default values which are not meet
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sBetweenEffectsDisplay != null)
                {
                    // In macro recording, the text is wrapped in double quotes, and any double
                    // quotes inside are turned into single quotes so the outer quoting stays
                    // intact. Example: stored 'A' + 'B' is returned as "'A' + 'B'" with
                    // surrounding double quotes.
                    return "\"" + m_sBetweenEffectsDisplay.Replace('"', '\'') + "\"";
                }
                else 
                {
                    return m_sBetweenEffectsDisplay;
                }
            }
            set
            {
                m_sBetweenEffectsDisplay = value;
                OnPropertyChanged("BetweenEffectDisplay");
            }
        }

        private int m_iMethodDegree = 2;
        /// <summary>
        /// Gets or sets MethodDegree.
        /// </summary>
        public int MethodDegree
        {
            get
            {                
                return m_iMethodDegree;
            }
            set
            {
                m_iMethodDegree = value;
                OnPropertyChanged("MethodDegree");
                OnPropertyChanged("EffectInBetweenDesign");
            }
        }
        /// <summary>
        /// This function decide if the methodDegree should in the macro
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeMethodDegree()
        {
            // The degree is written only when the parameters object is a GLZFactorialANOVA and the
            // design is custom; in every other case it is omitted.
            if (this.ParametersObject is GLZFactorialANOVA && this.CustomDesign)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets or sets BetweenEffectDisplay.
        /// </summary>
        [XmlIgnore]
        public string FactorialBetweenEffectDisplay
        {
            get
            {
                // Same default-design rebuild as BetweenEffectDisplay but in the factorial form:
                // each name in double quotes, joined with " | ". Example: [A, B] and [C] give "A"
                // | "B" | "C" with each name quoted. This property is XmlIgnore and has no
                // macro-recording branch.
                if (!CustomDesign)
                {
                    int count = 0;
                    string sBetaFactors = "";

                    //create default design between effects display
                    string[] arrWithinFactors = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(ThirdVariableString) : null;
                    string[] arrBetaFactors = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(SecondVariableString) : null;
                    if (arrWithinFactors != null && arrWithinFactors.Length > 0)
                    {
                        for (count = 0; count < arrWithinFactors.Length - 1; count++)
                        {
                            sBetaFactors = sBetaFactors + "\"" + arrWithinFactors[count] + "\" | ";
                        }
                        sBetaFactors = sBetaFactors + "\"" + arrWithinFactors[arrWithinFactors.Length - 1] + "\"";

                        if (arrBetaFactors != null && arrBetaFactors.Length > 0)
                        {
                            sBetaFactors += " | ";
                        }
                    }

                    if (arrBetaFactors != null && arrBetaFactors.Length > 0)
                    {
                        for (count = 0; count < arrBetaFactors.Length - 1; count++)
                        {
                            sBetaFactors = sBetaFactors + "\"" + arrBetaFactors[count] + "\" | ";
                        }
                        sBetaFactors = sBetaFactors + "\"" + arrBetaFactors[arrBetaFactors.Length - 1] + "\"";
                    }

                    // Overwrites the shared text, so a following BetweenEffectDisplay read under a
                    // custom design would see this bar-separated form.
                    m_sBetweenEffectsDisplay = sBetaFactors;

                }
                return m_sBetweenEffectsDisplay;
            }
            set
            {
                m_sBetweenEffectsDisplay = value;
                OnPropertyChanged("FactorialBetweenEffectDisplay");
            }
        }

        private bool m_bFactorialSigmaRestricted = true;
        /// <summary>
        ///  Gets or sets Effect Coding - Sigma Restricted.
        /// </summary>
        public bool SigmaRestricted
        {
            get
            {
                return m_bFactorialSigmaRestricted;
            }
            set
            {
                // Setting true sets the other two coding flags false through their setters. Those
                // setters do not cascade further on false, so the recursion stops after one level.
                // Setting the only true flag to false leaves no coding selected.
                m_bFactorialSigmaRestricted = value;
                if (value)
                {
                    this.Overparameterized = false;
                    this.Ref = false;
                }
                OnPropertyChanged("SigmaRestricted");
                OnPropertyChanged("Overparameterized");
                OnPropertyChanged("Ref");
            }
        }

        private bool m_bFactorialOverparameterized = false;
        /// <summary>
        /// Gets or sets Effect Coding - Overparameterzed.
        /// </summary>
        public bool Overparameterized
        {
            get
            {
                return m_bFactorialOverparameterized;
            }
            set
            {
                m_bFactorialOverparameterized = value;
                if (value)
                {
                    this.SigmaRestricted = false;
                    this.Ref = false;
                }
                OnPropertyChanged("SigmaRestricted");
                OnPropertyChanged("Overparameterized");
                OnPropertyChanged("Ref");
            }
        }

        private bool m_bFactorialRef = false;
        /// <summary>
        /// Gets or sets Effect Coding - Reference Cell Coding.
        /// </summary>
        public bool Ref
        {
            get
            {
                return m_bFactorialRef;
            }
            set
            {
                m_bFactorialRef = value;
                if (value)
                {
                    this.Overparameterized = false;
                    this.SigmaRestricted = false;
                }
                OnPropertyChanged("SigmaRestricted");
                OnPropertyChanged("Overparameterized");
                OnPropertyChanged("Ref");
            }
        }

        private string m_sRefLevels;
        /// <summary>
        /// Gets/sets Reference Levels.
        /// </summary>
        public string ReferenceLevels
        {
            get
            {
                // While a macro is being recorded and levels exist, the text is returned wrapped
                // in double quotes, with its own double quotes changed to single quotes. Null is
                // returned as null.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sRefLevels != null)
                {
                    return "\"" + m_sRefLevels.Replace('"', '\'') + "\"";
                }
                else
                {
                    return m_sRefLevels;
                }
            }
            set
            {
                m_sRefLevels = value;
                OnPropertyChanged("ReferenceLevels");
            }
        }

        /// <summary>
        /// Display for the offset list box. It is kept in step by the OffsetVariable setter, and
        /// XmlIgnore keeps it out of serialization.
        /// </summary>
        private TextDisplay m_OffsetVariablesDisplay = new TextDisplay();

        /// <summary>
        /// Gets/sets Offset listbox text.
        /// </summary>
        [XmlIgnore]
        public TextDisplay OffsetTextDisplay
        {
            get
            {
                return m_OffsetVariablesDisplay;
            }
            set
            {
                m_OffsetVariablesDisplay = value;
                OnPropertyChanged("OffsetTextDisplay");
            }
        }

        private bool m_bNointercept;
        /// <summary>
        /// Gets or sets Nointercept.
        /// </summary>
        public bool Nointercept
        {
            get
            {
                return m_bNointercept;
            }
            set
            {
                m_bNointercept = value;
                OnPropertyChanged("Nointercept");
            }
        }

        private bool m_bAlleffects = true;
        /// <summary>
        /// Gets/sgets AllEffects.
        /// </summary>
        public bool Alleffects
        {
            get
            {
                return m_bAlleffects;
            }
            set
            {
                // Choosing all effects clears the five model-building methods through their
                // setters before storing its own flag. It notifies IsModelBuilding, which the
                // other methods get indirectly when they set Alleffects false.
                if (value == true)
                {
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bAlleffects = value;
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("BestSubset");
                OnPropertyChanged("IsModelBuilding");
            }
        }

        private bool m_bForwardStepwise;
        /// <summary>
        /// Gets or sets ForwardStepwise.
        /// </summary>
        public bool ForwardStepwise
        {
            get
            {
                return m_bForwardStepwise;
            }
            set
            {
                // Each of the six model-building setters (all effects, forward or backward
                // stepwise, forward entry, backward removal, best subset) follows this pattern.
                // Setting true clears the other five through their setters, whose false branches
                // do not cascade. The flag itself is stored only after that, so the value just set
                // is not undone by the clearing.
                if (value == true)
                {
                    this.Alleffects = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bForwardStepwise = value;
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("BestSubset");
                OnPropertyChanged("EnableAdvsOptions");
            }
        }

        private bool m_bBackwardStepwise;
        /// <summary>
        /// Gets or sets BackwardStepwise.
        /// </summary>
        public bool BackwardStepwise
        {
            get
            {
                return m_bBackwardStepwise;
            }
            set
            {
                if (value == true)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bBackwardStepwise = value;
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("BestSubset");
                OnPropertyChanged("EnableAdvsOptions");
            }
        }

        private bool m_bForwardEntry;
        /// <summary>
        /// Gets or sets ForwardEntry.
        /// </summary>
        public bool ForwardEntry
        {
            get
            {
                return m_bForwardEntry;
            }
            set
            {
                if (value == true)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.BackwardRemoval = false;
                    this.BestSubset = false;
                }
                m_bForwardEntry = value;
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("BestSubset");
                OnPropertyChanged("EnableAdvsOptions");
            }
        }

        private bool m_bBackwardRemoval;
        /// <summary>
        /// Gets or sets BackwardRemoval.
        /// </summary>
        public bool BackwardRemoval
        {
            get
            {
                return m_bBackwardRemoval;
            }
            set
            {
                if (value == true)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BestSubset = false;
                }
                m_bBackwardRemoval = value;
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("BestSubset");
                OnPropertyChanged("EnableAdvsOptions");
            }
        }

        private bool m_bBestSubset;
        /// <summary>
        /// Gets or sets BestSubset.
        /// </summary>
        public bool BestSubset
        {
            get
            {
                return m_bBestSubset;
            }
            set
            {
                if (value == true)
                {
                    this.Alleffects = false;
                    this.ForwardStepwise = false;
                    this.BackwardStepwise = false;
                    this.ForwardEntry = false;
                    this.BackwardRemoval = false;
                }
                // Best subset does not notify EnableAdvsOptions itself. When set true it clears
                // the four methods that do, so the advanced options still refresh to disabled.
                m_bBestSubset = value;
                OnPropertyChanged("BackwardRemoval");
                OnPropertyChanged("Alleffects");
                OnPropertyChanged("ForwardStepwise");
                OnPropertyChanged("BackwardStepwise");
                OnPropertyChanged("ForwardEntry");
                OnPropertyChanged("BestSubset");
            }
        }

        private bool m_bLikelihoodScore = true;
        /// <summary>
        /// Gets or sets LikelihoodScore.
        /// </summary>
        public bool LikelihoodScore
        {
            get
            {
                return m_bLikelihoodScore;
            }
            set
            {
                if (value == true)
                {
                    this.Likelihood = false;
                    this.AkaikeIC = false;
                }
                // Under the beta distribution the score statistic cannot stay selected: the field
                // is forced false whatever value arrives. Setting it true for beta therefore first
                // clears Likelihood and AkaikeIC and then stores false, which leaves none of the
                // three selected.
                if (DistributionType != (int)GZDISTR.GZDISTRBETA)
                {
                    m_bLikelihoodScore = value;
                }
                else 
                {
                    m_bLikelihoodScore = false;
                }
                OnPropertyChanged("LikelihoodScore");
                OnPropertyChanged("Likelihood");
                OnPropertyChanged("AkaikeIC");
            }
        }

        private bool m_bLikelihood;
        /// <summary>
        /// Gets or sets Likelihood.
        /// </summary>
        public bool Likelihood
        {
            get
            {
                return m_bLikelihood;
            }
            set
            {
                // Likelihood, LikelihoodScore and AkaikeIC form a radio group; setting one true
                // clears the other two through their setters, whose false branches stop the
                // recursion.
                if (value == true)
                {
                    this.LikelihoodScore = false;
                    this.AkaikeIC = false;
                }
                m_bLikelihood = value;
                OnPropertyChanged("Likelihood");
                OnPropertyChanged("LikelihoodScore");
                OnPropertyChanged("AkaikeIC");
            }
        }

        private bool m_bAkaikeIC;
        /// <summary>
        /// Gets or sets AkaikeIC.
        /// </summary>
        public bool AkaikeIC
        {
            get
            {
                return m_bAkaikeIC;
            }
            set
            {
                if (value == true)
                {
                    this.LikelihoodScore = false;
                    this.Likelihood = false;
                }
                m_bAkaikeIC = value;
                OnPropertyChanged("AkaikeIC");
                OnPropertyChanged("Likelihood");
                OnPropertyChanged("LikelihoodScore");
            }
        }

        private int m_iSweepDelta = 7;
        /// <summary>
        /// Gets or sets SweepDelta.
        /// </summary>
        public int SweepDelta
        {
            get
            {
                return m_iSweepDelta;
            }
            set
            {
                m_iSweepDelta = value;
                OnPropertyChanged("SweepDelta");
            }
        }

        /// <summary>
        /// Read by ModifySyntax to rewrite the MAXITER assignment; Converge, P1Enter, P2Remove,
        /// MaxSteps and MaxSubset feed the CONVERGE, P1ENTER, P2REMOVE, MAXSTEP and MAXSUB cases
        /// the same way.
        /// </summary>
        private int m_iMaxIterarions = 100;
        /// <summary>
        /// Gets or sets SMaxIterarions.
        /// </summary>
        public int MaxIterations
        {
            get
            {
                return m_iMaxIterarions;
            }
            set
            {
                m_iMaxIterarions = value;
                OnPropertyChanged("MaxIterations");
            }
        }

        private int m_iConverge = 7;
        /// <summary>
        /// Gets or sets Converge.
        /// </summary>
        public int Converge
        {
            get
            {
                return m_iConverge;
            }
            set
            {
                m_iConverge = value;
                OnPropertyChanged("Converge");
            }
        }

        /// <summary>
        /// P1Enter and P2Remove are doubles. The default is
        /// 0.05.
        /// </summary>
        private double m_dP1Enter = 0.05;
        /// <summary>
        /// Gets or sets P1Enter.
        /// </summary>
        public double P1Enter
        {
            get
            {
                return m_dP1Enter;
            }
            set
            {
                m_dP1Enter = value;
                OnPropertyChanged("P1Enter");
            }
        }

        private int m_iMaxSteps = 100;
        /// <summary>
        /// Gets or sets MaxSteps.
        /// </summary>
        public int MaxSteps
        {
            get
            {
                return m_iMaxSteps;
            }
            set
            {
                m_iMaxSteps = value;
                OnPropertyChanged("MaxSteps");
            }
        }

        private double m_dP2Remove = 0.05;
        /// <summary>
        /// Gets or sets P2Remove.
        /// </summary>
        public double P2Remove
        {
            get
            {
                return m_dP2Remove;
            }
            set
            {
                m_dP2Remove = value;
                OnPropertyChanged("P2Remove");
            }
        }

        private int m_iMaxSubset = 200;
        /// <summary>
        /// Gets or sets MaxSubset.
        /// </summary>
        public int MaxSubset
        {
            get
            {
                return m_iMaxSubset;
            }
            set
            {
                m_iMaxSubset = value;
                OnPropertyChanged("MaxSubset");
            }
        }


        /// <summary>
        /// Gets or sets Offset variable.
        /// </summary>
        public string OffsetVariable
        {
            get
            {
                // In macro mode the value is always quoted, and a missing offset is recorded as
                // the quoted "none" resource text rather than left empty.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_sOffsetVariable != null ? "\"" + m_sOffsetVariable + "\"" : "\"" + Resource.RESOURCE_DISPLAY_NONE + "\"";
                }
                else
                {
                    return m_sOffsetVariable;
                }
            }
            set
            {
                // The "none" resource text is treated as no offset and stored as null, so null
                // stays the single representation of "no offset".
                if (value != Resource.RESOURCE_DISPLAY_NONE)
                {
                    m_sOffsetVariable = value;
                }
                else
                {
                    m_sOffsetVariable = null;
                }
                // The list box shows the offset name in all three display slots, or an empty
                // display when there is no offset.
                if (m_sOffsetVariable != null)
                {
                    OffsetTextDisplay = new TextDisplay(value, value, value);
                }
                else
                {
                    OffsetTextDisplay = new TextDisplay();
                }
                OnPropertyChanged("OffsetVariable");
            }
        }           

        /// <summary>
        /// Gets or sets Categorical predictors (between) in design.
        /// </summary>
        [XmlIgnore]
        public bool IsCategoricalFactorSelected
        {
            get
            {
                // True when at least one variable is in the second list;
                // IsSingleCategoricalPredictor below is true only when exactly one is.
                if (SecondVariablesCount > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("IsCategoricalFactorSelected");
            }
        }

        /// <summary>
        /// Gets or sets Categorical predictors (between) in default design.
        /// </summary>
        [XmlIgnore]
        public bool IsSingleCategoricalPredictor
        {
            get
            {
                if (this.SecondVariablesCount == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("IsSingleCategoricalPredictor");
            }
        }

        /// <summary>
        /// Gets or sets Model building.
        /// </summary>
        [XmlIgnore]
        public bool IsModelBuilding
        {
            get
            {
                // Derived from Alleffects alone, so it is true whenever any other model-building
                // method is chosen, or when none is chosen at all.
                return !this.Alleffects;
            }
            set
            {
                OnPropertyChanged("IsModelBuilding");
            }
        }

        [XmlIgnore]
        public bool EnableAdvsOptions
        {
            get
            {
                // True for the four stepwise, entry and removal methods. Best subset and all
                // effects leave the advanced options disabled.
                if (this.ForwardEntry || this.BackwardRemoval || this.BackwardStepwise || this.ForwardStepwise)
                {
                    return true;
                }
                else return false;
            }
            set
            {
                OnPropertyChanged("EnableAdvsOptions");
            }
        }

        /// <summary>
        /// Get/ Sets convariates listbox item source union of between and contionues predictors
        /// </summary>
        [XmlIgnore]
        public string[] ContinuousPredictorListItemSource
        {
            get
            {
                // Only the custom-design parameters object with at least one continuous predictor
                // gets a list; every other case returns null, which leaves the covariate list
                // empty.
                if (ThirdVariablesCount >= 1 && ParametersObject != null && ParametersObject is GLZCustomDesign)
                {
                    if (InputDescriptor == null) return null;
                    return InputDescriptor.VariablesStringToArray(ThirdVariableString);
                }
                return null;
            }
            set
            {
                OnPropertyChanged("ContinuousPredictorListItemSource");
            }
        }

        /// <summary>
        /// Get/ Sets  categorical between listbox  
        /// </summary>
        [XmlIgnore]
        public string[] CategoricalProfilerItemSource
        {
            get
            {
                if (InputDescriptor == null) return null;
                return InputDescriptor.VariablesStringToArray(SecondVariableString);
            }
            set
            {
                OnPropertyChanged("CategoricalProfilerItemSource");
            }
        }

        /// <summary>
        /// Gets/sets enable intercept specification.
        /// </summary>
        [XmlIgnore]
        public bool EnableIntercept
        {
            get
            {
                // Reading this for an ordinal multinomial distribution also resets Nointercept to
                // false through its setter, raising a change notification. So any binding that
                // reads this flag clears a "no intercept" choice for that distribution.
                if (this.DistributionType == (int)GZDISTR.GZDISTRORDINALMULTINOMIAL)
                {
                    if (Nointercept == true)
                    {
                        Nointercept = false;
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {               
                OnPropertyChanged("EnableIntercept");
            }
        }
        
        /// <summary>
        /// Gets/sets enable Power paramter.
        /// </summary>
        [XmlIgnore]
        public bool EnablePowerParam
        {
            get
            {
                // The check assumes the binomial-to-ordinal-multinomial range of GZDISTR values is
                // contiguous: values below or above it count as other distributions, and beta is
                // excluded separately. Within those, the power parameter is enabled only while the
                // link index is 1.
                if (m_iDistributionType < (int)GZDISTR.GZDISTRBINOMIAL
                    || (m_iDistributionType > (int)GZDISTR.GZDISTRORDINALMULTINOMIAL && m_iDistributionType != (int)GZDISTR.GZDISTRBETA)) //neither binomial, multinomial, ordinal nor beta
                {
                    if (m_iLinkFunction == 1)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                OnPropertyChanged("EnablePowerParam");
            }
        }

        private double m_dPowerParameter = 1.0;        
        /// <summary>
        /// Gets or sets PowerParam.
        /// </summary>
        public double PowerParameter
        {
            get
            {
                return m_dPowerParameter;
            }
            set
            {
                m_dPowerParameter = value;
                OnPropertyChanged("PowerParameter");
            }
        }

        /// <summary>
        /// this function determines if PowerParameter should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializePowerParameter()
        {
            // The power parameter is written only when it is enabled, so it is left out for the
            // distributions and links that do not use it.
            return EnablePowerParam;
        }

        /// <summary>
        /// Gets/sets enable Tweedie parameter.
        /// </summary>
        [XmlIgnore]
        public bool EnableTweedieParam
        {
            get 
            {
                // Enabled only for the Tweedie distribution; ShouldSerializeTweedieParameter
                // follows this, so the Tweedie parameter is written only for that distribution.
                if (m_iDistributionType == (int)GZDISTR.GZDISTRTWEEDIE)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("EnableTweedieParam");
            }        
        }

        private double m_dTweedieParameter = 1.5;
        /// <summary>
        /// Gets or sets TweedieParameter.
        /// </summary>
        public double TweedieParameter
        {
            get
            {
                return m_dTweedieParameter;
            }
            set
            {
                m_dTweedieParameter = value;
                OnPropertyChanged("TweedieParameter");
            }
        }

        /// <summary>
        /// this function determines if TweedieParameter should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeTweedieParameter()
        {
            return EnableTweedieParam;
        }

        /// <summary>
        /// Gets/sets enable Dispersion parameter.
        /// </summary>
        [XmlIgnore]
        public bool EnableDispersionParam
        {
            get
            {
                // Enabled only for negative binomial; ShouldSerializeDispersionParameter follows
                // this, so the dispersion value is written only for that distribution.
                if (m_iDistributionType == (int)GZDISTR.GZDISTRNEGBINOMIAL)
                    return true;
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("EnableDispersionParam");
            }
        }

        private double m_dDispersionParameter = 0;
        /// <summary>
        /// Gets or sets Dispersion Parameter.
        /// </summary>
        public double DispersionParameter
        {
            get
            {
                return m_dDispersionParameter;
            }
            set
            {
                m_dDispersionParameter = value;
                OnPropertyChanged("DispersionParameter");
            }
        }

        /// <summary>
        /// this function determines if DispersionParameter should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeDispersionParameter()
        {
            return EnableDispersionParam;
        }

        /// <summary>
        /// Gets or sets enable Aggragation.
        /// </summary>
        [XmlIgnore]
        public bool EnableAggregation
        {
            get
            {
                // Enabled inside the binomial-to-ordinal-multinomial range of GZDISTR values and
                // disabled outside it.
                if (DistributionType < (int)GZDISTR.GZDISTRBINOMIAL || DistributionType > (int)GZDISTR.GZDISTRORDINALMULTINOMIAL) //not binomial, multinomial or ordinal
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {                
                OnPropertyChanged("EnableAggregation");
            }
        }

        /// <summary>
        /// Gets or sets enable overdispersion.
        /// </summary>
        [XmlIgnore]
        public bool EnableOverDispersion
        {
            get
            {
                // '&&' binds tighter than '||', so this reads as Poisson, or any value in the
                // binomial-to-ordinal-multinomial range.
                if (DistributionType == (int)GZDISTR.GZDISTRPOISSON || DistributionType >= (int)GZDISTR.GZDISTRBINOMIAL && DistributionType <= (int)GZDISTR.GZDISTRORDINALMULTINOMIAL) //poisson, binomial, multinomial or ordinal
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {               
                OnPropertyChanged("EnableOverDispersion");
            }
        }        
        
        /// <summary>
        /// Gets or sets Response Codes enabled.
        /// </summary>
        [XmlIgnore]
        public bool IsResponseCodeEnabled
        {
            get
            {
                // Response codes need a distribution in the binomial-to-ordinal-multinomial range
                // and a chosen response variable; with no FirstVariableString the flag stays
                // false.
                if (DistributionType >= (int)GZDISTR.GZDISTRBINOMIAL && DistributionType <= (int)GZDISTR.GZDISTRORDINALMULTINOMIAL
                    && FirstVariableString != null) //binomial, multinomial or ordinal
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("IsResponseCodeEnabled");
            }
        }

        /// <summary>
        /// Gets or sets enable probibility plot.
        /// </summary>
        [XmlIgnore]
        public bool EnableProbPlot
        {
            get
            {
                return DistributionType == (int)GZDISTR.GZDISTRNORMAL;
            }
            set
            {
                OnPropertyChanged("EnableProbPlot");
            }
        }

        /// <summary>
        /// Gets or sets binomial option
        /// </summary>
        [XmlIgnore]
        public bool IsBinomial
        {
            get
            {
                return DistributionType == (int)GZDISTR.GZDISTRBINOMIAL;
            }
            set
            {
                OnPropertyChanged("IsBinomial");
            }
        }

        /// <summary>
        /// Gets or sets binomial option visibility
        /// </summary>
        [XmlIgnore]
        public Visibility BinomialVisibility
        {
            get
            {
                // Shown only for the binomial distribution with link index 0; unlike the link
                // lists it collapses, so it takes no layout space when not shown.
                if (DistributionType == (int)GZDISTR.GZDISTRBINOMIAL && LinkFunction == 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            set
            {
                OnPropertyChanged("BinomialVisibility");
            }
        }

        /// <summary>
        /// Gets or sets ordinal multinomial option
        /// </summary>
        [XmlIgnore]
        public bool IsOrdinalMultinomial
        {
            get
            {
                if (DistributionType == (int)GZDISTR.GZDISTRORDINALMULTINOMIAL)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                OnPropertyChanged("IsOrdinalMultinomial");
            }
        }

        private bool m_bUserDefinedCovariates = false;
        /// <summary>
        /// Gets or sets UserDefinedCovariates.
        /// </summary>
        public bool UserDefinedCovariates
        {
            get
            {
                return m_bUserDefinedCovariates;
            }
            set
            {
                m_bUserDefinedCovariates = value;
                OnPropertyChanged("UserDefinedCovariates");
            }
        }

        /// <summary>
        /// this function determines if userDefinedCovariates should be serialized 
        /// when covariates and factors are not empty
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeUserDefinedCovariates()
        {          
            // Written only when both the continuous and the categorical variable strings are set;
            // the same rule is used for SetCovariatesAtUserDefinedValues.
            return this.ThirdVariableString != null && this.SecondVariableString != null;
        }

        /// <summary>
        /// Numeric values paired by position with the variables in ThirdVariableString. The text
        /// form in SetCovariatesAtUserDefinedValues is rebuilt from this array on read, and parsed
        /// back into it on write.
        /// </summary>
        private double[] m_dUserDefinedFactorValues = null;
        /// <summary>
        /// Gets/sets UserDefinedValues.
        /// </summary>
        [XmlIgnore]
        public double[] UserDefinedFactorValues
        {
            get
            {
                return m_dUserDefinedFactorValues;
            }
            set
            {
                m_dUserDefinedFactorValues = value;
                OnPropertyChanged("UserDefinedFactorValues");
            }
        }

        private string m_sSetCovariatesAtUserDefinedValues;
        /// <summary>
        /// Gets/sets SetCovariatesAtUserDefinedValues.
        /// </summary>
        public string SetCovariatesAtUserDefinedValues
        {
            get
            {
                // In macro mode the stored text is returned quoted, or the quoted "none" resource
                // text when nothing is stored; the text is not rebuilt from the array in this
                // mode.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return m_sSetCovariatesAtUserDefinedValues != null ? "\"" + m_sSetCovariatesAtUserDefinedValues + "\"" : "\"" + Resource.RESOURCE_DISPLAY_NONE + "\"";
                }
                else
                {
                    int iNumCovariates = this.ThirdVariablesCount;
                    // The text is rebuilt only when the value count matches the covariate count.
                    // Otherwise the last stored text, or null, is returned unchanged.
                    if (m_dUserDefinedFactorValues != null && iNumCovariates == m_dUserDefinedFactorValues.Length)
                    {
                        m_sSetCovariatesAtUserDefinedValues = "";
                        int countVar = 0;
                        string[] covariates = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(ThirdVariableString) : null;

                        for (countVar = 0; countVar < iNumCovariates - 1; countVar++)
                        {
                            // Each covariate is written as its single-quoted name, a space and its
                            // value, with entries joined by " | ". Example: X at 1.5 and Y at 2
                            // give "'X' 1.5 | 'Y' 2". The last entry is added after the loop, so
                            // no separator trails it.
                            m_sSetCovariatesAtUserDefinedValues += string.Format("'{0}' {1} | ", covariates[countVar], UserDefinedFactorValues[countVar]);
                        }
                        
                        m_sSetCovariatesAtUserDefinedValues += string.Format("'{0}' {1}", covariates[countVar], UserDefinedFactorValues[countVar]);
                    }

                    return m_sSetCovariatesAtUserDefinedValues;
                }
            }
            set
            {
                // The "none" resource text clears both the text and the values array. Any other
                // value, including null, is stored as the new text.
                if (Resource.RESOURCE_DISPLAY_NONE != value)
                {
                    m_sSetCovariatesAtUserDefinedValues = value;

                    if (m_sSetCovariatesAtUserDefinedValues != null)
                    {
                        // Parsing reverses the getter format. Example: "'X' 1.5 | 'Y' 2" splits on
                        // '|' into two pieces. Splitting each piece on single quotes and taking
                        // its last part gives " 1.5 " and " 2". The array is resized to the piece
                        // count, so its length can differ from the number of covariates.
                        string[] pieces = m_sSetCovariatesAtUserDefinedValues.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        m_dUserDefinedFactorValues = new double[pieces.Length];
                        for (int i = 0; i < m_dUserDefinedFactorValues.Length; i++)
                        {
                            string[] tmpString = pieces[i].Split(new string[] { "'" }, StringSplitOptions.RemoveEmptyEntries);
                            try
                            {
                                m_dUserDefinedFactorValues[i] = Convert.ToDouble(tmpString[tmpString.Length - 1]);
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    // Clearing both fields means the getter has no values to rebuild from and
                    // returns null until new values arrive.
                    m_sSetCovariatesAtUserDefinedValues = null;
                    m_dUserDefinedFactorValues = null;
                }
                OnPropertyChanged("SetCovariatesAtUserDefinedValues");
            }
        }

        /// <summary>
        /// this function determines if setCovariatesAtUserDefinedValues should be serialized when covariates and factors are not empty
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeSetCovariatesAtUserDefinedValues()
        {
            return this.ThirdVariableString != null && this.SecondVariableString != null;
        }

        private string m_sScaleParameters;

        /// <summary>
        /// Gets/Sets ScaleParameters.
        /// </summary>
        public string ScaleParameters
        {
            get
            {
                // While a macro is being recorded, non-empty parameters are wrapped in double
                // quotes; null or empty text is returned as it is.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(m_sScaleParameters))
                {
                    return string.Format("\"{0}\"", m_sScaleParameters);
                }
                else
                {
                    return m_sScaleParameters;
                }
            }
            set
            {
                m_sScaleParameters = value;
                OnPropertyChanged("ScaleParameters");
            }
        }

        /// <summary>
        /// PDO, Odds, Points, Factor and MOffset are kept as strings with fixed defaults. Each
        /// ShouldSerialize method returns false while a macro is being recorded, so these five are
        /// written only outside macro recording.
        /// </summary>
        private string m_sPDO = "20";
        /// <summary>
        /// Gets or set PDO.
        /// </summary>
        public string PDO
        {
            get
            {
                return m_sPDO;
            }
            set
            {
                m_sPDO = value;
                OnPropertyChanged("PDO");
            }
        }
        /// <summary>
        /// this function determines if PDO should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializePDO()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private string m_sOdds = "50";
        /// <summary>
        /// Gets or set Odds.
        /// </summary>
        public string Odds
        {
            get
            {
                return m_sOdds;
            }
            set
            {
                m_sOdds = value;
                OnPropertyChanged("Odds");
            }
        }
        /// <summary>
        /// this function determines if Odds should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeOdds()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private string m_sPoints = "600";
        /// <summary>
        /// Gets or set Points.
        /// </summary>
        public string Points
        {
            get
            {
                return m_sPoints;
            }
            set
            {
                m_sPoints = value;
                OnPropertyChanged("Points");
            }
        }
        /// <summary>
        /// this function determines if Points should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializePoints()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        
        private string m_sFactor = "28.8539";
        /// <summary>
        /// Gets or set Factor.
        /// </summary>
        public string Factor
        {
            get
            {
                return m_sFactor;
            }
            set
            {
                m_sFactor = value;
                OnPropertyChanged("Factor");
            }
        }
        /// <summary>
        /// this function determines if Factor should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeFactor()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        
        private string m_sMOffset = "487.1230";
        /// <summary>
        /// Gets or set MOffset.
        /// </summary>
        public string MOffset
        {
            get
            {
                return m_sMOffset;
            }
            set
            {
                m_sMOffset = value;
                OnPropertyChanged("MOffset");
            }
        }
        /// <summary>
        /// this function determines if MOffset should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeMOffset()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// Gets or sets beta distribution option
        /// </summary>
        [XmlIgnore]
        public bool IsBetaDistribution
        {
            get
            {
                return DistributionType == (int)GZDISTR.GZDISTRBETA;
            }
            set
            {
                OnPropertyChanged("IsBetaDistribution");
            }
        }
        #endregion


        #region Publics (private)

        private void ResetDisplayOnDistributionSelection()
        {
            // A code variable set via a macro takes priority: the refresh flag is switched off so
            // the following block leaves all selections in place.
            if (VariablesSetViaMacro((int)Variable.Code) != null)
            {
                 RefreshView = false;
            }

            if (RefreshView)
            {
                // Clears the four variable lists and the between-effects text through their
                // setters, so bound controls see each change. The flag is then reset, so only one
                // distribution change per arming clears the selections.
                FirstVariableString = null;
                SecondVariableString = null;
                ThirdVariableString = null;
                FourthVariableString = null;
                BetweenEffectDisplay = null;
                RefreshView = false;
            }
        }

        public string GetCrossValidationCode(global::STATISTICA.InputSpreadsheet pS, bool bVarName = false)
        {
            // Builds the code expression for the test sample's first analysis variable. The form
            // is "name code" when bVarName is true, and "V<index>(code)" otherwise. Example:
            // variable 3 with code 1 gives "V3(1)".
            Array Levels;
            object TextLabel;
            pS.GetUniqueValues(TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], true, out Levels, out TextLabel);
            String[] label = HelperFunctions.ConvertToArray<string>(TextLabel);
            // An empty first text label is taken to mean the variable has no text labels, and the
            // selected code is used as written.
            if (label[0] == "")
            {
                if (bVarName)
                {
                    return String.Format("{0} {1}", TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], TestSample.CodeSelected);
                }
                else
                {
                    return String.Format("V{0}({1})", TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], TestSample.CodeSelected);
                }
            }
            else
            {
                // For text-labelled variables, the selected label is converted to its numeric
                // value through the spreadsheet's label lookup.
                Double displayValue = Convert.ToDouble(pS.get_TextLabelValue(TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], TestSample.CodeSelected, true));

                List<double> lstCodes =  Levels.OfType<double>().ToList();

                // If that value is not among the variable's unique levels, the lookup is retried
                // with surrounding double quotes trimmed from the selected code. Example: a code
                // given as "Yes" in quotes is looked up as Yes.
                if (!lstCodes.Contains(displayValue))
                {
                    displayValue = Convert.ToDouble(pS.get_TextLabelValue(TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], TestSample.CodeSelected.Trim(new char[]{'"'}), true));
                }

                if (bVarName)
                {
                    return String.Format("{0} {1}", TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], displayValue);
                }
                else
                {
                    return String.Format("V{0}({1})", TestSample.VariablesForAnalysis[(int)VarIndex.VAR1], displayValue);
                }
            }
        }

        public void SetBinomialCode(global::STATISTICA.InputSpreadsheet pS, int iVar, string sCodes)
        {
            // "*" asks for the first two unique values of the variable, joined with '-'. Numeric
            // values give "0-1", for instance, and text labels are each double-quoted. Any
            // failure, such as the variable having fewer than two values, is swallowed and leaves
            // FirstVariableCode unchanged.
            if (sCodes == "*")
            {
                try
                {
                    Array arrLevels;
                    object oTextLabels;
                    pS.GetUniqueValues(iVar, true, out arrLevels, out oTextLabels);
                    string[] arrTextLabels = HelperFunctions.ConvertToArray<string>(oTextLabels);
                    // As in GetCrossValidationCode, an empty first label selects the numeric
                    // levels instead of the text labels.
                    if (arrTextLabels[0] == "")
                    {
                        double[] arrValues = HelperFunctions.ConvertToDoubleArray(arrLevels);
                        FirstVariableCode = String.Format("{0}-{1}", arrValues[0], arrValues[1]);
                    }
                    else
                    {
                        FirstVariableCode = String.Format("\"{0}\"-\"{1}\"", arrTextLabels[0], arrTextLabels[1]);
                    }
                }
                catch { }
            }
            else
            {
                // Any other code string is stored exactly as given, without checking it against
                // the spreadsheet.
                FirstVariableCode = sCodes;
            }
        }

        #endregion
    }
}
