// Stand-in for the STATISTICA host application: the AnalysisOptionClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class AnalysisOptionClass
    {
        dynamic AnalysisOption.AutoVariableClassification { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic AnalysisOption.AutoVariableClassificationMaxCases { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
