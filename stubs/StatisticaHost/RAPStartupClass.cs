// Stand-in for the STATISTICA host application: the startup panel of a rapid deployment analysis
// (scRapidDeploy), the dialog through which stat.exe scores a PMML model or rule set on its input.
// It keeps the models and options set on it and computes no predictions: the input it saves the
// predictions to is the analysis input as it came.
using STARapidDeployment;

namespace StatisticaHost
{
    public partial class RAPStartupClass : RAPStartup
    {
        private readonly object input;
        private object models;

        public RAPStartupClass(object input)
        {
            this.input = input;
        }

        public int VariableSelectionViaPMML { get; set; }

        public int IsRulesBuilderScoring { get; set; }

        public string get_LoadModels() => models as string;

        public void set_LoadModels(object pVal) => models = pVal;

        public object SavePrediction => input;
    }
}
