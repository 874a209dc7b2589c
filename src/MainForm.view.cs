/*
 * Event handlers of the main window's editing view, which turn clicks, menu picks, combo and text
 * changes and pointer moves into MainForm's shared view state and then redraw through model_show.
 * Radio buttons, or context-menu items that check them, choose the element kind and clear any
 * selection. The view combo sets view_mode, and view_items refills comboBox2 to match it.
 * comboBox2's index then selects a level (plan) or an entry of view_planes (elevation). Zoom,
 * grid, base-line, floor-count and module inputs each change one field and redraw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// The planes comboBox2 offers in an elevation: the base lines across the view, then the
		// half-module lines.
		private List<double> view_planes = new List<double>();

		private void radio_change()
		{
			model_show();
		}

		private void select_element(int n)
		{
			selected_N = n;
		}

		// radioN stands for element N; each is handled as radio12_CheckedChanged is.
		private void radio_checked(RadioButton radio, int n)
		{
			// CheckedChanged fires on the button being unchecked as well as on the one being
			// checked, so only the checked one sets element, while the resets and the redraw run
			// for both.
			if (radio.Checked) element = n;
			selected_N = 0;
			mouse_range = false;
			range_N = 0;
			button_select.Visible = true;
			radio_change();
		}

		private void radio1_CheckedChanged(object sender, EventArgs e) { radio_checked(radio1, _COLUMN); }
		private void radio2_CheckedChanged(object sender, EventArgs e) { radio_checked(radio2, _GIRDER); }
		private void radio3_CheckedChanged(object sender, EventArgs e) { radio_checked(radio3, _PANEL); }
		private void radio4_CheckedChanged(object sender, EventArgs e) { radio_checked(radio4, _FLOOR); }
		private void radio5_CheckedChanged(object sender, EventArgs e) { radio_checked(radio5, _SPRING); }
		private void radio6_CheckedChanged(object sender, EventArgs e) { radio_checked(radio6, _PANEL2); }
		private void radio7_CheckedChanged(object sender, EventArgs e) { radio_checked(radio7, _FPANEL); }
		private void radio8_CheckedChanged(object sender, EventArgs e) { radio_checked(radio8, _DAMPER); }
		private void radio9_CheckedChanged(object sender, EventArgs e) { radio_checked(radio9, _BASELINE); }
		private void radio10_CheckedChanged(object sender, EventArgs e) { radio_checked(radio10, _PANEL3); }
		private void radio11_CheckedChanged(object sender, EventArgs e) { radio_checked(radio11, _FLOOR2); }

		// The context menu picks a kind through its radio button.
		private void 柱ToolStripMenuItem_Click(object sender, EventArgs e) { radio1.Checked = true; }
		private void 横架材ToolStripMenuItem_Click(object sender, EventArgs e) { radio2.Checked = true; }
		private void 筋かいToolStripMenuItem_Click(object sender, EventArgs e) { radio5.Checked = true; }
		private void 壁ToolStripMenuItem_Click(object sender, EventArgs e) { radio3.Checked = true; }
		private void 壁2ToolStripMenuItem_Click(object sender, EventArgs e) { radio6.Checked = true; }
		private void 壁3ToolStripMenuItem_Click(object sender, EventArgs e) { radio10.Checked = true; }
		private void 床ToolStripMenuItem_Click(object sender, EventArgs e) { radio4.Checked = true; }
		private void 床2ToolStripMenuItem_Click(object sender, EventArgs e) { radio11.Checked = true; }

		// 新規入力 / 選択: the input mode.
		private void button_new_Click(object sender, EventArgs e) { make = true; model_show(); }
		private void Menu_New_Click(object sender, EventArgs e) { make = true; model_show(); }
		private void button_select_Click(object sender, EventArgs e) { make = false; model_show(); }
		private void Menu_Select_Click(object sender, EventArgs e) { make = false; model_show(); }

		// 図面: plan (0), X-Z elevation (1) or Y-Z elevation (2); comboBox2 then lists its levels or planes.
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is used as the mode number, so the combo's items must stay in the order
			// plan, X-Z, Y-Z.
			view_mode = comboBox1.SelectedIndex;
			view_items();
		}

		private void view_items()
		{
			comboBox2.Items.Clear();
			view_planes.Clear();
			// Plan view lists floor_number + 1 levels, the last being the roof: with floor_number
			// 2 the items are 1F, 2F, RF.
			if (view_mode == 0)
			{
				for (int i = 0; i <= floor_number; i++)
					comboBox2.Items.Add(i == floor_number ? "RF" : (i + 1) + "F");
			}
			else
			{
				// The X-Z elevation (mode 1) is cut at a Y value, so it lists the Y base lines;
				// the Y-Z elevation lists the X ones.
				double[] lines = view_mode == 1 ? baseY : baseX;
				int count = view_mode == 1 ? baseYCount : baseXCount;
				// Base lines are read from index 1 up to their count, so the table is 1-based.
				for (int i = 1; i <= count; i++) view_planes.Add(lines[i]);
				// The 100 half-module planes always follow the base lines, so the list is never
				// empty in an elevation: with module 0.91 the entry for i = 3 is 1.365, shown as
				// X=1.365 or Y=1.365.
				for (int i = 0; i < 100; i++) view_planes.Add(i * module / 2);
				foreach (double v in view_planes)
					comboBox2.Items.Add((view_mode == 1 ? "Y=" : "X=") + v.ToString("0.###"));
			}
			// Clear left the selection at -1, so this assignment raises
			// comboBox2_SelectedIndexChanged, which reads view_planes; that is why view_planes is
			// filled before this line.
			comboBox2.SelectedIndex = 0;
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// In plan the index is the level itself; in an elevation it indexes view_planes, whose
			// order matches the combo's items one for one.
			if (view_mode == 0) view_floor = comboBox2.SelectedIndex;
			else if (view_mode == 1) view_y = view_planes[comboBox2.SelectedIndex];
			else view_x = view_planes[comboBox2.SelectedIndex];
			model_show();
		}

		// Zoom, in pixels per metre.
		private void button_m_Click(object sender, EventArgs e)
		{
			// Steps down only while above 10, so the scale stays positive: 30, 20, 10, and then no
			// further.
			if (view_size > 10) view_size -= 10;
			model_show();
		}

		private void button_p_Click(object sender, EventArgs e)
		{
			view_size += 10;
			model_show();
		}

		private void cB_grid_CheckedChanged(object sender, EventArgs e)
		{
			module_select = cB_grid.Checked;
			model_show();
		}

		private void cB_baseline_CheckedChanged(object sender, EventArgs e)
		{
			base_select = cB_baseline.Checked;
			model_show();
		}

		private void textBox11_TextChanged(object sender, EventArgs e)
		{
			int n;
			// Text that does not parse keeps the previous floor count; only the plan list depends
			// on it, so the elevation list is left as it is.
			if (int.TryParse(textBox11.Text, out n)) floor_number = n;
			if (view_mode == 0) view_items();
		}

		private void textModule_TextChanged(object sender, EventArgs e)
		{
			double m;
			// A non-numeric, zero or negative module is ignored and the old one is kept, but the
			// view is still redrawn.
			if (double.TryParse(textModule.Text, out m) && m > 0) module = m;
			model_show();
		}

		// The pointer: now_x/now_y and the last step ac_x/ac_y (the base-line guide takes the
		// larger one as its direction). A left drag that caught nothing (view_move) pans the view.
		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			// The step is taken before now_x and now_y are overwritten, so it is the movement
			// since the previous event.
			ac_x = e.X - now_x;
			ac_y = e.Y - now_y;
			now_x = e.X;
			now_y = e.Y;
			if (e.Button == MouseButtons.Left && view_move == 1 && !mouse_range)
			{
				// The origin moves by the distance from lastPos, which then moves to the pointer,
				// so each event adds only its own step.
				PixelOriginX += e.X - lastPos.X;
				PixelOriginY += e.Y - lastPos.Y;
				lastPos = e.Location;
			}
			model_show();
		}
	}
}
