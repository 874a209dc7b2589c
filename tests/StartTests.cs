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
	}
}
