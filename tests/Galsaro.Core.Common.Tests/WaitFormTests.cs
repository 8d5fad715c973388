/*
 * Checks that a WaitForm starts not shown, that the primary bitmap resource loads, and that
 * IsShown turns true after Show.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WaitDialog;
using Xunit;

namespace Galsaro.Core.Common.Tests
{
	public class WaitFormTests
	{
		[Fact]
		public void WaitForm_OpensAndReportsItselfShown()
		{
			using (var form = new WaitForm())
			{
				Assert.False(form.IsShown);
				Assert.NotNull(Properties.Resources.PrimaryBitmap);

				form.Show();
				Stopwatch clock = Stopwatch.StartNew();
				// Pumps messages for up to ten seconds so the form can finish showing before the
				// assertions.
				while (!form.IsShown && clock.Elapsed < TimeSpan.FromSeconds(10))
					Application.DoEvents();

				Assert.True(form.IsShown);
				Assert.True(form.Visible);
				form.Close();
			}
		}
	}
}
