using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 部材情報: the property dialog of the selected member.
	/// </summary>
	public class dialog1 : Form
	{
		public static dialog1 dialog1ins;
		public static bool direction_change = false;

		public string nameText { set { } }
		public string j1_labelText { set { } }
		public string j2_labelText { set { } }
		public string label2Text { set { } }
		public string e1_nameText { set { } }
		public string e2_nameText { set { } }
		public string j1_xText { set { } }
		public string j1_yText { set { } }
		public string j1_zText { set { } }
		public string j2_xText { set { } }
		public string j2_yText { set { } }
		public string j2_zText { set { } }
		public string b_labelText { set { } }
		public string h_labelText { set { } }
		public string bText { set { } }
		public string hText { set { } }
		public string directionText { set { } }
		public bool e1_gBVisible { set { } }
		public bool e2_gBVisible { set { } }
		public bool dataGridView2Visible { set { } }
		public bool dataGridView3Visible { set { } }
		public bool bVisible { set { } }
		public bool hVisible { set { } }
		public bool ccVisible { set { } }
		public bool label3Visible { set { } }
		public bool directionVisible { set { } }
		public bool ratio_labelVisible { set { } }
		public bool ratioVisible { set { } }
		public bool e1_1Checked { set { } }
		public bool e1_0Checked { set { } }
		public bool e2_1Checked { set { } }
		public bool e2_0Checked { set { } }
		public bool ccChecked { set { } }
	}
}
