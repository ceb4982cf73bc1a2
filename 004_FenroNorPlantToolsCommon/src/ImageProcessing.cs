/*
 * Static helpers that load, resize, merge, fade and recolor System.Drawing images, most returning
 * a newly created bitmap. The two loaders decode a file or byte array and copy its pixels into a
 * fresh bitmap. The opacity path clamps a 0–1 value, converts it to a 0–255 transparency level and
 * passes that to DevExpress.Utils.BitmapCreator. SetTransparentBackground can run InvertDarkLight
 * first and then clears the color found at the top-left pixel.
 */
using log4net;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    ///     http://www.devexpress.com/Support/Center/p/A3104.aspx#H6
    /// </summary>
    public class ImageProcessing
    {
        private static ILog Log
        {
            // The logger is resolved through PlantToolLogger.LogHelper on every access rather than
            // being cached in a field.
            get { return PlantToolLogger.LogHelper.Log(); }
        }

        public static void DrawImage(Graphics graphics, Image image, int x, int y)
        {
            // A null graphics or image makes the call do nothing instead of throwing.
            if (graphics == null || image == null)
            {
                return;
            }

            graphics.DrawImage(image, x, y);
        }
        public static Image LoadImageSafeMode(string path)
        {
            Bitmap ret = null;
            // A Bitmap opened from a path keeps the file locked while it lives, so its pixels are
            // copied into ret and tmp is disposed, which leaves the returned image independent of
            // the file.
            using (Bitmap tmp = new Bitmap(path))
            {
                // Keeps the source pixel format. Indexed formats cannot be used here, because
                // Graphics.FromImage throws for them, so they become 32bpp ARGB.
                ret = new Bitmap(tmp.Width, tmp.Height,
                    (tmp.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : tmp.PixelFormat);
                using (var gr = Graphics.FromImage(ret))
                {
                    gr.DrawImage(tmp, Point.Empty);
                    gr.Flush();
                }
            }

            return ret;
        }

        public static Image LoadImageSafeMode(byte[] content)
        {
            // Null or empty input returns null instead of reaching the Bitmap constructor, but
            // bytes that are not a valid image still throw there.
            if (content == null || content.Length == 0)
            {
                return null;
            }

            Bitmap ret = null;

            // A stream-backed Bitmap needs its stream open for as long as it lives, so the pixels
            // are copied into ret before both the stream and tmp are disposed.
            using (MemoryStream stream = new MemoryStream(content))
            {
                using (Bitmap tmp = new Bitmap(stream))
                {
                    ret = new Bitmap(tmp.Width, tmp.Height,
                        (tmp.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : tmp.PixelFormat);
                    using (var g = Graphics.FromImage(ret))
                    {
                        g.DrawImage(tmp, Point.Empty);
                        g.Flush();
                    }
                }
            }

            return ret;
        }

        /// <summary>
        ///     http://www.devexpress.com/Support/Center/p/A3104.aspx#H6
        /// </summary>
        public static Image ResizeImage(Image imgSource, Size size)
        {
            if (imgSource == null)
            {
                return null;
            }

            int width = size.Width;
            int height = size.Height;

            // These values are used to specify the image's position.
            var rect = new Rectangle(0, 0, width, height);

            // The result has exactly the requested size, so the aspect ratio is not kept: 200x100
            // resized to 50x50 shrinks the width by 4 and the height by 2. A zero or negative size
            // makes this constructor throw.
            var imgDest = new Bitmap(width, height);
            // Copying the DPI keeps the physical size reported for the new image consistent with
            // the source.
            imgDest.SetResolution(imgSource.HorizontalResolution, imgSource.VerticalResolution);

            // Draw the Image object using the Graphics.DrawImage method.
            using (var graph = Graphics.FromImage(imgDest))
            {
                // SourceCopy writes the source pixels, alpha included, instead of blending them
                // onto the blank destination.
                graph.CompositingMode = CompositingMode.SourceCopy;
                graph.CompositingQuality = CompositingQuality.HighQuality;
                graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graph.SmoothingMode = SmoothingMode.HighQuality;
                graph.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var attributes = new ImageAttributes())
                {
                    // Mirrored wrapping lets the bicubic filter sample reflected pixels past the
                    // border instead of transparent ones, which avoids a faint halo along the
                    // edges.
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    graph.DrawImage(imgSource, rect, 0, 0, imgSource.Width, imgSource.Height, GraphicsUnit.Pixel,
                        attributes);
                }
            }

            return imgDest;
        }

        public static Image MergeImages(Image imgSource1, Image imgSource2, bool leftToRight, int spaceBetween)
        {
            if (imgSource1 == null)
            {
                // When either image is null the other one is returned as the same instance, not a
                // copy. When both are null the result is null.
                return imgSource2;
            }

            if (imgSource2 == null)
            {
                return imgSource1;
            }

            // A negative gap is treated as zero so the images never overlap.
            if (spaceBetween < 0)
            {
                spaceBetween = 0;
            }

            Bitmap ret = null;

            if (leftToRight)
            {
                int width = imgSource1.Width +
                            imgSource2.Width +
                            spaceBetween;

                // The canvas takes the height of the taller image, and each image is centered with
                // integer division. For example, heights 10 and 7 place the shorter image at y =
                // (10-7)/2 = 1.
                int height = Math.Max(imgSource1.Height, imgSource2.Height);

                ret = new Bitmap(width, height);
                using (var grph = Graphics.FromImage(ret))
                {
                    grph.DrawImage(imgSource1, 0, (height - imgSource1.Height)/2);
                    grph.DrawImage(imgSource2, imgSource1.Width + spaceBetween, (height - imgSource2.Height)/2);
                }
            }
            else
            {
                // Images are stacked top to bottom and centered horizontally in the wider width,
                // using the same integer centering.
                int width = Math.Max(imgSource1.Width, imgSource2.Width);

                int height = imgSource1.Height +
                             imgSource2.Height +
                             spaceBetween;

                ret = new Bitmap(width, height);
                using (var grph = Graphics.FromImage(ret))
                {
                    grph.DrawImage(imgSource1, (width - imgSource1.Width)/2, 0);
                    grph.DrawImage(imgSource2, (width - imgSource2.Width)/2, imgSource1.Height + spaceBetween);
                }
            }

            return ret;
        }

        /// <summary>
        ///     http://www.devexpress.com/Support/Center/Example/Details/E2194
        /// </summary>
        private static int OpacityToTransparency(double opacity)
        {
            // Opacity is clamped to the range 0 to 1 before conversion.
            if (opacity < 0.0)
            {
                opacity = 0.0;
            }
            else if (opacity > 1.0)
            {
                opacity = 1.0;
            }

            double alpha = 1.0 - opacity; //Invert to be the transparency value
            // Opacity is inverted and scaled to 0–255. For example, opacity 0.8 gives alpha 0.2,
            // and 2.55*20 = 51. Convert.ToInt32 rounds to the nearest integer.
            int transparency = Convert.ToInt32(2.55*(alpha*100));

            // After the opacity clamp the value already lies between 0 and 255, so this clamp acts
            // only as a guard.
            if (transparency < 0)
            {
                transparency = 0;
            }
            else if (transparency > 255)
            {
                transparency = 255;
            }

            return transparency;
        }

        /// <summary>
        ///     http://www.devexpress.com/Support/Center/Example/Details/E2194
        /// </summary>
        private static double TransparencyToOpacity(int transparency)
        {
            if (transparency < 0)
            {
                transparency = 0;
            }
            else if (transparency > 255)
            {
                transparency = 255;
            }

            // The clamped level is divided by 255; for example, 51 gives 0.2.
            var opacity = (double) transparency/255;

            if (opacity < 0.0)
            {
                opacity = 0.0;
            }
            else if (opacity > 1.0)
            {
                opacity = 1.0;
            }

            return opacity;
        }

        /// <summary>
        ///     http://www.devexpress.com/Support/Center/Example/Details/E2194
        /// </summary>
        public static Bitmap CreateTransparentBitmap(Image imgSource, double imageOpacity)
        {
            if (imgSource == null)
            {
                return null;
            }

            // Passing an int makes overload resolution pick the private transparency-level
            // overload instead of recursing into this one.
            int transparency = OpacityToTransparency(imageOpacity);

            return CreateTransparentBitmap(imgSource, transparency);
        }

        /// <summary>
        ///     http://www.devexpress.com/Support/Center/Example/Details/E2194
        /// </summary>
        private static Bitmap CreateTransparentBitmap(Image imgSource, int imageTransparency)
        {
            if (imgSource == null)
            {
                return null;
            }

            //Create a clear bitmap with 600 dpi resolution.
            Bitmap bitmap = DevExpress.Utils.BitmapCreator.CreateClearBitmap(imgSource, 600);
            //Get transparency attributes with the specified transparency level.
            ImageAttributes attributes = DevExpress.Utils.BitmapCreator.CreateTransparencyAttributes(imageTransparency);
            //Transform the bitmap with specified ImageAttributes.
            DevExpress.Utils.BitmapCreator.TransformBitmap(imgSource, bitmap, attributes);

            return bitmap;
        }

        public static Image SetTransparentBackground(Image imgSource, bool invertDarkLight = false)
        {
            if (imgSource == null)
            {
                return null;
            }

            // The inversion runs first, so the background color is read from the inverted image.
            if (invertDarkLight)
            {
                imgSource = InvertDarkLight(imgSource);
            }

            var bitmap = new Bitmap(imgSource);
            // The top-left pixel is taken as the background color. Every pixel with exactly that
            // color becomes transparent, not just the region connected to the corner.
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));

            return bitmap;
        }

        public static Image InvertDarkLight(Image imgSource)
        {
            if (imgSource == null)
            {
                return null;
            }

            Bitmap ret = null;

            // tmp is a Bitmap copy of the input, so GetPixel works whatever Image type was passed
            // in.
            using (Bitmap tmp = new Bitmap(imgSource))
            {
                ret = new Bitmap(tmp.Width, tmp.Height);

                for (int cx = 0; cx < tmp.Width; cx ++)
                {
                    for (int cy = 0; cy < tmp.Height; cy ++)
                    {
                        Color col = tmp.GetPixel(cx, cy);

                        // Only gray pixels, where R=G=B, are inverted; for example, 30,30,30
                        // becomes 225,225,225. Colored pixels are copied unchanged. The
                        // three-argument FromArgb sets alpha to 255, so inverted gray pixels
                        // become fully opaque.
                        if (col.R == col.G && col.G == col.B)
                        {
                            col = Color.FromArgb(255 - col.R, 255 - col.G, 255 - col.B);
                        }

                        ret.SetPixel(cx, cy, col);
                    }
                }
            }

            return ret;
        }
    }
}
