// Stand-in for the host's COM class registrations: `new` of a STATISTICA, SpreadsheetImporter,
// DICTIONARYLib or COLLECTIONLib coclass, CoCreateInstance or Type.GetTypeFromCLSID with its class ID makes
// one of this stand-in's objects, and CoGetClassObject of the library factory gives its class object. Under
// Mono on Linux the COM library is the native stand-in stubs/native/libole32.so (beside this assembly and
// stat.exe), which hands each class ID to the factory registered here; when a program asks for a class
// before this assembly is loaded, it loads this assembly and calls RegisterServer. Changed for stat.exe's
// enterprise mode: the enterprise's monitor service (SWLMonitorService's MonitorServiceCreator and
// MonitorRunOption, MonitorServiceClass.cs) is served too, by its class IDs, so that this assembly loads
// without the monitor service's type library beside it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace StatisticaHost
{
    public static class ComClasses
    {
        private delegate int Factory(IntPtr clsid, out IntPtr ppv);

        [DllImport("ole32.dll")]
        private static extern void StubRegisterClassFactory(Factory factory);

        private static readonly Dictionary<Guid, Func<object>> classes = new Dictionary<Guid, Func<object>>();
        private static Factory factory;

        /// <summary>Registers the host's classes, as the host's COM server does when it is registered.</summary>
        public static void RegisterServer()
        {
            Register(typeof(STATISTICA.LibraryFactoryClass).GUID, () => new LibraryFactoryClass());
            Register(typeof(STATISTICA.ApplicationEventHelperClass).GUID, () => new ApplicationEventHelperClass());
            Register(typeof(STATISTICA.WorkbookClass).GUID, () => new WorkbookClass());
            Register(typeof(STATISTICA.StaDocCollectionClass).GUID, () => new StaDocCollectionClass());
            Register(typeof(SpreadsheetImporter.SpreadsheetImporterClass).GUID, () => new SpreadsheetImporterClass());
            Register(typeof(STATISTICA.InputDescriptorClass).GUID, () => new InputDescriptorClass());
            Register(typeof(STATISTICA.ReportClass).GUID, () => new ReportClass());
            Register(typeof(STATISTICA.SpreadsheetClass).GUID, () => new SpreadsheetClass());
            Register(typeof(DICTIONARYLib.DictionaryClass).GUID, () => new DictionaryClass());
            Register(typeof(COLLECTIONLib.CollectionClass).GUID, () => new CollectionClass());
            Register(new Guid("6AC90581-F2D2-11D4-9AD8-00B0D0759467"), () => new MonitorServiceCreatorClass());
            Register(new Guid("6AC90582-F2D2-11D4-9AD8-00B0D0759467"), () => new MonitorRunOptionClass());
        }

        /// <summary>Makes objects of the class ID with create from now on.</summary>
        public static void Register(Guid clsid, Func<object> create)
        {
            lock (classes)
            {
                classes[clsid] = create;
                if (factory == null && Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    factory = Create;
                    try
                    {
                        StubRegisterClassFactory(factory);
                    }
                    catch (DllNotFoundException)
                    {
                        // without the native stand-in beside this assembly, `new` of a coclass fails as before
                    }
                }
            }
        }

        private static int Create(IntPtr clsid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            Func<object> create;
            lock (classes)
                if (!classes.TryGetValue((Guid)Marshal.PtrToStructure(clsid, typeof(Guid)), out create))
                    return unchecked((int)0x80040154); // REGDB_E_CLASSNOTREG
            ppv = Marshal.GetIUnknownForObject(create());
            return 0;
        }

        /// <summary>The stand-in object behind a COM wrapper of it, or the object itself.</summary>
        public static object Unwrap(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(o);
                try
                {
                    object managed = Marshal.GetObjectForIUnknown(unk);
                    if (!Marshal.IsComObject(managed))
                        return managed;
                }
                finally
                {
                    Marshal.Release(unk);
                }
            }
            return o;
        }
    }
}
