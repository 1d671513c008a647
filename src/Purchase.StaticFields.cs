using System.Windows.Forms;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        // Static flag and Unit reference
        public static string formFlag = "";
        /// <summary>
        /// Static, so one value is shared by every Purchase form; empty until set.
        /// </summary>
        public static string UnitId = "";
    }
}
