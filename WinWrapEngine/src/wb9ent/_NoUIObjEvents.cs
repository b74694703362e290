/*
 * Declares COM interop types matched to existing COM definitions by GUID: a Handler dispatch
 * interface whose default property is Exists, and a delegate signature for a ReadMacro event.
 */
#pragma warning disable 3016
#pragma warning disable 1591

namespace wb9ent
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("B20ABCE3-3858-11D6-8F7F-0000861EF01D")]
    [DefaultMember("Exists")]
    [TypeIdentifier]
    public interface Handler
    {
        [DispId(0)]
        bool Exists
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// The array is marshaled in and out by reference, so a replacement array set by the callee
        /// reaches the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Call([In()] [Out()] ref object[] ppsa);

        /// <summary>
        /// Passes the array the same way as Call and returns the result as a VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(2)]
        object Evaluate([In()] [Out()] ref object[] ppsa);
    }

    /// <summary>
    /// Every parameter is by reference, so values the handler assigns flow back to the event
    /// source.
    /// </summary>
    [TypeIdentifier("b20abc70-3858-11d6-8f7f-0000861ef01d", "wb9ent._DBasicNoUIObjEvents_ReadMacroEventHandler")]
    public delegate void _DBasicNoUIObjEvents_ReadMacroEventHandler([MarshalAs(UnmanagedType.BStr)] ref string FileName, [MarshalAs(UnmanagedType.BStr)] ref string Code, ref short Cancel);
}
#pragma warning restore 1591
