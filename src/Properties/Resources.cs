// The program's images (the resource file is not in src): blank transparent placeholder bitmaps made in code.
using System.Drawing;

namespace MelraRia.Properties
{
    internal static class Resources
    {
        internal static Bitmap synchronize_filled { get { return new Bitmap(24, 24); } }
        internal static Bitmap SettingImg { get { return new Bitmap(32, 32); } }
    }
}
