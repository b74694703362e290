// Stand-in for the STATISTICA host application: the StatisticaOptionClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class StatisticaOptionClass
    {
        dynamic StatisticaOption.get_StatOpts(object p1) { throw new NotImplementedException(); }
    }
}
