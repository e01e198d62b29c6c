using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Calrero.Drawing
{
    /// <summary>
    /// Converts icons into bitmaps and single-size icons of the width and height given at
    /// construction.
    /// </summary>
    public class ConvertIconsAndBitmaps
    {
        private readonly int width;
        private readonly int height;

        public ConvertIconsAndBitmaps(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Bitmap GetBitmapFromIcon(Icon icon)
        {
            using (var sizedIcon = new Icon(icon, width, height))
            using (var bitmap = sizedIcon.ToBitmap())
            {
                return new Bitmap(bitmap, width, height);
            }
        }

        public Icon GetSingleSizeIconFromIcon(Icon icon)
        {
            using (var bitmap = GetBitmapFromIcon(icon))
            {
                return IconFromBitmap(bitmap);
            }
        }

        public Icon GetSingleSizeGrayIconFromIcon(Icon icon)
        {
            using (var bitmap = GetBitmapFromIcon(icon))
            using (var grayBitmap = (Bitmap)ToolStripRenderer.CreateDisabledImage(bitmap))
            {
                return IconFromBitmap(grayBitmap);
            }
        }

        /// <summary>
        /// Writes the bitmap as a one-image icon file (32-bit colour with an empty AND mask) and
        /// reads it back as an Icon.
        /// </summary>
        private static Icon IconFromBitmap(Bitmap bitmap)
        {
            int w = bitmap.Width;
            int h = bitmap.Height;
            int maskSize = (w + 31) / 32 * 4 * h;
            int pixelSize = w * h * 4;
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                // ICONDIR: reserved, type 1 (icon), one image
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)1);
                // ICONDIRENTRY: size, no palette, 1 plane, 32 bits, data length and offset
                writer.Write((byte)(w >= 256 ? 0 : w));
                writer.Write((byte)(h >= 256 ? 0 : h));
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(40 + pixelSize + maskSize);
                writer.Write(6 + 16);
                // BITMAPINFOHEADER: the height counts the colour rows and the mask rows
                writer.Write(40);
                writer.Write(w);
                writer.Write(h * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(pixelSize + maskSize);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                // BGRA rows, bottom row first
                for (int y = h - 1; y >= 0; y--)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        writer.Write(c.B);
                        writer.Write(c.G);
                        writer.Write(c.R);
                        writer.Write(c.A);
                    }
                }
                writer.Write(new byte[maskSize]);
                writer.Flush();
                stream.Position = 0;
                return new Icon(stream);
            }
        }
    }
}
