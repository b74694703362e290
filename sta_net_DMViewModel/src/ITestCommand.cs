/*
 * Declares the COM-visible description of a test command. It holds a control name, a context-menu
 * tag string and a CommandType from the STATISTICA TestCommandType enum, all read/write.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a149-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITestCommand
    {
      string ControlName
      {
          get;
          set;
      } // property

      string ContextMenuTag
      {
          get;
          set;
      } // property

      TestCommandType  CommandType 
      {
          get;
          set;
      } // property
     }
}
