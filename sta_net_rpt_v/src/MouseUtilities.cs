/*
 * Reads the cursor position straight from Win32 in screen pixels and converts it to a point
 * relative to a given visual.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Mouse utilities.
    /// </summary>
    public class MouseUtilities
    {
        /// <summary>
        /// Sequential layout with two 32-bit fields matches the Win32 POINT structure that
        /// GetCursorPos fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public Int32 X;
            public Int32 Y;
        };

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        private static extern bool ScreenToClient(IntPtr hwnd, ref Win32Point pt);

        public static Point GetMousePosition(Visual relativeTo)
        {
            Win32Point mouse = new Win32Point();
            GetCursorPos(ref mouse);

            // PointFromScreen converts physical screen pixels to the visual's device-independent
            // coordinates, and needs the visual to be shown in a window.
            return relativeTo.PointFromScreen(new Point((double)mouse.X, (double)mouse.Y));
        }
    }
}
