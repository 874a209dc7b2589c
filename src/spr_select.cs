using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// バネ選択: picks one among the candidate springs select_Spr[1..select_Inc].
	/// </summary>
	public class spr_select : Form
	{
	}
}
