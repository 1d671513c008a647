/*
 * Declares string fields shared by all Bill forms, with flag starting at "0" and the rest empty,
 * plus a Win32 SendMessage import.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Bill : Form
    {
        public static string billno = "";
        public static string formflag = "";
        public static string flag = "0";
        public static string CustomerId = "";

        internal class NativeMethods
        {
            /// <summary>
            /// SetLastError lets callers read a failed call's Win32 error through
            /// Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("User32", EntryPoint = "SendMessage", SetLastError = true)]
            public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);
        }
    }
}
