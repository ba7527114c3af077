using System.Drawing;
using System.IO;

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

            // The associated icon may hold only one size, so it is scaled to the one asked for
            // and written as an icon file of one 32-bit image, which the new icon then owns, so
            // that disposing it frees all it holds.
            using (icon)
            using (Bitmap large = icon.ToBitmap())
            using (Bitmap bitmap = new Bitmap(large, pixels, pixels))
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(stream);
                // File header: reserved, type 1 (icon), one image.
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)1);
                // Directory entry: width, height, no palette, reserved, one plane, 32 bits per
                // pixel, the image's length and its offset past these 6 + 16 bytes.
                writer.Write((byte)pixels);
                writer.Write((byte)pixels);
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(40 + (pixels * pixels * 4) + (pixels * 4));
                writer.Write(22);
                // Bitmap header: its size, the width, the height of colors and mask together,
                // one plane, 32 bits per pixel, and zeros for no compression and the defaults.
                writer.Write(40);
                writer.Write(pixels);
                writer.Write(pixels * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(new byte[24]);
                // The rows run from the bottom up, each pixel as blue, green, red and alpha.
                for (int y = pixels - 1; y >= 0; y--)
                {
                    for (int x = 0; x < pixels; x++)
                    {
                        writer.Write(bitmap.GetPixel(x, y).ToArgb());
                    }
                }
                // An empty mask of 4 bytes a row lets the alpha channel alone decide.
                writer.Write(new byte[pixels * 4]);
                stream.Position = 0;
                return new Icon(stream);
            }
        }
    }
}
