using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// CEDXM読込: the import options that input.LoadFrame reads and the hardware table.
	/// </summary>
	public class CEDXM : Form
	{
		public static bool mod1, mod2, mod3, mod4, mod1_1, mod2_1, mod3_1, mod4_1, mod9, mod10, mod11, mod16;
		// Tolerances in mm.
		public static double val1, val2, val3, val4;
		public static int connect_N = 0;
		public static string[] connect_ID = new string[1000], connect_Name = new string[1000], connect_type = new string[1000];
		public static double[] connect_Py = new double[1000], connect_Dy = new double[1000], connect_Pmax = new double[1000], connect_Dmax = new double[1000];
		public static double[] connect_Pu = new double[1000], connect_Du = new double[1000], connect_09Dmax = new double[1000];
	}
}
