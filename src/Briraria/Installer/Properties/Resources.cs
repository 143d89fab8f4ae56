/*
 * Loads the installer's images and icon from manifest resources named by this class's namespace
 * plus the file name.
 */
using System.Drawing;
using System.IO;

namespace Briraria.Installer.Properties
{
    /// <summary>
    /// The installer's pictures and icon, embedded from this folder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each access opens a new stream and builds a new Bitmap, so every caller gets its own
        /// object.
        /// </summary>
        internal static Bitmap briraria => new Bitmap(Open("briraria.png"));
        internal static Bitmap logo => new Bitmap(Open("logo.png"));
        internal static Bitmap loading_1 => new Bitmap(Open("loading_1.png"));
        internal static Bitmap success => new Bitmap(Open("success.png"));
        internal static Icon appIcon => new Icon(Open("appIcon.ico"));

        private static Stream Open(string name)
        {
            // A name that is not embedded gives a null stream, and the Bitmap or Icon constructor
            // then throws.
            return typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).Namespace + "." + name);
        }
    }
}
