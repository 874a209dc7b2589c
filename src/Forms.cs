using System.Windows.Forms;

namespace wallstat1
{
	// Forms that MainForm creates and that nothing else uses.
	public class composite_wall : Form { }
	public class move_model : Form { }
	public class Parm : Form { }
	public class set_default : Form { }
	public class select1 : Form { }

	/// <summary>
	/// 動画: the result player's window; Measure turns the measuring overlay on.
	/// </summary>
	public class Movie : Form
	{
		public static bool Measure = false;
	}
}
