/*
 * Maps each pixel to the index of the closest color in a caller-supplied palette, and writes that
 * palette into the output image. Results are stored per ARGB value in colorCache, so repeated
 * colors skip the search. The cache lives as long as the instance.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace Galsaro.Core.Common.Drawing.Quantization
{
  public class PaletteQuantizer : Quantizer
  {
    private Hashtable colorCache;
    protected Color[] pColors;

    public PaletteQuantizer(ArrayList palette)
      : base(true)
    {
      this.colorCache = new Hashtable();
      this.pColors = new Color[palette.Count];
      // CopyTo into a Color array fails if the list holds anything other than Color values.
      palette.CopyTo(this.pColors);
    }

    protected override byte QuantizePixel(Quantizer.Color32 pixel)
    {
      byte colorIndex = 0;
      int argb = pixel.ARGB;
      if (this.colorCache.ContainsKey(argb))
      {
        colorIndex = (byte) this.colorCache[argb];
      }
      else
      {
        // A fully transparent pixel takes the first transparent palette entry, or index 0 when
        // there is none.
        if (0 == ((int) pixel.Alpha & byte.MaxValue))
        {
          for (int index = 0; index < this.pColors.Length; ++index)
          {
            if (0 == ((int) this.pColors[index].A & byte.MaxValue))
            {
              colorIndex = (byte) index;
              break;
            }
          }
        }
        else
        {
          int leastDistance = int.MaxValue;
          int red = (int) pixel.Red;
          int green = (int) pixel.Green;
          int blue = (int) pixel.Blue;
          for (int index = 0; index < this.pColors.Length; ++index)
          {
            Color pColor = this.pColors[index];
            int redDistance = (int) pColor.R - red;
            int greenDistance = (int) pColor.G - green;
            int blueDistance = (int) pColor.B - blue;
            // Squared RGB distance, ignoring alpha. For example, pixel (10,20,30) against entry
            // (12,20,27) gives 4+0+9=13. Ties keep the earlier index, and an exact match stops the
            // search.
            int distance = redDistance * redDistance + greenDistance * greenDistance + blueDistance * blueDistance;
            if (distance < leastDistance)
            {
              colorIndex = (byte) index;
              leastDistance = distance;
              if (0 == distance)
                break;
            }
          }
        }
        this.colorCache.Add(argb, colorIndex);
      }
      return colorIndex;
    }

    /// <summary>
    /// Fills the first pColors.Length entries of the given palette, so that palette must have at
    /// least that many entries.
    /// </summary>
    protected override ColorPalette GetPalette(ColorPalette palette)
    {
      for (int index = 0; index < this.pColors.Length; ++index)
        palette.Entries[index] = this.pColors[index];
      return palette;
    }
  }
}
