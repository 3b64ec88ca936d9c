/*
 * Extension methods convert between byte arrays and System.Drawing images, storing images as PNG,
 * and scale an image to fit a box while keeping its aspect ratio. Each returns null for a null
 * input instead of throwing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Solritro.Client.Core.Extensions
{
    public static class ImageExtension
    {
        public static Image ToImage(this byte[] byteArrayIn)
        {
            if (byteArrayIn != null)
            {
                // The stream stays open: the image reads from it for as long as it lives.
                var ms = new MemoryStream(byteArrayIn);
                return Image.FromStream(ms);
            }

            return null;
        }

        public static byte[] ToByteArray(this Image imageIn)
        {
            if (imageIn != null)
            {
                using (var ms = new MemoryStream())
                {
                    // The bytes are always PNG, whatever format the image was loaded from, and
                    // ToImage can read them back.
                    imageIn.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }

            return null;
        }

        public static Image Resize(this Image imgToResize, int width, int height)
        {
            return Resize(imgToResize, new Size(width, height));
        }

        public static Image Resize(this Image imgToResize, Size size)
        {
            if (imgToResize != null)
            {
                float nPercent;
                float nPercentW;
                float nPercentH;

                var sourceWidth = imgToResize.Width;
                var sourceHeight = imgToResize.Height;

                nPercentW = size.Width/(float) sourceWidth;
                nPercentH = size.Height/(float) sourceHeight;

                // The smaller ratio wins so the result fits inside the box. For example, 400x200
                // into 100x100 gives ratios 0.5 (height) and 0.25 (width), so 0.25 is used and the
                // result is 100x50.
                if (nPercentH < nPercentW)
                {
                    nPercent = nPercentH;
                }
                else
                {
                    nPercent = nPercentW;
                }

                // The cast truncates, so a side can come out up to one pixel short of the box.
                var destWidth = (int) (sourceWidth*nPercent);
                var destHeight = (int) (sourceHeight*nPercent);

                var b = new Bitmap(destWidth, destHeight);
                using (var g = Graphics.FromImage(b))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
                }
                return b;
            }

            return null;
        }
    }
}
