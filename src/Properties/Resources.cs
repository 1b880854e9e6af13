using System.Drawing;

namespace WinContactConveter.Properties
{
    /// <summary>
    /// The images of the main window's toolbar and of the starter window: blank placeholders, sized for
    /// the controls that show them.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The About button's image.</summary>
        internal static Bitmap GetAboutImage()
        {
            // Each call creates a new bitmap, so two buttons never share an image instance.
            return new Bitmap(32, 32);
        }

        /// <summary>The Buy button's image.</summary>
        internal static Bitmap GetBuyImage()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>The starter window's logo.</summary>
        internal static Bitmap GetLogoImage()
        {
            // The two starter-window images differ in height: 70 pixels here and 27 for the badge.
            return new Bitmap(177, 70);
        }

        /// <summary>The Exit button's image.</summary>
        internal static Bitmap GetExitImage()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>The Open button's image.</summary>
        internal static Bitmap GetOpenImage()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>The Save button's image.</summary>
        internal static Bitmap GetSaveImage()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>The starter window's badge.</summary>
        internal static Bitmap GetBadgeImage()
        {
            return new Bitmap(177, 27);
        }

        /// <summary>The Help button's image.</summary>
        internal static Bitmap Help
        {
            // Unlike the others this is a property, but each read still creates a new bitmap.
            get { return new Bitmap(32, 32); }
        }
    }
}
