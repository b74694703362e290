/*
 * Container for unit-test settings: a bit flag whose lowest bit is exposed as IsUnitTesting, plus
 * untyped command, macro, report and delay values stored as given.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(false)]
  public class ModelUnitTesting
  {
    private int m_iTestFlag = 0;
    private Object m_oCommands;

    private void SetFlag(int iflag)
    {
      // Adds only when the bits are not all set yet. Setting 1 twice leaves the flag at 1, and
      // RemoveFlag then returns it to 0.
      if ((m_iTestFlag & iflag) == iflag) return;
      m_iTestFlag += iflag;
    }

    private void RemoveFlag(int iflag)
    {
      if ((m_iTestFlag & iflag) == iflag) m_iTestFlag -= iflag;
    }

    public bool IsUnitTesting
    {
      get { return ((m_iTestFlag & 1) == 1); }
      set
      {
        if (value) SetFlag(1);
        else RemoveFlag(1);
      }
    }

    public Object CommandsArray
    {
      get
      {
        return m_oCommands;
      }
      set
      {
        m_oCommands = value;
      }
    }

    public Object Macro { get; set; }

    public Object XMLReport { get; set; }

    public int DelayInMillisecondAfterShowingDialog { get; set; }

    public Object UIReport { get; set; }

  }
}
