using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 基準線入力: enters a base line at the place the guide shows. base_direction picks the axis
	/// (0 X, 1 Y, 2 Z); the value is the module line left of (below) the cursor, MouseX/MouseY/MouseZ
	/// in mm, plus the offset typed here, preset to PointX/PointY/PointZ. OK adds it to
	/// baseX/baseY/baseZ and sets base_line_value; base_input lasts while the dialog is shown.
	/// </summary>
	public class input_baseline : Form
	{
		private Label line = new Label();
		private TextBox offset = new TextBox();
		private double grid;

		public input_baseline()
		{
			Text = "基準線入力";
			ClientSize = new System.Drawing.Size(280, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			line.SetBounds(10, 13, 120, 20);
			offset.SetBounds(135, 10, 80, 22);
			Label mm = new Label { Text = "mm", Left = 220, Top = 13, Width = 40 };
			Button ok = new Button { Text = "OK", Left = 195, Top = 45, Width = 75, DialogResult = DialogResult.OK };
			ok.Click += ok_Click;
			AcceptButton = ok;
			Controls.AddRange(new Control[] { line, offset, mm, ok });
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			MainForm.base_input = Visible;
			if (!Visible) return;
			double[] grids = { MainForm.MouseX, MainForm.MouseY, MainForm.MouseZ };
			double[] points = { MainForm.PointX, MainForm.PointY, MainForm.PointZ };
			grid = grids[MainForm.base_direction];
			line.Text = "XYZ"[MainForm.base_direction] + " = " + grid + " +";
			offset.Text = points[MainForm.base_direction].ToString();
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			double value;
			if (!double.TryParse(offset.Text, out value)) return;
			MainForm.base_line_value = (grid + value) / 1000;
			switch (MainForm.base_direction)
			{
				case 0: MainForm.baseXCount++; MainForm.baseX[MainForm.baseXCount] = MainForm.base_line_value; break;
				case 1: MainForm.baseYCount++; MainForm.baseY[MainForm.baseYCount] = MainForm.base_line_value; break;
				default: MainForm.baseZCount++; MainForm.baseZ[MainForm.baseZCount] = MainForm.base_line_value; break;
			}
		}
	}
}
