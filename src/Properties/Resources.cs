/*
 * Exposes two bitmaps from the assembly's Avatar.Properties.Resources resource set through one
 * shared ResourceManager. Each property looks up its image by name on every access and casts it to
 * Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Avatar.Properties
{
    /// <summary>
    /// 程序的图片资源（Properties/Resources.resx）
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager manager = new ResourceManager("Avatar.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap home24 { get { return (Bitmap)manager.GetObject("home24"); } }
        internal static Bitmap calc24 { get { return (Bitmap)manager.GetObject("calc24"); } }
    }
}
