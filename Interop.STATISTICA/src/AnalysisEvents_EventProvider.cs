namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class AnalysisEvents_EventProvider : STATISTICA.AnalysisEvents_Event, IDisposable
    {
        #region Private Member Variables

        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        #endregion

        private void Init()
        {
            Guid tmp_guid = new Guid ( new byte[] { 0x4D, 0xA0, 0xE2, 0xC9, 0x45, 0x3D, 0xD4, 0x11, 0x9F, 0xF4, 0x00, 0xC0, 0x4F, 0xA0, 0xD5, 0x40 } );

            IConnectionPoint tmp_IConnectionPoint = null;
            m_ConnectionPointContainer.FindConnectionPoint( ref tmp_guid, out tmp_IConnectionPoint );
            m_ConnectionPoint = ( IConnectionPoint ) tmp_IConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        #region STATISTICA.AnalysisEvents_Event Members

        public event STATISTICA.AnalysisEvents_ActivateEventHandler Activate
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_ActivateDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_ActivateDelegate != null) && ( tmp_SinkHelper.m_ActivateDelegate.Equals( value ) ) )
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
        }   // end event Activate

        public event STATISTICA.AnalysisEvents_DeactivateEventHandler Deactivate
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_DeactivateDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_DeactivateDelegate != null) && ( tmp_SinkHelper.m_DeactivateDelegate.Equals( value ) ) )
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
        }   // end event Deactivate

        public event STATISTICA.AnalysisEvents_BeforeCloseEventHandler BeforeClose
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_BeforeCloseDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_BeforeCloseDelegate != null) && ( tmp_SinkHelper.m_BeforeCloseDelegate.Equals( value ) ) )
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
        }   // end event BeforeClose

        public event STATISTICA.AnalysisEvents_OnCloseEventHandler OnClose
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_OnCloseDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_OnCloseDelegate != null) && ( tmp_SinkHelper.m_OnCloseDelegate.Equals( value ) ) )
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
        }   // end event OnClose

        public event STATISTICA.AnalysisEvents_BeforeStartEventHandler BeforeStart
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_BeforeStartDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_BeforeStartDelegate != null) && ( tmp_SinkHelper.m_BeforeStartDelegate.Equals( value ) ) )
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
        }   // end event BeforeStart

        public event STATISTICA.AnalysisEvents_BeforeOutputEventHandler BeforeOutput
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_BeforeOutputDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_BeforeOutputDelegate != null) && ( tmp_SinkHelper.m_BeforeOutputDelegate.Equals( value ) ) )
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
        }   // end event BeforeOutput

        public event STATISTICA.AnalysisEvents_EndEventHandler End
        {

            add
            {
                lock(this)
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    AnalysisEvents_SinkHelper tmp_SinkHelper = new AnalysisEvents_SinkHelper();
                    int tmp_cookie = 0;
                    m_ConnectionPoint.Advise( tmp_SinkHelper, out tmp_cookie );
                    tmp_SinkHelper.m_dwCookie = tmp_cookie;
                    tmp_SinkHelper.m_EndDelegate = value;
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
                        AnalysisEvents_SinkHelper tmp_SinkHelper = ( AnalysisEvents_SinkHelper )( m_aEventSinkHelpers[i] );
                        if( (tmp_SinkHelper.m_EndDelegate != null) && ( tmp_SinkHelper.m_EndDelegate.Equals( value ) ) )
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
        }   // end event End

        #endregion

        public AnalysisEvents_EventProvider( object container )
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
    }   // end AnalysisEvents_EventProvider
}   // end STATISTICA
