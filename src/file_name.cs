using System;
using System.Drawing;
using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 入出力設定: the input and output paths of a calculation (calc.model, parm, load, TrajectoryPath, dataout, default1).
	/// An empty box leaves the path to calc's default; OK sets all six and closes.
	/// </summary>
	public class file_name : Form
	{
		private TextBox[] boxes = new TextBox[6];

		public file_name()
		{
			string[] names = { "モデル", "パラメータ", "荷重", "軌跡出力", "応力出力", "初期設定" };
			string[] paths = { calc.model, calc.parm, calc.load, calc.TrajectoryPath, calc.dataout, calc.default1 };
			this.Text = "入出力設定";
			this.ClientSize = new Size(460, 230);
			for (int i = 0; i < 6; i++)
			{
				Label label = new Label();
				label.Text = names[i];
				label.Location = new Point(10, 13 + i * 30);
				label.Size = new Size(80, 20);
				boxes[i] = new TextBox();
				boxes[i].Name = "textBox" + (i + 1);
				boxes[i].Text = paths[i];
				boxes[i].Location = new Point(95, 10 + i * 30);
				boxes[i].Size = new Size(355, 20);
				this.Controls.Add(label);
				this.Controls.Add(boxes[i]);
			}
			Button ok = new Button();
			ok.Name = "ok";
			ok.Text = "OK";
			ok.Location = new Point(375, 195);
			ok.Click += new EventHandler(this.ok_Click);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			calc.model = boxes[0].Text;
			calc.parm = boxes[1].Text;
			calc.load = boxes[2].Text;
			calc.TrajectoryPath = boxes[3].Text;
			calc.dataout = boxes[4].Text;
			calc.default1 = boxes[5].Text;
			this.Close();
		}
	}
}
