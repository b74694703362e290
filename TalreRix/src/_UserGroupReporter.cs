namespace TalreRix
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    using System.Runtime.InteropServices.ComTypes;
    /// <summary>
    /// _UserGroupReporter Интерфейс
    /// </summary>
    [ComImport()]
    [Guid("86C68D8A-F2D2-11D4-9AD8-00B0D0759467")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _UserGroupReporter
    {
        
        /// <summary>
        /// AddUser Метод
        /// </summary>
        /// <returns> void</returns>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddUser([MarshalAs(UnmanagedType.Struct)] [In()] object User);
        
        /// <summary>
        /// AddGroup Метод
        /// </summary>
        /// <returns> void</returns>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddGroup([MarshalAs(UnmanagedType.Struct)] [In()] object Group);
        
        /// <summary>
        /// MakeReport Метод
        /// </summary>
        /// <param name="Application">[MarshalAs(UnmanagedType.IDispatch)]      object Объект </param>
        /// <returns>[returnvalue][MarshalAs(UnmanagedType.Struct)] object</returns>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object MakeReport([MarshalAs(UnmanagedType.IDispatch)] [In()] object Application);
    }
}
