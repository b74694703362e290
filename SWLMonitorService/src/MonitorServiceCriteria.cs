namespace SWLMonitorService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Criteria objects that ProductTraceabilityLib creates to filter a profile run: the coclasses of
    // ExtColumn, ExtCriteria and SVBDataMonitorCriteria, and the date/time criterion. Guids and DispIds are not confirmed.

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC905A0-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 2)]
    public class ExtColumnClass : ExtColumn
    {
        [DispId(1610743808)]
        public virtual extern string QueryName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string ColumnName { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC905A1-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 2)]
    public class ExtCriteriaClass : ExtCriteria
    {
        [DispId(1610743808)]
        public virtual extern string AndOr { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        public virtual extern string Operator { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743812)]
        public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC905A2-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 2)]
    public class SVBDataMonitorCriteriaClass : SVBDataMonitorCriteria
    {
        [DispId(1610743808)]
        public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// A date/time filter for a profile run: the kind of range, the fixed bounds, the query it applies
    /// to (Owner, empty for all) and its text form (Content), which goes into the run option
    /// "monitor.datetime".
    /// </summary>
    [ComImport]
    [Guid("86C68CC8-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _DateTimeCriterion
    {
        [DispId(1610743808)]
        DateTimeCriteriaType Type { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743808)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743808)] set; }
        [DispId(1610743810)]
        DateTime FixedFrom { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743810)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743810)] set; }
        [DispId(1610743812)]
        DateTime FixedTo { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743812)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743812)] set; }
        [DispId(1610743814)]
        string Owner { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743814)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)][DispId(1610743814)] set; }
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        object get_Content([In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0)] object Format);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Content([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Format, [In, MarshalAs(UnmanagedType.Struct)] object Content);
    }

    [ComImport]
    [Guid("86C68CC8-F2D2-11D4-9AD8-00B0D0759467")]
    [CoClass(typeof(DateTimeCriterionClass))]
    public interface DateTimeCriterion : _DateTimeCriterion
    {
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC905A3-F2D2-11D4-9AD8-00B0D0759467"), TypeLibType((short) 2)]
    public class DateTimeCriterionClass : _DateTimeCriterion, DateTimeCriterion
    {
        [DispId(1610743808)]
        public virtual extern DateTimeCriteriaType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(1610743810)]
        public virtual extern DateTime FixedFrom { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(1610743812)]
        public virtual extern DateTime FixedTo { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(1610743814)]
        public virtual extern string Owner { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern object get_Content([In, Optional, MarshalAs(UnmanagedType.Struct), DefaultParameterValue(0)] object Format);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Content([In, Optional, DefaultParameterValue(0), MarshalAs(UnmanagedType.Struct)] object Format, [In, MarshalAs(UnmanagedType.Struct)] object Content);
    }
}
