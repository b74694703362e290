namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The yes/no values the SANN nodes pass to the SANN dialogs' int options (SANNRegressionClassificationModelBase),
    /// one enum per option as the callers name them; 1 = yes, 0 = no is not confirmed.
    /// </summary>
    internal static class STA_EXPLICIT
    {
        internal enum AF_Exponential { NO = 0, YES = 1 }
        internal enum AF_Identity { NO = 0, YES = 1 }
        internal enum AF_Sigmoid { NO = 0, YES = 1 }
        internal enum AF_Sine { NO = 0, YES = 1 }
        internal enum AF_Tanh { NO = 0, YES = 1 }
        internal enum APPLY_NORMAL_RANDOMIZATION_OF_WEIGHTS { NO = 0, YES = 1 }
        internal enum APPLY_UNIFORM_RANDOMIZATION_OF_WEIGHTS { NO = 0, YES = 1 }
        internal enum APPLY_WEIGHT_DECAY { NO = 0, YES = 1 }
        internal enum USE_CROSS_ENTROPY_ERROR_FUNCTION { NO = 0, YES = 1 }
        internal enum USE_MISSING_SAMPLE { NO = 0, YES = 1 }
        internal enum USE_MULTILAYER_PERCEPTRON_NEURAL_NETWORK { NO = 0, YES = 1 }
        internal enum USE_RADIAL_BASIS_FUNCTION_NEURAL_NETWORK { NO = 0, YES = 1 }
        internal enum USE_SANN_CUSTOM_FIXED_SEED { NO = 0, YES = 1 }
        internal enum USE_SUM_OF_SQUARES_ERROR_FUNCTION { NO = 0, YES = 1 }
        internal enum USE_TEST_SAMPLE { NO = 0, YES = 1 }
        internal enum USE_TRAINING_SAMPLE { NO = 0, YES = 1 }
        internal enum USE_VALIDATION_SAMPLE { NO = 0, YES = 1 }
        internal enum YES_NO_SELECTION { NO = 0, YES = 1 }
    }
}
