using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 入出力設定: the input and output paths of a calculation (calc.model, parm, load, TrajectoryPath, dataout, default1).
	/// </summary>
	public class file_name : Form
	{
	}
}
