/*
 * Event arguments that carry one untyped payload, which a handler must cast back to whatever type
 * the raiser stored.
 */
using System;

namespace ProcessDataExplorer.Helpers
{
    public class CustomEventArgs : EventArgs
    {
        #region Properties

        private object m_Argument;
        public object Argument { get { return m_Argument; } set { m_Argument = value; } }

        #endregion

        #region Constructor

        public CustomEventArgs()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor and then stores the payload; a null argument is
        /// kept as it is.
        /// </summary>
        public CustomEventArgs(object argument)
            : this()
        {
            Argument = argument;
        }

        #endregion
    }
}
