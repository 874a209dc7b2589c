using System;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public static void read_etc(string path)
		{
		}

		public static void save_etc()
		{
		}
	}
}
