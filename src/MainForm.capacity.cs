using System;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 重心・剛心: for each floor 1..floor_number, GravityX/Y is the centre of the loads
		/// (MagnitudeArray) on the built model's nodes at that level, and SectionX/Y the centre of
		/// rigidity of the walls standing on the level below: each wall weighs its ratio (WrKn of its
		/// parameter) times its plan length, walls along X giving SectionY and walls along Y SectionX.
		/// A floor with no load, or no wall along a direction, gets 0 there.
		/// </summary>
		public static void wall_capacity(int mode)
		{
			for (int f = 1; f <= floor_number; f++)
			{
				double g = 0, gx = 0, gy = 0;
				for (int n = 1; n <= EleInc; n++)
				{
					// The same level tolerance as calc_Load's node search.
					if (Math.Abs(NodeZ[n] - w_floor[f]) < 0.01)
					{
						g += MagnitudeArray[n];
						gx += MagnitudeArray[n] * NodeX[n];
						gy += MagnitudeArray[n] * NodeY[n];
					}
				}
				GravityX[f] = g > 0 ? gx / g : 0;
				GravityY[f] = g > 0 ? gy / g : 0;

				double[] k = new double[4];		// X壁の剛性, Y壁の剛性, Σ剛性×y, Σ剛性×x
				wall_rigidity(f, w_Inc, w_exist, WallX1, WallY1, w_z1, WallX2, WallY2, w_z2, w_ParmID, k);
				wall_rigidity(f, w2_Inc, w2_exist, SecondWallX1, SecondWallY1, w2_z1, SecondWallX2, SecondWallY2, w2_z2, w2_ParmID, k);
				wall_rigidity(f, w3_Inc, w3_exist, ThirdWallX1, ThirdWallY1, w3_z1, ThirdWallX2, ThirdWallY2, w3_z2, w3_ParmID, k);
				SectionX[f] = k[1] > 0 ? k[3] / k[1] : 0;
				SectionY[f] = k[0] > 0 ? k[2] / k[0] : 0;
			}
		}

		/// <summary>
		/// Adds the walls of one wall table that stand on level f-1 (a floor lying at one height is
		/// not a wall) to k: ratio × plan length, and that times the wall's mid y (X walls) or mid x (Y walls).
		/// </summary>
		static void wall_rigidity(int f, int count, bool[] exist, double[] x1, double[] y1, double[] z1, double[] x2, double[] y2, double[] z2, int[] parm, double[] k)
		{
			for (int i = 1; i <= count; i++)
			{
				if (!exist[i] || Math.Abs(Math.Min(z1[i], z2[i]) - w_floor[f - 1]) > 0.01 || Math.Abs(z2[i] - z1[i]) < 0.01) continue;
				double ratio = 0;
				for (int j = 1; j <= Wr_N; j++)
				{
					if (WrIds[j] == parm[i]) ratio = WrKn[j];
				}
				double dx = x2[i] - x1[i], dy = y2[i] - y1[i];
				double s = ratio * Math.Sqrt(dx * dx + dy * dy);
				if (Math.Abs(dx) >= Math.Abs(dy))
				{
					k[0] += s;
					k[2] += s * (y1[i] + y2[i]) / 2;
				}
				else
				{
					k[1] += s;
					k[3] += s * (x1[i] + x2[i]) / 2;
				}
			}
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			calc1.Show();
			calc1.BringToFront();
		}
	}
}
