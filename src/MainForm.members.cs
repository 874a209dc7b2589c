using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// 要素の種類 (element)
		public const int _COLUMN = 1;      // 柱
		public const int _GIRDER = 2;      // 横架材
		public const int _PANEL = 3;       // 壁
		public const int _FLOOR = 4;       // 床
		public const int _SPRING = 5;      // 筋かい
		public const int _PANEL2 = 6;      // 壁2
		public const int _FPANEL = 7;
		public const int _DAMPER = 8;      // 制振壁
		public const int _BASELINE = 9;    // 基準線
		public const int _PANEL3 = 10;     // 壁3
		public const int _FLOOR2 = 11;     // 床2
		public const int _ARC_SPRING = 12; // バネ

		public static MainForm mwInstance
		{
			get { return _mwInstance; }
			set { _mwInstance = value; }
		}

		public string TextBox11Text
		{
			set { textBox11.Text = value; }
		}

		public string textModuleText
		{
			set { textModule.Text = value; }
		}

		private void MyClock(object sender, EventArgs e)
		{
			timer_j++;
		}

		/// <summary>
		/// Draws text along the segment (x1,y1)-(x2,y2), given in model units of the current view,
		/// starting at its first end and offset by dx, dy pixels along and across the segment.
		/// </summary>
		private void string_show(Font font, string text, double x1, double y1, double x2, double y2, float dx, float dy, Brush brush, Graphics g)
		{
			string_at(font, text, x1, y1, x2, y2, dx, dy, brush, g, false, true);
		}

		/// <summary>
		/// As string_show, but centred on the segment's midpoint.
		/// </summary>
		private void string_show2(Font font, string text, double x1, double y1, double x2, double y2, float dx, float dy, Brush brush, Graphics g)
		{
			string_at(font, text, x1, y1, x2, y2, dx, dy, brush, g, true, true);
		}

		/// <summary>
		/// A label at the segment's midpoint along any slope, upside down included.
		/// </summary>
		private void string_any(Font font, string text, double x1, double y1, double x2, double y2, float dx, float dy, Brush brush, Graphics g)
		{
			string_at(font, text, x1, y1, x2, y2, dx, dy, brush, g, true, false);
		}

		private void string_at(Font font, string text, double x1, double y1, double x2, double y2, float dx, float dy, Brush brush, Graphics g, bool centre, bool upright)
		{
			if (text == null) return;
			float px1 = PixelOriginX + (float)(x1 * view_size), py1 = PixelOriginY - (float)(y1 * view_size);
			float px2 = PixelOriginX + (float)(x2 * view_size), py2 = PixelOriginY - (float)(y2 * view_size);
			float angle = (float)(Math.Atan2(py2 - py1, px2 - px1) * 180 / Math.PI);
			// Text that would read from right to left is turned round so that it stays upright.
			if (upright && (angle > 90 || angle <= -90))
			{
				angle += 180;
				float t = px1; px1 = px2; px2 = t;
				t = py1; py1 = py2; py2 = t;
			}
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			if (centre)
			{
				g.TranslateTransform((px1 + px2) / 2, (py1 + py2) / 2);
			}
			else
			{
				g.TranslateTransform(px1, py1);
			}
			g.RotateTransform(angle);
			float x = dx;
			if (centre) x -= g.MeasureString(text, font).Width / 2;
			g.DrawString(text, font, brush, x, dy);
			g.Restore(state);
		}

		/// <summary>
		/// Reads parm.csv, rows of id, type and the type's values, into parm_N, parm_id[1..N],
		/// parm_type[id] and parm_name[id]. The name is the column that the parameter import uses
		/// for the type, or "id:" and the id where the row has none.
		/// </summary>
		public static void read_parm(string path)
		{
			parm_N = 0;
			if (!File.Exists(path))
			{
				MessageBox.Show("起動したフォルダにparm.csvがみつかりません");
				return;
			}
			StreamReader sr = new StreamReader(path, Encoding.Default);
			while (sr.Peek() > -1)
			{
				string[] token = sr.ReadLine().Split(',');
				int id, type;
				if (token.Length < 2 || !int.TryParse(token[0], out id) || !int.TryParse(token[1], out type))
				{
					continue;
				}
				parm_N++;
				parm_id[parm_N] = id;
				parm_type[id] = type;
				int column = parm_name_column(type);
				if (type == 900)
				{
					parm_name[id] = "UFO-E";
				}
				else if (column > 0 && token.Length > column && token[column] != "")
				{
					parm_name[id] = token[column];
				}
				else
				{
					parm_name[id] = "id:" + id;
				}
			}
			sr.Close();
		}

		// The name column of each parameter type, as edit_parm's import reads it; 0 for none.
		static int parm_name_column(int type)
		{
			switch (type)
			{
				case 10: case 450: case 42: return 4;
				case 421: return 5;
				case 3: case 40: return 6;
				case 2: case 41: return 7;
				case 1: case 21: case 24: case 410: return 8;
				case 25: return 9;
				case 26: return 10;
				case 5: case 503: case 6: case 7: return 11;
				case 55: case 501: case 513: case 517: return 12;
				case 50: case 60: return 13;
				default: return 0;
			}
		}
	}
}
