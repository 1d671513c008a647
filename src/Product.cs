using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace MelraRia
{
    public partial class Product : Form
    {
        //this var defiens the form frm which productform has been opened ;
        public static String formflag = "";
        //this  defiens the group from which product form opened
        public static String groupFlag = "";
        /// <summary>
        /// Shared by every open Product form; holds the company this form was opened for, empty
        /// until set.
        /// </summary>
        public static String compFlag = "";
    }
}
