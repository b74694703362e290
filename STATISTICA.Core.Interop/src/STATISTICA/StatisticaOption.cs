namespace STATISTICA
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("64146D58-2B68-11d4-9714-00E029434088")]
    [ComImport]
    public interface StatisticaOption
    {
      [DispId(1610743828)]
      SpreadsheetOption Spreadsheet
      {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
      }
      // Called by stat.exe; its DispId is not confirmed.
      [DispId(1610743829)]
      OutputOption Output { [return: MarshalAs(UnmanagedType.Interface)][DispId(1610743829)][MethodImpl(MethodImplOptions.InternalCall)] get; }

      [DispId(1610743830)]
      DataMinerOption DataMiner { [return: MarshalAs(UnmanagedType.Interface)][DispId(1610743830)][MethodImpl(MethodImplOptions.InternalCall)] get; }

      // Called by SparkEngine; Server's DispId is the one in the CALTELIX twin, the option by ID's is
      // not confirmed.
      [DispId(1610743859)]
      ServerOption Server { [return: MarshalAs(UnmanagedType.Interface)][DispId(1610743859)][MethodImpl(MethodImplOptions.InternalCall)] get; }

      /// <summary>
      /// An option by its numeric ID, as a VARIANT.
      /// </summary>
      [DispId(0)]
      object this[[In] uint OptionID] { [return: MarshalAs(UnmanagedType.Struct)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747030)]
        AnalysisOption Analysis { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610747030)] get; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic get_StatOpts(object p1 = null);
    }
}
