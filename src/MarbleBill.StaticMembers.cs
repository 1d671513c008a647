/*
 * Declares static fields that live on the class, not on any one form, so every MarbleBill instance
 * reads and writes the same bill number, flags and customer id.
 */
using System;
using System.ServiceProcess;
using System.Windows.Interop;
using System.Windows.Forms;


using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {

        internal class NativeMethods
        {
            #region Win32 API

            /// <summary>
            /// SetLastError = true lets Marshal.GetLastWin32Error report why a failed SendMessage
            /// call failed.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "SendMessage", SetLastError = true)]
            public extern static IntPtr SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

            #endregion
        }
        public static string billno = "";
        public static string formflag = "";
        /// <summary>
        /// Unlike the other three fields, this one starts as "0" rather than empty.
        /// </summary>
        public static string flag = "0";
        public static string CustomerId = "";
        
    }
}
