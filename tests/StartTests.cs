/*
 * Tests MainForm startup: a missing default.ini is written with defaults and read into MainForm's
 * and func's static fields, and the parameter table is loaded as well. Other tests cover the about
 * and exit prompts, and they check that a malformed default.ini produces a read error naming its
 * line. Tests that write their own default.ini delete it in finally, so the next start recreates
 * the default file.
 */
using System.IO;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartCreatesDefaultIniAndReadsItAndParm()
		{
			string ini = Path.Combine(Harness.Folder, "default.ini");
			// With no file present, the start has to write the defaults before reading them.
			File.Delete(ini);
			MainForm form = null;
			var shown = Harness.Modal(() => form = Harness.StartMainForm());

			Assert.Empty(shown);
			Assert.Equal(new[] { "2000000,1E-05,10000", "-2.5,0.3,5,100,40,0,0,2.8" }, File.ReadAllLines(ini));
			Assert.Equal(2000000, MainForm.Nmax);
			Assert.Equal(1E-05, MainForm.dt);
			Assert.Equal(-2.5, func.thetaC);
			Assert.Equal(2.8, func.cnt[2]);
			Assert.Equal(9, MainForm.parm_N);
			Assert.Equal(5, MainForm.parm_type[525]);
			Assert.Equal("構造用合板", MainForm.parm_name[525]);
			Assert.Equal("E120", MainForm.parm_name[102]);
			Assert.Equal("id:5901", MainForm.parm_name[5901]);
			Assert.NotNull(Harness.Field<PictureBox>(form, "pictureBox1").Image);
			form.Dispose();
		}

		[Fact]
		public void AboutShowsTheVersionAndExitAsksFirst()
		{
			MainForm form = null;
			Harness.Modal(() => form = Harness.StartMainForm());
			var about = Harness.Modal(() => Harness.Call(form, "menuItem2_Click", form, System.EventArgs.Empty));
			var exit = Harness.Modal(() => Harness.Call(form, "menuItem4_Click", form, System.EventArgs.Empty));

			Assert.Contains(about, s => s.Contains("4.3.14.0"));
			Assert.Contains(exit, s => s.Contains("終了しますか？"));
			// The exit handler asks first, and after the prompt is handled through Modal the form
			// is still not disposed.
			Assert.False(form.IsDisposed);
			form.Dispose();
		}

		[Fact]
		public void DefaultIniWithAMissingFieldShowsTheReadError()
		{
			string ini = Path.Combine(Harness.Folder, "default.ini");
			File.WriteAllText(ini, "2000000,1E-05,10000\r\n-2.5,0.3,5,100\r\n");
			try
			{
				var shown = Harness.Modal(() => Harness.NewMainForm().Dispose());
				Assert.Contains(shown, s => s.Contains("File Read Error Line:2"));
			}
			finally
			{
				File.Delete(ini);
			}
		}

		[Theory]
		[InlineData("1000,2E-05,50\r\n-1.5,0.3,5,100,40,0,0,2.8\r\n# end\r\n", "", "en-US")]
		[InlineData("1000,2E-05,50\r\n-1.5,0.3,5,100,40,0,0,2.8\r\n", "", "de-DE")]
		[InlineData("\r\n1000,2E-05,50\r\n-1.5,0.3,5,100,40,0,0,2.8\r\n", "File Read Error Line:1", "en-US")]
		[InlineData("1000,2E-05,50\r\n\r\n", "File Read Error Line:2", "en-US")]
		public void DefaultIniWithACommentOrBlankLineOrOnACommaLocaleLoadsOrShowsTheReadError(string text, string error, string culture)
		{
			string ini = Path.Combine(Harness.Folder, "default.ini");
			System.Globalization.CultureInfo before = System.Threading.Thread.CurrentThread.CurrentCulture;
			File.WriteAllText(ini, text);
			// Zeroing these first proves that the asserted values came from this file and not from
			// an earlier start.
			MainForm.Nmax = 0;
			func.thetaC = 0;
			try
			{
				// de-DE uses a comma as its decimal separator, so values such as 2E-05 and -1.5
				// must still parse the same way under it.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
				var shown = Harness.Modal(() => Harness.NewMainForm().Dispose());
				if (error != "")
				{
					Assert.Contains(shown, s => s.Contains(error));
					return;
				}
				Assert.Empty(shown);
				Assert.Equal(new[] { 1000, 2E-05, -1.5, 0.3, 2.8 }, new[] { MainForm.Nmax, MainForm.dt, func.thetaC, func.phaiC, func.cnt[2] });
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = before;
				File.Delete(ini);
			}
		}
	}
}
