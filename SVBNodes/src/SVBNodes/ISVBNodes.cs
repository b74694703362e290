using System;
using System.Runtime.InteropServices;

namespace SVBNodes
{
    /// <summary>
    /// What the parameter dialog (SVBNodeView) asks of its node: the by-group settings.
    /// </summary>
    [ComVisible(true)]
    [Guid("5D1F3A7C-8E2B-4C69-A0D4-7B3E9F1C2A58")]
    public interface ISVBNodes
    {
        void ByGroupDialog();

        bool IsByGroupForNodeOn();

        bool NodeSupportByGroup();
    }
}
