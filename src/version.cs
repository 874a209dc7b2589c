using System.Drawing;
using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// バージョン情報: the program's name and version.
	/// </summary>
	public class version : Form
	{
		public version()
		{
			Text = "バージョン情報";
			ClientSize = new Size(300, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Label label = new Label();
			label.Location = new Point(20, 20);
			label.AutoSize = true;
			label.Text = Application.ProductName + "  Version " + typeof(version).Assembly.GetName().Version;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(200, 70);
			Controls.Add(label);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
