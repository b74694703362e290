// Stand-in for the message delivery between the host's windows: SendMessage and PostMessage to a window
// handle (the user32 stand-in, stubs/native/user32.c) reach the WinForms window of that handle in this
// process through the callback registered here, as its own message handling takes them (Mono's WinForms
// driver, XplatUI); a handle of no window here gets 0.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace StatisticaHost
{
    public static class WindowMessages
    {
        private delegate int WindowProc(int hwnd, int msg, int wparam, int lparam, int posted);

        [DllImport("user32.dll")]
        private static extern void StubRegisterWindowProc(WindowProc proc);

        private static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        private static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        private static readonly MethodInfo PostMessage = MessageMethod("PostMessage");
        private static readonly MethodInfo SendMessage = MessageMethod("SendMessage");
        private static WindowProc proc;

        /// <summary>Lets the windows of this process take the messages sent and posted to their handles.</summary>
        public static void Deliver()
        {
            proc = Take;
            StubRegisterWindowProc(proc);
        }

        private static int Take(int hwnd, int msg, int wparam, int lparam, int posted)
        {
            if (Control.FromHandle(new IntPtr(hwnd)) == null)
                return 0;
            object[] args = { new IntPtr(hwnd), Enum.ToObject(Msg, msg), new IntPtr(wparam), new IntPtr(lparam) };
            object result = (posted != 0 ? PostMessage : SendMessage).Invoke(null, args);
            return result is bool b ? (b ? 1 : 0) : ((IntPtr)result).ToInt32();
        }

        private static MethodInfo MessageMethod(string name)
        {
            Type[] types = { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) };
            return XplatUI.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, types, null);
        }
    }
}
