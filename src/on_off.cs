namespace wallstat1
{
	/// <summary>
	/// 表示切替: the display switches of the 3D view. MainForm sets most of them at start.
	/// </summary>
	public class on_off
	{
		public static bool Frame, Wall, Joint, Ele, Surface, Panel, Line, Truss, Plastic, LineFrame, ShowForce, JumpUp;
		public static bool material_trans, Roof, Wave, Disp, Smooth, Skelton, Accel, ShowDisp, Angle, Broken, EleNo;
		public static bool Initialpos, Relative, SprNo;
		public static double multi = 1.0, multi2 = 10.0, d1 = 0.00833, d2 = 0.03333;
		// trans is the panels' alpha and must stay above 0.
		public static double trans = 0.5;
		public static float light_x = 0f, light_y = 0f, light_z = 7f;
		public static int mesh_x = 10, mesh_y = 10;
		public static string ShowDirec = "X";
	}
}
