namespace wallstat1
{
	/// <summary>
	/// 荷重: the detailed load setting and the load areas, each a box a_x1..a_z2 carrying the weight a_g.
	/// </summary>
	public class weight
	{
		public static bool detail = false;
		public static int area_N = 0;
		public static double[] a_x1 = new double[10000], a_y1 = new double[10000], a_z1 = new double[10000];
		public static double[] a_x2 = new double[10000], a_y2 = new double[10000], a_z2 = new double[10000];
		public static double[] a_g = new double[10000];
	}
}
