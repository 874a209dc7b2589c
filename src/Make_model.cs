using System;

namespace wallstat1
{
	/// <summary>
	/// モデル作成: builds the analysis model of nodes and springs from the member tables.
	/// cB1 is the automatic end setting.
	/// </summary>
	public class Make_model
	{
		public static bool cB1, cB2, cB3, cB4;

		/// <summary>
		/// Each frame row becomes two nodes and one spring, as input.LoadFrameFile reads them.
		/// Walls and floors (w_, w2_, w3_, s_) become two crossing springs between the nodes found
		/// at their four corners, braces and dampers one spring (two for damper types 501, 503 and
		/// 517) between the nodes at their ends. A spring row (a_) with length gets two nodes of its
		/// own; a point spring joins the ends of the two rows a_e1, a_e2 name (minus: the end).
		/// Loads go to the nodes: w_weight per level in mode 0, the weight areas in mode 1.
		/// </summary>
		public static void make_model(int mode)
		{
			int i, a, e, f;
			MainForm.EleInc = 0;
			MainForm.SprInc = 0;
			MainForm.er_Inc = 0;
			MainForm.w_er_Inc = 0;

			// 材端の勝ち負け (1 wins, 0 loses) of the girders: cB1 sets them, the first girder end
			// met at a point winning; otherwise two winning ends at one point are an error.
			for (i = 1; i <= MainForm.f_Inc; i++)
			{
				for (e = 1; e <= 2 && girder(i); e++)
				{
					bool first = true;
					for (a = 1; a <= i; a++)
					{
						for (f = 1; f <= 2 && (a < i || f < e); f++)
						{
							if (girder(a) && Math.Abs(fx(i, e) - fx(a, f)) + Math.Abs(fy(i, e) - fy(a, f)) + Math.Abs(fz(i, e) - fz(a, f)) < 0.001)
							{
								first = false;
								if (!cB1 && fe(i, e)[i] == 1 && fe(a, f)[a] == 1)
								{
									MainForm.er_Inc++;
									MainForm.ErrorX[MainForm.er_Inc] = fx(i, e);
									MainForm.ErrorY[MainForm.er_Inc] = fy(i, e);
									MainForm.ErrorZ[MainForm.er_Inc] = fz(i, e);
								}
							}
						}
					}
					if (cB1) fe(i, e)[i] = first ? 1 : 0;
				}
			}

			for (i = 1; i <= MainForm.f_Inc; i++)
			{
				if (!MainForm.f_exist[i]) continue;
				int n1 = node(MainForm.FrameX1[i], MainForm.FrameY1[i], MainForm.FrameZ1[i], MainForm.FrameWidth[i], MainForm.FrameHeight[i], i);
				int n2 = node(MainForm.FrameX2[i], MainForm.FrameY2[i], MainForm.FrameZ2[i], MainForm.FrameWidth[i], MainForm.FrameHeight[i], i);
				MainForm.Side_ParmID[n1] = MainForm.f_SParmID1[i]; MainForm.Side_ParmIDb[n1] = MainForm.f_SParmID1b[i];
				MainForm.Side_ParmID[n2] = MainForm.f_SParmID2[i]; MainForm.Side_ParmIDb[n2] = MainForm.f_SParmID2b[i];
				spring(n1, n2, MainForm.f_ParmID[i], 1);
				// Only girders carry end conditions; columns write 0, 0 as the import does.
				MainForm.PointIndex1[MainForm.SprInc] = girder(i) ? MainForm.f_e1[i] : 0;
				MainForm.PointIndex2[MainForm.SprInc] = girder(i) ? MainForm.f_e2[i] : 0;
				// Self weight width*height*length*5 on each end, as LoadFrameFile.
				double g = MainForm.FrameWidth[i] * MainForm.FrameHeight[i] * length(n1, n2) * 5;
				MainForm.MagnitudeArray[n1] = g;
				MainForm.MagnitudeArray[n2] = g;
			}

			int[] an1 = new int[MainForm.a_Inc + 1], an2 = new int[MainForm.a_Inc + 1];
			for (i = 1; i <= MainForm.a_Inc; i++)
			{
				if (!MainForm.a_exist[i] || Math.Abs(MainForm.AuxX2[i] - MainForm.AuxX1[i]) + Math.Abs(MainForm.AuxY2[i] - MainForm.AuxY1[i]) + Math.Abs(MainForm.a_z2[i] - MainForm.a_z1[i]) < 0.0001) continue;
				an1[i] = node(MainForm.AuxX1[i], MainForm.AuxY1[i], MainForm.a_z1[i], 0, 0, 0);
				an2[i] = node(MainForm.AuxX2[i], MainForm.AuxY2[i], MainForm.a_z2[i], 0, 0, 0);
				spring(an1[i], an2[i], MainForm.a_ParmID[i], MainForm.parm_type[MainForm.a_ParmID[i]]);
			}
			for (i = 1; i <= MainForm.a_Inc; i++)
			{
				if (!MainForm.a_exist[i] || an1[i] != 0 || MainForm.a_e1[i] == 0 || MainForm.a_e2[i] == 0) continue;
				int s1 = MainForm.a_e1[i] > 0 ? an1[MainForm.a_e1[i]] : an2[-MainForm.a_e1[i]];
				int s2 = MainForm.a_e2[i] > 0 ? an1[MainForm.a_e2[i]] : an2[-MainForm.a_e2[i]];
				spring(s1, s2, MainForm.a_ParmID[i], MainForm.parm_type[MainForm.a_ParmID[i]]);
			}

			for (i = 1; i <= MainForm.w_Inc; i++)
				if (MainForm.w_exist[i]) panel(MainForm.WallX1[i], MainForm.WallY1[i], MainForm.w_z1[i], MainForm.WallX2[i], MainForm.WallY2[i], MainForm.w_z2[i], MainForm.w_ParmID[i], true);
			for (i = 1; i <= MainForm.w2_Inc; i++)
				if (MainForm.w2_exist[i]) panel(MainForm.SecondWallX1[i], MainForm.SecondWallY1[i], MainForm.w2_z1[i], MainForm.SecondWallX2[i], MainForm.SecondWallY2[i], MainForm.w2_z2[i], MainForm.w2_ParmID[i], true);
			for (i = 1; i <= MainForm.w3_Inc; i++)
				if (MainForm.w3_exist[i]) panel(MainForm.ThirdWallX1[i], MainForm.ThirdWallY1[i], MainForm.w3_z1[i], MainForm.ThirdWallX2[i], MainForm.ThirdWallY2[i], MainForm.w3_z2[i], MainForm.w3_ParmID[i], true);
			for (i = 1; i <= MainForm.s_Inc; i++)
				if (MainForm.s_exist[i]) panel(MainForm.s_x1[i], MainForm.s_y1[i], MainForm.s_z1[i], MainForm.s_x2[i], MainForm.s_y2[i], MainForm.s_z2[i], MainForm.w_ex_ParmID, true);
			for (i = 1; i <= MainForm.b_Inc; i++)
				if (MainForm.b_exist[i]) panel(MainForm.b_x1[i], MainForm.b_y1[i], MainForm.b_z1[i], MainForm.b_x2[i], MainForm.b_y2[i], MainForm.b_z2[i], MainForm.b_ParmID[i], false);
			for (i = 1; i <= MainForm.d_Inc; i++)
			{
				int t = MainForm.parm_type[MainForm.d_ParmID[i]];
				if (MainForm.d_exist[i]) panel(MainForm.DoorX1[i], MainForm.DoorY1[i], MainForm.d_z1[i], MainForm.DoorX2[i], MainForm.DoorY2[i], MainForm.d_z2[i], MainForm.d_ParmID[i], t == 501 || t == 503 || t == 517);
			}

			// 荷重: shared equally by the nodes of a level (mode 0) or inside a load area (mode 1).
			int levels = mode == 0 ? MainForm.floor_number + 1 : weight.area_N;
			for (a = 0; a < levels; a++)
			{
				int n = 0;
				for (int pass = 0; pass < 2; pass++)
				{
					for (i = 1; i <= MainForm.EleInc; i++)
					{
						bool inside = mode == 0 ? Math.Abs(MainForm.NodeZ[i] - MainForm.w_floor[a]) < 0.001
							: MainForm.NodeX[i] >= weight.a_x1[a + 1] && MainForm.NodeX[i] <= weight.a_x2[a + 1]
							&& MainForm.NodeY[i] >= weight.a_y1[a + 1] && MainForm.NodeY[i] <= weight.a_y2[a + 1]
							&& MainForm.NodeZ[i] >= weight.a_z1[a + 1] && MainForm.NodeZ[i] <= weight.a_z2[a + 1];
						if (inside && pass == 0) n++;
						if (inside && pass == 1) MainForm.MagnitudeArray[i] += (mode == 0 ? MainForm.w_weight[a] : weight.a_g[a + 1]) / n;
					}
				}
			}

			MainForm.Min_x = MainForm.Min_y = MainForm.Min_z = float.MaxValue;
			MainForm.Max_x = MainForm.Max_y = MainForm.Max_z = float.MinValue;
			for (i = 1; i <= MainForm.EleInc; i++)
			{
				MainForm.Min_x = Math.Min(MainForm.Min_x, (float)MainForm.NodeX[i]); MainForm.Max_x = Math.Max(MainForm.Max_x, (float)MainForm.NodeX[i]);
				MainForm.Min_y = Math.Min(MainForm.Min_y, (float)MainForm.NodeY[i]); MainForm.Max_y = Math.Max(MainForm.Max_y, (float)MainForm.NodeY[i]);
				MainForm.Min_z = Math.Min(MainForm.Min_z, (float)MainForm.NodeZ[i]); MainForm.Max_z = Math.Max(MainForm.Max_z, (float)MainForm.NodeZ[i]);
			}
		}

		static bool girder(int i)
		{
			return MainForm.f_exist[i] && MainForm.frameElementType[i] == 1;
		}

		static double fx(int i, int e) { return e == 1 ? MainForm.FrameX1[i] : MainForm.FrameX2[i]; }
		static double fy(int i, int e) { return e == 1 ? MainForm.FrameY1[i] : MainForm.FrameY2[i]; }
		static double fz(int i, int e) { return e == 1 ? MainForm.FrameZ1[i] : MainForm.FrameZ2[i]; }
		static int[] fe(int i, int e) { return e == 1 ? MainForm.f_e1 : MainForm.f_e2; }

		static double length(int n1, int n2)
		{
			return Math.Sqrt((MainForm.NodeX[n2] - MainForm.NodeX[n1]) * (MainForm.NodeX[n2] - MainForm.NodeX[n1])
				+ (MainForm.NodeY[n2] - MainForm.NodeY[n1]) * (MainForm.NodeY[n2] - MainForm.NodeY[n1])
				+ (MainForm.NodeZ[n2] - MainForm.NodeZ[n1]) * (MainForm.NodeZ[n2] - MainForm.NodeZ[n1]));
		}

		/// <summary>A new node at x, y, z with its section; x0, y0, z0 keep the initial position.</summary>
		static int node(double x, double y, double z, double b, double h, int unit)
		{
			int n = ++MainForm.EleInc;
			MainForm.NodeX[n] = MainForm.x0[n] = x;
			MainForm.NodeY[n] = MainForm.y0[n] = y;
			MainForm.NodeZ[n] = MainForm.z0[n] = z;
			MainForm.BeamWidth[n] = b;
			MainForm.SectionHeight[n] = h;
			MainForm.UnitID[n] = unit;
			MainForm.MagnitudeArray[n] = 0;
			return n;
		}

		/// <summary>The last node within 0.001 (squared) of x, y, z, as input.damper searches; 0 when none.</summary>
		static int find(double x, double y, double z)
		{
			int found = 0;
			for (int n = 1; n <= MainForm.EleInc; n++)
			{
				if ((x - MainForm.NodeX[n]) * (x - MainForm.NodeX[n]) + (y - MainForm.NodeY[n]) * (y - MainForm.NodeY[n]) + (z - MainForm.NodeZ[n]) * (z - MainForm.NodeZ[n]) < 0.001) found = n;
			}
			return found;
		}

		/// <summary>
		/// A spring between nodes n1 and n2, with the member axes lx0..nz0 that model_view computes
		/// from the nodes (roll 0; a vertical member takes y = (nx, 0, 0), z = +Y).
		/// </summary>
		static void spring(int n1, int n2, int parm, int type)
		{
			int k = ++MainForm.SprInc;
			MainForm.StartNode[k] = n1;
			MainForm.EndNode[k] = n2;
			MainForm.ParmID[k] = parm;
			MainForm.MemberType[k] = type;
			MainForm.BranchIndex[k] = 0;
			MainForm.PointIndex1[k] = 0;
			MainForm.PointIndex2[k] = 0;
			double d = length(n1, n2);
			MainForm.lx0[k] = (MainForm.NodeX[n2] - MainForm.NodeX[n1]) / d;
			MainForm.mx0[k] = (MainForm.NodeY[n2] - MainForm.NodeY[n1]) / d;
			MainForm.nx0[k] = (MainForm.NodeZ[n2] - MainForm.NodeZ[n1]) / d;
			double ell = Math.Sqrt(MainForm.lx0[k] * MainForm.lx0[k] + MainForm.mx0[k] * MainForm.mx0[k]);
			if (ell == 0.0)
			{
				MainForm.ly0[k] = MainForm.nx0[k]; MainForm.my0[k] = 0; MainForm.ny0[k] = 0;
				MainForm.lz0[k] = 0; MainForm.mz0[k] = 1; MainForm.nz0[k] = 0;
			}
			else
			{
				MainForm.ly0[k] = -MainForm.mx0[k] / ell; MainForm.my0[k] = MainForm.lx0[k] / ell; MainForm.ny0[k] = 0;
				MainForm.lz0[k] = -MainForm.nx0[k] * MainForm.lx0[k] / ell; MainForm.mz0[k] = -MainForm.mx0[k] * MainForm.nx0[k] / ell; MainForm.nz0[k] = ell;
			}
		}

		/// <summary>
		/// Springs on the nodes found at a member's corners: (x1,y1,z1)-(x2,y2,z2) and, when two,
		/// the crossing (x2,y2,z1)-(x1,y1,z2); a floor (z1 = z2) crosses (x2,y1)-(x1,y2). A wall or
		/// floor with a corner that has no node is kept in WallError and counted in w_er_Inc.
		/// </summary>
		static void panel(double x1, double y1, double z1, double x2, double y2, double z2, int parm, bool two)
		{
			bool floor = Math.Abs(z2 - z1) < 0.001;
			int n1 = find(x1, y1, z1), n2 = find(x2, y2, z2);
			int n3 = find(x2, floor ? y1 : y2, z1), n4 = find(x1, floor ? y2 : y1, z2);
			if (two && (n1 == 0 || n2 == 0 || n3 == 0 || n4 == 0))
			{
				MainForm.w_er_Inc++;
				MainForm.WallErrorX1[MainForm.w_er_Inc] = x1; MainForm.WallErrorY1[MainForm.w_er_Inc] = y1; MainForm.WallErrorZ1[MainForm.w_er_Inc] = z1;
				MainForm.WallErrorX2[MainForm.w_er_Inc] = x2; MainForm.WallErrorY2[MainForm.w_er_Inc] = y2; MainForm.WallErrorZ2[MainForm.w_er_Inc] = z2;
				return;
			}
			if (n1 == 0 || n2 == 0) return;
			spring(n1, n2, parm, MainForm.parm_type[parm]);
			if (two) spring(n3, n4, parm, MainForm.parm_type[parm]);
		}
	}
}
