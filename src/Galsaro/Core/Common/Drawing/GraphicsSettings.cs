/*
 * Stores a set of GDI+ rendering options so they can be configured once and later copied onto a
 * Graphics object. The properties only read and write their backing fields, with no validation.
 * Nothing reaches a Graphics until ApplySettings is called, which pushes all seven values in one
 * pass.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;

namespace Galsaro.Core.Common.Drawing
{
  /// <summary>
  /// Every field is an enum or an int, so the whole object serializes by value.
  /// </summary>
  [Serializable]
  public class GraphicsSettings
  {
    private CompositingMode compositingMode;
    private CompositingQuality compositingQuality;
    private InterpolationMode interpolationMode;
    private PixelOffsetMode pixelOffsetMode;
    private SmoothingMode smoothingMode;
    private int textContrast;
    private TextRenderingHint textRenderingHint;

    /// <summary>
    /// Starts with source-over compositing, Default for the quality, interpolation, pixel-offset
    /// and smoothing modes, text contrast 0 and the system text rendering hint.
    /// </summary>
    public GraphicsSettings()
    {
      this.compositingMode = CompositingMode.SourceOver;
      this.compositingQuality = CompositingQuality.Default;
      this.interpolationMode = InterpolationMode.Default;
      this.pixelOffsetMode = PixelOffsetMode.Default;
      this.smoothingMode = SmoothingMode.Default;
      this.textContrast = 0;
      this.textRenderingHint = TextRenderingHint.SystemDefault;
    }

    public CompositingMode CompositingMode
    {
      get
      {
        return this.compositingMode;
      }
      set
      {
        this.compositingMode = value;
      }
    }

    public CompositingQuality CompositingQuality
    {
      get
      {
        return this.compositingQuality;
      }
      set
      {
        this.compositingQuality = value;
      }
    }

    public InterpolationMode InterpolationMode
    {
      get
      {
        return this.interpolationMode;
      }
      set
      {
        this.interpolationMode = value;
      }
    }

    public PixelOffsetMode PixelOffsetMode
    {
      get
      {
        return this.pixelOffsetMode;
      }
      set
      {
        this.pixelOffsetMode = value;
      }
    }

    public SmoothingMode SmoothingMode
    {
      get
      {
        return this.smoothingMode;
      }
      set
      {
        this.smoothingMode = value;
      }
    }

    /// <summary>
    /// There is no range check here, so a value that Graphics rejects only surfaces when
    /// ApplySettings assigns it.
    /// </summary>
    public int TextContrast
    {
      get
      {
        return this.textContrast;
      }
      set
      {
        this.textContrast = value;
      }
    }

    public TextRenderingHint TextRenderingHint
    {
      get
      {
        return this.textRenderingHint;
      }
      set
      {
        this.textRenderingHint = value;
      }
    }

    /// <summary>
    /// Overwrites all seven rendering settings of the given Graphics with the stored values. A null
    /// Graphics is ignored rather than raising an error.
    /// </summary>
    public void ApplySettings(Graphics graphics)
    {
      if (graphics == null)
        return;
      graphics.CompositingMode = this.compositingMode;
      graphics.CompositingQuality = this.compositingQuality;
      graphics.InterpolationMode = this.interpolationMode;
      graphics.PixelOffsetMode = this.pixelOffsetMode;
      graphics.SmoothingMode = this.smoothingMode;
      graphics.TextContrast = this.textContrast;
      graphics.TextRenderingHint = this.textRenderingHint;
    }
  }
}
