using System.Drawing;

namespace System_Manager.Properties
{
    /// <summary>
    /// The images that the forms put on their buttons and menu items. They are blank 16 x 16
    /// placeholders.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap greenPlus
        {
            get { return Blank(); }
        }

        internal static Bitmap deleteIcon
        {
            get { return Blank(); }
        }

        internal static Bitmap refreshIcon
        {
            get { return Blank(); }
        }

        internal static Bitmap openIcon
        {
            get { return Blank(); }
        }
    }
}
