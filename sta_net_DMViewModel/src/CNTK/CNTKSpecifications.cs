/*
 * Holds the training settings shared by the classification and regression specifications: layer
 * sizes, epochs, minibatch size, momentum, learning rates and regularization weights. String
 * settings are colon-separated lists whose items may carry a "*" repeat factor. Their setters
 * throw FormatException before storing when the text fails the matching regular expression. Their
 * getters quote the value while the macro-recording flag is set. ValidateSpecifications requires
 * dependent and predictor variables and allows at most one value from each
 * per-minibatch/per-sample pair.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    public abstract class CNTKSpecifications : Specifications
    {
        #region FIELDS
        private bool m_brandomize = true;
        private string m_sHiddenLayerSizes = "5:5";
        private int m_imaxEpochs = 100;

        /// <summary>
        /// A new object has momentum and learning rate set only per minibatch; the per-sample
        /// fields are empty or null, so ValidateSpecifications' one-of-each rules pass by default.
        /// </summary>
        private string m_sminibatchSize = "256";
        private string m_smomentumPerMB = "0.9";
        private string m_smomentumPerSample = "";
        private LayerTypesEnum m_enumLayerTypes;        
        private int m_iepochSize;
        private double m_dL2RegWeight;
        private double m_dL1RegWeight;
        private string m_slearningRatesPerMB = "0.1";
        private string m_slearningRatesPerSample;

        #endregion
        /// <summary>
        /// Keeps FirstVariableCode out of serialized output. The classification subclass carries
        /// that value as DependentCode instead.
        /// </summary>
        public override bool ShouldSerializeFirstVariableCode()
        {
            return false;
        }


        protected CNTKSpecifications()
        {
        }

        public bool randomize
        {
            get { return m_brandomize; }
            set
            {
                m_brandomize = value;
                OnPropertyChanged("randomize");
            }
        }
        /// <summary>
        /// applyMeanVarNorm and uniformInit have no setter and no field. They are always true and
        /// are not saved.
        /// </summary>
        [XmlIgnore]
        public bool applyMeanVarNorm
        {
            get { return true; }
        }
        [XmlIgnore]
        public bool uniformInit
        {
            get { return true; }
        }
        public LayerTypesEnum layerTypes
        {
            get { return m_enumLayerTypes; }
            set
            {
                m_enumLayerTypes = value;
                OnPropertyChanged("layerTypes");
            }
        }

        /// <summary>
        /// Integer lists, matched from the start: "5:5" is two items, and "128*2:64" is 128
        /// repeated twice followed by 64.
        /// </summary>
        private static string CNTKIntegerRegEx => @"^([0-9]+(?:\*[0-9]+)*)($|((?::[0-9]+(?:\*[0-9]+)*)|(?::[0-9]+))*)";

        /// <summary>
        /// Same shape as the integer pattern, but items may be signed and contain dots or commas.
        /// For example, "0.9" and "-0.5*2:0.1" both match.
        /// </summary>
        private static string CNTKDoubleRegEx => @"^(-*[0-9,\.]+(?:\*-*[0-9,\.]+)*)($|((?::-*[0-9,\.]+(?:\*-*[0-9,\.]+)*)|(?::-*[0-9,\.]+))*)";

        /// <summary>
        /// The check runs before any field is written, so a rejected value leaves the old value and
        /// raises no notification.
        /// </summary>
        private void ThrowExceptionOnRegExCheck(string value, string regex, int iflag = 1)
        {
            if (! SupportFunctions.ValidateUsingRegEx(value, regex, iflag))
                throw new FormatException();
        }
        

        public string hiddenlayerSizes
        {
            get { return StringValue(m_sHiddenLayerSizes); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKIntegerRegEx);
                m_sHiddenLayerSizes = value;
                OnPropertyChanged("hiddenlayerSizes");
            }
        }

        /// <summary>
        /// XmlIgnore means this is not saved, so after a load it is 0.
        /// </summary>
        [XmlIgnore]
        public int epochSize
        {
            get { return m_iepochSize; }
            set
            {
                m_iepochSize = value;
                OnPropertyChanged("epochSize");
            }
        }

        public int maxEpochs
        {
            get { return m_imaxEpochs; }
            set
            {
                m_imaxEpochs = value;
                OnPropertyChanged("maxEpochs");
            }
        }

        public string minibatchSize
        {
            get { return StringValue(m_sminibatchSize); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKIntegerRegEx);
                m_sminibatchSize = value;
                OnPropertyChanged("minibatchSize");
            }
        }

        public string momentumPerMB
        {
            get { return StringValue(m_smomentumPerMB); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKDoubleRegEx, 3);
                m_smomentumPerMB = value;
                OnPropertyChanged("momentumPerMB");
            }
        }
        public string momentumPerSample
        {
            get { return StringValue(m_smomentumPerSample); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKDoubleRegEx, 3);
                m_smomentumPerSample = value;
                OnPropertyChanged("momentumPerSample");
            }
        }

        public double L2RegWeight
        {
            get { return m_dL2RegWeight; }
            set
            {
                m_dL2RegWeight = value;
                OnPropertyChanged("L2RegWeight");
            }
        }

        public double L1RegWeight
        {
            get { return m_dL1RegWeight; }
            set
            {
                m_dL1RegWeight = value;
                OnPropertyChanged("L1RegWeight");
            }
        }


        public string learningRatesPerMB
        {
            get { return StringValue(m_slearningRatesPerMB); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKDoubleRegEx, 3);
                m_slearningRatesPerMB = value;
                OnPropertyChanged("learningRatesPerMB");
            }
        }

        public string learningRatesPerSample
        {
            get { return StringValue(m_slearningRatesPerSample); }
            set
            {
                ThrowExceptionOnRegExCheck(value, CNTKDoubleRegEx, 3);
                m_slearningRatesPerSample = value;
                OnPropertyChanged("learningRatesPerSample");
            }
        }

        /// <summary>
        /// With the macro-recording flag set, "0.9" is returned as "\"0.9\"". A null value becomes
        /// "\"\"", because interpolation writes null as empty text.
        /// </summary>
        private string StringValue(string val)
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                return $"\"{val}\"";
            return val;
        }
        /// <summary>
        /// A missing TestSample is created, and its code label is set on every call before the base
        /// handles the selection.
        /// </summary>
        public override void TestSampleSelection(object val)
        {
            if (TestSample == null)
            {
                TestSample = new TestSampleSpecification();

            }
            TestSample.CodeLabel = Resource.ID_CNTK_TESTSAMPLECODE;
            base.TestSampleSelection(val);
        }

        /// <summary>
        /// The checks run in order, and the first failure sets errormessage and returns false. For
        /// example, with no dependent variables, the predictor and rate checks are never reached.
        /// </summary>
        public virtual bool ValidateSpecifications(out string errormessage)
        {
            errormessage = null;
            //
            // Make some basic string and numerical field validation checks
            //
            if (FirstVariableList == null || FirstVariableList.Length == 0)
            {
                errormessage = Resource.ID_CNTK_DependentVariableNotSelected;
                return false;
            }
            if (ThirdVariableList == null || ThirdVariableList.Length == 0)
            {
                errormessage = Resource.ID_CNTK_PredictorsNotSelected;
                return false;
            }
            // Momentum may be given per minibatch or per sample, not both. The learning-rate check
            // below keeps the same rule.
            if (!String.IsNullOrEmpty(momentumPerMB) && !String.IsNullOrEmpty(momentumPerSample))
            {
                errormessage = Resource.ID_CNTK_Momemtum_OnlyOne;
                return false;
            }
            if (!String.IsNullOrEmpty(learningRatesPerMB) && !String.IsNullOrEmpty(learningRatesPerSample))
            {
                errormessage = Resource.ID_CNTK_LearningRate_OnlyOne;
                return false;
            }
            return true;
        }


    }


}
