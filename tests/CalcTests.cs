/*
 * Drives the analysis dialog calc on a small two-floor model that Model writes straight into
 * MainForm's static tables. It then checks the files a run leaves in the program's folder:
 * load.csv, default1.ini and ai.csv, plus the solver's trajectory and stress CSVs, which WaitLines
 * polls until they are complete. The last test calls MainForm.wall_capacity directly and checks
 * each floor's centres of gravity and rigidity.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	public class CalcTests
	{
		/// <summary>
		/// The earthquake run rewrites this file, appending 5.3 to the second row and setting the
		/// third row's first value to 1.
		/// </summary>
		const string Ini = "2000000,1E-05,10000\r\n-2.5,0.3,5,100,40,0,0,2.8\r\n0,0.5,0.4\r\n";

		/// <summary>
		/// A built two-floor model: per level four nodes of a 4 x 2 plan, loads 1,3,1,3 on level 1
		/// (centre of gravity 3,1) and 1 each on level 2 (2,1), and a loaded base node.
		/// </summary>
		static void Model()
		{
			MainForm.floor_number = 2;
			MainForm.w_floor[0] = 0; MainForm.w_floor[1] = 2.8; MainForm.w_floor[2] = 5.6;
			MainForm.w_weight[1] = 100; MainForm.w_weight[2] = 100;
			input.init_array(20, 20);
			// Each row is x, y, z and load, and row i fills node i + 1 because the tables start at
			// 1. Level 1's loads 1, 3, 1, 3 at x 0, 4, 0, 4 and y 0, 0, 2, 2 give a centre of x =
			// 24/8 = 3 and y = 8/8 = 1.
			double[,] n = { { 0, 0, 0, 9 }, { 0, 0, 2.8, 1 }, { 4, 0, 2.8, 3 }, { 0, 2, 2.8, 1 }, { 4, 2, 2.8, 3 },
				{ 0, 0, 5.6, 1 }, { 4, 0, 5.6, 1 }, { 0, 2, 5.6, 1 }, { 4, 2, 5.6, 1 } };
			MainForm.EleInc = 9;
			for (int i = 0; i < 9; i++)
			{
				MainForm.NodeX[i + 1] = n[i, 0]; MainForm.NodeY[i + 1] = n[i, 1]; MainForm.NodeZ[i + 1] = n[i, 2];
				MainForm.MagnitudeArray[i + 1] = n[i, 3];
			}
			// Clears the wall and wall-ratio tables that other tests leave filled, so only a
			// test's own walls count.
			MainForm.w_Inc = 0; MainForm.w2_Inc = 0; MainForm.w3_Inc = 0; MainForm.Wr_N = 0;
			calc.model = calc.parm = calc.load = calc.TrajectoryPath = calc.dataout = calc.default1 = "";
			File.WriteAllText(Path.Combine(Harness.Folder, "default1.ini"), Ini);
			// The harness leaves programs out of the host folder; the stand-in solver goes beside it.
			string built = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
			File.Copy(Path.Combine(built, "calc.exe"), Path.Combine(Harness.Folder, "calc.exe"), true);
		}

		/// <summary>
		/// Serves as Harness.Modal's callback: setting DialogResult on a modal form answers it with
		/// OK and ends its ShowDialog.
		/// </summary>
		static void Ok(Form f)
		{
			f.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Polls up to 600 times, 100 ms apart, until the file has exactly count lines. An
		/// IOException while the file is still being written just leads to another try. On timeout
		/// it returns whatever lines are there, or null if there is no file.
		/// </summary>
		static string[] WaitLines(string path, int count)
		{
			for (int i = 0; i < 600; i++)
			{
				try { if (File.Exists(path) && File.ReadAllLines(path).Length == count) return File.ReadAllLines(path); }
				catch (IOException) { }
				Thread.Sleep(100);
			}
			return File.Exists(path) ? File.ReadAllLines(path) : null;
		}

		[Fact]
		public void EarthquakeRunFromTheMenuWritesLoadIniAndTheSolverOutput()
		{
			MainForm.title = "calctest";
			string f = Harness.Folder;
			string trj = Path.Combine(f, "calctest_極稀地震_第1種地盤_X方向.trj"), stress = Path.Combine(f, "calctest_極稀地震_第1種地盤_X方向_応力.csv");
			File.Delete(trj); File.Delete(stress);
			MainForm form = null;
			Harness.Modal(() => form = Harness.StartMainForm());
			Model();

			var shown = Harness.Modal(() => Harness.Call(form, "menuItem10_Click", form, EventArgs.Empty));
			calc c = MainForm.calc1;
			Assert.Empty(shown);
			Assert.True(c.Visible);
			Assert.Equal("sample", Harness.Field<ComboBox>(c, "wave").Items[2]);
			// On each level the x1, x2, y1 and y2 picks are node numbers. No node sits on level
			// 1's centre (3,1), so corners are picked, such as node 5 at (4,2) and node 3 at
			// (4,0).
			Assert.Equal(new[] { 5, 3, 3, 2 }, new[] { "x1", "x2", "y1", "y2" }.Select(a => Harness.Field<int[]>(c, a)[1]));
			Assert.Equal(new[] { 8, 6, 7, 6 }, new[] { "x1", "x2", "y1", "y2" }.Select(a => Harness.Field<int[]>(c, a)[2]));

			Harness.Call(c, "button1_Click", c, EventArgs.Empty);
			file_name names = Application.OpenForms.OfType<file_name>().Last();
			names.Controls["textBox1"].Text = Path.Combine(f, "data", "calc", "model.csv");
			Harness.Call(names, "ok_Click", names, EventArgs.Empty);
			Harness.Field<ComboBox>(c, "comboBox2").SelectedIndex = 1;		// フリー
			shown = Harness.Modal(() => Harness.Call(c, "button14_Click", c, EventArgs.Empty), Ok);

			Assert.Single(shown);
			Assert.Equal(new[] { "1, BSL1_d.csv, 100, 1, 0.85", "1, BSL1_d.csv, 100, 1, 0", "1, BSL1_d.csv, 100, 1, 0" }, File.ReadAllLines(Path.Combine(f, "load.csv")));
			Assert.Equal(new[] { "2000000,1E-05,10000", "-2.5,0.3,5,100,40,0,0,2.8,5.3", "1,0.5,0.4" }, File.ReadAllLines(Path.Combine(f, "default1.ini")));
			string[] t = WaitLines(trj, 201), s = WaitLines(stress, 201);
			// The file has one header line plus 200 steps 0.1 apart, so row 1 is at 0.1 and row
			// 200 at 20.
			Assert.Equal("1,0.1,8,2,1,4.5,0.85,0,0", t[1]);
			Assert.Equal("200,20,8,2,1,4.5,0.85,0,0", t[200]);
			Assert.Equal("1,0.1,9,0.85,0,0", s[1]);
			Assert.Equal("", calc.TrajectoryPath);
			c.Hide();
			form.Dispose();
		}

		[Fact]
		public void PushoverWithTheAiDistributionWritesAiCsv()
		{
			Model();
			calc c = new calc();
			Harness.Modal(() => c.Show());
			var shown = Harness.Modal(() => Harness.Call(c, "button4_Click", c, EventArgs.Empty), Ok);

			Assert.Single(shown);
			string[] ai = File.ReadAllLines(Path.Combine(Harness.Folder, "ai.csv"));
			Assert.Equal("2", ai[0]);
			Assert.Equal("2.8,5.6,", ai[1]);
			Assert.Equal("10", ai[2].Split(',')[0]);
			Assert.Equal(1.2042392, double.Parse(ai[2].Split(',')[1]), 6);
			// Only the first row names ai.csv, with type 6; the other two rows get type 3.
			Assert.Equal(new[] { "6, ai.csv, 0, 0, 0", "3, 0, 0, 0, 0", "3, 0, 0, 0, 0" }, File.ReadAllLines(Path.Combine(Harness.Folder, "load.csv")));
			c.Dispose();
		}

		[Fact]
		public void FloorWithANodeOnItsCentreTakesThatNodeNotTheOneBelowIt()
		{
			Model();
			// Unloaded nodes at level 2's centre of gravity (2,1): node 10 on level 1, node 11 on level 2.
			MainForm.NodeX[10] = MainForm.NodeX[11] = 2; MainForm.NodeY[10] = MainForm.NodeY[11] = 1;
			MainForm.NodeZ[10] = 2.8; MainForm.NodeZ[11] = 5.6; MainForm.EleInc = 11;
			calc c = new calc();
			var shown = Harness.Modal(() => c.Show());

			Assert.Single(shown);
			// Node 11 sits on level 2's centre (2,1), so all four picks take it; node 10 has the
			// same x and y but lies on level 1.
			Assert.Equal(new[] { 11, 11, 11, 11 }, new[] { "x1", "x2", "y1", "y2" }.Select(a => Harness.Field<int[]>(c, a)[2]));
			c.Dispose();
		}

		[Fact]
		public void WallCapacityFindsEachFloorsCentresOfGravityAndRigidity()
		{
			Model();
			// ID 525 has ratio 2.5 and ID 601 ratio 1. So the 4 m wall at y=0 counts 2.5 × 4 = 10,
			// and the second-table wall at x=4 counts 1 × 2 = 2.
			MainForm.Wr_N = 2;
			MainForm.WrIds[1] = 525; MainForm.WrKn[1] = 2.5;
			MainForm.WrIds[2] = 601; MainForm.WrKn[2] = 1;
			// Storey 1: X walls of ratio×length 10 at y=0 and 5 at y=2; Y walls 5 at x=0 and 2 at
			// x=4 (the second wall table). Storey 2: one X wall and one Y wall at x=4; a floor lying
			// at level 1 is not a wall.
			double[,] w = { { 0, 0, 0, 4, 0, 2.8 }, { 0, 2, 0, 2, 2, 2.8 }, { 0, 0, 0, 0, 2, 2.8 },
				{ 0, 0, 2.8, 4, 0, 5.6 }, { 4, 0, 2.8, 4, 2, 5.6 }, { 0, 0, 2.8, 4, 2, 2.8 } };
			for (int i = 0; i < 6; i++)
			{
				MainForm.WallX1[i + 1] = w[i, 0]; MainForm.WallY1[i + 1] = w[i, 1]; MainForm.w_z1[i + 1] = w[i, 2];
				MainForm.WallX2[i + 1] = w[i, 3]; MainForm.WallY2[i + 1] = w[i, 4]; MainForm.w_z2[i + 1] = w[i, 5];
				MainForm.w_ParmID[i + 1] = 525; MainForm.w_exist[i + 1] = true;
			}
			MainForm.w_Inc = 6;
			MainForm.SecondWallX1[1] = 4; MainForm.SecondWallY1[1] = 0; MainForm.w2_z1[1] = 0;
			MainForm.SecondWallX2[1] = 4; MainForm.SecondWallY2[1] = 2; MainForm.w2_z2[1] = 2.8;
			MainForm.w2_ParmID[1] = 601; MainForm.w2_exist[1] = true; MainForm.w2_Inc = 1;

			MainForm.wall_capacity(1);

			Assert.Equal(new[] { 3.0, 1, 2, 1 }, new[] { MainForm.GravityX[1], MainForm.GravityY[1], MainForm.GravityX[2], MainForm.GravityY[2] });
			// Storey 1's rigidity centre: x comes from the Y walls as (5 × 0 + 2 × 4) / 7 = 8/7,
			// and y from the X walls as (10 × 0 + 5 × 2) / 15 = 10/15.
			Assert.Equal(8.0 / 7, MainForm.SectionX[1], 9);
			Assert.Equal(10.0 / 15, MainForm.SectionY[1], 9);
			// Storey 2 has one wall each way, so its centre lies on them: x = 4 and y = 0.
			Assert.Equal(new[] { 4.0, 0 }, new[] { MainForm.SectionX[2], MainForm.SectionY[2] });
			MainForm.w_Inc = 0; MainForm.w2_Inc = 0; MainForm.Wr_N = 0;
		}
	}
}
