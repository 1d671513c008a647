/*
 * Declares three public static strings on the form, shared by every instance of it.
 */
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillWithoutGST : Form
    {
        public static string billno = "";
        /// <summary>
        /// Starts as the text "0", unlike the empty defaults of its neighbours.
        /// </summary>
        public static string flag = "0";
        public static string formflag = "";
    }
}
