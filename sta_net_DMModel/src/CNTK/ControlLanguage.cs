/*
 * Holds the CNTK configuration setting names and the text templates for configuration files. The
 * keyword properties return fixed setting names. The syntax properties return config fragments
 * with numbered brace placeholders. MainBlock puts a header (directories, device, command list,
 * model path) above five slots, which take the train, test, output and dump blocks and the
 * network.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.CNTK
{
    [ComVisible(false)]
    class ControlLanguage
    {

        #region Keywords
        /// <summary>
        /// Each keyword property returns the exact, case-sensitive setting name written into the
        /// generated configuration, so renaming a string here changes the emitted text.
        /// </summary>
        public static string c_layerSizes
        {
            get { return "layerSizes"; }
        }
        public static string c_trainingCriterion
        {
            get { return "trainingCriterion"; }
        }
        public static string c_evalCriterion
        {
            get { return "evalCriterion"; }
        }
        public static string c_layerTypes
        {
            get { return "layerTypes"; }
        }
        public static string c_applyMeanVarNorm
        {
            get { return "applyMeanVarNorm"; }
        }

        public static string c_epochSize
        {
            get { return "epochSize"; }
        }

        public static string c_minibatchSize
        {
            get { return "minibatchSize"; }
        }
        public static string c_learningRatesPerMB
        {
            get { return "learningRatesPerMB"; }
        }

        public static string c_maxEpochs
        {
            get { return "maxEpochs"; }
        }

        public static string c_dropoutRate
        {
            get { return "dropoutRate"; }
        }

        public static string c_momentumPerMB
        {
            get { return "momentumPerMB"; }
        }

        public static string c_momentumPerSample
        {
            get { return "momentumPerSample"; }
        }

        public static string c_learningRatesPerSample
        {
            get { return "learningRatesPerSample"; }
        }

        public static string c_L1RegWeight
        {
            get { return "L1RegWeight"; }
        }

        public static string c_L2RegWeight
        {
            get { return "L2RegWeight"; }
        }

        public static string c_randomize
        {
            get { return "randomize"; }
        }



        #endregion

        #region Syntax

        /// <summary>
        /// A complete block with no placeholders, so it can be inserted into a MainBlock slot as it
        /// stands.
        /// </summary>
        internal static string StatisticaDump
        {
            get
            {
                return @"# output the weights
StatisticaDump = [
               action = ""dumpNode""
               
]
";
            }
        }
        internal static string OutputString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Only slots {0}, {1} and {5} appear, but a string.Format call still needs arguments up to
        /// index 5. The command is fixed to StatisticaOutput, which reads Data.txt with features
        /// only and writes Output.txt.
        /// </summary>
        internal static string SimpleDeployment
        {
            get
            {
                return @"
CurrentDir=""{0}""
DataDir = $CurrentDir$/Data
modelDir = $CurrentDir$/Model
outputDir= $CurrentDir$/Output

# deviceId=-1 for CPU, >=0 for GPU devices, ""auto"" chooses the best available device
deviceId = ""auto""
command = StatisticaOutput
modelPath = ""$modelDir$/Model.dnn""
# output the results
StatisticaOutput = [
	action = ""write""
	reader = [
		readerType = ""CNTKTextFormatReader""
        modelPath = $modelPath$
		file = ""$DataDir$/Data.txt""
		input =[
			features =[
				dim = {1}
				format = ""dense""
			]
		]
	]	
	outputNodeNames = {5}
	outputPath = ""$OutputDir$/Output.txt""  # dump the output to this text file
]
";
            }
        }


        /// <summary>
        /// Train='train-action'
        /// {0} -rep
        /// {1} -feature
        /// {2} -label
        /// {3} content of the SimpleNetworkBuilder tag
        /// {4} content of the SGD tag
        /// {6} additional reader settings
        /// </summary>
        internal static string TrainBlock
        {
            get
            {
                // {0} is a file-name suffix: a value of 1 reads $DataDir$/Data1.txt. {3} and {4}
                // are spliced inside the SimpleNetworkBuilder and SGD brackets. {5} is unused
                // here, so formatting needs seven arguments.
                return @"StatisticaTrain = [  
    action = ""train""           
	SimpleNetworkBuilder =[
    	{3}	
    ]
          
    SGD = [
	    modelPath = $modelPath$
    	{4}   
    ]
    reader =[
        readerType = ""CNTKTextFormatReader""
        file = ""$DataDir$/Data{0}.txt""
        {6}
    	input =[
    	    features =[
		    dim = {1}
            	format = ""dense""
            ]
            labels = [
            	dim = {2}
            	format = ""dense""
        	]
        ]
    ]  
]";
            }
        }

        internal static string Test
        {
            get
            {
                // Uses the same reader layout as the train block but has no slot for extra reader
                // settings.
                return @"StatisticaTest = [
    action = ""test""
    reader = [
        readerType = ""CNTKTextFormatReader""
        file = ""$DataDir$/Data{0}.txt"" 
		input =[
    	    features =[
				dim = {1}
            	format = ""dense""
            ]
            labels = [
            	dim = {2}
            	format = ""dense""
        	]
        ]
        
    ]    
]";
            }
        }


        internal static string Output
        {
            get
            {
                // {0} suffixes the block name and both file names, so value 2 gives block
                // StatisticaOutput2, which reads Data2.txt and writes Output2.txt. The command
                // list put into MainBlock must name that block.
                return @"StatisticaOutput{0} = [
	action = ""write""
	reader = [
		readerType = ""CNTKTextFormatReader""
		file = ""$DataDir$/Data{0}.txt""
		input =[
			features =[
				dim = {1}
				format = ""dense""
			]
            labels = [
				dim = {2}
				format = ""dense""
			]
		]        
	]
	outputNodeNames = {5}
	outputPath = ""$OutputDir$/Output{0}.txt"" 
]";
            }
        }


        /// <summary>
        /// {0} CurrentDir
        /// {1} Command string
        /// {2} Train block
        /// {3} Test block
        /// {4} Output block
        /// {5} Output dump block
        /// {6} Model network
        /// </summary>
        internal static string MainBlock
        {
            get
            {
                // The $name$ references are resolved by CNTK, not by the C# formatting. For
                // example, CurrentDir C:/work puts the model at C:/work/Model/Model.dnn.
                return @"
CurrentDir=""{0}""
DataDir = $CurrentDir$/Data
modelDir = $CurrentDir$/Model
outputDir= $CurrentDir$/Output

# deviceId=-1 for CPU, >=0 for GPU devices, ""auto"" chooses the best available device
deviceId = ""auto""
command = {1}
modelPath = ""$modelDir$/Model.dnn""
{2}
{3}
{4}
{5}
{6}
";
            }
        }
        #endregion
    }
}
