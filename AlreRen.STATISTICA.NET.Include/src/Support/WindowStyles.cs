namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Win32 window styles for the child window that hosts a WPF dialog in the host's dialog.
    /// </summary>
    [System.Flags]
    public enum WindowStyles : uint
    {
        WS_CHILD = 0x40000000,
        WS_VISIBLE = 0x10000000,
    }
}
