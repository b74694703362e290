/*
 * Keeps the option state for three network-building strategies, ANS, CNN and the subsampling
 * strategy (members prefixed SS), on top of SANNGeneralSpecifications, so a view can bind to it
 * and XmlSerializer can persist it. Each setter stores its field, enforces the pairing rule of its
 * group, then calls OnPropertyChanged for every derived property whose getter reads that field.
 * The ANS type and error choices never end with both off; the CNN and SS choices act as radio
 * pairs. Several getters filter the stored value, such as output activations masked by the error
 * function, so a read can differ from the last write. ShouldSerialize methods drop inactive
 * settings, and Validate rejects an ANS MLP setup with no activation chosen.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class SANNRegressionClassificationSpecifications : SANNGeneralSpecifications
    {
        #region ANS Strategy

        #region Error Function

        /// <summary>
        /// The three strategy switches are overridden only to add notifications. The base setter
        /// runs first, so when StrategyChanged re-announces the tab properties, their getters
        /// (MLPRBFTabName, EnableMLPRBFTab) already see the new strategy flag.
        /// </summary>
        public override bool UseANSStrategy
        {
            get { return base.UseANSStrategy; }
            set
            {
                base.UseANSStrategy = value;
                StrategyChanged();
            }
        }

        public override bool UseCNNStrategy
        {
            get { return base.UseCNNStrategy; }
            set
            {
                base.UseCNNStrategy = value;
                StrategyChanged();
            }
        }

        public override bool UseSubsamplingStrategy
        {
            get { return base.UseSubsamplingStrategy; }
            set
            {
                base.UseSubsamplingStrategy = value;
                StrategyChanged();
            }
        }

        /// <summary>
        /// Names only derived properties. MLPRBFTabName and EnableMLPRBFTab branch on the strategy
        /// flags, so without this call a bound view could keep the tab title and enabled state of
        /// the strategy that was just switched off.
        /// </summary>
        private void StrategyChanged()
        {
            OnPropertyChanged("MLPRBFTabName");
            OnPropertyChanged("EnableMLPRBFTab");
            OnPropertyChanged("RealTimeTrainingGraphTabEnabled");
        }

        /// <summary>
        /// Default state is MLP on and RBF off. The two ANS type flags act as check boxes that may
        /// both be on, but their setters never leave both off.
        /// </summary>
        private bool m_bANSUseMLPNetworkType = true;

        private bool m_bANSUseRBFNetworkType;

        public bool ANSUseRBFNetworkType
        {
            get { return m_bANSUseRBFNetworkType; }
            set
            {
                m_bANSUseRBFNetworkType = value;
                // Guard against an empty selection: when this flag is cleared while MLP is already
                // off, it is switched straight back on. Example: MLP false and RBF true, then set
                // RBF false; the field ends true, and the notification still fires so a bound
                // check box snaps back.
                if (!value && !m_bANSUseMLPNetworkType)
                {
                    m_bANSUseRBFNetworkType = true;
                }

                OnPropertyChanged("ANSUseRBFNetworkType");
            }
        }

        public bool ANSUseMLPNetworkType
        {
            get { return m_bANSUseMLPNetworkType; }
            set
            {
                m_bANSUseMLPNetworkType = value;
                // Same at-least-one guard from the MLP side. Example with the defaults: RBF false
                // and MLP true, then set MLP false; the field is forced back to true.
                if (!value && !m_bANSUseRBFNetworkType)
                {
                    m_bANSUseMLPNetworkType = true;
                }

                // The list covers every getter in this class that reads ANSUseMLPNetworkType. That
                // includes ANSUseWeightDecayHiddenLayer, which masks its stored flag with it, the
                // two analysis-kind combinations, and the tab title and enabled state.
                OnPropertyChanged("ANSUseMLPNetworkType");
                OnPropertyChanged("IsMLPTabVisible");
                OnPropertyChanged("ANSUseWeightDecayHiddenLayer");
                OnPropertyChanged("ANSInClassificationNotUsingMLPNetworkType");
                OnPropertyChanged("ANSInRegressionNotUsingMLPNetworkType");
                OnPropertyChanged("MLPRBFTabName");
                OnPropertyChanged("EnableMLPRBFTab");
            }
        }

        /// <summary>
        /// Read-only in effect: the getter combines the network type with the analysis kind, and
        /// the setter stores nothing, it only re-announces the property. XmlIgnore keeps it out of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public bool ANSInClassificationNotUsingMLPNetworkType
        {
            get { return !ANSUseMLPNetworkType && IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("ANSInClassificationNotUsingMLPNetworkType");
            }
        }

        /// <summary>
        /// Regression counterpart of the property above. It is true only when ANS has MLP off,
        /// which by the type guard means RBF alone is selected, and the analysis is regression.
        /// </summary>
        [XmlIgnore]
        public bool ANSInRegressionNotUsingMLPNetworkType
        {
            get { return !ANSUseMLPNetworkType && IsRegressionTypeAnalysis; }
            set
            {
                OnPropertyChanged("ANSInRegressionNotUsingMLPNetworkType");
            }
        }


        /// <summary>
        /// Defaults are sum-of-squares on and cross-entropy off. Unlike the CNN and SS pairs,
        /// setting one ANS error flag does not clear the other, so both can be on together.
        /// </summary>
        private bool m_bANSUseCrossEntropyErrorFunction;
        public bool ANSUseCrossEntropyErrorFunction
        {
            get { return m_bANSUseCrossEntropyErrorFunction; }
            set
            {
                // The value is written only while ANSErrorFunctionEnabled is true, which happens
                // only for classification analysis. In regression the stored flags keep their
                // values whatever the caller passes.
                if (ANSErrorFunctionEnabled)
                {
                    m_bANSUseCrossEntropyErrorFunction = value;
                }

                // The at-least-one guard runs even when the write above was skipped. Example in
                // classification: sum-of-squares false and cross-entropy true, then set
                // cross-entropy false; the field is first stored false, then forced back to true.
                if (!value && !m_bANSUseSumOfSquaresErrorFunction)
                {
                    m_bANSUseCrossEntropyErrorFunction = true;
                }

                OnPropertyChanged("ANSUseCrossEntropyErrorFunction");
            }
        }

        private bool m_bANSUseSumOfSquaresErrorFunction = true;

        public bool ANSUseSumOfSquaresErrorFunction
        {
            get { return m_bANSUseSumOfSquaresErrorFunction; }
            set
            {
                // Mirrors the cross-entropy setter: the write happens only for classification, and
                // the guard that follows forces this flag back on when both would otherwise be
                // off.
                if (ANSErrorFunctionEnabled)
                {
                    m_bANSUseSumOfSquaresErrorFunction = value;
                }

                if (!value && !m_bANSUseCrossEntropyErrorFunction)
                {
                    m_bANSUseSumOfSquaresErrorFunction = true;
                }

                // The five ANS output getters AND their stored flag with this property, so each of
                // them can change value when it flips, and all five are re-announced here.
                OnPropertyChanged("ANSUseSumOfSquaresErrorFunction");
                OnPropertyChanged("ANSOutputIdentity");
                OnPropertyChanged("ANSOutputLogistic");
                OnPropertyChanged("ANSOutputTanh");
                OnPropertyChanged("ANSOutputExponential");
                OnPropertyChanged("ANSOutputSine");
            }
        }

        /// <summary>
        /// The error-function choice is editable only for classification. The setter stores nothing
        /// and only re-announces, and ShouldSerializeANSErrorFunctionEnabled keeps the property out
        /// of the XML.
        /// </summary>
        public bool ANSErrorFunctionEnabled
        {
            get { return IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("ANSErrorFunctionEnabled");
            }
        }

        #endregion

        #region Specify Network Types

        /// <summary>
        /// Hidden-unit search ranges per network type, 3 to 11 for MLP and 9 to 12 for RBF by
        /// default. The setters accept any integer, and no ordering between minimum and maximum is
        /// enforced in this class.
        /// </summary>
        private int m_iANSMinHiddenUnitsMLP = 3;

        public int ANSMinHiddenUnitsMLP
        {
            get { return m_iANSMinHiddenUnitsMLP; }
            set
            {
                m_iANSMinHiddenUnitsMLP = value;
                OnPropertyChanged("ANSMinHiddenUnitsMLP");
            }
        }

        private int m_iANSMaxHiddenUnitsMLP = 11;

        public int ANSMaxHiddenUnitsMLP
        {
            get { return m_iANSMaxHiddenUnitsMLP; }
            set
            {
                m_iANSMaxHiddenUnitsMLP = value;
                OnPropertyChanged("ANSMaxHiddenUnitsMLP");
            }
        }

        private int m_iANSMinHiddenUnitsRBF = 9;

        public int ANSMinHiddenUnitsRBF
        {
            get { return m_iANSMinHiddenUnitsRBF; }
            set
            {
                m_iANSMinHiddenUnitsRBF = value;
                OnPropertyChanged("ANSMinHiddenUnitsRBF");
            }
        }

        private int m_iANSMaxHiddenUnitsRBF = 12;

        public int ANSMaxHiddenUnitsRBF
        {
            get { return m_iANSMaxHiddenUnitsRBF; }
            set
            {
                m_iANSMaxHiddenUnitsRBF = value;
                OnPropertyChanged("ANSMaxHiddenUnitsRBF");
            }
        }

        /// <summary>
        /// Defaults are 20 networks trained and 5 retained. Any value is accepted here, and this
        /// class sets no bound between the two counts.
        /// </summary>
        private int m_iANSNetworksToTrain = 20;

        public int ANSNetworksToTrain
        {
            get { return m_iANSNetworksToTrain; }
            set
            {
                m_iANSNetworksToTrain = value;
                OnPropertyChanged("ANSNetworksToTrain");
            }
        }

        private int m_iANSNetworksToRetain = 5;

        public int ANSNetworksToRetain
        {
            get { return m_iANSNetworksToRetain; }
            set
            {
                m_iANSNetworksToRetain = value;
                OnPropertyChanged("ANSNetworksToRetain");
            }
        }

        /// <summary>
        /// XmlSerializer calls a method named ShouldSerialize followed by a property name to decide
        /// whether to write that property. The ANS group is written only while UseANSStrategy is
        /// on, and the type flags follow that rule alone.
        /// </summary>
        public virtual bool ShouldSerializeANSUseMLPNetworkType()
        {
            return UseANSStrategy;
        }

        public virtual bool ShouldSerializeANSUseRBFNetworkType()
        {
            return UseANSStrategy;
        }

        /// <summary>
        /// Error-function flags are written only for ANS in classification. In regression they are
        /// omitted, and an object read back then keeps the field defaults: sum-of-squares on,
        /// cross-entropy off.
        /// </summary>
        public virtual bool ShouldSerializeANSUseSumOfSquaresErrorFunction()
        {
            return UseANSStrategy && ANSErrorFunctionEnabled;
        }

        public virtual bool ShouldSerializeANSUseCrossEntropyErrorFunction()
        {
            return UseANSStrategy && ANSErrorFunctionEnabled;
        }

        /// <summary>
        /// Derived from the analysis kind, so it is never written.
        /// </summary>
        public virtual bool ShouldSerializeANSErrorFunctionEnabled()
        {
            return false;
        }

        /// <summary>
        /// Range settings of a network type are written only while that type is selected, so an
        /// RBF-only ANS setup writes no MLP unit range.
        /// </summary>
        public virtual bool ShouldSerializeANSMinHiddenUnitsMLP()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSMaxHiddenUnitsMLP()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSMinHiddenUnitsRBF()
        {
            return UseANSStrategy && ANSUseRBFNetworkType;
        }

        public virtual bool ShouldSerializeANSMaxHiddenUnitsRBF()
        {
            return UseANSStrategy && ANSUseRBFNetworkType;
        }

        /// <summary>
        /// Network counts depend only on the ANS strategy being on, not on the selected types.
        /// </summary>
        public virtual bool ShouldSerializeANSNetworksToTrain()
        {
            return UseANSStrategy;
        }

        public virtual bool ShouldSerializeANSNetworksToRetain()
        {
            return UseANSStrategy;
        }

        #endregion

        #region Activation Functions

        /// <summary>
        /// Hidden-layer activation candidates for the ANS MLP search. Identity, logistic, tanh and
        /// exponential default to on and sine to off. When ANS uses MLP, Validate requires at least
        /// one of them to be on.
        /// </summary>
        private bool m_bANSHiddenIdentity = true;

        public bool ANSHiddenIdentity
        {
            get { return m_bANSHiddenIdentity; }
            set
            {
                m_bANSHiddenIdentity = value;
                OnPropertyChanged("ANSHiddenIdentity");
            }
        }

        private bool m_bANSHiddenLogistic = true;

        public bool ANSHiddenLogistic
        {
            get { return m_bANSHiddenLogistic; }
            set
            {
                m_bANSHiddenLogistic = value;
                OnPropertyChanged("ANSHiddenLogistic");
            }
        }

        private bool m_bANSHiddenTanh = true;

        public bool ANSHiddenTanh
        {
            get { return m_bANSHiddenTanh; }
            set
            {
                m_bANSHiddenTanh = value;
                OnPropertyChanged("ANSHiddenTanh");
            }
        }

        private bool m_bANSHiddenExponential = true;

        public bool ANSHiddenExponential
        {
            get { return m_bANSHiddenExponential; }
            set
            {
                m_bANSHiddenExponential = value;
                OnPropertyChanged("ANSHiddenExponential");
            }
        }

        private bool m_bANSHiddenSine;

        public bool ANSHiddenSine
        {
            get { return m_bANSHiddenSine; }
            set
            {
                m_bANSHiddenSine = value;
                OnPropertyChanged("ANSHiddenSine");
            }
        }

        /// <summary>
        /// The getter returns the stored flag only while sum-of-squares is selected. Example:
        /// m_bANSOutputIdentity true with only cross-entropy on reads false; switching
        /// sum-of-squares back on reads true again, because the field itself was never cleared.
        /// </summary>
        private bool m_bANSOutputIdentity = true;

        public bool ANSOutputIdentity
        {
            get { return m_bANSOutputIdentity && ANSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bANSOutputIdentity = value;
                OnPropertyChanged("ANSOutputIdentity");
            }
        }

        private bool m_bANSOutputLogistic = true;

        public bool ANSOutputLogistic
        {
            get { return m_bANSOutputLogistic && ANSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bANSOutputLogistic = value;
                OnPropertyChanged("ANSOutputLogistic");
            }
        }

        private bool m_bANSOutputTanh = true;

        public bool ANSOutputTanh
        {
            get { return m_bANSOutputTanh && ANSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bANSOutputTanh = value;
                OnPropertyChanged("ANSOutputTanh");
            }
        }

        private bool m_bANSOutputExponential = true;

        public bool ANSOutputExponential
        {
            get { return m_bANSOutputExponential && ANSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bANSOutputExponential = value;
                OnPropertyChanged("ANSOutputExponential");
            }
        }

        /// <summary>
        /// Sine is the only output candidate that starts off. Like the others, its getter reads
        /// false whenever sum-of-squares is off.
        /// </summary>
        private bool m_bANSOutputSine;

        public bool ANSOutputSine
        {
            get { return m_bANSOutputSine && ANSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bANSOutputSine = value;
                OnPropertyChanged("ANSOutputSine");
            }
        }

        /// <summary>
        /// Activation candidates are written only when ANS is on and uses MLP; under RBF alone none
        /// of the ten flags appear in the XML.
        /// </summary>
        public virtual bool ShouldSerializeANSHiddenIdentity()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSHiddenLogistic()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSHiddenTanh()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSHiddenExponential()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSHiddenSine()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        /// <summary>
        /// Output flags are written through the masked getters. With cross-entropy alone selected,
        /// all five are written as false, whatever their fields hold.
        /// </summary>
        public virtual bool ShouldSerializeANSOutputIdentity()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSOutputLogistic()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSOutputTanh()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSOutputExponential()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeANSOutputSine()
        {
            return UseANSStrategy && ANSUseMLPNetworkType;
        }

        #endregion

        #region Weld Decay

        /// <summary>
        /// The hidden-layer decay flag reads true only while ANS uses MLP. Switching to RBF alone
        /// hides it without losing the stored choice, and the ANSUseMLPNetworkType setter
        /// re-announces it for that reason.
        /// </summary>
        private bool m_bANSUseWeightDecayHiddenLayer;

        public bool ANSUseWeightDecayHiddenLayer
        {
            get { return m_bANSUseWeightDecayHiddenLayer && ANSUseMLPNetworkType; }
            set
            {
                m_bANSUseWeightDecayHiddenLayer = value;
                OnPropertyChanged("ANSUseWeightDecayHiddenLayer");
            }
        }

        /// <summary>
        /// The output-layer decay flag has no network-type mask, unlike the hidden-layer one, so it
        /// reads its field as stored under either type.
        /// </summary>
        private bool m_bANSUseWeightDecayOutputLayer;

        public bool ANSUseWeightDecayOutputLayer
        {
            get { return m_bANSUseWeightDecayOutputLayer; }
            set
            {
                m_bANSUseWeightDecayOutputLayer = value;
                OnPropertyChanged("ANSUseWeightDecayOutputLayer");
            }
        }

        /// <summary>
        /// Decay search ranges default to 0.0001 through 0.001 for both layers. As with the unit
        /// ranges, no ordering between minimum and maximum is enforced here.
        /// </summary>
        private double m_dANSMinWeightDecayHiddenLayer = 0.0001;

        public double ANSMinWeightDecayHiddenLayer
        {
            get { return m_dANSMinWeightDecayHiddenLayer; }
            set
            {
                m_dANSMinWeightDecayHiddenLayer = value;
                OnPropertyChanged("ANSMinWeightDecayHiddenLayer");
            }
        }

        private double m_dANSMaxWeightDecayHiddenLayer = 0.001;

        public double ANSMaxWeightDecayHiddenLayer
        {
            get { return m_dANSMaxWeightDecayHiddenLayer; }
            set
            {
                m_dANSMaxWeightDecayHiddenLayer = value;
                OnPropertyChanged("ANSMaxWeightDecayHiddenLayer");
            }
        }

        private double m_dANSMinWeightDecayOutputLayer = 0.0001;

        public double ANSMinWeightDecayOutputLayer
        {
            get { return m_dANSMinWeightDecayOutputLayer; }
            set
            {
                m_dANSMinWeightDecayOutputLayer = value;
                OnPropertyChanged("ANSMinWeightDecayOutputLayer");
            }
        }

        private double m_dANSMaxWeightDecayOutputLayer = 0.001;

        public double ANSMaxWeightDecayOutputLayer
        {
            get { return m_dANSMaxWeightDecayOutputLayer; }
            set
            {
                m_dANSMaxWeightDecayOutputLayer = value;
                OnPropertyChanged("ANSMaxWeightDecayOutputLayer");
            }
        }

        /// <summary>
        /// Decay settings are written only when ANS is on and that layer's decay reads true. The
        /// hidden-layer checks go through the masked getter, so they also require MLP.
        /// </summary>
        public virtual bool ShouldSerializeANSUseWeightDecayHiddenLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeANSUseWeightDecayOutputLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayOutputLayer;
        }

        public virtual bool ShouldSerializeANSMinWeightDecayHiddenLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeANSMaxWeightDecayHiddenLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeANSMinWeightDecayOutputLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayOutputLayer;
        }

        public virtual bool ShouldSerializeANSMaxWeightDecayOutputLayer()
        {
            return UseANSStrategy && ANSUseWeightDecayOutputLayer;
        }

        #endregion

        #region Randomization
        
        /// <summary>
        /// Fixed-seed option for network initialization; the seed value defaults to 1000 and is
        /// kept even while the flag is off.
        /// </summary>
        private bool m_bANSUseFixedSeedForNetworkInitialization;

        public bool ANSUseFixedSeedForNetworkInitialization
        {
            get { return m_bANSUseFixedSeedForNetworkInitialization; }
            set
            {
                m_bANSUseFixedSeedForNetworkInitialization = value;
                OnPropertyChanged("ANSUseFixedSeedForNetworkInitialization");
            }
        }

        private int m_iANSNetworkInitializationFixedSeedValue = 1000;

        public int ANSNetworkInitializationFixedSeedValue
        {
            get { return m_iANSNetworkInitializationFixedSeedValue; }
            set
            {
                m_iANSNetworkInitializationFixedSeedValue = value;
                OnPropertyChanged("ANSNetworkInitializationFixedSeedValue");
            }
        }
                
        /// <summary>
        /// Both the flag and the seed value are written only when ANS is on and the flag is set, so
        /// an unset flag leaves both out and they read back as their defaults.
        /// </summary>
        public virtual bool ShouldSerializeANSUseFixedSeedForNetworkInitialization()
        {
            return UseANSStrategy && ANSUseFixedSeedForNetworkInitialization;
        }

        public virtual bool ShouldSerializeANSNetworkInitializationFixedSeedValue()
        {
            return UseANSStrategy && ANSUseFixedSeedForNetworkInitialization;
        }
        #endregion

        #endregion ANS Strategy        

        #region CNN Strategy

        #region Specify Network Types

        /// <summary>
        /// CNN network types act as a radio pair. Setting either one true clears the other through
        /// the other's setter, while clearing one leaves the other unchanged, so both may read
        /// false. MLP starts selected.
        /// </summary>
        private bool m_bCNNUseMLPNetworkType = true;

        public bool CNNUseMLPNetworkType
        {
            get { return m_bCNNUseMLPNetworkType; }
            set
            {
                m_bCNNUseMLPNetworkType = value;
                // Setting RBF false goes through CNNUseRBFNetworkType's setter, which given false
                // only stores and notifies, so the two setters do not call each other in a loop.
                // The per-type values are re-announced because their getters switch on this flag.
                if (value)
                {
                    CNNUseRBFNetworkType = false;
                    CNNMLPRBFTabVisible = true;
                    OnPropertyChanged("CNNNetworksToTrain");
                    OnPropertyChanged("CNNNumberOfNeurons");
                    OnPropertyChanged("CNNHiddenUnitActivationFunction");
                    OnPropertyChanged("CNNOutputUnitActivationFunction");
                    OnPropertyChanged("CNNHiddenLayerActivationFunctionList");
                    OnPropertyChanged("CNNOutputLayerActivationFunctionList");
                }

                // These run for both true and false. They cover every getter that reads
                // CNNUseMLPNetworkType, including the masked hidden-layer decay, the two
                // activation enabled flags, the tab title and the tab enabled state.
                OnPropertyChanged("CNNInClassificationNotUsingMLPNetworkType");
                OnPropertyChanged("CNNInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
                OnPropertyChanged("CNNInRegressionNotUsingMLPNetworkType");
                OnPropertyChanged("CNNUseWeightDecayHiddenLayer");
                OnPropertyChanged("CNNHiddenUnitActivationFunctionEnabled");
                OnPropertyChanged("CNNOutputUnitActivationFunctionEnabled");
                OnPropertyChanged("CNNUseMLPNetworkType");
                OnPropertyChanged("IsMLPTabVisible");
                OnPropertyChanged("MLPRBFTabName");
                OnPropertyChanged("EnableMLPRBFTab");
            }
        }

        [XmlIgnore]
        public bool CNNInClassificationNotUsingMLPNetworkType
        {
            // True only for classification when MLP is off, whether RBF is selected or both types
            // are cleared.
            get { return !CNNUseMLPNetworkType && IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("CNNInClassificationNotUsingMLPNetworkType");
            }
        }

        [XmlIgnore]
        public bool CNNInClassficationNotUsingMLPNetworkTypeTabIsEnabled
        {
            // True only for classification with MLP off and sum-of-squares off. Example:
            // classification, RBF and cross-entropy gives true; the same with sum-of-squares gives
            // false; every regression case gives false. The sum-of-squares setter re-announces it.
            get
            {
                if (IsClassificationTypeAnalysis && !CNNUseMLPNetworkType)
                {
                    if (CNNUseSumOfSquaresErrorFunction)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("CNNInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
            }
        }

        [XmlIgnore]
        public bool CNNInRegressionNotUsingMLPNetworkType
        {
            // Regression counterpart; it also reads true when both CNN types are cleared, because
            // it tests only the MLP flag.
            get { return !CNNUseMLPNetworkType && IsRegressionTypeAnalysis; }
            set
            {
                OnPropertyChanged("CNNInRegressionNotUsingMLPNetworkType");
            }
        }

        private bool m_bCNNUseRBFNetworkType;

        public bool CNNUseRBFNetworkType
        {
            get { return m_bCNNUseRBFNetworkType; }
            set
            {
                m_bCNNUseRBFNetworkType = value;
                // Mirror of the MLP setter. Clearing MLP runs its setter with false, which skips
                // its own clearing block but still fires all of its notifications, and the MLP/RBF
                // tab visibility flag is switched off.
                if (value)
                {
                    CNNUseMLPNetworkType = false;
                    CNNMLPRBFTabVisible = false;
                    OnPropertyChanged("CNNNetworksToTrain");
                    OnPropertyChanged("CNNNumberOfNeurons");
                    OnPropertyChanged("CNNHiddenLayerActivationFunctionList");
                    OnPropertyChanged("CNNOutputLayerActivationFunctionList");
                    OnPropertyChanged("CNNHiddenUnitActivationFunction");
                    OnPropertyChanged("CNNOutputUnitActivationFunction");
                }
                OnPropertyChanged("CNNUseRBFNetworkType");
            }
        }

        #endregion

        #region Error Function
        /// <summary>
        /// CNN error functions are also a radio pair, with sum-of-squares on by default. As with
        /// the network types, only setting one true clears the other.
        /// </summary>
        private bool m_bCNNUseSumOfSquaresErrorFunction = true;

        public bool CNNUseSumOfSquaresErrorFunction
        {
            get { return m_bCNNUseSumOfSquaresErrorFunction; }
            set
            {
                m_bCNNUseSumOfSquaresErrorFunction = value;
                if (value)
                {
                    // Order matters: this test runs while cross-entropy is still on, and the
                    // output getter reports softmax in that case. Under MLP, a switch from
                    // cross-entropy therefore resets the stored output function to identity,
                    // whatever it held. If cross-entropy were cleared first, the MLP branch of the
                    // getter would map softmax to identity and the test could never match.
                    if (CNNUseMLPNetworkType && CNNOutputUnitActivationFunction == SANNActivationFunctionType.scSoftmax)
                    {
                        CNNOutputUnitActivationFunction = SANNActivationFunctionType.scIdentity;
                    }
                    CNNUseCrossEntropyErrorFunction = false;
                    // The output function, its option list and its enabled flag all depend on the
                    // error choice, so all three are re-announced.
                    OnPropertyChanged("CNNOutputUnitActivationFunction");
                    OnPropertyChanged("CNNOutputLayerActivationFunctionList");
                    OnPropertyChanged("CNNOutputUnitActivationFunctionEnabled");
                }
                // These also run when the flag is cleared, which is the path taken when
                // cross-entropy's setter turns sum-of-squares off.
                OnPropertyChanged("CNNUseSumOfSquaresErrorFunction");
                OnPropertyChanged("CNNInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
            }
        }

        private bool m_bCNNUseCrossEntropyErrorFunction;

        public bool CNNUseCrossEntropyErrorFunction
        {
            get { return m_bCNNUseCrossEntropyErrorFunction; }
            set
            {
                m_bCNNUseCrossEntropyErrorFunction = value;
                // Setting sum-of-squares false re-enters its setter with false, which only stores
                // and notifies, so no loop arises. With cross-entropy on, the output getter
                // returns softmax for both network types, and the output enabled flag reads false.
                if (value)
                {
                    CNNUseSumOfSquaresErrorFunction = false;
                    OnPropertyChanged("CNNOutputUnitActivationFunction");
                    OnPropertyChanged("CNNOutputLayerActivationFunctionList");
                    OnPropertyChanged("CNNOutputUnitActivationFunctionEnabled");
                }
                OnPropertyChanged("CNNUseCrossEntropyErrorFunction");
            }
        }

        //  The only difference between this and its ANS equivalent is the lack of setting
        // both CrossEntropyErrorFunction and SumOfSquareErrorFunction to false in regression,
        // so they are gray instead.
        public bool CNNCrossEntropyErrorFunctionEnabled
        {
            // The setter stores nothing and only re-announces.
            // ShouldSerializeCNNCrossEntropyErrorFunctionEnabled keeps this property out of the
            // XML.
            get { return IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("CNNCrossEntropyErrorFunctionEnabled");
            }
        }
        #endregion

        /// <summary>
        /// Selecting MLP sets this flag true and selecting RBF sets it false. It starts false even
        /// though MLP starts selected, because field initializers do not run the setters.
        /// </summary>
        private bool m_bCNNMLPRBFTabVisible;
        public bool CNNMLPRBFTabVisible
        {
            get
            {
                return m_bCNNMLPRBFTabVisible;
            }
            set
            {
                m_bCNNMLPRBFTabVisible = value;
                OnPropertyChanged("CNNMLPRBFTabVisible");
            }
        }


        #region MLP
        /// <summary>
        /// Separate slots per network type, so switching types shows each type's own count; both
        /// start at 1.
        /// </summary>
        private int m_iCNNMLPNetworksToTrain = 1;

        private int m_iCNNRBFNetworksToTrain = 1;

        public int CNNNetworksToTrain
        {
            get
            {
                // The slot follows the MLP flag alone, so with both types cleared the RBF slot is
                // used.
                return CNNUseMLPNetworkType ? m_iCNNMLPNetworksToTrain : m_iCNNRBFNetworksToTrain;
            }

            set
            {
                // The value goes to the slot of the type selected when the setter runs. It must
                // therefore be assigned after the network type it belongs to, including when
                // XmlSerializer assigns it, or it lands in the other type's slot.
                if (CNNUseMLPNetworkType)
                {
                    m_iCNNMLPNetworksToTrain = value;
                }
                else
                {
                    m_iCNNRBFNetworksToTrain = value;
                }
                OnPropertyChanged("CNNNetworksToTrain");
            }
        }

        /// <summary>
        /// Neuron counts per type, 3 for MLP and 6 for RBF by default. The shared property routes
        /// them by the MLP flag exactly as CNNNetworksToTrain does.
        /// </summary>
        private int m_iCNNMLPNumberOfNeurons = 3;

        private int m_iCNNRBFNumberOfNeurons = 6;

        public int CNNNumberOfNeurons
        {
            get
            {
                return CNNUseMLPNetworkType ? m_iCNNMLPNumberOfNeurons : m_iCNNRBFNumberOfNeurons;
            }

            set
            {
                if (CNNUseMLPNetworkType)
                {
                    m_iCNNMLPNumberOfNeurons = value;
                }
                else
                {
                    m_iCNNRBFNumberOfNeurons = value;
                }
                OnPropertyChanged("CNNNumberOfNeurons");
            }
        }

        /// <summary>
        /// Stored hidden choice, tanh by default. It is kept exactly as set and filtered on read.
        /// </summary>
        private SANNActivationFunctionType m_iCNNHiddenUnitActivationFunction = SANNActivationFunctionType.scTanh;

        public SANNActivationFunctionType CNNHiddenUnitActivationFunction
        {
            get
            {
                // MLP never reports gaussian: a stored gaussian, which the hidden list offers only
                // under RBF, reads back as tanh. Any non-MLP state reads gaussian whatever was
                // stored. Example: stored gaussian, then MLP selected, reads tanh.
                if (CNNUseMLPNetworkType)
                {
                    return m_iCNNHiddenUnitActivationFunction == SANNActivationFunctionType.scGaussian ? SANNActivationFunctionType.scTanh : m_iCNNHiddenUnitActivationFunction;
                }
                return SANNActivationFunctionType.scGaussian;
            }

            set
            {
                m_iCNNHiddenUnitActivationFunction = value;
                OnPropertyChanged("CNNHiddenUnitActivationFunction");
            }
        }

        /// <summary>
        /// There is no initializer, so this starts at the enum member whose value is zero.
        /// </summary>
        private SANNActivationFunctionType m_iCNNOutputUnitActivationFunction;

        public SANNActivationFunctionType CNNOutputUnitActivationFunction
        {
            get
            {
                // Precedence is as follows. Cross-entropy forces softmax first, for either network
                // type. MLP then reports the stored value, with softmax mapped to identity. Any
                // other state reads identity. Example: MLP, sum-of-squares and stored softmax read
                // identity; RBF with sum-of-squares reads identity.
                if (CNNUseCrossEntropyErrorFunction)
                {
                    return SANNActivationFunctionType.scSoftmax;
                }

                if (CNNUseMLPNetworkType)
                {
                    return m_iCNNOutputUnitActivationFunction == SANNActivationFunctionType.scSoftmax ? SANNActivationFunctionType.scIdentity : m_iCNNOutputUnitActivationFunction;
                }
                return SANNActivationFunctionType.scIdentity;
            }

            set
            {
                m_iCNNOutputUnitActivationFunction = value;
                OnPropertyChanged("CNNOutputUnitActivationFunction");
            }
        }

        public bool CNNHiddenUnitActivationFunctionEnabled
        {
            // The hidden choice is editable only under MLP, matching the getter that fixes every
            // non-MLP state to gaussian.
            get { return CNNUseMLPNetworkType; }
            set
            {
                OnPropertyChanged("CNNHiddenUnitActivationFunctionEnabled");
            }
        }

        public bool CNNOutputUnitActivationFunctionEnabled
        {
            // The output choice is editable only when RBF is off and cross-entropy is off, the
            // cases where the getter does not force a value. Example: MLP with cross-entropy gives
            // false, since the getter returns softmax.
            get { return !CNNUseRBFNetworkType && !CNNUseCrossEntropyErrorFunction; }
            set
            {
                OnPropertyChanged("CNNOutputUnitActivationFunctionEnabled");
            }
        }

        /// <summary>
        /// Type flags are written only when true and the CNN strategy is on, so a cleared type is
        /// omitted. Example: with RBF selected only CNNUseRBFNetworkType is written; on reading,
        /// the MLP field starts at its default of true, and assigning RBF true clears it through
        /// the setter.
        /// </summary>
        public virtual bool ShouldSerializeCNNUseMLPNetworkType()
        {
            return UseCNNStrategy && CNNUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeCNNUseRBFNetworkType()
        {
            return UseCNNStrategy && CNNUseRBFNetworkType;
        }

        /// <summary>
        /// Both error flags are written whenever CNN is on, including the one that is false.
        /// </summary>
        public virtual bool ShouldSerializeCNNUseSumOfSquaresErrorFunction()
        {
            return UseCNNStrategy;
        }

        public virtual bool ShouldSerializeCNNUseCrossEntropyErrorFunction()
        {
            return UseCNNStrategy;
        }


        /// <summary>
        /// Derived from the analysis kind, so it is never written.
        /// </summary>
        public virtual bool ShouldSerializeCNNCrossEntropyErrorFunctionEnabled()
        {
            return false;
        }

        /// <summary>
        /// Only the slot of the current type is written, because the getter routes by the MLP flag;
        /// the other type's count is not stored in the XML.
        /// </summary>
        public virtual bool ShouldSerializeCNNNetworksToTrain()
        {
            return UseCNNStrategy;
        }

        public virtual bool ShouldSerializeCNNNumberOfNeurons()
        {
            return UseCNNStrategy;
        }

        /// <summary>
        /// Activation values are written through the filtering getters, so the XML holds the
        /// effective function rather than the raw field. Example: MLP with cross-entropy writes
        /// softmax as the output function.
        /// </summary>
        public virtual bool ShouldSerializeCNNHiddenUnitActivationFunction()
        {
            return UseCNNStrategy;
        }

        public virtual bool ShouldSerializeCNNOutputUnitActivationFunction()
        {
            return UseCNNStrategy;
        }

        /// <summary>
        /// Derived enabled and visibility flags are never written.
        /// </summary>
        public virtual bool ShouldSerializeCNNHiddenUnitActivationFunctionEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeCNNOutputUnitActivationFunctionEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeCNNMLPRBFTabVisible()
        {
            return false;
        }

        /// <summary>
        /// Training algorithm for the CNN MLP, BFGS by default. Changing it re-announces the
        /// learning-rate and momentum enabled flags, which depend only on this value.
        /// </summary>
        private SANNTrainingAlgorithmType m_iCNNMLPTrainingAlgorithm = SANNTrainingAlgorithmType.scBFGS;

        public SANNTrainingAlgorithmType CNNMLPTrainingAlgorithm
        {
            get { return m_iCNNMLPTrainingAlgorithm; }
            set
            {
                m_iCNNMLPTrainingAlgorithm = value;
                OnPropertyChanged("CNNMLPTrainingAlgorithm");
                OnPropertyChanged("CNNMLPIsLearningRateEnabled");
                OnPropertyChanged("CNNMLPIsMomentumEnabled");
            }
        }

        /// <summary>
        /// Cycle counts per type, 200 each by default. Unlike the shared networks and neurons
        /// properties, these are separate public properties for each type.
        /// </summary>
        private int m_iCNNMLPCycles = 200;

        public int CNNMLPCycles
        {
            get { return m_iCNNMLPCycles; }
            set
            {
                m_iCNNMLPCycles = value;
                OnPropertyChanged("CNNMLPCycles");
            }
        }

        private int m_iCNNRBFCycles = 200;

        public int CNNRBFCycles
        {
            get { return m_iCNNRBFCycles; }
            set
            {
                m_iCNNRBFCycles = value;
                OnPropertyChanged("CNNRBFCycles");
            }
        }

        public bool CNNMLPIsLearningRateEnabled
        {
            // Learning rate and momentum are editable only with gradient descent. The setter
            // stores nothing and only re-announces.
            get { return CNNMLPTrainingAlgorithm == SANNTrainingAlgorithmType.scGradientDescent; }
            set
            {
                OnPropertyChanged("CNNMLPIsLearningRateEnabled");
            }
        }

        public bool CNNMLPIsMomentumEnabled
        {
            get { return CNNMLPTrainingAlgorithm == SANNTrainingAlgorithmType.scGradientDescent; }
            set
            {
                OnPropertyChanged("CNNMLPIsMomentumEnabled");
            }
        }

        /// <summary>
        /// Learning rate and momentum both default to 0.1 and keep their values while the algorithm
        /// disables them.
        /// </summary>
        private double m_dCNNMLPLearningRate = 0.1;

        public double CNNMLPLearningRate
        {
            get { return m_dCNNMLPLearningRate; }
            set
            {
                m_dCNNMLPLearningRate = value;
                OnPropertyChanged("CNNMLPLearningRate");
            }
        }

        private double m_dCNNMLPMomentum = 0.1;

        public double CNNMLPMomentum
        {
            get { return m_dCNNMLPMomentum; }
            set
            {
                m_dCNNMLPMomentum = value;
                OnPropertyChanged("CNNMLPMomentum");
            }
        }

        /// <summary>
        /// Stopping conditions per type: enabled by default, with change-in-error 1e-7 and window
        /// 20. When the xmlrecordMacro flag is set, their ShouldSerialize methods also test the
        /// enable flag.
        /// </summary>
        private bool m_bCNNMLPEnableStoppingConditions = true;

        public bool CNNMLPEnableStoppingConditions
        {
            get { return m_bCNNMLPEnableStoppingConditions; }
            set
            {
                m_bCNNMLPEnableStoppingConditions = value;
                OnPropertyChanged("CNNMLPEnableStoppingConditions");
            }
        }

        private bool m_bCNNRBFEnableStoppingConditions = true;

        public bool CNNRBFEnableStoppingConditions
        {
            get { return m_bCNNRBFEnableStoppingConditions; }
            set
            {
                m_bCNNRBFEnableStoppingConditions = value;
                OnPropertyChanged("CNNRBFEnableStoppingConditions");
            }
        }

        private double m_dCNNMLPStoppingConditionChangeInError = 1e-7;

        public double CNNMLPStoppingConditionChangeInError
        {
            get { return m_dCNNMLPStoppingConditionChangeInError; }
            set
            {
                m_dCNNMLPStoppingConditionChangeInError = value;
                OnPropertyChanged("CNNMLPStoppingConditionChangeInError");
            }
        }

        private double m_dCNNRBFStoppingConditionChangeInError = 1e-7;

        public double CNNRBFStoppingConditionChangeInError
        {
            get { return m_dCNNRBFStoppingConditionChangeInError; }
            set
            {
                m_dCNNRBFStoppingConditionChangeInError = value;
                OnPropertyChanged("CNNRBFStoppingConditionChangeInError");
            }
        }

        private int m_iCNNMLPStoppingConditionWindow = 20;

        public int CNNMLPStoppingConditionWindow
        {
            get { return m_iCNNMLPStoppingConditionWindow; }
            set
            {
                m_iCNNMLPStoppingConditionWindow = value;
                OnPropertyChanged("CNNMLPStoppingConditionWindow");
            }
        }

        private int m_iCNNRBFStoppingConditionWindow = 20;

        public int CNNRBFStoppingConditionWindow
        {
            get { return m_iCNNRBFStoppingConditionWindow; }
            set
            {
                m_iCNNRBFStoppingConditionWindow = value;
                OnPropertyChanged("CNNRBFStoppingConditionWindow");
            }
        }

        /// <summary>
        /// Normal and uniform randomization form a radio pair per network type. Setting one true
        /// clears its partner through the partner's setter, which given false only stores and
        /// notifies.
        /// </summary>
        private bool m_bCNNMLPUseNormalRandomization = true;
        public bool CNNMLPUseNormalRandomization
        {
            get { return m_bCNNMLPUseNormalRandomization; }
            set
            {
                m_bCNNMLPUseNormalRandomization = value;
                if (value)
                {
                    CNNMLPUseUniformRandomization = false;
                }
                // The four MeanOrMin and VarianceOrMax views read these flags, so all four are
                // re-announced for both network types, even though only this type's pair changes.
                OnPropertyChanged("CNNMLPUseNormalRandomization");
                OnPropertyChanged("CNNMLPRandomizationMeanOrMin");
                OnPropertyChanged("CNNMLPRandomizationVarianceOrMax");
                OnPropertyChanged("CNNRBFRandomizationMeanOrMin");
                OnPropertyChanged("CNNRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bCNNRBFUseNormalRandomization = true;
        public bool CNNRBFUseNormalRandomization
        {
            get { return m_bCNNRBFUseNormalRandomization; }
            set
            {
                m_bCNNRBFUseNormalRandomization = value;
                if (value)
                {
                    CNNRBFUseUniformRandomization = false;
                }

                OnPropertyChanged("CNNRBFUseNormalRandomization");
                OnPropertyChanged("CNNMLPRandomizationMeanOrMin");
                OnPropertyChanged("CNNMLPRandomizationVarianceOrMax");
                OnPropertyChanged("CNNRBFRandomizationMeanOrMin");
                OnPropertyChanged("CNNRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bCNNMLPUseUniformRandomization;
        public bool CNNMLPUseUniformRandomization
        {
            get { return m_bCNNMLPUseUniformRandomization; }
            set
            {
                m_bCNNMLPUseUniformRandomization = value;
                if (value)
                {
                    CNNMLPUseNormalRandomization = false;
                }
                OnPropertyChanged("CNNMLPUseUniformRandomization");
                OnPropertyChanged("CNNMLPRandomizationMeanOrMin");
                OnPropertyChanged("CNNMLPRandomizationVarianceOrMax");
                OnPropertyChanged("CNNRBFRandomizationMeanOrMin");
                OnPropertyChanged("CNNRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bCNNRBFUseUniformRandomization;
        public bool CNNRBFUseUniformRandomization
        {
            get { return m_bCNNRBFUseUniformRandomization; }
            set
            {
                m_bCNNRBFUseUniformRandomization = value;
                if (value)
                {
                    CNNRBFUseNormalRandomization = false;
                }

                OnPropertyChanged("CNNRBFUseUniformRandomization");
                OnPropertyChanged("CNNMLPRandomizationMeanOrMin");
                OnPropertyChanged("CNNMLPRandomizationVarianceOrMax");
                OnPropertyChanged("CNNRBFRandomizationMeanOrMin");
                OnPropertyChanged("CNNRBFRandomizationVarianceOrMax");
            }
        }

        /// <summary>
        /// Normal parameters (mean 0, variance 0.1) and uniform bounds (-0.1 to 0.1) live in
        /// separate fields, so switching the distribution restores the values last set for the
        /// other one.
        /// </summary>
        private double m_dCNNMLPMean = 0;
        public double CNNMLPMean
        {
            get { return m_dCNNMLPMean; }
            set
            {
                m_dCNNMLPMean = value;
                OnPropertyChanged("CNNMLPMean");
            }
        }

        private double m_dCNNMLPMin = -0.1;
        public double CNNMLPMin
        {
            get { return m_dCNNMLPMin; }
            set
            {
                m_dCNNMLPMin = value;
                OnPropertyChanged("CNNMLPMin");
            }
        }

        private double m_dCNNMLPVariance = 0.1;
        public double CNNMLPVariance
        {
            get { return m_dCNNMLPVariance; }
            set
            {
                m_dCNNMLPVariance = value;
                OnPropertyChanged("CNNMLPVariance");
            }
        }

        private double m_dCNNMLPMax = 0.1;
        public double CNNMLPMax
        {
            get { return m_dCNNMLPMax; }
            set
            {
                m_dCNNMLPMax = value;
                OnPropertyChanged("CNNMLPMax");
            }
        }

        /// <summary>
        /// Raw distribution fields are written unless the xmlrecordMacro flag is set. In that case
        /// the MeanOrMin and VarianceOrMax views, governed by their own methods, are the only
        /// carriers of these values.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPMean()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNMLPMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNMLPVariance()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNMLPMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region RBF
        /// <summary>
        /// RBF counterparts with the same defaults and the same macro-flag rule as the MLP fields.
        /// </summary>
        private double m_dCNNRBFMean = 0;
        public double CNNRBFMean
        {
            get { return m_dCNNRBFMean; }
            set
            {
                m_dCNNRBFMean = value;
                OnPropertyChanged("CNNRBFMean");
            }
        }

        private double m_dCNNRBFMin = -0.1;
        public double CNNRBFMin
        {
            get { return m_dCNNRBFMin; }
            set
            {
                m_dCNNRBFMin = value;
                OnPropertyChanged("CNNRBFMin");
            }
        }

        private double m_dCNNRBFVariance = 0.1;
        public double CNNRBFVariance
        {
            get { return m_dCNNRBFVariance; }
            set
            {
                m_dCNNRBFVariance = value;
                OnPropertyChanged("CNNRBFVariance");
            }
        }

        private double m_dCNNRBFMax = 0.1;
        public double CNNRBFMax
        {
            get { return m_dCNNRBFMax; }
            set
            {
                m_dCNNRBFMax = value;
                OnPropertyChanged("CNNRBFMax");
            }
        }

        public virtual bool ShouldSerializeCNNRBFMean()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNRBFMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNRBFVariance()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeCNNRBFMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region Randomization

        //  Change Randomization fields according to whether MLP or RBF is selected
        //  Currently MLP Normal Randomization is selected, so only the Normal Randomization fields are shown.
        //  If MLP Uniform Randomization is selected, show Uniform fields only.
        //  If RBF is selected that is only the Centers fields, so show these even if normal or uniform randomization is not selected.

        public double CNNMLPRandomizationMeanOrMin
        {
            get
            {
                // Reads the mean when normal randomization is on, otherwise the minimum. The test
                // is on the normal flag alone, so with both flags cleared the uniform slot is
                // used. Example with defaults: normal reads 0, uniform reads -0.1.
                return CNNMLPUseNormalRandomization ? CNNMLPMean : CNNMLPMin;
            }
            set
            {
                // Writes go through CNNMLPMean or CNNMLPMin, so the underlying property is
                // announced as well as this view. As with the network counts, the distribution
                // flag must be set before the value for it to reach the intended field.
                if (CNNMLPUseNormalRandomization)
                {
                    CNNMLPMean = value;
                }
                else
                {
                    CNNMLPMin = value;
                }
                OnPropertyChanged("CNNMLPRandomizationMeanOrMin");
            }
        }

        public double CNNMLPRandomizationVarianceOrMax
        {

            get
            {
                // Variance when normal is on, otherwise maximum. Both defaults are 0.1, so with
                // untouched values only the mean/minimum view changes visibly when the
                // distribution switches.
                return CNNMLPUseNormalRandomization ? CNNMLPVariance : CNNMLPMax;
            }
            set
            {
                if (CNNMLPUseNormalRandomization)
                {
                    CNNMLPVariance = value;
                }
                else
                {
                    CNNMLPMax = value;
                }
                OnPropertyChanged("CNNMLPRandomizationVarianceOrMax");
            }
        }

        public double CNNRBFRandomizationMeanOrMin
        {
            get
            {
                // Same routing for the RBF fields, keyed on CNNRBFUseNormalRandomization.
                return CNNRBFUseNormalRandomization ? CNNRBFMean : CNNRBFMin;
            }
            set
            {
                if (CNNRBFUseNormalRandomization)
                {
                    CNNRBFMean = value;
                }
                else
                {
                    CNNRBFMin = value;
                }
                OnPropertyChanged("CNNRBFRandomizationMeanOrMin");
            }
        }

        public double CNNRBFRandomizationVarianceOrMax
        {

            get
            {
                // Variance or maximum for RBF, chosen by the same normal flag as the view above.
                return CNNRBFUseNormalRandomization ? CNNRBFVariance : CNNRBFMax;
            }
            set
            {
                if (CNNRBFUseNormalRandomization)
                {
                    CNNRBFVariance = value;
                }
                else
                {
                    CNNRBFMax = value;
                }
                OnPropertyChanged("CNNRBFRandomizationVarianceOrMax");

            }
        }

        /// <summary>
        /// With the xmlrecordMacro flag clear these settings are always written. With it set they
        /// are written only for the active strategy and type, and RBF settings additionally only
        /// for classification. Example: flag set, CNN on, RBF selected, regression; CNNRBFCycles is
        /// omitted.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPTrainingAlgorithm()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeCNNMLPCycles()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeCNNRBFCycles()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// Derived enabled flags are never written.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPIsLearningRateEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeCNNMLPIsMomentumEnabled()
        {
            return false;
        }

        /// <summary>
        /// With the macro flag set, learning rate and momentum are written only if gradient descent
        /// is selected, because the enabled flags test just that.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPLearningRate()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPIsLearningRateEnabled);
        }

        public virtual bool ShouldSerializeCNNMLPMomentum()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPIsMomentumEnabled);
        }

        public virtual bool ShouldSerializeCNNMLPEnableStoppingConditions()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeCNNRBFEnableStoppingConditions()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// With the macro flag set, stopping parameters additionally require their own enable flag
        /// to be on.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPStoppingConditionChangeInError()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPEnableStoppingConditions);
        }

        public virtual bool ShouldSerializeCNNRBFStoppingConditionChangeInError()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && CNNRBFEnableStoppingConditions && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeCNNMLPStoppingConditionWindow()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPEnableStoppingConditions);
        }

        public virtual bool ShouldSerializeCNNRBFStoppingConditionWindow()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && CNNRBFEnableStoppingConditions && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// With the macro flag set, only the distribution flag that is on is written, so at most
        /// one of each pair appears; on reading, assigning the true one clears its partner.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPUseNormalRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPUseNormalRandomization);
        }

        public virtual bool ShouldSerializeCNNRBFUseNormalRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && CNNRBFUseNormalRandomization && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeCNNMLPUseUniformRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType && CNNMLPUseUniformRandomization);
        }

        public virtual bool ShouldSerializeCNNRBFUseUniformRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && CNNRBFUseUniformRandomization && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// The views are written under the same active-type rule, carrying whichever field the
        /// distribution flag selects at write time.
        /// </summary>
        public virtual bool ShouldSerializeCNNMLPRandomizationMeanOrMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeCNNMLPRandomizationVarianceOrMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeCNNRBFRandomizationMeanOrMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeCNNRBFRandomizationVarianceOrMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseCNNStrategy && CNNUseRBFNetworkType && IsClassificationTypeAnalysis);
        }
        #endregion

        #endregion

        #region CNN Strategy

        #region Error Function

        #endregion
        
        #region Weight Decay

        private bool m_bCNNUseWeightDecayHiddenLayer;

        public bool CNNUseWeightDecayHiddenLayer
        {
            // CNN hidden-layer decay reads true only with MLP selected, and the MLP setter
            // re-announces it. The output-layer flag below is unmasked.
            get { return m_bCNNUseWeightDecayHiddenLayer && CNNUseMLPNetworkType; }
            set
            {
                m_bCNNUseWeightDecayHiddenLayer = value;
                OnPropertyChanged("CNNUseWeightDecayHiddenLayer");
            }
        }

        private bool m_bCNNUseWeightDecayOutputLayer;

        public bool CNNUseWeightDecayOutputLayer
        {
            get { return m_bCNNUseWeightDecayOutputLayer; }
            set
            {
                m_bCNNUseWeightDecayOutputLayer = value;
                OnPropertyChanged("CNNUseWeightDecayOutputLayer");
            }
        }

        /// <summary>
        /// Single decay values, 0.001 for hidden and 0.0001 for output. Unlike ANS, these are not
        /// search ranges.
        /// </summary>
        private double m_dCNNWeightDecayHiddenLayer = 0.001;

        public double CNNWeightDecayHiddenLayer
        {
            get { return m_dCNNWeightDecayHiddenLayer; }
            set
            {
                m_dCNNWeightDecayHiddenLayer = value;
                OnPropertyChanged("CNNWeightDecayHiddenLayer");
            }
        }

        private double m_dCNNWeightDecayOutputLayer = 0.0001;

        public double CNNWeightDecayOutputLayer
        {
            get { return m_dCNNWeightDecayOutputLayer; }
            set
            {
                m_dCNNWeightDecayOutputLayer = value;
                OnPropertyChanged("CNNWeightDecayOutputLayer");
            }
        }

        /// <summary>
        /// Decay settings are written only when CNN is on and the matching decay flag reads true.
        /// The hidden-layer checks go through the masked getter, so they also need MLP.
        /// </summary>
        public virtual bool ShouldSerializeCNNUseWeightDecayHiddenLayer()
        {
            return UseCNNStrategy && CNNUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeCNNUseWeightDecayOutputLayer()
        {
            return UseCNNStrategy && CNNUseWeightDecayOutputLayer;
        }

        public virtual bool ShouldSerializeCNNWeightDecayHiddenLayer()
        {
            return UseCNNStrategy && CNNUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeCNNWeightDecayOutputLayer()
        {
            return UseCNNStrategy && CNNUseWeightDecayOutputLayer;
        }

        #endregion

        #region Randomization

        
        /// <summary>
        /// Fixed-seed option for CNN, with a seed of 1000 by default.
        /// </summary>
        private bool m_bCNNUseFixedSeedForNetworkInitialization;
        public bool CNNUseFixedSeedForNetworkInitialization
        {
            get { return m_bCNNUseFixedSeedForNetworkInitialization; }
            set
            {
                m_bCNNUseFixedSeedForNetworkInitialization = value;
                OnPropertyChanged("CNNUseFixedSeedForNetworkInitialization");
            }
        }

        private int m_iCNNNetworkInitializationFixedSeedValue = 1000;
        public int CNNNetworkInitializationFixedSeedValue
        {
            get { return m_iCNNNetworkInitializationFixedSeedValue; }
            set
            {
                m_iCNNNetworkInitializationFixedSeedValue = value;
                OnPropertyChanged("CNNNetworkInitializationFixedSeedValue");
            }
        }

        /// <summary>
        /// The flag and the seed are written only while CNN is on and the flag is set; otherwise
        /// both read back as their defaults.
        /// </summary>
        public virtual bool ShouldSerializeCNNUseFixedSeedForNetworkInitialization()
        {
            return UseCNNStrategy && CNNUseFixedSeedForNetworkInitialization;
        }

        public virtual bool ShouldSerializeCNNNetworkInitializationFixedSeedValue()
        {
            return UseCNNStrategy && CNNUseFixedSeedForNetworkInitialization;
        }

        #endregion

        #region Real Time Training Graph

        /// <summary>
        /// Display flags for the training graph, all false by default.
        /// </summary>
        private bool m_bCNNDisplayRealTimeTrainingGraph;

        public bool CNNDisplayRealTimeTrainingGraph
        {
            get { return m_bCNNDisplayRealTimeTrainingGraph;}
            set
            {
                m_bCNNDisplayRealTimeTrainingGraph = value;
                OnPropertyChanged("CNNDisplayRealTimeTrainingGraph");
            }
        }

        private bool m_bCNNDisplayTrainError;

        public bool CNNDisplayTrainError
        {
            get { return m_bCNNDisplayTrainError; }
            set
            {
                m_bCNNDisplayTrainError = value;
                OnPropertyChanged("CNNDisplayTrainError");
            }
        }

        private bool m_bCNNDisplayTestError;

        public bool CNNDisplayTestError
        {
            get { return m_bCNNDisplayTestError; }
            set
            {
                m_bCNNDisplayTestError = value;
                OnPropertyChanged("CNNDisplayTestError");
            }
        }

        /// <summary>
        /// Each display flag is written only when it is true and CNN is on; an omitted flag reads
        /// back as its false default.
        /// </summary>
        public virtual bool ShouldSerializeCNNDisplayRealTimeTrainingGraph()
        {
            return UseCNNStrategy && CNNDisplayRealTimeTrainingGraph;
        }

        public virtual bool ShouldSerializeCNNDisplayTrainError()
        {
            return UseCNNStrategy && CNNDisplayTrainError;
        }

        public virtual bool ShouldSerializeCNNDisplayTestError()
        {
            return UseCNNStrategy && CNNDisplayTestError;
        }

        #endregion

        #endregion CNN Strategy


        #region Subsampling Strategy

        #region Error Function

        #endregion

        #region Specify Network Types

        /// <summary>
        /// The subsampling group repeats the CNN logic over its own fields: radio-pair network
        /// types and error functions, per-type slots, filtered activation getters and routed
        /// randomization views.
        /// </summary>
        private bool m_bSSUseMLPNetworkType = true;
        public bool SSUseMLPNetworkType
        {
            get { return m_bSSUseMLPNetworkType; }
            set
            {
                m_bSSUseMLPNetworkType = value;
                if (value)
                {
                    // Same as CNN: clearing RBF through its setter with false only stores and
                    // notifies, so there is no loop. The tab visibility flag is set and the SS
                    // type-dependent properties are re-announced.
                    SSUseRBFNetworkType = false;
                    SSMLPRBFTabVisible = true;
                    OnPropertyChanged("SSNetworksToTrain");
                    OnPropertyChanged("SSNumberOfNeurons");
                    OnPropertyChanged("SSHiddenUnitActivationFunction");
                    OnPropertyChanged("SSOutputUnitActivationFunction");
                    OnPropertyChanged("SSHiddenLayerActivationFunctionList");
                    OnPropertyChanged("SSOutputLayerActivationFunctionList");
                }

                // These run for both true and false and cover every getter that reads
                // SSUseMLPNetworkType, including the shared tab title and enabled state.
                OnPropertyChanged("SSInClassificationNotUsingMLPNetworkType");
                OnPropertyChanged("SSInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
                OnPropertyChanged("SSInRegressionNotUsingMLPNetworkType");
                OnPropertyChanged("SSUseWeightDecayHiddenLayer");
                OnPropertyChanged("SSHiddenUnitActivationFunctionEnabled");
                OnPropertyChanged("SSOutputUnitActivationFunctionEnabled");
                OnPropertyChanged("SSUseMLPNetworkType");
                OnPropertyChanged("IsMLPTabVisible");
                OnPropertyChanged("MLPRBFTabName");
                OnPropertyChanged("EnableMLPRBFTab");
            }
        }

        [XmlIgnore]
        public bool SSInClassificationNotUsingMLPNetworkType
        {
            // True only for classification when the SS MLP flag is off.
            get { return !SSUseMLPNetworkType && IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("SSInClassificationNotUsingMLPNetworkType");
            }
        }

        [XmlIgnore]
        public bool SSInClassficationNotUsingMLPNetworkTypeTabIsEnabled
        {
            get
            {
                // True only for classification with MLP off and sum-of-squares off, like its CNN
                // counterpart. The SS sum-of-squares setter re-announces it.
                if (IsClassificationTypeAnalysis && !SSUseMLPNetworkType)
                {
                    if (SSUseSumOfSquaresErrorFunction)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            set
            {
                OnPropertyChanged("SSInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
            }
        }

        [XmlIgnore]
        public bool SSInRegressionNotUsingMLPNetworkType
        {
            // Regression counterpart; it also reads true when both SS types are cleared.
            get { return !SSUseMLPNetworkType && IsRegressionTypeAnalysis; }
            set
            {
                OnPropertyChanged("SSInRegressionNotUsingMLPNetworkType");
            }
        }

        private bool m_bSSUseRBFNetworkType;

        public bool SSUseRBFNetworkType
        {
            get { return m_bSSUseRBFNetworkType; }
            set
            {
                m_bSSUseRBFNetworkType = value;
                if (value)
                {
                    // Clearing MLP runs its setter with false, which still fires its
                    // notifications; the tab visibility flag goes false.
                    SSUseMLPNetworkType = false;
                    SSMLPRBFTabVisible = false;
                    OnPropertyChanged("SSNetworksToTrain");
                    OnPropertyChanged("SSNumberOfNeurons");
                    OnPropertyChanged("SSHiddenLayerActivationFunctionList");
                    OnPropertyChanged("SSOutputLayerActivationFunctionList");
                    OnPropertyChanged("SSHiddenUnitActivationFunction");
                    OnPropertyChanged("SSOutputUnitActivationFunction");
                }
                OnPropertyChanged("SSUseRBFNetworkType");
            }
        }
        #endregion
        
        #region Error Function

        /// <summary>
        /// SS error functions form a radio pair, sum-of-squares on by default.
        /// </summary>
        private bool m_bSSUseSumOfSquaresErrorFunction = true;

        public bool SSUseSumOfSquaresErrorFunction
        {
            get { return m_bSSUseSumOfSquaresErrorFunction; }
            set
            {
                m_bSSUseSumOfSquaresErrorFunction = value;
                if (value)
                {
                    // As in CNN, this runs before cross-entropy is cleared, while the output
                    // getter still reports softmax. Under MLP, a switch from cross-entropy
                    // therefore resets the stored output function to identity.
                    if (SSUseMLPNetworkType && SSOutputUnitActivationFunction == SANNActivationFunctionType.scSoftmax)
                    {
                        SSOutputUnitActivationFunction = SANNActivationFunctionType.scIdentity;
                    }
                    SSUseCrossEntropyErrorFunction = false;
                    OnPropertyChanged("SSOutputUnitActivationFunction");
                    OnPropertyChanged("SSOutputLayerActivationFunctionList");
                    OnPropertyChanged("SSOutputUnitActivationFunctionEnabled");
                }
                OnPropertyChanged("SSUseSumOfSquaresErrorFunction");
                OnPropertyChanged("SSInClassficationNotUsingMLPNetworkTypeTabIsEnabled");
            }
        }

        private bool m_bSSUseCrossEntropyErrorFunction;
        public bool SSUseCrossEntropyErrorFunction
        {
            get { return m_bSSUseCrossEntropyErrorFunction; }
            set
            {
                m_bSSUseCrossEntropyErrorFunction = value;
                if (value)
                {
                    // Re-enters the sum-of-squares setter with false, which only stores and
                    // notifies. While cross-entropy is on, the SS output getter returns softmax
                    // for either type.
                    SSUseSumOfSquaresErrorFunction = false;
                    OnPropertyChanged("SSOutputUnitActivationFunction");
                    OnPropertyChanged("SSOutputLayerActivationFunctionList");
                    OnPropertyChanged("SSOutputUnitActivationFunctionEnabled");
                }
                OnPropertyChanged("SSUseCrossEntropyErrorFunction");
            }
        }

        //  The only difference between this and its ANS equivalent is the lack of setting
        // both CrossEntropyErrorFunction and SumOfSquareErrorFunction to false in regression,
        // so they are gray instead.
        public bool SSCrossEntropyErrorFunctionEnabled
        {
            // Follows the analysis kind; the setter only re-announces, and it is never written.
            get { return IsClassificationTypeAnalysis; }
            set
            {
                OnPropertyChanged("SSCrossEntropyErrorFunctionEnabled");
            }
        }

        #endregion

        #region MLP/RBF Tab

        /// <summary>
        /// Set only by the SS type setters. It starts false even though MLP starts selected,
        /// because field initializers skip the setters.
        /// </summary>
        private bool m_bSSMLPRBFTabVisible;

        public bool SSMLPRBFTabVisible
        {
            get
            {
                return m_bSSMLPRBFTabVisible;
            }
            set
            {
                m_bSSMLPRBFTabVisible = value;
                OnPropertyChanged("SSMLPRBFTabVisible");
            }
        }

        #endregion
        #region MLP
        /// <summary>
        /// SS neuron slots, 3 for MLP and 6 for RBF, routed by SSUseMLPNetworkType on both read and
        /// write.
        /// </summary>
        private int m_iSSMLPNumberOfNeurons = 3;

        private int m_iSSRBFNumberOfNeurons = 6;

        public int SSNumberOfNeurons
        {
            get
            {
                return SSUseMLPNetworkType ? m_iSSMLPNumberOfNeurons : m_iSSRBFNumberOfNeurons;
            }

            set
            {
                // Set the network type before this value, or the value lands in the other type's
                // slot.
                if (SSUseMLPNetworkType)
                {
                    m_iSSMLPNumberOfNeurons = value;
                }
                else
                {
                    m_iSSRBFNumberOfNeurons = value;
                }
                OnPropertyChanged("SSNumberOfNeurons");
            }
        }

        /// <summary>
        /// Stored hidden choice, tanh by default, kept as set and filtered on read.
        /// </summary>
        private SANNActivationFunctionType m_iSSHiddenUnitActivationFunction = SANNActivationFunctionType.scTanh;

        public SANNActivationFunctionType SSHiddenUnitActivationFunction
        {
            get
            {
                // Same filter as CNN: under MLP a stored gaussian reads as tanh, and any non-MLP
                // state reads gaussian.
                if (SSUseMLPNetworkType)
                {
                    return m_iSSHiddenUnitActivationFunction == SANNActivationFunctionType.scGaussian ? SANNActivationFunctionType.scTanh : m_iSSHiddenUnitActivationFunction;
                }
                return SANNActivationFunctionType.scGaussian;
            }

            set
            {
                m_iSSHiddenUnitActivationFunction = value;
                OnPropertyChanged("SSHiddenUnitActivationFunction");
            }
        }

        /// <summary>
        /// No initializer, so it starts at the enum member whose value is zero.
        /// </summary>
        private SANNActivationFunctionType m_iSSOutputUnitActivationFunction;

        public SANNActivationFunctionType SSOutputUnitActivationFunction
        {
            get
            {
                // Cross-entropy forces softmax for either type. MLP otherwise maps a stored
                // softmax to identity, and any other state reads identity.
                if (SSUseCrossEntropyErrorFunction)
                {
                    return SANNActivationFunctionType.scSoftmax;
                }

                if (SSUseMLPNetworkType)
                {
                    return m_iSSOutputUnitActivationFunction == SANNActivationFunctionType.scSoftmax ? SANNActivationFunctionType.scIdentity : m_iSSOutputUnitActivationFunction;
                }
                return SANNActivationFunctionType.scIdentity;
            }

            set
            {
                m_iSSOutputUnitActivationFunction = value;
                OnPropertyChanged("SSOutputUnitActivationFunction");
            }
        }

        public bool SSHiddenUnitActivationFunctionEnabled
        {
            // The hidden choice is editable only under MLP.
            get { return SSUseMLPNetworkType; }
            set
            {
                OnPropertyChanged("SSHiddenUnitActivationFunctionEnabled");
            }
        }

        public bool SSOutputUnitActivationFunctionEnabled
        {
            // The output choice is editable only with RBF off and cross-entropy off, where the
            // getter does not force a value.
            get { return !SSUseRBFNetworkType && !SSUseCrossEntropyErrorFunction; }
            set
            {
                OnPropertyChanged("SSOutputUnitActivationFunctionEnabled");
            }
        }

        /// <summary>
        /// Type flags are written only when true and subsampling is on; a missing MLP flag reads
        /// back as its true default.
        /// </summary>
        public virtual bool ShouldSerializeSSUseMLPNetworkType()
        {
            return UseSubsamplingStrategy && SSUseMLPNetworkType;
        }

        public virtual bool ShouldSerializeSSUseRBFNetworkType()
        {
            return UseSubsamplingStrategy && SSUseRBFNetworkType;
        }

        /// <summary>
        /// Both error flags are written whenever subsampling is on.
        /// </summary>
        public virtual bool ShouldSerializeSSUseSumOfSquaresErrorFunction()
        {
            return UseSubsamplingStrategy;
        }

        public virtual bool ShouldSerializeSSUseCrossEntropyErrorFunction()
        {
            return UseSubsamplingStrategy;
        }


        public virtual bool ShouldSerializeSSCrossEntropyErrorFunctionEnabled()
        {
            return false;
        }

        /// <summary>
        /// Follows only the subsampling strategy flag.
        /// </summary>
        public virtual bool ShouldSerializeSSNetworksToTrain()
        {
            return UseSubsamplingStrategy;
        }

        public virtual bool ShouldSerializeSSNumberOfNeurons()
        {
            return UseSubsamplingStrategy;
        }

        /// <summary>
        /// Activations are written through the filtering getters, so the effective function is
        /// stored.
        /// </summary>
        public virtual bool ShouldSerializeSSHiddenUnitActivationFunction()
        {
            return UseSubsamplingStrategy;
        }

        public virtual bool ShouldSerializeSSOutputUnitActivationFunction()
        {
            return UseSubsamplingStrategy;
        }

        /// <summary>
        /// Derived enabled and visibility flags are never written.
        /// </summary>
        public virtual bool ShouldSerializeSSHiddenUnitActivationFunctionEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeSSOutputUnitActivationFunctionEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeSSMLPRBFTabVisible()
        {
            return false;
        }

        /// <summary>
        /// BFGS by default. Changing it re-announces the learning-rate and momentum enabled flags.
        /// </summary>
        private SANNTrainingAlgorithmType m_iSSMLPTrainingAlgorithm = SANNTrainingAlgorithmType.scBFGS;

        public SANNTrainingAlgorithmType SSMLPTrainingAlgorithm
        {
            get { return m_iSSMLPTrainingAlgorithm; }
            set
            {
                m_iSSMLPTrainingAlgorithm = value;
                OnPropertyChanged("SSMLPTrainingAlgorithm");
                OnPropertyChanged("SSMLPIsLearningRateEnabled");
                OnPropertyChanged("SSMLPIsMomentumEnabled");
            }
        }

        /// <summary>
        /// SS cycle counts per type, 200 each by default.
        /// </summary>
        private int m_iSSMLPCycles = 200;

        public int SSMLPCycles
        {
            get { return m_iSSMLPCycles; }
            set
            {
                m_iSSMLPCycles = value;
                OnPropertyChanged("SSMLPCycles");
            }
        }

        private int m_iSSRBFCycles = 200;

        public int SSRBFCycles
        {
            get { return m_iSSRBFCycles; }
            set
            {
                m_iSSRBFCycles = value;
                OnPropertyChanged("SSRBFCycles");
            }
        }

        public bool SSMLPIsLearningRateEnabled
        {
            // Learning rate and momentum are editable only with gradient descent; the setters only
            // re-announce.
            get { return SSMLPTrainingAlgorithm == SANNTrainingAlgorithmType.scGradientDescent; }
            set
            {
                OnPropertyChanged("SSMLPIsLearningRateEnabled");
            }
        }

        public bool SSMLPIsMomentumEnabled
        {
            get { return SSMLPTrainingAlgorithm == SANNTrainingAlgorithmType.scGradientDescent; }
            set
            {
                OnPropertyChanged("SSMLPIsMomentumEnabled");
            }
        }

        private double m_dSSMLPLearningRate = 0.1;

        public double SSMLPLearningRate
        {
            get { return m_dSSMLPLearningRate; }
            set
            {
                m_dSSMLPLearningRate = value;
                OnPropertyChanged("SSMLPLearningRate");
            }
        }

        private double m_dSSMLPMomentum = 0.1;

        public double SSMLPMomentum
        {
            get { return m_dSSMLPMomentum; }
            set
            {
                m_dSSMLPMomentum = value;
                OnPropertyChanged("SSMLPMomentum");
            }
        }

        /// <summary>
        /// SS stopping conditions: enabled by default, change-in-error 1e-7 and window 20 for each
        /// type.
        /// </summary>
        private bool m_bSSMLPEnableStoppingConditions = true;

        public bool SSMLPEnableStoppingConditions
        {
            get { return m_bSSMLPEnableStoppingConditions; }
            set
            {
                m_bSSMLPEnableStoppingConditions = value;
                OnPropertyChanged("SSMLPEnableStoppingConditions");
            }
        }

        private bool m_bSSRBFEnableStoppingConditions = true;

        public bool SSRBFEnableStoppingConditions
        {
            get { return m_bSSRBFEnableStoppingConditions; }
            set
            {
                m_bSSRBFEnableStoppingConditions = value;
                OnPropertyChanged("SSRBFEnableStoppingConditions");
            }
        }

        private double m_dSSMLPStoppingConditionChangeInError = 1e-7;

        public double SSMLPStoppingConditionChangeInError
        {
            get { return m_dSSMLPStoppingConditionChangeInError; }
            set
            {
                m_dSSMLPStoppingConditionChangeInError = value;
                OnPropertyChanged("SSMLPStoppingConditionChangeInError");
            }
        }

        private double m_dSSRBFStoppingConditionChangeInError = 1e-7;

        public double SSRBFStoppingConditionChangeInError
        {
            get { return m_dSSRBFStoppingConditionChangeInError; }
            set
            {
                m_dSSRBFStoppingConditionChangeInError = value;
                OnPropertyChanged("SSRBFStoppingConditionChangeInError");
            }
        }

        private int m_iSSMLPStoppingConditionWindow = 20;

        public int SSMLPStoppingConditionWindow
        {
            get { return m_iSSMLPStoppingConditionWindow; }
            set
            {
                m_iSSMLPStoppingConditionWindow = value;
                OnPropertyChanged("SSMLPStoppingConditionWindow");
            }
        }

        private int m_iSSRBFStoppingConditionWindow = 20;

        public int SSRBFStoppingConditionWindow
        {
            get { return m_iSSRBFStoppingConditionWindow; }
            set
            {
                m_iSSRBFStoppingConditionWindow = value;
                OnPropertyChanged("SSRBFStoppingConditionWindow");
            }
        }

        /// <summary>
        /// Normal/uniform radio pair per type for subsampling. Any change re-announces all four SS
        /// views, because they read these flags.
        /// </summary>
        private bool m_bSSMLPUseNormalRandomization = true;
        public bool SSMLPUseNormalRandomization
        {
            get { return m_bSSMLPUseNormalRandomization; }
            set
            {
                m_bSSMLPUseNormalRandomization = value;
                if (value)
                {
                    SSMLPUseUniformRandomization = false;
                }
                OnPropertyChanged("SSMLPUseNormalRandomization");
                OnPropertyChanged("SSMLPRandomizationMeanOrMin");
                OnPropertyChanged("SSMLPRandomizationVarianceOrMax");
                OnPropertyChanged("SSRBFRandomizationMeanOrMin");
                OnPropertyChanged("SSRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bSSRBFUseNormalRandomization = true;
        public bool SSRBFUseNormalRandomization
        {
            get { return m_bSSRBFUseNormalRandomization; }
            set
            {
                m_bSSRBFUseNormalRandomization = value;
                if (value)
                {
                    SSRBFUseUniformRandomization = false;
                }

                OnPropertyChanged("SSRBFUseNormalRandomization");
                OnPropertyChanged("SSMLPRandomizationMeanOrMin");
                OnPropertyChanged("SSMLPRandomizationVarianceOrMax");
                OnPropertyChanged("SSRBFRandomizationMeanOrMin");
                OnPropertyChanged("SSRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bSSMLPUseUniformRandomization;
        public bool SSMLPUseUniformRandomization
        {
            get { return m_bSSMLPUseUniformRandomization; }
            set
            {
                m_bSSMLPUseUniformRandomization = value;
                if (value)
                {
                    SSMLPUseNormalRandomization = false;
                }
                OnPropertyChanged("SSMLPUseUniformRandomization");
                OnPropertyChanged("SSMLPRandomizationMeanOrMin");
                OnPropertyChanged("SSMLPRandomizationVarianceOrMax");
                OnPropertyChanged("SSRBFRandomizationMeanOrMin");
                OnPropertyChanged("SSRBFRandomizationVarianceOrMax");
            }
        }

        private bool m_bSSRBFUseUniformRandomization;
        public bool SSRBFUseUniformRandomization
        {
            get { return m_bSSRBFUseUniformRandomization; }
            set
            {
                m_bSSRBFUseUniformRandomization = value;
                if (value)
                {
                    SSRBFUseNormalRandomization = false;
                }

                OnPropertyChanged("SSRBFUseUniformRandomization");
                OnPropertyChanged("SSMLPRandomizationMeanOrMin");
                OnPropertyChanged("SSMLPRandomizationVarianceOrMax");
                OnPropertyChanged("SSRBFRandomizationMeanOrMin");
                OnPropertyChanged("SSRBFRandomizationVarianceOrMax");
            }
        }

        /// <summary>
        /// Separate normal and uniform fields, mean 0 and variance 0.1 against bounds -0.1 and 0.1,
        /// so each distribution keeps its own values.
        /// </summary>
        private double m_dSSMLPMean = 0;
        public double SSMLPMean
        {
            get { return m_dSSMLPMean; }
            set
            {
                m_dSSMLPMean = value;
                OnPropertyChanged("SSMLPMean");
            }
        }

        private double m_dSSMLPMin = -0.1;
        public double SSMLPMin
        {
            get { return m_dSSMLPMin; }
            set
            {
                m_dSSMLPMin = value;
                OnPropertyChanged("SSMLPMin");
            }
        }

        private double m_dSSMLPVariance = 0.1;
        public double SSMLPVariance
        {
            get { return m_dSSMLPVariance; }
            set
            {
                m_dSSMLPVariance = value;
                OnPropertyChanged("SSMLPVariance");
            }
        }

        private double m_dSSMLPMax = 0.1;
        public double SSMLPMax
        {
            get { return m_dSSMLPMax; }
            set
            {
                m_dSSMLPMax = value;
                OnPropertyChanged("SSMLPMax");
            }
        }

        /// <summary>
        /// Raw fields are written unless the xmlrecordMacro flag is set.
        /// </summary>
        public virtual bool ShouldSerializeSSMLPMean()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSMLPMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSMLPVariance()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSMLPMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region RBF
        /// <summary>
        /// RBF counterparts with the same defaults and the same macro-flag rule.
        /// </summary>
        private double m_dSSRBFMean = 0;
        public double SSRBFMean
        {
            get { return m_dSSRBFMean; }
            set
            {
                m_dSSRBFMean = value;
                OnPropertyChanged("SSRBFMean");
            }
        }

        private double m_dSSRBFMin = -0.1;
        public double SSRBFMin
        {
            get { return m_dSSRBFMin; }
            set
            {
                m_dSSRBFMin = value;
                OnPropertyChanged("SSRBFMin");
            }
        }

        private double m_dSSRBFVariance = 0.1;
        public double SSRBFVariance
        {
            get { return m_dSSRBFVariance; }
            set
            {
                m_dSSRBFVariance = value;
                OnPropertyChanged("SSRBFVariance");
            }
        }

        private double m_dSSRBFMax = 0.1;
        public double SSRBFMax
        {
            get { return m_dSSRBFMax; }
            set
            {
                m_dSSRBFMax = value;
                OnPropertyChanged("SSRBFMax");
            }
        }

        public virtual bool ShouldSerializeSSRBFMean()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSRBFMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSRBFVariance()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSSRBFMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion
        #region Randomization

        //  Change Randomization fields according to whether MLP or RBF is selected
        //  Currently MLP Normal Randomization is selected, so only the Normal Randomization fields are shown.
        //  If MLP Uniform Randomization is selected, show Uniform fields only.
        //  If RBF is selected that is only the Centers fields, so show these even if normal or uniform randomization is not selected.

        public double SSMLPRandomizationMeanOrMin
        {
            get
            {
                // Mean when normal is on, otherwise minimum; with both flags cleared the uniform
                // slot is used.
                return SSMLPUseNormalRandomization ? SSMLPMean : SSMLPMin;
            }
            set
            {
                // Routed through SSMLPMean or SSMLPMin, so set the distribution flag before the
                // value.
                if (SSMLPUseNormalRandomization)
                {
                    SSMLPMean = value;
                }
                else
                {
                    SSMLPMin = value;
                }
                OnPropertyChanged("SSMLPRandomizationMeanOrMin");
            }
        }

        public double SSMLPRandomizationVarianceOrMax
        {

            get
            {
                // Variance when normal is on, otherwise maximum.
                return SSMLPUseNormalRandomization ? SSMLPVariance : SSMLPMax;
            }
            set
            {
                if (SSMLPUseNormalRandomization)
                {
                    SSMLPVariance = value;
                }
                else
                {
                    SSMLPMax = value;
                }
                OnPropertyChanged("SSMLPRandomizationVarianceOrMax");
            }
        }

        public double SSRBFRandomizationMeanOrMin
        {
            get
            {
                // Same routing for the SS RBF fields, keyed on SSRBFUseNormalRandomization.
                return SSRBFUseNormalRandomization ? SSRBFMean : SSRBFMin;
            }
            set
            {
                if (SSRBFUseNormalRandomization)
                {
                    SSRBFMean = value;
                }
                else
                {
                    SSRBFMin = value;
                }
                OnPropertyChanged("SSRBFRandomizationMeanOrMin");
            }
        }

        public double SSRBFRandomizationVarianceOrMax
        {

            get
            {
                return SSRBFUseNormalRandomization ? SSRBFVariance : SSRBFMax;
            }
            set
            {
                if (SSRBFUseNormalRandomization)
                {
                    SSRBFVariance = value;
                }
                else
                {
                    SSRBFMax = value;
                }
                OnPropertyChanged("SSRBFRandomizationVarianceOrMax");

            }
        }

        /// <summary>
        /// With the macro flag clear these are always written. With it set they are written only
        /// for the active strategy and type, and RBF settings only for classification.
        /// </summary>
        public virtual bool ShouldSerializeSSMLPTrainingAlgorithm()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeSSMLPCycles()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeSSRBFCycles()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// Derived enabled flags are never written.
        /// </summary>
        public virtual bool ShouldSerializeSSMLPIsLearningRateEnabled()
        {
            return false;
        }

        public virtual bool ShouldSerializeSSMLPIsMomentumEnabled()
        {
            return false;
        }

        /// <summary>
        /// With the macro flag set, these are written only when gradient descent is selected.
        /// </summary>
        public virtual bool ShouldSerializeSSMLPLearningRate()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPIsLearningRateEnabled);
        }

        public virtual bool ShouldSerializeSSMLPMomentum()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPIsMomentumEnabled);
        }

        public virtual bool ShouldSerializeSSMLPEnableStoppingConditions()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeSSRBFEnableStoppingConditions()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeSSMLPStoppingConditionChangeInError()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPEnableStoppingConditions);
        }

        public virtual bool ShouldSerializeSSRBFStoppingConditionChangeInError()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && SSRBFEnableStoppingConditions && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeSSMLPStoppingConditionWindow()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPEnableStoppingConditions);
        }

        public virtual bool ShouldSerializeSSRBFStoppingConditionWindow()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && SSRBFEnableStoppingConditions && IsClassificationTypeAnalysis);
        }

        /// <summary>
        /// With the macro flag set, only the distribution flag that is on is written.
        /// </summary>
        public virtual bool ShouldSerializeSSMLPUseNormalRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPUseNormalRandomization);
        }

        public virtual bool ShouldSerializeSSRBFUseNormalRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && SSRBFUseNormalRandomization && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeSSMLPUseUniformRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType && SSMLPUseUniformRandomization);
        }

        public virtual bool ShouldSerializeSSRBFUseUniformRandomization()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && SSRBFUseUniformRandomization && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeSSMLPRandomizationMeanOrMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeSSMLPRandomizationVarianceOrMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
        }

        public virtual bool ShouldSerializeSSRBFRandomizationMeanOrMin()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && IsClassificationTypeAnalysis);
        }

        public virtual bool ShouldSerializeSSRBFRandomizationVarianceOrMax()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) || (UseSubsamplingStrategy && SSUseRBFNetworkType && IsClassificationTypeAnalysis);
        }
        #endregion
        #endregion

        #region Subsampling Strategy

        #region Weight Decay

        private bool m_bSSUseWeightDecayHiddenLayer;

        public bool SSUseWeightDecayHiddenLayer
        {
            // SS hidden-layer decay reads true only with MLP selected, and the SS MLP setter
            // re-announces it.
            get { return m_bSSUseWeightDecayHiddenLayer && SSUseMLPNetworkType; }
            set
            {
                m_bSSUseWeightDecayHiddenLayer = value;
                OnPropertyChanged("SSUseWeightDecayHiddenLayer");
            }
        }

        private bool m_bSSUseWeightDecayOutputLayer;

        public bool SSUseWeightDecayOutputLayer
        {
            get { return m_bSSUseWeightDecayOutputLayer; }
            set
            {
                m_bSSUseWeightDecayOutputLayer = value;
                OnPropertyChanged("SSUseWeightDecayOutputLayer");
            }
        }
        
        /// <summary>
        /// Single decay values, 0.001 for hidden and 0.0001 for output.
        /// </summary>
        private double m_dSSWeightDecayHiddenLayer = 0.001;

        public double SSWeightDecayHiddenLayer
        {
            get { return m_dSSWeightDecayHiddenLayer; }
            set
            {
                m_dSSWeightDecayHiddenLayer = value;
                OnPropertyChanged("SSWeightDecayHiddenLayer");
            }
        }

        private double m_dSSWeightDecayOutputLayer = 0.0001;

        public double SSWeightDecayOutputLayer
        {
            get { return m_dSSWeightDecayOutputLayer; }
            set
            {
                m_dSSWeightDecayOutputLayer = value;
                OnPropertyChanged("SSWeightDecayOutputLayer");
            }
        }

        /// <summary>
        /// Written only when subsampling is on and the decay flag reads true; the hidden checks
        /// also need MLP through the masked getter.
        /// </summary>
        public virtual bool ShouldSerializeSSUseWeightDecayHiddenLayer()
        {
            return UseSubsamplingStrategy && SSUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeSSUseWeightDecayOutputLayer()
        {
            return UseSubsamplingStrategy && SSUseWeightDecayOutputLayer;
        }

        public virtual bool ShouldSerializeSSWeightDecayHiddenLayer()
        {
            return UseSubsamplingStrategy && SSUseWeightDecayHiddenLayer;
        }

        public virtual bool ShouldSerializeSSWeightDecayOutputLayer()
        {
            return UseSubsamplingStrategy && SSUseWeightDecayOutputLayer;
        }

        #endregion

        #region Randomization


        /// <summary>
        /// Fixed-seed option for subsampling, with a seed of 1000 by default.
        /// </summary>
        private bool m_bSSUseFixedSeedForNetworkInitialization;
        public bool SSUseFixedSeedForNetworkInitialization
        {
            get { return m_bSSUseFixedSeedForNetworkInitialization; }
            set
            {
                m_bSSUseFixedSeedForNetworkInitialization = value;
                OnPropertyChanged("SSUseFixedSeedForNetworkInitialization");
            }
        }

        private int m_iSSNetworkInitializationFixedSeedValue = 1000;
        public int SSNetworkInitializationFixedSeedValue
        {
            get { return m_iSSNetworkInitializationFixedSeedValue; }
            set
            {
                m_iSSNetworkInitializationFixedSeedValue = value;
                OnPropertyChanged("SSNetworkInitializationFixedSeedValue");
            }
        }

        /// <summary>
        /// Both are written only while subsampling is on and the flag is set.
        /// </summary>
        public virtual bool ShouldSerializeSSUseFixedSeedForNetworkInitialization()
        {
            return UseSubsamplingStrategy && SSUseFixedSeedForNetworkInitialization;
        }

        public virtual bool ShouldSerializeSSNetworkInitializationFixedSeedValue()
        {
            return UseSubsamplingStrategy && SSUseFixedSeedForNetworkInitialization;
        }

        #endregion

        #region Real Time Training Graph
        /// <summary>
        /// SS training-graph display flags, all false by default.
        /// </summary>
        private bool m_bSSDisplayRealTimeTrainingGraph;

        public bool SSDisplayRealTimeTrainingGraph
        {
            get { return m_bSSDisplayRealTimeTrainingGraph; }
            set
            {
                m_bSSDisplayRealTimeTrainingGraph = value;
                OnPropertyChanged("SSDisplayRealTimeTrainingGraph");
            }
        }

        private bool m_bSSDisplayTrainError;

        public bool SSDisplayTrainError
        {
            get { return m_bSSDisplayTrainError; }
            set
            {
                m_bSSDisplayTrainError = value;
                OnPropertyChanged("SSDisplayTrainError");
            }
        }

        private bool m_bSSDisplayTestError;

        public bool SSDisplayTestError
        {
            get { return m_bSSDisplayTestError; }
            set
            {
                m_bSSDisplayTestError = value;
                OnPropertyChanged("SSDisplayTestError");
            }
        }


        /// <summary>
        /// Each flag is written only when true and subsampling is on.
        /// </summary>
        public virtual bool ShouldSerializeSSDisplayRealTimeTrainingGraph()
        {
            return UseSubsamplingStrategy && SSDisplayRealTimeTrainingGraph;
        }

        public virtual bool ShouldSerializeSSDisplayTrainError()
        {
            return UseSubsamplingStrategy && SSDisplayTrainError;
        }

        public virtual bool ShouldSerializeSSDisplayTestError()
        {
            return UseSubsamplingStrategy && SSDisplayTestError;
        }

        #endregion
        #endregion Sampling Strategy

        public bool IsMLPTabVisible
        {
            get
            {
                // True when any enabled strategy has MLP selected. The strategies are not treated
                // as exclusive here, so one MLP choice is enough. Example: ANS on with RBF only
                // plus CNN on with MLP gives true.
                return (UseANSStrategy && ANSUseMLPNetworkType) || (UseCNNStrategy && CNNUseMLPNetworkType) || (UseSubsamplingStrategy && SSUseMLPNetworkType);
            }
        }

        [XmlIgnore]
        public bool EnableMLPRBFTab
        {
            get
            {
                // Only regression with CNN or SS on RBF disables the tab. ANS never does, and
                // classification always enables it. Example: regression, CNN on, RBF selected
                // gives false.
                bool enable = true;
                if (IsRegressionTypeAnalysis)
                {
                    if ((UseCNNStrategy && CNNUseRBFNetworkType) || (UseSubsamplingStrategy && SSUseRBFNetworkType))
                    {
                        enable = false;
                    }
                }

                return enable;
            }
            set
            {
                OnPropertyChanged("EnableMLPRBFTab");
            }
        }

        [XmlIgnore]
        public String MLPRBFTabName
        {
            get
            {
                // Starts from the combined MLP/RBF title and takes the first enabled strategy in
                // the order ANS, CNN, SS. ANS with MLP gets the activation-function title, and ANS
                // with RBF only keeps the combined title. CNN and SS choose between MLP and RBF by
                // their MLP flag alone.
                String result = Resource.ID_SANNTabName_MLPRBF;
                if (UseANSStrategy)
                {
                    if (ANSUseMLPNetworkType)
                    {
                        result = Resource.ID_SANNTabName_MLPActivationFunctions;
                    }
                }
                else if (UseCNNStrategy)
                {
                    if (CNNUseMLPNetworkType)
                    {
                        result = Resource.ID_SANNTabName_MLP;
                    }
                    else
                    {
                        result = Resource.ID_SANNTabName_RBF;
                    }
                }
                else if (UseSubsamplingStrategy)
                {
                    if (SSUseMLPNetworkType)
                    {
                        result = Resource.ID_SANNTabName_MLP;
                    }
                    else
                    {
                        result = Resource.ID_SANNTabName_RBF;
                    }
                }

                return result;
            }
        }

        #region Methods
        public override void SamplingStrategyChanged()
        {
            // Only defers to the base class.
            base.SamplingStrategyChanged();
        }


        /// <summary>
        /// Derived from strategy and type flags, so it is never written.
        /// </summary>
        public virtual bool ShouldSerializeIsMLPTabVisible()
        {
            return false;
        }
        #endregion

        [XmlIgnore]
        public List<String> CNNHiddenLayerActivationFunctionList
        {
            get
            {
                // A new list is built on each read. It always holds the five functions identity,
                // tanh, logistic, exponential and sine; gaussian is appended only under RBF,
                // giving six entries.
                List<String> toReturn = new List<string>();

                toReturn.Add(Resource.ID_SANNActivationFunction_Identity);
                toReturn.Add(Resource.ID_SANNActivationFunction_Tanh);
                toReturn.Add(Resource.ID_SANNActivationFunction_Logistic);
                toReturn.Add(Resource.ID_SANNActivationFunction_Exponential);
                toReturn.Add(Resource.ID_SANNActivationFunction_Sine);
                if (CNNUseRBFNetworkType)
                {
                    toReturn.Add(Resource.ID_SANNActivationFunction_Gaussian);
                }
                return toReturn;
            }
        }

        [XmlIgnore]
        public List<String> CNNOutputLayerActivationFunctionList
        {
            get
            {
                List<String> toReturn = new List<string>();

                toReturn.Add(Resource.ID_SANNActivationFunction_Identity);
                toReturn.Add(Resource.ID_SANNActivationFunction_Tanh);
                toReturn.Add(Resource.ID_SANNActivationFunction_Logistic);
                toReturn.Add(Resource.ID_SANNActivationFunction_Exponential);
                toReturn.Add(Resource.ID_SANNActivationFunction_Sine);
                // && binds tighter than ||, so the extra entries appear for RBF, or for MLP with
                // cross-entropy. Example: MLP with sum-of-squares gives five entries; RBF gives
                // seven, ending with gaussian and softmax.
                if (CNNUseRBFNetworkType || CNNUseMLPNetworkType && CNNUseCrossEntropyErrorFunction)
                {
                    toReturn.Add(Resource.ID_SANNActivationFunction_Gaussian);
                    toReturn.Add(Resource.ID_SANNActivationFunction_Softmax);
                }
                return toReturn;
            }
        }

        [XmlIgnore]
        public List<String> SSHiddenLayerActivationFunctionList
        {
            get
            {
                List<String> toReturn = new List<string>();

                toReturn.Add(Resource.ID_SANNActivationFunction_Identity);
                toReturn.Add(Resource.ID_SANNActivationFunction_Tanh);
                toReturn.Add(Resource.ID_SANNActivationFunction_Logistic);
                toReturn.Add(Resource.ID_SANNActivationFunction_Exponential);
                toReturn.Add(Resource.ID_SANNActivationFunction_Sine);
                // Same hidden list for subsampling; gaussian is added only under SS RBF.
                if (SSUseRBFNetworkType)
                {
                    toReturn.Add(Resource.ID_SANNActivationFunction_Gaussian);
                }
                return toReturn;
            }
        }

        [XmlIgnore]
        public List<String> SSOutputLayerActivationFunctionList
        {
            get
            {
                List<String> toReturn = new List<string>();

                toReturn.Add(Resource.ID_SANNActivationFunction_Identity);
                toReturn.Add(Resource.ID_SANNActivationFunction_Tanh);
                toReturn.Add(Resource.ID_SANNActivationFunction_Logistic);
                toReturn.Add(Resource.ID_SANNActivationFunction_Exponential);
                toReturn.Add(Resource.ID_SANNActivationFunction_Sine);
                // Extra gaussian and softmax entries appear for SS RBF, or for SS MLP with
                // cross-entropy.
                if (SSUseRBFNetworkType || SSUseMLPNetworkType && SSUseCrossEntropyErrorFunction)
                {
                    toReturn.Add(Resource.ID_SANNActivationFunction_Gaussian);
                    toReturn.Add(Resource.ID_SANNActivationFunction_Softmax);
                }
                return toReturn;
            }
        }

        [XmlIgnore]
        public List<String> CNNTrainingAlgorithmList
        {
            get
            {
                // Three algorithms in the order gradient descent, BFGS, conjugate gradient,
                // rebuilt on each read.
                return new List<string> { Resource.ID_SANNTRAININGALGORITHM_GradientDescent, Resource.ID_SANNTRAININGALGORITHM_BFGS, Resource.ID_SANNTRAININGALGORITHM_ConjugateGradient };
            }
        }

        [XmlIgnore]
        public List<String> SSTrainingAlgorithmList
        {
            get
            {
                // Same three algorithms for subsampling, in the same order.
                return new List<string> { Resource.ID_SANNTRAININGALGORITHM_GradientDescent, Resource.ID_SANNTRAININGALGORITHM_BFGS, Resource.ID_SANNTRAININGALGORITHM_ConjugateGradient };
            }
        }
        #region Validation

        public override bool Validate()
        {
            // The checks apply only to ANS with MLP. A failure throws ValidateOnOKException marked
            // ShowDialogAgain before the base checks run, so base validation is reached only when
            // these pass.
            if (UseANSStrategy && ANSUseMLPNetworkType)
            {
                // At least one hidden candidate must be on. Example: all five cleared throws.
                if (!ANSHiddenIdentity && !ANSHiddenLogistic && !ANSHiddenTanh && !ANSHiddenExponential && !ANSHiddenSine)
                {
                    throw new ValidateOnOKException(Resource.ERROR_SANN_ANSHIDDENFUNCTION_NOTSELECTED){Action = DialogAction.ShowDialogAgain};
                }
                // The output getters AND in sum-of-squares, so with cross-entropy selected all
                // five read false. The check therefore applies only while sum-of-squares is on.
                if (ANSUseSumOfSquaresErrorFunction && !ANSOutputIdentity && !ANSOutputLogistic && !ANSOutputTanh && !ANSOutputExponential && !ANSOutputSine)
                {
                    throw new ValidateOnOKException(Resource.ERROR_SANN_ANSOUTPUTFUNCTION_NOTSELECTED){Action = DialogAction.ShowDialogAgain};
                }
            }
            // Base validation runs last, and its result is returned.
            return base.Validate();
        }
        #endregion
    }
}
