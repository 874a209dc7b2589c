using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	public class CedxmTests
	{
		// Starts the main window as `-c file` does and presses OK in the CEDXM dialog it opens,
		// with the four snapping options on or off (and 重なる横架材の短い方を消す as drop), and every
		// tolerance at 50 mm, or as saved where null.
		internal static MainForm Import(string name, bool snap, string tolerance = "50", bool drop = false)
		{
			MainForm.CEDXM_filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "cedxm", name);
			MainForm.EDIT_filename = "";
			MainForm.view_floor = 0;
			MainForm form = null;
			var shown = Harness.Modal(() => form = Harness.StartMainForm(), f =>
			{
				CheckBox[] cb = Harness.Field<CheckBox[]>(f, "cb");
				for (int k = 0; k < cb.Length; k++) cb[k].Checked = snap && k < 4 || drop && k == 8;
				foreach (TextBox tb in Harness.Field<TextBox[]>(f, "tb")) tb.Text = tolerance ?? tb.Text;
				Harness.Call(f, "button1_Click", f, EventArgs.Empty);
			});
			MainForm.CEDXM_filename = "";
			Assert.Single(shown);
			Assert.StartsWith("CEDXM読込", shown[0]);
			return form;
		}

		[Fact]
		public void OkWritesFrame1AndShowsTheFrameInThePlan()
		{
			MainForm form = Import("house.xml", false);

			string[] rows = File.ReadAllLines(Path.Combine(Harness.Folder, "frame1.csv"));
			Assert.Equal(8, rows.Length);
			Assert.Equal(4, Array.FindAll(rows, r => r.StartsWith("2,")).Length);
			Assert.Equal("1,0,0,2.85,1.82,0,2.85,0,0,0.105,0.21,102,201,201", rows[4]);
			Assert.Equal(8, MainForm.f_Inc);
			Assert.True(MainForm.f_exist[8]);
			Assert.Equal(1, MainForm.floor_number);
			Assert.Equal(2.85, MainForm.w_floor[1]);
			// Without snapping the off-grid column keeps its place.
			Assert.Equal(1.83, MainForm.FrameX1[4]);
			// The column at 0,0 is drawn as a square around the origin of the plan.
			Bitmap plan = (Bitmap)Harness.Field<PictureBox>(form, "pictureBox1").Image;
			Assert.Equal(Color.Black.ToArgb(), plan.GetPixel(MainForm.PixelOriginX - 8, MainForm.PixelOriginY).ToArgb());
			form.Dispose();
		}

		[Fact]
		public void SnapOptionsMoveEndsToTheGridAndTheLevelsAndAreSaved()
		{
			Import("house.xml", true).Dispose();

			// Column 4 and the far end of beam 3 were at 1830,1815 and 2860 mm.
			Assert.Equal(new[] { 1.82, 1.82, 2.85 }, new[] { MainForm.FrameX1[4], MainForm.FrameY1[4], MainForm.FrameZ2[4] });
			Assert.Equal(new[] { 1.82, 1.82, 2.85 }, new[] { MainForm.FrameX2[7], MainForm.FrameY2[7], MainForm.FrameZ2[7] });
			CEDXM again = new CEDXM();
			Harness.Call(again, "CEDXM_Load", again, EventArgs.Empty);
			Assert.True(Harness.Field<CheckBox[]>(again, "cb")[3].Checked);
			Assert.False(Harness.Field<CheckBox[]>(again, "cb")[4].Checked);
			Assert.Equal("50", Harness.Field<TextBox[]>(again, "tb")[0].Text);
			again.Dispose();
		}

		[Fact]
		public void FileWithNoMembersLeavesTheEditorEmpty()
		{
			Import("empty.xml", false).Dispose();

			Assert.Empty(File.ReadAllLines(Path.Combine(Harness.Folder, "frame1.csv")));
			Assert.Equal(0, MainForm.f_Inc);
			Assert.Equal(0, MainForm.EleInc);
		}

		[Fact]
		public void DroppingOverlapsKeepsTheLongerBeamWhicheverComesFirst()
		{
			Import("overlap.xml", false, drop: true).Dispose();

			Assert.Equal(new[] { "1,0,0,2.85,0,3.64,2.85,0,0,0.105,0.21,102,201,201", "1,1.82,0,2.85,1.82,3.64,2.85,0,0,0.105,0.21,102,201,201" },
				File.ReadAllLines(Path.Combine(Harness.Folder, "frame1.csv")));
		}
	}
}
