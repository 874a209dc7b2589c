using System;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void radio_change()
		{
		}

		private void select_element(int n)
		{
			selected_N = n;
		}
	}
}
