/*
 * Exception derived from ValidateOnOKException that can also carry an underlying exception, set
 * through OriginalException after construction.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(false)]
  public class CustomNodeException : ValidateOnOKException
  {
    public CustomNodeException()
      : base()
    { }

    public CustomNodeException(string message)
      : base(message)
    {}

    public Exception OriginalException { get; set; }
  }
}
