using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// バネ選択: when more than two springs meet at a new point spring, picks the two it joins
	/// among the candidates select_Spr[1..select_Inc] (a minus sign marks a spring's second end,
	/// 0 the ground). OK writes them to a_e1/a_e2 of the newest spring a_Inc.
	/// </summary>
	public class spr_select : Form
	{
		private ComboBox e1 = new ComboBox(), e2 = new ComboBox();

		public spr_select()
		{
			Text = "バネ選択";
			ClientSize = new System.Drawing.Size(260, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Label l1 = new Label { Text = "始点側", Left = 10, Top = 13, Width = 70 };
			Label l2 = new Label { Text = "終点側", Left = 10, Top = 43, Width = 70 };
			e1.SetBounds(85, 10, 160, 24);
			e2.SetBounds(85, 40, 160, 24);
			e1.DropDownStyle = e2.DropDownStyle = ComboBoxStyle.DropDownList;
			Button ok = new Button { Text = "OK", Left = 170, Top = 75, Width = 75, DialogResult = DialogResult.OK };
			ok.Click += ok_Click;
			AcceptButton = ok;
			Controls.AddRange(new Control[] { l1, l2, e1, e2, ok });
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible) return;
			e1.Items.Clear();
			e2.Items.Clear();
			for (int i = 1; i <= MainForm.select_Inc; i++)
			{
				e1.Items.Add(MainForm.select_Spr[i]);
				e2.Items.Add(MainForm.select_Spr[i]);
			}
			e1.SelectedItem = MainForm.a_e1[MainForm.a_Inc];
			e2.SelectedItem = MainForm.a_e2[MainForm.a_Inc];
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			MainForm.a_e1[MainForm.a_Inc] = (int)e1.SelectedItem;
			MainForm.a_e2[MainForm.a_Inc] = (int)e2.SelectedItem;
		}
	}
}
