/*
 * COM-visible record describing one test step: the target control name, a context-menu tag and the
 * command type, all stored without checks.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a14a-3d45-11d4-9ff4-00c04fa0d540"),
    ComVisible(true)]
  public class TestCommand : ITestCommand
  {
    public string ControlName { get; set; }
    public string ContextMenuTag { get; set; }

    private TestCommandType m_CommandType;
    public TestCommandType CommandType
    {
      get { return m_CommandType; }
      set { m_CommandType = value; }
    }
  }
}
