/*
 * Declares public static strings on the FollowUp form, shared by the whole program rather than by
 * each form instance.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Timers;
using System.ServiceProcess;
using EnCryptDecrypt;


namespace MelraRia
{
    public partial class FollowUp : Form
    {
        public static string SetValueForText1 = "";
        public static string billno = "";
        /// <summary>
        /// A string that starts as "0", not an integer.
        /// </summary>
        public static string flag="0";
        public static string CustomerName = "";
        public static string Contact = "";
    }
}
