// Stand-in for the STATISTICA host application: the RulesServiceClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RulesServiceClass
    {
    }
}
