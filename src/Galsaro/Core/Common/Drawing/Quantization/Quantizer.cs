using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Galsaro.Core.Common.Drawing.Quantization
{
  /// <summary>
  /// Reduces an image to an 8bpp indexed bitmap: the subclass gives the palette and the index of
  /// each pixel.
  /// </summary>
  public abstract class Quantizer
  {
    /// <summary>
    /// Every quantizer here is single-pass: each pixel is mapped as it is read, with no pass that
    /// first surveys the image.
    /// </summary>
    public Quantizer(bool singlePass)
    {
    }

    /// <summary>
    /// A new Format8bppIndexed bitmap of the source's size; the source is read as 32bpp ARGB.
    /// </summary>
    public Bitmap Quantize(Image source)
    {
      int width = source.Width;
      int height = source.Height;
      Rectangle bounds = new Rectangle(0, 0, width, height);
      Bitmap output = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
      output.Palette = this.GetPalette(output.Palette);
      using (Bitmap copy = new Bitmap(source))
      {
        BitmapData sourceData = copy.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        BitmapData outputData = output.LockBits(bounds, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
        try
        {
          int[] sourceRow = new int[width];
          byte[] outputRow = new byte[width];
          Color32 pixel = new Color32();
          for (int row = 0; row < height; ++row)
          {
            Marshal.Copy(new IntPtr(sourceData.Scan0.ToInt64() + (long) row * sourceData.Stride), sourceRow, 0, width);
            for (int col = 0; col < width; ++col)
            {
              pixel.ARGB = sourceRow[col];
              outputRow[col] = this.QuantizePixel(pixel);
            }
            Marshal.Copy(outputRow, 0, new IntPtr(outputData.Scan0.ToInt64() + (long) row * outputData.Stride), width);
          }
        }
        finally
        {
          copy.UnlockBits(sourceData);
          output.UnlockBits(outputData);
        }
      }
      return output;
    }

    protected abstract byte QuantizePixel(Quantizer.Color32 pixel);

    protected abstract ColorPalette GetPalette(ColorPalette original);

    /// <summary>
    /// One 32bpp ARGB pixel, read whole or by channel; the channels lie in memory order, blue first.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Color32
    {
      [FieldOffset(0)]
      public int ARGB;
      [FieldOffset(0)]
      public byte Blue;
      [FieldOffset(1)]
      public byte Green;
      [FieldOffset(2)]
      public byte Red;
      [FieldOffset(3)]
      public byte Alpha;
    }
  }
}
