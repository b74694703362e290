using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using System.Web.Script.Serialization;
using AlreRen.DataMinerNodes.ViewModel.CNTK;
using System.Xml.Xsl;
using System.Xml.Serialization;
using Common;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// Evaluation Criterion types classification
    /// </summary>
    public enum EvaluationCriterionClassificationTypesEnum
    {
        /// <summary>
        /// The value is pinned to 0, which is also
        /// default(EvaluationCriterionClassificationTypesEnum), so an unset field already means
        /// ErrorPrediction. The Categories string groups this member with the other entries tagged
        /// "CNTKEvaluationClassificationTypes".
        /// </summary>
        [Categories(new string[] { "CNTKEvaluationClassificationTypes" })]
        ErrorPrediction = 0        
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// Activation types
    /// </summary>
    public enum LayerTypesEnum
    {
        /// <summary>
        /// Sigmoid is pinned to 0, so Tanh = 1 and RectifiedLinear = 2. An unset LayerTypesEnum
        /// property therefore reads as Sigmoid. Keep the order if these numbers are ever persisted
        /// or sent across COM.
        /// </summary>
        [Categories(new string[] { "CNTKLayerTypes" })]
        Sigmoid = 0,
        [Categories(new string[] { "CNTKLayerTypes" })]
        Tanh,
        [Categories(new string[] { "CNTKLayerTypes" })]
        RectifiedLinear
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Each member occupies its own bit (1, 2, 4, 8, 16), so values can be combined with | and
    /// tested with &amp;. For example, xmlSaving | xmlCopying = 24. xmlAll is just bit 0 and does
    /// not itself contain the other bits. No member is 0, so a cleared value matches none of them.
    /// </summary>
    internal enum XMLSerializationIdentifiers
    {
        xmlAll = 1 << 0,
        xmlDefaultSettings = 1 << 1,
        xmlrecordMacro = 1 << 2,
        xmlSaving = 1 << 3,
        xmlCopying = 1 << 4
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// The interface is COM-visible with a fixed GUID. Reordering, removing or retyping its members
    /// changes the layout that COM clients bind to, so new members go at the end.
    /// </summary>
    [ComVisible(true), Guid("c9e2a515-3d45-11d4-9ff4-00c04fa0d540")]
    /// <summary>
    /// Classification CNTK class specific abilities.
    /// </summary>
    public interface ICNTKClassificationSpecifications
    {
        /// <summary>
        /// A property to set the structures variables.
        /// </summary>
        /// <value>
        /// Variables selected separated by a space or empty string.
        /// </value>
        string Variables { get; set; }

        /// <summary>
        /// A property to set/get the selected dependent code.
        /// </summary>
        /// <value>
        /// Dependent code selected.
        /// </value>
        string DependentCode { get; set; }

        /// <summary>
        /// UsePreviousVariableSelection
        /// </summary>
        /// <remarks>
        /// If the previous variables selection is persistent, values lower than zero will deactive it, value 0 will show it unchecked; yet the user needs to select the variables, and values other than 0 will show it checked and the variables need not be reselected, as they will be used automatically.
        /// </remarks>
        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// A property to indicate cross validation methodology
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

        /// <summary>
        /// A property to randomize the data
        /// </summary>
        bool randomize { get; set; }

        /// <summary>
        /// A property to set the layer type 
        /// </summary>
        LayerTypesEnum layerTypes { get; set; }

        // ***** Hidden layer info: *****

        /// <summary>
        /// A property to set the hidden layer size
        /// </summary>
        string hiddenlayerSizes { get; set; }

        // ***** Training parameters *****

        /// <summary>
        /// A property to set the max epochs
        /// </summary>
        int maxEpochs { get; set; }

        /// <summary>
        /// A property to set the minibatch size
        /// </summary>
        string minibatchSize { get; set; }

        /// <summary>
        /// A property to set the MomentumPerMB
        /// </summary>
        string momentumPerMB { get; set; }

        /// <summary>
        /// A property to set the MomentumPerSample
        /// </summary>
        string momentumPerSample { get; set; }

        /// <summary>
        /// A property to set the WeightL2Regularization
        /// </summary>
        double L2RegWeight { get; set; }

        /// <summary>
        /// A property to set the NodeL1Regularization
        /// </summary>
        double L1RegWeight { get; set; }

        /// <summary>
        /// A property to set the learning rate per minibatch
        /// </summary>
        string learningRatesPerMB { get; set; }

        /// <summary>
        /// A property to set the learning rate per sample 
        /// </summary>
        string learningRatesPerSample { get; set; }
    }

    /// <summary>
    /// The view interface for the CNTKBaseSpecifications class.
    /// </summary>
    [ComVisible(true), Guid("AECB5652-E09D-4D19-B1A8-05F59A3CE995")]
    public interface ICNTKDefinitionGeneric : ICNTKDefinitionBase
    {

        /// <summary>
        /// Control language the analysis will be exported to.
        /// </summary>
        /// <value>
        /// Control language.
        /// </value>
        string ControlLanguage { get; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// An interface for viewmodel CNTKClassification
    /// </summary>
    [ComVisible(true), Guid("c9e2a513-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICNTKClassification
    {
        /// <summary>
        /// Specifications property holding CNTKClassificationSpecifications
        /// </summary>
        CNTKClassificationSpecifications Specifications { get; set;}

        /// <summary>
        /// Results property holding CNTKResults
        /// </summary>
        CNTKResults Results { get; set;}

        /// <summary>
        /// A property holding Home information
        /// </summary>
        Home Home { get; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// An interface for parameter setting specific to CNTK
    /// </summary>
    [ComVisible(true), Guid("c9e2a51b-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICNTKDeployment
    {
        /// <summary>
        /// Home is the only member COM clients can reach through this interface.
        /// </summary>
        Home Home { get; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// Training Criterion types classification
    /// </summary>
    public enum TrainingCriterionClassificationTypesEnum
    {
        /// <summary>
        /// CrossEntropyWithSoftmax is pinned to 0, so it is also the default value of the enum.
        /// </summary>
        [Categories(new string[] { "CNTKTrainingClassificationTypes" })]
        CrossEntropyWithSoftmax = 0
    }

    /// <summary>
    /// Training Criterion types regression
    /// </summary>
    public enum TrainingCriterionRegressionTypesEnum
    {
        /// <summary>
        /// SquareError is 0 and is the enum's only member. Unlike the neighbouring CNTK enums, it
        /// carries no Categories attribute, so lookups by category string will not list it.
        /// </summary>
        SquareError = 0
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// An interface for viewmodel CNTKRegression
    /// </summary>
    [ComVisible(true), Guid("c9e2a519-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICNTKRegression
    {
        /// <summary>
        /// Specifications property holding CNTKRegressionSpecifications
        /// </summary>
        CNTKRegressionSpecifications Specifications { get; set;}

        /// <summary>
        /// Results property holding CNTKResults
        /// </summary>
        CNTKResults Results { get; set;}

        /// <summary>
        /// A property holding Home information
        /// </summary>
        Home Home { get; }
    }

    /// <summary>
    /// Evaluation Criterion types regression
    /// </summary>
    public enum EvaluationCriterionRegressionTypesEnum
    {
        /// <summary>
        /// SquareError is pinned to 0, so the default value of this enum selects it.
        /// </summary>
        [Categories(new string[] { "CNTKEvaluationRegressionTypes" })]
        SquareError = 0
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// This interface is COM-visible with a fixed GUID, like the classification counterpart. Member
    /// order is part of the COM contract, so append rather than reorder. Its members mirror
    /// ICNTKClassificationSpecifications except for DependentCode.
    /// </summary>
    [ComVisible(true), Guid("c9e2a516-3d45-11d4-9ff4-00c04fa0d540")]
    /// <summary>
    /// Regression CNTK class specific abilities.
    /// </summary>
    public interface ICNTKRegressionSpecifications
    {
        /// <summary>
        /// A property to set the structures variables.
        /// </summary>
        /// <value>
        /// Variables selected separated by a space or empty string.
        /// </value>
        string Variables { get; set; }

        /// <summary>
        /// UsePreviousVariableSelection
        /// </summary>
        /// <remarks>
        /// If the previous variables selection is persistent, values lower than zero will deactive it, value 0 will show it unchecked; yet the user needs to select the variables, and values other than 0 will show it checked and the variables need not be reselected, as they will be used automatically.
        /// </remarks>
        bool UsePreviousVariableSelection { get; set; }

        /// <summary>
        /// A property to indicate cross validation methodology
        /// </summary>
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.TestSampleSpecification CrossValidation { get; set; }

        /// <summary>
        /// A property to randomize the data
        /// </summary>
        bool randomize { get; set; }

        /// <summary>
        /// A property to set the layer type 
        /// </summary>
        LayerTypesEnum layerTypes { get; set; }

        // ***** Hidden layer info: *****

        /// <summary>
        /// A property to set the hidden layer size
        /// </summary>
        string hiddenlayerSizes { get; set; }

        // ***** Training parameters *****

        /// <summary>
        /// A property to set the max epochs
        /// </summary>
        int maxEpochs { get; set; }

        /// <summary>
        /// A property to set the minibatch size
        /// </summary>
        string minibatchSize { get; set; }

        /// <summary>
        /// A property to set the MomentumPerMB
        /// </summary>
        string momentumPerMB { get; set; }

        /// <summary>
        /// A property to set the MomentumPerSample
        /// </summary>
        string momentumPerSample { get; set; }

        /// <summary>
        /// A property to set the WeightL2Regularization
        /// </summary>
        double L2RegWeight { get; set; }

        /// <summary>
        /// A property to set the NodeL1Regularization
        /// </summary>
        double L1RegWeight { get; set; }

        /// <summary>
        /// A property to set the learning rate per minibatch
        /// </summary>
        string learningRatesPerMB { get; set; }

        /// <summary>
        /// A property to set the learning rate per sample 
        /// </summary>
        string learningRatesPerSample { get; set; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// An interface for parameter setting specific to CNTK
    /// </summary>
    [ComVisible(true), Guid("c9e2a51d-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICNTKResults
    {
        /// <summary>
        /// A property to indicate to generate extended results of deployments
        /// </summary>
        bool GenerateParameterValuesOutput { get; set; }
    }

    /// <summary>
    /// Results ViewModel for CNTK 
    /// </summary>
    [ComVisible(false)]
    public interface ICNTKResultsViewModel
    {
        /// <summary>
        /// CNTK results property
        /// </summary>
        CNTKResults Results { get; set; }

    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// A public interface that defines the operation of CNTK. Some of 
    /// the methods here require data from STATISTICA, others are
    /// abstractions used in CNTK.
    /// <para>Some methods may be specific to Classification, Regression or both of the ICNTKDefinition class.</para>
    /// </summary>
    [ComVisible(false)]
    public interface ICNTKCallsIntoCNTKModel
    {
        /// <summary>
        /// Dependent codes when the dependent variable is categorical, otherwise empty
        /// </summary>
        string[] DependentVariableCodes(object val, ViewModelEventArgs viewModelEventArgs);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    /// <summary>
    /// A public interface that defines the operation of CNTK. Some of 
    /// the methods here require data from STATISTICA, others are
    /// abstractions used in CNTK.
    /// <para>Some methods may be specific to Classification, Regression or both of the ICNTKDefinition class.</para>
    /// </summary>
    [ComVisible(false)]
    public interface ICNTKDefinitions : ICNTKDefinitionBase
    {
        /// <summary>
        /// Return an array of elements of type string
        /// </summary>
        string[] DependentVariables { get; }

        /// <summary>
        /// Return an array of elements of type string
        /// </summary>
        string[] PredictorVariables { get; }

        /// <summary>
        /// Return an array of elements of type string
        /// </summary>
        string[] DependentVariableCodes { get;  }

        /// <summary>
        /// Determines if the selected of specification are ok and information is complete for running a specific analysis
        /// </summary>
        /// <param name="errormessage">Error message when specificiations are incomplete or incorrect</param>
        /// <returns>True if specificacions are ok, otherwise false</returns>
        bool ValidateSpecifications(out string errormessage);
    }
}
