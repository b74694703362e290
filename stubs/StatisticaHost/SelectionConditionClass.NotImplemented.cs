// Stand-in for the STATISTICA host application: the SelectionConditionClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class SelectionConditionClass
    {
        bool SelectionCondition.Evaluate( int CaseNo) { throw new NotImplementedException(); }
        void SelectionCondition.Edit() { throw new NotImplementedException(); }
        void SelectionCondition.ModifyIncludeList( object caseNumbers, STATISTICA.ModifyMode Mode, bool bRange) { throw new NotImplementedException(); }
        void SelectionCondition.ModifyExcludeList( object caseNumbers, STATISTICA.ModifyMode Mode, bool bRange) { throw new NotImplementedException(); }
        object SelectionCondition.this[ bool bRange = false] { get { throw new NotImplementedException(); } }
        object SelectionCondition.get_ExcludeListArray( bool bRange) { throw new NotImplementedException(); }
        bool SelectionCondition.get_EditParams( out string display, out string IncludeList, out string IncludeExpression, out string ExcludeList, out string ExcludeExpression) { throw new NotImplementedException(); }
        bool SelectionCondition.get_Params( bool ForRecording, out string IncludeList, out string IncludeExpression, out string ExcludeList, out string ExcludeExpression) { throw new NotImplementedException(); }
        STATISTICA._Application SelectionCondition.Application { get { throw new NotImplementedException(); } }
        STATISTICA._Spreadsheet SelectionCondition.Parent { get { throw new NotImplementedException(); } }
        string SelectionCondition.UIRep { get { throw new NotImplementedException(); } }
    }
}
