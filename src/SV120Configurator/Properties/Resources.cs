using System.Drawing;
using System.Reflection;

namespace SV120Configurator.Properties
{
    /// <summary>
    /// The program's images, embedded in the executable. The art is missing: each image is a
    /// blank 16×16 placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap exclamation { get { return GetBitmap("exclamation"); } }
        internal static Bitmap discrete_na { get { return GetBitmap("discrete_na"); } }
        internal static Bitmap discrete_active { get { return GetBitmap("discrete_active"); } }
        internal static Bitmap discrete_normal { get { return GetBitmap("discrete_normal"); } }

        private static Bitmap GetBitmap(string name)
        {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SV120Configurator.Properties." + name + ".png"));
        }
    }
}
