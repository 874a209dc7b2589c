/*
 * Imports a .dat file through menuItem33, answering the open-file dialog with PickFile. It then
 * checks the frame, wall, level and weight tables, the redrawn plan and the lines added to
 * parm.csv. Both tests save parm.csv's text first and write it back in finally, because the import
 * appends to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	public class DatImportTests
	{
		/// <summary>Answers Mono's open file dialog with path, as a user typing it and pressing the open button.</summary>
		public static void PickFile(Form dialog, string path)
		{
			// The dialog form holds its FileDialog in the private field owner, and that
			// FileDialog's name box and open button are private fields too.
			const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
			object fileDialog = dialog.GetType().GetField("owner", any).GetValue(dialog);
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(fileDialog)).Text = path;
			((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(fileDialog)).PerformClick();
		}

		public static string Data(string name)
		{
			// Resolves under the data folder beside the test assembly, not under Harness.Folder.
			return Path.Combine(Path.GetDirectoryName(new Uri(typeof(DatImportTests).Assembly.CodeBase).LocalPath), "data", name);
		}

		[Fact]
		public void DatAxsPairImportsThroughTheMenuAndAddsItsParametersOnce()
		{
			string parm = Path.Combine(Harness.Folder, "parm.csv");
			string parmText = File.ReadAllText(parm);
			string dat = Data(Path.Combine("datimport", "house.dat"));
			MainForm form = Harness.StartMainForm();
			try
			{
				// Keeps a copy of the plan before the import; the check below samples every fourth
				// pixel and needs at least one to differ.
				Bitmap empty = new Bitmap(Harness.Field<PictureBox>(form, "pictureBox1").Image);
				Harness.Modal(() => Harness.Call(form, "menuItem33_Click", form, EventArgs.Empty), f => PickFile(f, dat));

				Assert.Equal(8, MainForm.f_Inc);
				Assert.Equal(new[] { 0, 0, 2.8, 3.64, 0, 2.8 }, new[] { MainForm.FrameX1[5], MainForm.FrameY1[5], MainForm.FrameZ1[5], MainForm.FrameX2[5], MainForm.FrameY2[5], MainForm.FrameZ2[5] });
				Assert.Equal(0.24, MainForm.FrameHeight[5]);
				Assert.Equal(6001, MainForm.f_ParmID[1]);
				Assert.Equal(1, MainForm.w_Inc);
				Assert.Equal(new[] { 0, 0, 0, 3.64, 0, 2.8 }, new[] { MainForm.WallX1[1], MainForm.WallY1[1], MainForm.w_z1[1], MainForm.WallX2[1], MainForm.WallY2[1], MainForm.w_z2[1] });
				Assert.Equal(6002, MainForm.w_ParmID[1]);
				Assert.Equal(1, MainForm.floor_number);
				Assert.Equal(2.8, MainForm.w_floor[1]);
				Assert.Equal(new[] { 40.0, 20.0 }, new[] { MainForm.w_weight[0], MainForm.w_weight[1] });
				Assert.Equal("1", Harness.Field<TextBox>(form, "textBox11").Text);
				Bitmap plan = (Bitmap)Harness.Field<PictureBox>(form, "pictureBox1").Image;
				Assert.Contains(Enumerable.Range(0, plan.Width * plan.Height / 4), i => plan.GetPixel(i * 4 % plan.Width, i * 4 / plan.Width) != empty.GetPixel(i * 4 % plan.Width, i * 4 / plan.Width));
				string[] added = { "6001,10,9800000,40000,E98", "6002,5,3.000,9.500,10.500,0,0.01,0.06,0.12,0.3,0.02,KB25" };
				// parm.csv starts with nine lines, so what follows them is exactly what the import
				// added.
				Assert.Equal(added, File.ReadAllLines(parm).Skip(9));

				// Started again, the program reads both names back and adds no line.
				MainForm.read_parm(parm);
				Harness.Modal(() => Harness.Call(form, "menuItem33_Click", form, EventArgs.Empty), f => PickFile(f, dat));
				Assert.Equal(added, File.ReadAllLines(parm).Skip(9));
				Assert.Equal(6001, MainForm.f_ParmID[8]);
			}
			finally
			{
				form.Dispose();
				File.WriteAllText(parm, parmText);
			}
		}

		[Fact]
		public void TwoCollinearWallMembersJoinIntoOneWall()
		{
			string parm = Path.Combine(Harness.Folder, "parm.csv");
			string parmText = File.ReadAllText(parm);
			MainForm form = Harness.StartMainForm();
			try
			{
				Harness.Modal(() => Harness.Call(form, "menuItem33_Click", form, EventArgs.Empty), f => PickFile(f, Data(Path.Combine("datimport", "wall.dat"))));

				Assert.Equal(1, MainForm.w_Inc);
				// The two collinear members become a single wall spanning x = 0 to 3.64.
				Assert.Equal(new[] { 0, 3.64 }, new[] { MainForm.WallX1[1], MainForm.WallX2[1] });
			}
			finally
			{
				form.Dispose();
				File.WriteAllText(parm, parmText);
			}
		}
	}
}
