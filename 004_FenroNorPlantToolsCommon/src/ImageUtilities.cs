/*
 * Shrinks or enlarges an image to fit a bounding box while keeping its aspect ratio, drawing it
 * with high-quality bicubic settings into a new bitmap that carries the source's resolution.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace FenroNor.PlantToolsCommon
{
  public static class ImageUtilities
  {
    public static Bitmap ScaleImage(Image image, int maxWidth, int maxHeight)
    {
      // Compute the scale factors
      var ratioX = (double)maxWidth / image.Width;
      var ratioY = (double)maxHeight / image.Height;
      // The smaller factor makes both sides fit: 800x600 into 400x400 gives 0.5 and 0.667, so 0.5
      // and a 400x300 result.
      var ratio = System.Math.Min(ratioX, ratioY);

      var scaleW = (int)(image.Width * ratio);
      var scaleH = (int)(image.Height * ratio);

      System.Drawing.Rectangle targetRectangle = new(0, 0, scaleW, scaleH);

      Bitmap scaledImage = new(scaleW, scaleH);

      scaledImage.SetResolution(
          image.HorizontalResolution, image.VerticalResolution);

      using (var graphic = Graphics.FromImage(scaledImage))
      {
        graphic.CompositingMode = CompositingMode.SourceCopy;
        graphic.CompositingQuality = CompositingQuality.HighQuality;
        graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphic.SmoothingMode = SmoothingMode.HighQuality;
        graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
        using (var wrapMode = new ImageAttributes())
        {
          // Mirroring pixels beyond the source edge keeps the outer border from blending with
          // empty pixels during interpolation.
          wrapMode.SetWrapMode(WrapMode.TileFlipXY);
          graphic.DrawImage(image, targetRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
        }
      }

      // The caller owns the new bitmap and must dispose it.
      return scaledImage;
    }
  }
}
