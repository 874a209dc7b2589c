namespace wallstat1
{
	/// <summary>
	/// カメラ: the 3D view's camera, read from default.ini by MainForm.
	/// </summary>
	public class func
	{
		public static double thetaC = -2.5, phaiC = 0.3, nearZ = 5, farZ = 100, fov = 40;
		public static double[] cnt = new double[3];
		public static bool walk = false;
	}
}
