using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 基準線入力: enters a base line.
	/// </summary>
	public class input_baseline : Form
	{
	}
}
