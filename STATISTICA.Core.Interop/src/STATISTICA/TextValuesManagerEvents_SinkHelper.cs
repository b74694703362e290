/*
 * Implements an event interface by forwarding each callback to a matching public delegate field,
 * which callers set after construction. When a field is null, the callback does nothing, and any
 * ref arguments stay as the caller passed them.
 */
namespace STATISTICA
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TextValuesManagerEvents_SinkHelper : TextValuesManagerEvents
    {
        public TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler m_OnMaximumAssociationsExceededDelegate;
        public TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler m_OnPerVariableMaxExceededDelegate;
        public int m_dwCookie;

        public void OnMaximumAssociationsExceeded(double A_1, string A_2, ref double A_3, ref int A_4)
        {
            if (m_OnMaximumAssociationsExceededDelegate != null)
            {
                // Passing the ref arguments through lets the handler's writes to them reach
                // whoever raised the event.
                m_OnMaximumAssociationsExceededDelegate(A_1, A_2, ref A_3, ref A_4);
                return;
            }
        }

        public void OnPerVariableMaxExceeded(int A_1, int A_2, double A_3, string A_4, ref double A_5, ref int A_6)
        {
            if (m_OnPerVariableMaxExceededDelegate != null)
            {
                m_OnPerVariableMaxExceededDelegate(A_1, A_2, A_3, A_4, ref A_5, ref A_6);
                return;
            }
        }

        /// <summary>
        /// Being internal, the constructor lets only code in this assembly create sinks; each
        /// starts with no handlers and a cookie of 0.
        /// </summary>
        internal TextValuesManagerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnMaximumAssociationsExceededDelegate = null;
            m_OnPerVariableMaxExceededDelegate = null;
        }
    }
}
