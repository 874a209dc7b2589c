namespace wallstat1
{
	/// <summary>
	/// 接合部: the joint parameter ids the CEDXM import gives the frame ends.
	/// </summary>
	public class set_joint
	{
		public static int j1, j2, j3, j4, j5, j6, j7, j8, j9, j10;
	}
}
