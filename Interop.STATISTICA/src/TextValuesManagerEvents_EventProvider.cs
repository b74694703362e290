namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class TextValuesManagerEvents_EventProvider : STATISTICA.TextValuesManagerEvents_Event, IDisposable
    {
        #region Private Member Variables

        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        #endregion

        private void Init()
        {
            Guid tmp_guid = new Guid ( new byte[] { 0x73, 0xA0, 0xE2, 0xC9, 0x45, 0x3D, 0xD4, 0x11, 0x9F, 0xF4, 0x00, 0xC0, 0x4F, 0xA0, 0xD5, 0x40 } );

            IConnectionPoint tmp_IConnectionPoint = null;
            m_ConnectionPointContainer.FindConnectionPoint( ref tmp_guid, out tmp_IConnectionPoint );
            m_ConnectionPoint = ( IConnectionPoint ) tmp_IConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        #region STATISTICA.TextValuesManagerEvents_Event Members

        public event STATISTICA.TextValuesManagerEvents_OnMaximumAssociationsExceededEventHandler OnMaximumAssociationsExceeded
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    TextValuesManagerEvents_SinkHelper tmp_SinkHelper = new TextValuesManagerEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_OnMaximumAssociationsExceededDelegate = value;
                    m_aEventSinkHelpers.Add( tmp_SinkHelper );
                }
            }

            remove
            {
                lock(this)
                {
                    if ( m_aEventSinkHelpers == null )
                        return;

                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for(int i=0; i < tmp_helperCount; i++)
                    {
                        TextValuesManagerEvents_SinkHelper tmp_SinkHelper = ( TextValuesManagerEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_OnMaximumAssociationsExceededDelegate != null) && ( tmp_SinkHelper.m_OnMaximumAssociationsExceededDelegate.Equals( value ) ) )
                        {
                            m_aEventSinkHelpers.RemoveAt( i );
                            m_ConnectionPoint.Unadvise( tmp_SinkHelper.m_dwCookie );
                        if( tmp_helperCount <= 1 )
                        {
                            Marshal.ReleaseComObject( m_ConnectionPoint );
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                            break;
                        }
                    }   // end for
                }   // end lock
            }   // end remove
        }   // end event OnMaximumAssociationsExceeded

        public event STATISTICA.TextValuesManagerEvents_OnPerVariableMaxExceededEventHandler OnPerVariableMaxExceeded
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    TextValuesManagerEvents_SinkHelper tmp_SinkHelper = new TextValuesManagerEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_OnPerVariableMaxExceededDelegate = value;
                    m_aEventSinkHelpers.Add( tmp_SinkHelper );
                }
            }

            remove
            {
                lock(this)
                {
                    if ( m_aEventSinkHelpers == null )
                        return;

                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for(int i=0; i < tmp_helperCount; i++)
                    {
                        TextValuesManagerEvents_SinkHelper tmp_SinkHelper = ( TextValuesManagerEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_OnPerVariableMaxExceededDelegate != null) && ( tmp_SinkHelper.m_OnPerVariableMaxExceededDelegate.Equals( value ) ) )
                        {
                            m_aEventSinkHelpers.RemoveAt( i );
                            m_ConnectionPoint.Unadvise( tmp_SinkHelper.m_dwCookie );
                        if( tmp_helperCount <= 1 )
                        {
                            Marshal.ReleaseComObject( m_ConnectionPoint );
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                            break;
                        }
                    }   // end for
                }   // end lock
            }   // end remove
        }   // end event OnPerVariableMaxExceeded

        #endregion

        public TextValuesManagerEvents_EventProvider( object container )
        {
            m_ConnectionPointContainer = ( IConnectionPointContainer ) container;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize( this );
        }

        #endregion
    }   // end TextValuesManagerEvents_EventProvider
}   // end STATISTICA
