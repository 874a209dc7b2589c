/*
 * A fixed tool window, built entirely in code, that shows one member's data. It has X/Y/Z boxes
 * for both ends, section and direction boxes, a 通し柱 check box, a 勝/負 pair for each end and two
 * grids. Other code reaches the window through the static dialog1ins and fills it only through
 * write-only setters, which also hide the parts that do not apply to a member. A user's close is
 * turned into Hide, so the instance and all its controls outlive the close and can be shown again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// 部材情報: the property dialog of the selected member. MainForm fills it through the setters;
	/// closing it only hides it, so it can be shown again.
	/// </summary>
	public class dialog1 : Form
	{
		/// <summary>
		/// Set by the constructor, so it always points to the most recently built dialog.
		/// </summary>
		public static dialog1 dialog1ins;
		public static bool direction_change = false;

		private Label name = new Label(), label2 = new Label(), j1_label = new Label(), j2_label = new Label();
		private TextBox j1_x = new TextBox(), j1_y = new TextBox(), j1_z = new TextBox();
		private TextBox j2_x = new TextBox(), j2_y = new TextBox(), j2_z = new TextBox();
		private Label b_label = new Label(), h_label = new Label(), label3 = new Label(), ratio_label = new Label();
		private TextBox b = new TextBox(), h = new TextBox(), direction = new TextBox(), ratio = new TextBox();
		private GroupBox e1_gB = new GroupBox(), e2_gB = new GroupBox();
		private RadioButton e1_1 = new RadioButton(), e1_0 = new RadioButton(), e2_1 = new RadioButton(), e2_0 = new RadioButton();
		private DataGridView dataGridView2 = new DataGridView(), dataGridView3 = new DataGridView();
		private CheckBox cc = new CheckBox();

		public dialog1()
		{
			// Registered first, before any layout, so the instance can be found as soon as it
			// exists.
			dialog1ins = this;
			Text = "部材情報";
			ClientSize = new Size(330, 420);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Place(name, 10, 10, 150);
			Place(label2, 160, 10, 160);
			Place(new Label { Text = "X" }, 90, 35, 70);
			Place(new Label { Text = "Y" }, 165, 35, 70);
			Place(new Label { Text = "Z" }, 240, 35, 70);
			Place(new Label { Text = "1端" }, 10, 58, 75);
			// Rows step down by 25 pixels, and the three coordinate columns start at 90, 165 and
			// 240, each 70 wide; labels sit 3 pixels lower than their boxes so their text lines
			// up.
			Place(j1_x, 90, 55, 70); Place(j1_y, 165, 55, 70); Place(j1_z, 240, 55, 70);
			Place(new Label { Text = "2端" }, 10, 83, 75);
			Place(j2_x, 90, 80, 70); Place(j2_y, 165, 80, 70); Place(j2_z, 240, 80, 70);
			Place(b_label, 10, 113, 75); Place(b, 90, 110, 70);
			Place(h_label, 165, 113, 70); Place(h, 240, 110, 70);
			Place(label3, 10, 143, 75); Place(direction, 90, 140, 70);
			Place(ratio_label, 165, 143, 70); Place(ratio, 240, 140, 70);
			Place(cc, 10, 168, 150);
			cc.Text = "通し柱";
			label3.Text = "方向";
			ratio_label.Text = "倍率";
			Place(e1_gB, 10, 195, 150); e1_gB.Height = 50;
			Place(e2_gB, 170, 195, 150); e2_gB.Height = 50;
			e1_1.Text = e2_1.Text = "勝";
			e1_0.Text = e2_0.Text = "負";
			e1_1.SetBounds(10, 20, 60, 22); e1_0.SetBounds(75, 20, 60, 22);
			e2_1.SetBounds(10, 20, 60, 22); e2_0.SetBounds(75, 20, 60, 22);
			// Each pair is put in its own GroupBox because WinForms makes radio buttons mutually
			// exclusive within a container, so each end keeps its own 勝/負 choice.
			e1_gB.Controls.AddRange(new Control[] { e1_1, e1_0 });
			e2_gB.Controls.AddRange(new Control[] { e2_1, e2_0 });
			Place(j1_label, 10, 250, 150); Place(j2_label, 170, 250, 150);
			Place(dataGridView2, 10, 272, 150); dataGridView2.Height = 140;
			Place(dataGridView3, 170, 272, 150); dataGridView3.Height = 140;
		}

		private void Place(Control c, int x, int y, int w)
		{
			// Text boxes are 22 pixels high and every other control 20, so Place(b, 90, 110, 70)
			// gives b the bounds 90, 110, 70, 22.
			c.SetBounds(x, y, w, c is TextBox ? 22 : 20);
			Controls.Add(c);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a close by the user is cancelled; other reasons, such as the application
			// exiting, close the window normally.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			// The base call still runs, so FormClosing handlers see the event with Cancel already
			// set.
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Setters only: the dialog displays values and offers no getters, so nothing typed into it
		/// is read back through these members.
		/// </summary>
		public string nameText { set { name.Text = value; } }
		public string j1_labelText { set { j1_label.Text = value; } }
		public string j2_labelText { set { j2_label.Text = value; } }
		public string label2Text { set { label2.Text = value; } }
		public string e1_nameText { set { e1_gB.Text = value; } }
		public string e2_nameText { set { e2_gB.Text = value; } }
		public string j1_xText { set { j1_x.Text = value; } }
		public string j1_yText { set { j1_y.Text = value; } }
		public string j1_zText { set { j1_z.Text = value; } }
		public string j2_xText { set { j2_x.Text = value; } }
		public string j2_yText { set { j2_y.Text = value; } }
		public string j2_zText { set { j2_z.Text = value; } }
		public string b_labelText { set { b_label.Text = value; } }
		public string h_labelText { set { h_label.Text = value; } }
		public string bText { set { b.Text = value; } }
		public string hText { set { h.Text = value; } }
		public string directionText { set { direction.Text = value; } }
		public bool e1_gBVisible { set { e1_gB.Visible = value; } }
		public bool e2_gBVisible { set { e2_gB.Visible = value; } }
		public bool dataGridView2Visible { set { dataGridView2.Visible = value; } }
		public bool dataGridView3Visible { set { dataGridView3.Visible = value; } }
		public bool bVisible { set { b.Visible = value; } }
		public bool hVisible { set { h.Visible = value; } }
		public bool ccVisible { set { cc.Visible = value; } }
		public bool label3Visible { set { label3.Visible = value; } }
		public bool directionVisible { set { direction.Visible = value; } }
		public bool ratio_labelVisible { set { ratio_label.Visible = value; } }
		public bool ratioVisible { set { ratio.Visible = value; } }
		/// <summary>
		/// Setting one button of a pair to true unchecks its partner through the group, but setting
		/// the checked one to false leaves neither checked.
		/// </summary>
		public bool e1_1Checked { set { e1_1.Checked = value; } }
		public bool e1_0Checked { set { e1_0.Checked = value; } }
		public bool e2_1Checked { set { e2_1.Checked = value; } }
		public bool e2_0Checked { set { e2_0.Checked = value; } }
		public bool ccChecked { set { cc.Checked = value; } }
	}
}
