/*
 * Declares a COM-visible dispatch interface whose seven members COM clients invoke late-bound
 * through IDispatch by their fixed DispIds.
 */
using System;
using System.Dynamic;
using System.Runtime.InteropServices;
using PropertyGridHelper;
using STATISTICADataMiner;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace WorkspacePub
{
    [ComVisible(true)]
    [Guid("17CD64CE-77CF-4F58-8F4D-9335A2411D1E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWorkspacePubBaseWPF
    {
        /// <summary>
        /// Late-bound callers bind to these dispatch IDs, so renumbering a member breaks existing
        /// clients.
        /// </summary>
        [DispId(1)]
        bool InitializeObject(object analysis);

        [DispId(2)]
        bool InvokeParameterUI();

        [DispId(3)]
        bool InvokeMaskUI();

        [DispId(4)]
        void ReleaseObject();

        [DispId(5)]
        string GetSimplifiedUIXML();

        [DispId(6)]
        bool UpdateWorkspaceWithSimplifiedUIXML(string sXML);

        [DispId(7)]
        bool SetWorkspaceState(string sState);
    }

}
