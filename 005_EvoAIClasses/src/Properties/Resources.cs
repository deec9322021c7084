using System.Drawing;

namespace EvoAI.Properties
{
    /// <summary>
    /// The program's images, embedded in the assembly.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Background of PopupWindowUpdate: a blank 400 x 250 placeholder.
        /// </summary>
        internal static Bitmap LoadingScreen
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("EvoAI.Properties.LoadingScreen.png")); }
        }
    }
}
