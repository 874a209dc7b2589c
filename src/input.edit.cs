namespace wallstat1
{
	public partial class input
	{
		public static void edit(string path)
		{
		}
	}
}
