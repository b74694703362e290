using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class represents an exception thrown by a ViewModel when OK is pressed and an Exception is occurring for a 
    /// failed Validate. The Action enum indicates a number of different actions. Based on the value of Action the following 
    /// could happen.
    /// 1. MessageOnly: The Node will pop up the exception, catch it and just display the message.
    /// 2. SetFocusOnControl: Will provide a method name in the class, and an object. The Node will call the member function
    ///                       on the class (should be delared public) passing the object so that focus can be set on
    ///                       the specific control.
    /// 3. ShowDialog: The node assumes that the dialog box should be shown again after the user clicks OK. The Node will redisplay the
    ///                dialog box. Note: the ViewModel should take note of any pertinent information desired.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ValidateOnOKException : System.Exception
    {
        #region Constructor
        /// <summary>
        /// Thrown from Validate; the node reads Action to decide whether to show the message, focus
        /// a control or reopen the dialog.
        /// </summary>
        public ValidateOnOKException(string message) : base(message)
        {
        }

        public ValidateOnOKException() : base()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Identifies the Action to be taken by the Node when this exception is thrown
        /// </summary>
        public DialogAction Action { get; set; }

        /// <summary>
        /// This is for the Action of SetFocusOnControl and is used to pass a method name (member function) to the 
        /// UI Object to highlight or set the focus as desired.
        /// </summary>
        public EventArgumentsForValidate UIEvent { get; set; }

        #endregion

    }
}
