/*
 * Static working storage of the input class and the allocator for MainForm's model arrays.
 * init_array sizes every node-indexed and spring-indexed array one larger than requested, because
 * index 0 is not used, and replaces any arrays already there, which drops their contents.
 * Make_model then writes nodes and springs into these arrays, so the counts given here limit how
 * many nodes and springs it can create. delete_wall compacts one of the three wall tables in
 * place, closing the gaps left by deleted rows.
 */
namespace wallstat1
{
	public partial class input
	{
		/// <summary>
		/// A fixed 100-entry level table, separate from the model arrays and not resized by
		/// init_array.
		/// </summary>
		public static double[] flr = new double[100];
		/// <summary>
		/// Two 1000-entry tables, whose used lengths are kept in xml_bx_N and xml_by_N below.
		/// </summary>
		public static double[] xml_bx = new double[1000], xml_by = new double[1000];
		public static int xml_bx_N, xml_by_N;

		/// <summary>
		/// Allocates the node-indexed and spring-indexed arrays of MainForm, 1-based, for up to
		/// nodes nodes and springs springs.
		/// </summary>
		public static void init_array(int nodes, int springs)
		{
			// One extra slot for the unused index 0: init_array(10, 20) makes node arrays of 11
			// and spring arrays of 21, so node 10 and spring 20 are the last valid indexes; a
			// higher index throws IndexOutOfRangeException.
			int n = nodes + 1, s = springs + 1;
			fix = new int[n];
			MainForm.UnitID = new int[n]; MainForm.MemberID = new int[n]; MainForm.fric = new int[n];
			MainForm.Side_ParmID = new int[n]; MainForm.Side_ParmIDb = new int[n];
			MainForm.NodeX = D(n); MainForm.NodeY = D(n); MainForm.NodeZ = D(n);
			MainForm.DeltaX = D(n); MainForm.DeltaY = D(n); MainForm.DeltaZ = D(n);
			MainForm.VelocityX = D(n); MainForm.VelocityY = D(n); MainForm.VelocityZ = D(n);
			MainForm.ForceX = D(n); MainForm.ForceY = D(n); MainForm.ForceZ = D(n);
			MainForm.TorqueX = D(n); MainForm.TorqueY = D(n); MainForm.TorqueZ = D(n);
			MainForm.dtx = D(n); MainForm.dty = D(n); MainForm.dtz = D(n);
			MainForm.vtx = D(n); MainForm.vty = D(n); MainForm.vtz = D(n);
			MainForm.MomentX = D(n); MainForm.MomentY = D(n); MainForm.MomentZ = D(n);
			MainForm.MagnitudeArray = D(n); MainForm.BeamWidth = D(n); MainForm.SectionHeight = D(n);
			MainForm.x0 = D(n); MainForm.y0 = D(n); MainForm.z0 = D(n);
			MainForm.ax0 = D(n); MainForm.ay0 = D(n); MainForm.az0 = D(n);
			MainForm.atx0 = D(n); MainForm.aty0 = D(n); MainForm.atz0 = D(n);
			MainForm.GlobalNodeX = D(n); MainForm.GlobalNodeY = D(n); MainForm.GlobalNodeZ = D(n);

			MainForm.StartNode = new int[s]; MainForm.EndNode = new int[s]; MainForm.ParmID = new int[s];
			MainForm.MemberType = new int[s]; MainForm.BranchIndex = new int[s]; MainForm.Flags = new int[s];
			MainForm.PointIndex1 = new int[s]; MainForm.PointIndex2 = new int[s];
			MainForm.pf_y1 = new int[s]; MainForm.pf_y2 = new int[s]; MainForm.pf_z1 = new int[s]; MainForm.pf_z2 = new int[s];
			MainForm.mf_y1 = new int[s]; MainForm.mf_y2 = new int[s]; MainForm.mf_z1 = new int[s]; MainForm.mf_z2 = new int[s];
			MainForm.down_y1 = new int[s]; MainForm.down_y2 = new int[s]; MainForm.down_z1 = new int[s]; MainForm.down_z2 = new int[s];
			MainForm.S_t = D(s); MainForm.MomentRatio = D(s); MainForm.UpperNormal = D(s);
			MainForm.UpperShear = D(s); MainForm.EndNormal = D(s); MainForm.FaceNormal = D(s);
			MainForm.DepthBase = D(s); MainForm.unMax = D(s); MainForm.unMin = D(s); MainForm.enMax = D(s); MainForm.enMin = D(s);
			MainForm.lx0 = D(s); MainForm.mx0 = D(s); MainForm.nx0 = D(s);
			MainForm.ly0 = D(s); MainForm.my0 = D(s); MainForm.ny0 = D(s);
			MainForm.lz0 = D(s); MainForm.mz0 = D(s); MainForm.nz0 = D(s);
			MainForm.px1 = D(s); MainForm.px2 = D(s); MainForm.py1 = D(s); MainForm.py2 = D(s); MainForm.pz1 = D(s); MainForm.pz2 = D(s);
			MainForm.mx1 = D(s); MainForm.mx2 = D(s); MainForm.my1 = D(s); MainForm.my2 = D(s); MainForm.mz1 = D(s); MainForm.mz2 = D(s);
			MainForm.FirstU = D(s); MainForm.SecondU = D(s); MainForm.FirstV = D(s);
			MainForm.SecondV = D(s); MainForm.FirstW = D(s); MainForm.SecondW = D(s);
			MainForm.tx1 = D(s); MainForm.tx2 = D(s); MainForm.ty1 = D(s); MainForm.ty2 = D(s); MainForm.tz1 = D(s); MainForm.tz2 = D(s);
			MainForm.ry1 = D(s); MainForm.ry2 = D(s); MainForm.rz1 = D(s); MainForm.rz2 = D(s);
			MainForm.Mpy1_max = D(s); MainForm.Mpy1_min = D(s); MainForm.Mpy2_max = D(s); MainForm.Mpy2_min = D(s);
			MainForm.Mpz1_max = D(s); MainForm.Mpz1_min = D(s); MainForm.Mpz2_max = D(s); MainForm.Mpz2_min = D(s);
		}

		/// <summary>
		/// Every new double array starts at zero, so fields such as MagnitudeArray need no separate
		/// clearing after allocation.
		/// </summary>
		static double[] D(int length)
		{
			return new double[length];
		}

		/// <summary>
		/// Removes the deleted rows (*_exist false) of the wall table k (1 w_, 2 w2_, 3 w3_), moving
		/// the later rows up and lowering its counter.
		/// </summary>
		public static void delete_wall(int k)
		{
			// The jagged arrays hold references to MainForm's own columns, so copying through them
			// moves the rows in place; any k other than 1 or 2 selects the third wall table.
			double[][] d = k == 1 ? new[] { MainForm.WallX1, MainForm.WallY1, MainForm.w_z1, MainForm.WallX2, MainForm.WallY2, MainForm.w_z2, MainForm.w_zm }
				: k == 2 ? new[] { MainForm.SecondWallX1, MainForm.SecondWallY1, MainForm.w2_z1, MainForm.SecondWallX2, MainForm.SecondWallY2, MainForm.w2_z2, MainForm.w2_zm }
				: new[] { MainForm.ThirdWallX1, MainForm.ThirdWallY1, MainForm.w3_z1, MainForm.ThirdWallX2, MainForm.ThirdWallY2, MainForm.w3_z2, MainForm.w3_zm };
			int[][] id = k == 1 ? new[] { MainForm.w_ParmID, MainForm.w_diag } : k == 2 ? new[] { MainForm.w2_ParmID, MainForm.w2_diag } : new[] { MainForm.w3_ParmID, MainForm.w3_diag };
			bool[] exist = k == 1 ? MainForm.w_exist : k == 2 ? MainForm.w2_exist : MainForm.w3_exist;
			int count = k == 1 ? MainForm.w_Inc : k == 2 ? MainForm.w2_Inc : MainForm.w3_Inc;

			int n = 0;
			// Kept rows move up in order: with count 4 and exist true, false, true, true, rows 1,
			// 3 and 4 land in 1, 2 and 3, and the counter becomes 3.
			for (int i = 1; i <= count; i++)
			{
				if (!exist[i]) continue;
				n++;
				// The target n never exceeds the source i, so a row is read before any later copy
				// can overwrite it.
				foreach (double[] a in d) a[n] = a[i];
				foreach (int[] a in id) a[n] = a[i];
				exist[n] = true;
			}
			// Slots past the new end are marked deleted, so stale copies left there read as gone.
			for (int i = n + 1; i <= count; i++) exist[i] = false;

			// The counter is written last, after every kept row is in place.
			if (k == 1) MainForm.w_Inc = n;
			else if (k == 2) MainForm.w2_Inc = n;
			else MainForm.w3_Inc = n;
		}
	}
}
