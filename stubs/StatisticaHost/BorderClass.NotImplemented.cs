// Stand-in for the STATISTICA host application: the BorderClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class BorderClass
    {
        int Border.Color { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
