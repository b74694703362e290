// Stand-in for the STATISTICA host application: the MacroClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class MacroClass
    {
        dynamic _Macro.ExecuteWithArgument(object p1) { throw new NotImplementedException(); }
    }
}
