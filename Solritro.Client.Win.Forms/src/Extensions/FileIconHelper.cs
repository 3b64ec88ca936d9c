using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Solritro.Client.Win.Forms.Extensions
{
    /// <summary>
    /// Icons for file names, one per extension and size, made once and cached. Each is a page whose
    /// band colour follows the extension, so files of one type look alike in the attachment lists.
    /// </summary>
    public static class FileIconHelper
    {
        private static readonly Dictionary<string, Icon> cache = new Dictionary<string, Icon>();

        /// <summary>
        /// 16x16 with smallIcon, else 32x32.
        /// </summary>
        public static Icon GetIconFromCache(string fileName, bool smallIcon)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            string key = extension + (smallIcon ? "|16" : "|32");
            lock (cache)
            {
                Icon icon;
                if (!cache.TryGetValue(key, out icon))
                {
                    icon = CreateIcon(extension, smallIcon ? 16 : 32);
                    cache.Add(key, icon);
                }
                return icon;
            }
        }

        private static Icon CreateIcon(string extension, int size)
        {
            using (Bitmap bitmap = new Bitmap(size, size))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Transparent);
                    int left = size / 8, right = size - size / 8 - 1, bottom = size - 1;
                    g.FillRectangle(Brushes.White, left, 0, right - left, bottom);
                    g.DrawRectangle(Pens.Gray, left, 0, right - left, bottom);
                    using (Brush band = new SolidBrush(GetColor(extension)))
                    {
                        g.FillRectangle(band, left + 1, size / 2, right - left - 1, size / 4);
                    }
                }
                return new Icon(new MemoryStream(ToIcoFile(bitmap)));
            }
        }

        /// <summary>
        /// The same colour for the same extension on every run (string.GetHashCode is not stable).
        /// </summary>
        private static Color GetColor(string extension)
        {
            int hash = 17;
            foreach (char c in extension)
            {
                hash = unchecked(hash * 31 + c);
            }
            hash &= 0xFFFFFF;
            return Color.FromArgb(255, 64 + (hash & 0x7F), 64 + ((hash >> 8) & 0x7F), 64 + ((hash >> 16) & 0x7F));
        }

        /// <summary>
        /// One 32-bit BMP image in an .ico container: header, directory entry, BITMAPINFOHEADER
        /// (double height for the mask), bottom-up BGRA rows and an empty AND mask.
        /// </summary>
        private static byte[] ToIcoFile(Bitmap bitmap)
        {
            int size = bitmap.Width;
            int maskRow = ((size + 31) / 32) * 4;
            int imageBytes = 40 + size * size * 4 + maskRow * size;
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write((short)0);
                w.Write((short)1);
                w.Write((short)1);
                w.Write((byte)size);
                w.Write((byte)size);
                w.Write((byte)0);
                w.Write((byte)0);
                w.Write((short)1);
                w.Write((short)32);
                w.Write(imageBytes);
                w.Write(22);
                w.Write(40);
                w.Write(size);
                w.Write(size * 2);
                w.Write((short)1);
                w.Write((short)32);
                w.Write(0);
                w.Write(size * size * 4 + maskRow * size);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                for (int y = size - 1; y >= 0; y--)
                {
                    for (int x = 0; x < size; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        w.Write(c.B);
                        w.Write(c.G);
                        w.Write(c.R);
                        w.Write(c.A);
                    }
                }
                w.Write(new byte[maskRow * size]);
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}
