using System.Drawing;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Reads the icons that belong to files.
    /// </summary>
    public class IconReader
    {
        /// <summary>
        /// Sizes of the icon to read.
        /// </summary>
        public enum EnumIconSize
        {
            /// <summary>
            /// 32 x 32 pixels.
            /// </summary>
            Large = 0,
            /// <summary>
            /// 16 x 16 pixels.
            /// </summary>
            Small = 1
        }

        /// <summary>
        /// Gets the icon associated with a file.
        /// </summary>
        /// <param name="path">Full path of the file.</param>
        /// <param name="size">Size of the icon.</param>
        /// <param name="linkOverlay">Whether to add the shortcut overlay. The associated icon
        /// carries none, so it is never added.</param>
        /// <returns>The file's icon at the given size.</returns>
        public static Icon GetFileIcon(string path, EnumIconSize size, bool linkOverlay)
        {
            Icon icon = Icon.ExtractAssociatedIcon(path);
            int pixels = (size == EnumIconSize.Small) ? 16 : 32;
            if (icon.Width == pixels && icon.Height == pixels)
            {
                return icon;
            }

            // The associated icon may hold only one size, so it is scaled to the one asked for.
            using (Bitmap bitmap = new Bitmap(icon.ToBitmap(), pixels, pixels))
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
