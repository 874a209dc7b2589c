namespace wallstat1
{
	/// <summary>
	/// 結果表示: the shown step of a result and the graph's ranges.
	/// </summary>
	public class result
	{
		public static int now_j = 0;
		public static int direction = 0;
		public static double Gx1, Gx2, Gy1, Gy2, Gax1, Gax2, Gay1, Gay2;
	}
}
