/*
 * Imports a CEDXM file into the editor through a modal dialog. Opening the dialog fills its
 * controls from the saved settings and reads connect.csv into the static connect_* tables. OK
 * saves the settings and copies the check boxes and tolerances into the static mod and val fields
 * before input.LoadFrame runs. It then rebuilds the model from frame1.csv and refreshes the main
 * window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace wallstat1
{
	/// <summary>
	/// CEDXM読込: the import options that input.LoadFrame reads and the hardware table.
	/// </summary>
	public class CEDXM : Form
	{
		/// <summary>
		/// Set only in button1_Click, in the same order as cb[0..11].
		/// </summary>
		public static bool mod1, mod2, mod3, mod4, mod1_1, mod2_1, mod3_1, mod4_1, mod9, mod10, mod11, mod16;
		// Tolerances in mm.
		public static double val1, val2, val3, val4;
		/// <summary>
		/// The row count of the connect_* tables, which are filled from index 1. Index 0 is unused,
		/// so at most 999 rows fit.
		/// </summary>
		public static int connect_N = 0;
		public static string[] connect_ID = new string[1000], connect_Name = new string[1000], connect_type = new string[1000];
		public static double[] connect_Py = new double[1000], connect_Dy = new double[1000], connect_Pmax = new double[1000], connect_Dmax = new double[1000];
		public static double[] connect_Pu = new double[1000], connect_Du = new double[1000], connect_09Dmax = new double[1000];

		// The saved setting of each check box, in the order mod1..mod4, mod1_1..mod4_1, mod9, mod10, mod11, mod16.
		static readonly string[] keys = { "c1", "c2", "c3", "c4", "c1_1", "c2_1", "c3_1", "c4_1", "c9", "c10", "c11", "c15" };
		/// <summary>
		/// Check box captions, in the same order as keys and the mod flags.
		/// </summary>
		static readonly string[] names = { "梁の高さを階高に合わせる", "梁の端部を通り芯に合わせる", "柱の位置を通り芯に合わせる", "柱の高さを階高に合わせる",
			"階高付近の梁のみ読む", "通り芯付近の梁のみ読む", "通り芯付近の柱のみ読む", "階高付近の柱のみ読む",
			"重なる横架材の短い方を消す", "横架材端部の形状を読まない", "すべての種類の部材を読む", "補強金物を読む" };
		/// <summary>
		/// Labels for tb[0..3], whose values become val1..val4.
		/// </summary>
		static readonly string[] tols = { "梁の高さの許容差", "梁の位置の許容差", "柱の位置の許容差", "柱の高さの許容差" };
		CheckBox[] cb = new CheckBox[12];
		TextBox[] tb = new TextBox[4];
		TextBox file = new TextBox();

		public CEDXM()
		{
			Text = "CEDXM読込";
			ClientSize = new Size(560, 420);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			file.SetBounds(20, 15, 520, 22);
			Controls.Add(file);
			for (int k = 0; k < 12; k++)
			{
				cb[k] = new CheckBox();
				cb[k].Text = names[k];
				// The first eight boxes sit in two columns of four: k=5 gives x=20+1*260=280 and
				// y=50+1*30=80. The last four stack at x=20 from y=200, so k=10 gives y=260.
				cb[k].SetBounds(k < 8 ? 20 + k / 4 * 260 : 20, k < 8 ? 50 + k % 4 * 30 : 200 + (k - 8) * 30, 250, 24);
				Controls.Add(cb[k]);
			}
			for (int k = 0; k < 4; k++)
			{
				Label label = new Label();
				label.Text = tols[k] + " (mm)";
				label.SetBounds(280, 200 + k * 30, 160, 24);
				tb[k] = new TextBox();
				tb[k].SetBounds(440, 200 + k * 30, 100, 22);
				Controls.Add(label);
				Controls.Add(tb[k]);
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(360, 370, 80, 30);
			ok.Click += new EventHandler(button1_Click);
			Button cancel = new Button();
			cancel.Text = "キャンセル";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(460, 370, 80, 30);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			Load += new EventHandler(CEDXM_Load);
		}

		// Fills the controls from the saved settings and reads the hardware table, one row a
		// line: ID,名称,type,Py,Dy,Pmax,Dmax,Pu,Du,09Dmax (kN, mm), into connect_* from index 1.
		private void CEDXM_Load(object sender, EventArgs e)
		{
			// The casts need each setting to hold a bool and the v1..v4 settings a string; any
			// other type throws.
			for (int k = 0; k < 12; k++) cb[k].Checked = (bool)Properties.Settings.Default[keys[k]];
			for (int k = 0; k < 4; k++) tb[k].Text = (string)Properties.Settings.Default["v" + (k + 1)];
			// A file name already held by MainForm takes precedence over the saved one.
			file.Text = MainForm.CEDXM_filename != "" ? MainForm.CEDXM_filename : Properties.Settings.Default.CEDXM_file;
			// Reset so that reopening the dialog refills the tables from index 1 rather than
			// appending.
			connect_N = 0;
			foreach (string line in File.ReadAllLines(Application.StartupPath + @"\connect.csv", System.Text.Encoding.Default))
			{
				// Each line needs at least ten fields, with fields 3-9 numeric. A shorter line, or
				// a header line, throws.
				string[] t = line.Split(',');
				connect_N++;
				connect_ID[connect_N] = t[0];
				connect_Name[connect_N] = t[1];
				connect_type[connect_N] = t[2];
				connect_Py[connect_N] = double.Parse(t[3]);
				connect_Dy[connect_N] = double.Parse(t[4]);
				connect_Pmax[connect_N] = double.Parse(t[5]);
				connect_Dmax[connect_N] = double.Parse(t[6]);
				connect_Pu[connect_N] = double.Parse(t[7]);
				connect_Du[connect_N] = double.Parse(t[8]);
				connect_09Dmax[connect_N] = double.Parse(t[9]);
			}
		}

		// OK: saves the options, reads the CEDXM file into frame1.csv and loads that into the editor.
		private void button1_Click(object sender, EventArgs e)
		{
			for (int k = 0; k < 12; k++) Properties.Settings.Default[keys[k]] = cb[k].Checked;
			for (int k = 0; k < 4; k++) Properties.Settings.Default["v" + (k + 1)] = tb[k].Text;
			// The chained assignment stores the typed path both in the settings and in MainForm.
			Properties.Settings.Default.CEDXM_file = MainForm.CEDXM_filename = file.Text;
			Properties.Settings.Default.Save();
			mod1 = cb[0].Checked; mod2 = cb[1].Checked; mod3 = cb[2].Checked; mod4 = cb[3].Checked;
			mod1_1 = cb[4].Checked; mod2_1 = cb[5].Checked; mod3_1 = cb[6].Checked; mod4_1 = cb[7].Checked;
			mod9 = cb[8].Checked; mod10 = cb[9].Checked; mod11 = cb[10].Checked; mod16 = cb[11].Checked;
			// Empty or non-numeric tolerance text throws here, after the settings have already
			// been saved.
			val1 = double.Parse(tb[0].Text); val2 = double.Parse(tb[1].Text); val3 = double.Parse(tb[2].Text); val4 = double.Parse(tb[3].Text);

			input.init_array(10000, 20000);
			// The element, spring and floor counters are cleared so that LoadFrame numbers from 1.
			MainForm.EleInc = 0;
			MainForm.SprInc = 0;
			MainForm.f_Inc = 0;
			input.LoadFrame(MainForm.CEDXM_filename);
			// LoadFrame left its own nodes; frame1.csv builds them again from node 1.
			MainForm.EleInc = 0;
			MainForm.SprInc = 0;
			input.LoadFrameFile(Application.StartupPath + @"\frame1.csv");
			// Marks every floor built from frame1.csv as existing.
			for (int i = 1; i <= MainForm.f_Inc; i++) MainForm.f_exist[i] = true;
			MainForm.mwInstance.TextBox11Text = MainForm.floor_number.ToString();
			MainForm.mwInstance.textModuleText = MainForm.module.ToString();
			MainForm.mwInstance.model_show();
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
