namespace wallstat1
{
	/// <summary>
	/// モデル作成: builds the analysis model of nodes and springs from the member tables.
	/// cB1 is the automatic end setting.
	/// </summary>
	public class Make_model
	{
		public static bool cB1, cB2, cB3, cB4;

		public static void make_model(int mode)
		{
		}
	}
}
