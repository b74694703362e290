// Stand-in for the STATISTICA host application: the CaseWeightClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class CaseWeightClass
    {
        void CaseWeight.Edit() { throw new NotImplementedException(); }
    }
}
