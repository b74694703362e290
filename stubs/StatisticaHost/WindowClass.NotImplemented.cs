// Stand-in for the STATISTICA host application: the WindowClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class WindowClass
    {
        int Window.Left { get { throw new NotImplementedException(); } }
        int Window.Top { get { throw new NotImplementedException(); } }
        int Window.Width { get { throw new NotImplementedException(); } }
        int Window.Height { get { throw new NotImplementedException(); } }
    }
}
