namespace StaSpreadsheetLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// For internal use only
    /// </summary>
    public enum StaSpreadsheetCompareOp
    {
        /// <summary>
        ///  = 
        /// </summary>
        staEqual = 0X0,

        /// <summary>
        ///  &lt;&gt; 
        /// </summary>
        staNotEqual = 0X1,

        /// <summary>
        ///  &lt;= 
        /// </summary>
        staLessEqual = 0X2,

        /// <summary>
        ///  &lt; 
        /// </summary>
        staLess = 0X3,

        /// <summary>
        ///  &gt;= 
        /// </summary>
        staGreaterEqual = 0X4,

        /// <summary>
        ///  &gt; 
        /// </summary>
        staGreater = 0X5,
    }
    /// <summary>
    /// For internal use only
    /// </summary>
    public enum StaSpreadsheetCompareType
    {
        /// <summary>
        /// Compare values as numbers
        /// </summary>
        staCompareNumeric = 0X0,

        /// <summary>
        /// Compare values as text
        /// </summary>
        staCompareText = 0X1,

        /// <summary>
        /// Decide comparison type automatically
        /// </summary>
        staCompareAuto = 0X2,
    }
    /// <summary>
    /// For internal use only
    /// </summary>
    public enum StaSpreadsheetJoinType
    {
        /// <summary>
        /// Default
        /// </summary>
        staInnerJoin = 0X0,

        /// <summary>
        /// Left outer join
        /// </summary>
        staLeftOuterJoin = 0X1,

        /// <summary>
        /// Right outer join
        /// </summary>
        staRightOuterJoin = 0X2,

        /// <summary>
        /// Full outer join
        /// </summary>
        staFullOuterJoin = 0X3,

        /// <summary>
        /// Cross join
        /// </summary>
        staCrossJoin = 0X4,
    }
    /// <summary>
    /// For internal use only
    /// </summary>
    [ComImport()]
    [TypeLibType((TypeLibTypeFlags.FCanCreate))]
    [Guid("E7AC04D0-2F8D-444A-A7F7-CE626BCE31C9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StaSpreadsheetHelperClass : IStaSpreadsheetHelper, StaSpreadsheetHelper
    {
        /// <summary>
        /// Declared extern with InternalCall and no body: the runtime forwards each call to the COM
        /// object created from this class's GUID, so the signature must match the type library's
        /// exactly. MarshalAs Struct sends every argument as a VARIANT, which lets callers pass
        /// arrays of spreadsheets, variables, sort orders and StaSpreadsheetCompareType values. The
        /// last three parameters are Optional, so callers may omit them. resultCodes is out only,
        /// with no In attribute, so nothing the caller puts in it is sent. DispId 0X60020000 is the
        /// dispatch id that late-bound callers use to reach this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0X60020000)]
        public virtual extern void SortMultiple([MarshalAs(UnmanagedType.Struct), In()] object Spreadsheets, [MarshalAs(UnmanagedType.Struct), In()] object Variables, [Optional(), MarshalAs(UnmanagedType.Struct), In()] object SortOrders, [Optional(), MarshalAs(UnmanagedType.Struct), In()] object CompareTypes, [Optional(), MarshalAs(UnmanagedType.Struct)] out object resultCodes);
    }
}
