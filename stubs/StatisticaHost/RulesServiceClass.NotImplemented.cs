// Stand-in for the STATISTICA host application: the RulesServiceClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RulesServiceClass
    {
        dynamic IRules.RulesXML { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.TraceXML { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.TraceWorkbook { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.RulesReport { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.ErrorCode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.ErrorDescription { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.ErrorCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.CasesRead { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.CasesWritten { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.TempVariables { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.OutputTextVariables { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.ID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.Dictionary { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.GenerateTraceXML { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.GenerateTraceWorkbook { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.MDAsError { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.OutputErrorVariable { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.MaxErrorCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic IRules.get_OutputVariables() { throw new NotImplementedException(); }
    }
}
