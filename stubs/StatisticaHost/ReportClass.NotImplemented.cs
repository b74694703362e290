// Stand-in for the STATISTICA host application: the ReportClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ReportClass
    {
        dynamic _Report.SetSelection(object p1, object p2) { throw new NotImplementedException(); }
        dynamic _Report.get_ContentData(object p1) { throw new NotImplementedException(); }
        dynamic _Report.CharacterCount { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        dynamic _Report.SelectionFont { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
