// Stand-in for the STATISTICA host application: the FormatsClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class FormatsClass
    {
        Format Formats.NewFormat( string Name, FormatParts Parts) { throw new NotImplementedException(); }
    }
}
