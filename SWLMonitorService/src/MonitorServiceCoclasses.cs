namespace SWLMonitorService
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each carries the Guid of its default interface and names its class,
    /// so that callers can write new X() and hold the object as X.
    /// </summary>
    [ComImport]
    [Guid("86C68C80-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(MonitorServiceClass))]
    public interface MonitorService : _MonitorService
    {
    }

    [ComImport]
    [Guid("86C68C81-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(MonitorServiceCreatorClass))]
    public interface MonitorServiceCreator : _MonitorServiceCreator
    {
    }

    [ComImport]
    [Guid("86C68C82-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(MonitorRunOptionClass))]
    public interface MonitorRunOption : _MonitorRunOption
    {
    }

    /// <summary>
    /// The default interface _MonitorRunStatus plus the events of its source interface
    /// MonitorRunStatusEvents.
    /// </summary>
    [ComImport]
    [Guid("86C68C83-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(MonitorRunStatusClass))]
    public interface MonitorRunStatus : _MonitorRunStatus, MonitorRunStatusEvents_Event
    {
    }

    [ComImport]
    [Guid("86C68CB5-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(LabelCriteriaClass))]
    public interface LabelCriteria : _LabelCriteria
    {
    }

    [ComImport]
    [Guid("86C68CB6-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(StationCriteriaClass))]
    public interface StationCriteria : _StationCriteria
    {
    }

    [ComImport]
    [Guid("86C68CC7-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(CriteriaOptionsClass))]
    public interface CriteriaOptions : _CriteriaOptions
    {
    }

    /// <summary>
    /// The events of MonitorRunStatusEvents as .NET events; MonitorRunStatusEvents_EventProvider
    /// connects each handler to the source through its own sink helper.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(MonitorRunStatusEvents), typeof(MonitorRunStatusEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface MonitorRunStatusEvents_Event
    {
        event MonitorRunStatusEvents_OnStartEventHandler OnStart;
        event MonitorRunStatusEvents_OnEndEventHandler OnEnd;
        event MonitorRunStatusEvents_OnErrorEventHandler OnError;
        event MonitorRunStatusEvents_OnStartUpdatingEventHandler OnStartUpdating;
        event MonitorRunStatusEvents_OnEndUpdatingEventHandler OnEndUpdating;
        event MonitorRunStatusEvents_OnCancelledEventHandler OnCancelled;
    }

    /// <summary>
    /// Column and criterion of ExtSQLCriteria.AddCriteria/DeleteCriteria, ExtColumns and
    /// ExtColumnCriteriaList. Their Guids are not confirmed.
    /// </summary>
    [ComImport]
    [Guid("86C68C8A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ExtColumnClass))]
    public interface ExtColumn
    {
        // Members called by ProductTraceabilityLib (query and column that a criterion filters); DispIds not confirmed.
        [DispId(1610743808)]
        string QueryName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] set; }
        [DispId(1610743810)]
        string ColumnName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] set; }
    }

    [ComImport]
    [Guid("86C68C8B-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(ExtCriteriaClass))]
    public interface ExtCriteria
    {
        // Members called by ProductTraceabilityLib (one SQL condition: "and"/"or", operator, literal); DispIds not confirmed.
        [DispId(1610743808)]
        string AndOr { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] set; }
        [DispId(1610743810)]
        string Operator { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743810)] set; }
        [DispId(1610743812)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743812)] set; }
    }

    /// <summary>
    /// Criterion of SVBDataMonitorFiltering and SVBDataMonitorColumnCriteriaList; the Guid is the
    /// one that TalreRix.SVBDataMonitorCriteria carries.
    /// </summary>
    [ComImport]
    [Guid("86C68D6D-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [CoClass(typeof(SVBDataMonitorCriteriaClass))]
    public interface SVBDataMonitorCriteria
    {
        // Called by ProductTraceabilityLib (the value a column must match); the DispId is not confirmed.
        [DispId(1610743808)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743808)] set; }
    }

    /// <summary>
    /// Entry of _LabelCriteria.AddCriterion; the Guid is the one that TalreRix.LabelCriterion
    /// carries.
    /// </summary>
    [ComImport]
    [Guid("86C68CA3-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface LabelCriterion
    {
    }
}
