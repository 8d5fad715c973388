/*
 * Quantizes pixels to a fixed 256-entry grayscale palette. Each pixel's palette index is computed
 * directly from its luminance instead of by the base class's nearest-color search.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace Galsaro.Core.Common.Drawing.Quantization
{
  public class GrayscaleQuantizer : PaletteQuantizer
  {
    public GrayscaleQuantizer()
      : base(new ArrayList())
    {
      this.pColors = new Color[256];
      long colorCount = 256;
      for (uint index = 0; (long) index < colorCount; ++index)
      {
        // Entry 0 is fully transparent; every other entry is opaque.
        uint alpha = index == 0U ? 0U : byte.MaxValue;
        // index * 255 / 255 makes the intensity equal to the index, so entry 128 is gray 128.
        uint intensity = Convert.ToUInt32((long) (index * byte.MaxValue) / (colorCount - 1L));
        this.pColors[(int) index] = Color.FromArgb((int) alpha, (int) intensity, (int) intensity, (int) intensity);
      }
    }

    protected override byte QuantizePixel(Quantizer.Color32 pixel)
    {
      // Alpha is ignored. The weights sum to 1, so white (255,255,255) gives 255.0, and adding 0.5
      // before truncation rounds it to index 255.
      double red = (double) pixel.Red * 0.299;
      double green = (double) pixel.Green * 0.587;
      double blue = (double) pixel.Blue * 0.114;
      double gray = red + green + blue;
      return (byte) (gray + 0.5);
    }
  }
}
