/*
 * Creates an ObjectManager connected to the running application at construction and releases it on
 * Dispose, so callers can scope it with a using block.
 */
using System;
using System.Runtime.InteropServices;

namespace ProcessDataExplorer
{
    public class ObjectManagerGetter : IDisposable
    {
        TalreRix.ObjectManager _OM = null;

        public TalreRix.ObjectManager ObjectManager
        {
            get { return _OM; }
        }

        public ObjectManagerGetter() 
        {
            Initialize();
        }

        /// <summary>
        /// If no application object comes back, the manager is still stored but left unconnected.
        /// An exception anywhere here is swallowed and leaves ObjectManager null.
        /// </summary>
        protected virtual void Initialize()
        {
            try
            {
                TalreRix.ObjectManager om = new TalreRix.ObjectManager();
                object oApp = null;
                ProductTraceabilityLauncher.GetApplicationForDotNet(ref oApp);
                if(null != oApp )
                {
                    om.Reconnect(oApp);
                    om.set_Param("objects.allow_all", true);
                }
                _OM = om;
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// Disconnects before releasing the COM reference, then clears the field, so a second
        /// Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_OM != null)
            {
                _OM.Disconnect();
                Marshal.ReleaseComObject(_OM);
                _OM = null;
            }
        }
    }
}
