/*
 * Tests GraphicsSettings.ApplySettings and two quantizers. Each quantizer is checked by quantizing
 * a one-row bitmap and reading back its palette indexes.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using Galsaro.Core.Common.Drawing;
using Galsaro.Core.Common.Drawing.Quantization;
using Xunit;

namespace Galsaro.Core.Common.Tests
{
	public class DrawingTests
	{
		[Fact]
		public void ApplySettings_CopiesEveryOptionOntoTheSurface()
		{
			var settings = new GraphicsSettings
			{
				CompositingMode = CompositingMode.SourceCopy,
				CompositingQuality = CompositingQuality.HighQuality,
				InterpolationMode = InterpolationMode.NearestNeighbor,
				PixelOffsetMode = PixelOffsetMode.Half,
				SmoothingMode = SmoothingMode.AntiAlias,
				TextContrast = 7,
				TextRenderingHint = TextRenderingHint.AntiAlias,
			};
			using (var bitmap = new Bitmap(4, 4))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				settings.ApplySettings(graphics);

				Assert.Equal(CompositingMode.SourceCopy, graphics.CompositingMode);
				Assert.Equal(CompositingQuality.HighQuality, graphics.CompositingQuality);
				Assert.Equal(InterpolationMode.NearestNeighbor, graphics.InterpolationMode);
				Assert.Equal(PixelOffsetMode.Half, graphics.PixelOffsetMode);
				Assert.Equal(SmoothingMode.AntiAlias, graphics.SmoothingMode);
				Assert.Equal(7, graphics.TextContrast);
				Assert.Equal(TextRenderingHint.AntiAlias, graphics.TextRenderingHint);
			}
			// A null surface is accepted without throwing.
			settings.ApplySettings(null);
		}

		/// <summary>
		/// Draws the pixels into a single row, quantizes, checks the format and size, then copies
		/// out the indexes. With one row at 8bpp, pixel x is byte x after Scan0.
		/// </summary>
		private static byte[] Quantize(Quantizer quantizer, params Color[] pixels)
		{
			using (var source = new Bitmap(pixels.Length, 1, PixelFormat.Format32bppArgb))
			{
				for (int x = 0; x < pixels.Length; x++)
					source.SetPixel(x, 0, pixels[x]);
				using (Bitmap result = quantizer.Quantize(source))
				{
					Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
					Assert.Equal(source.Size, result.Size);
					BitmapData data = result.LockBits(new Rectangle(Point.Empty, result.Size), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
					var indexes = new byte[pixels.Length];
					Marshal.Copy(data.Scan0, indexes, 0, indexes.Length);
					result.UnlockBits(data);
					return indexes;
				}
			}
		}

		[Fact]
		public void GrayscaleQuantizer_MapsEachPixelToItsLuminance()
		{
			Color orange = Color.FromArgb(255, 200, 100, 50);
			// Applies luma weights and rounds by adding 0.5: 59.8 + 58.7 + 5.7 = 124.2, which
			// gives 124.
			byte orangeGrey = (byte)(200 * 0.299 + 100 * 0.587 + 50 * 0.114 + 0.5);

			byte[] indexes = Quantize(new GrayscaleQuantizer(), Color.White, orange, Color.FromArgb(0, 0, 0, 0));

			// White maps to 255 and transparent black to 0.
			Assert.Equal(new byte[] { 255, orangeGrey, 0 }, indexes);
		}

		[Fact]
		public void PaletteQuantizer_TakesTheNearestEntryAndTheTransparentOne()
		{
			// Index 2 is the only transparent entry.
			var palette = new ArrayList { Color.Red, Color.Blue, Color.FromArgb(0, 1, 2, 3), Color.Lime };

			byte[] indexes = Quantize(new PaletteQuantizer(palette),
				Color.FromArgb(255, 20, 30, 200), Color.FromArgb(0, 250, 0, 0), Color.FromArgb(255, 240, 10, 10), Color.FromArgb(255, 20, 30, 200));

			// The first pixel is nearest Blue, index 1. The alpha-0 pixel takes the transparent
			// entry 2, although its colour is near red. (240,10,10) is nearest Red, index 0, and
			// the repeated colour gives 1 again.
			Assert.Equal(new byte[] { 1, 2, 0, 1 }, indexes);
		}
	}
}
