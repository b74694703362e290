namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of TextValuesManagerEvents as .NET events; TextValuesManagerEvents_EventProvider connects
    /// each handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(TextValuesManagerEvents), typeof(TextValuesManagerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface TextValuesManagerEvents_Event
    {
        event TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler OnMaximumAssociationsExceeded;
        event TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler OnPerVariableMaxExceeded;
    }

    /// <summary>
    /// TextValuesManagerEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class TextValuesManagerEvents_EventProvider
    {
        event TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler TextValuesManagerEvents_Event.OnMaximumAssociationsExceeded { add { add_OnMaximumAssociationsExceeded(value); } remove { remove_OnMaximumAssociationsExceeded(value); } }
        event TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler TextValuesManagerEvents_Event.OnPerVariableMaxExceeded { add { add_OnPerVariableMaxExceeded(value); } remove { remove_OnPerVariableMaxExceeded(value); } }

        ~TextValuesManagerEvents_EventProvider()
        {
            ReleaseConnection();
        }

        /// <summary>
        /// The cleanup that the type library importer puts in Finalize: unadvises every sink still
        /// connected and releases the connection point. Dispose runs it too.
        /// </summary>
        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (TextValuesManagerEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (System.Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
