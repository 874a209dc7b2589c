using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			edit_parm1.Show();
		}

		/// <summary>
		/// Reads 設定値.csv: the sections [重量定義], [壁倍率定義], [基準耐力] and [許容耐力], each a
		/// header line followed by rows of id, value and name, as the parameter import reads them.
		/// Weights are kept by position, the other three by parameter id.
		/// </summary>
		public static void read_etc(string path)
		{
			weight_N = 0;
			Wr_N = 0;
			P0_N = 0;
			Pa_N = 0;
			if (!File.Exists(path))
			{
				MessageBox.Show("起動したフォルダに設定値.csvがみつかりません");
				return;
			}
			string section = "";
			StreamReader sr = new StreamReader(path, Encoding.Default);
			while (sr.Peek() > -1)
			{
				string[] token = sr.ReadLine().Split(',');
				if (token[0].StartsWith("["))
				{
					section = token[0];
					continue;
				}
				if (token.Length < 3) continue;
				double value = double.Parse(token[1]);
				switch (section)
				{
					case "[重量定義]":
						weight_N++;
						weight_id[weight_N] = token[0];
						weight_kN[weight_N] = value;
						weight_name[weight_N] = token[2];
						break;
					case "[壁倍率定義]":
						Wr_N++;
						WrIds[Wr_N] = int.Parse(token[0]);
						WrKn[Wr_N] = value;
						Wr_name[WrIds[Wr_N]] = token[2];
						break;
					case "[基準耐力]":
						P0_N++;
						P0Ids[P0_N] = int.Parse(token[0]);
						P0Kn[P0_N] = value;
						P0_name[P0Ids[P0_N]] = token[2];
						break;
					case "[許容耐力]":
						Pa_N++;
						PaIds[Pa_N] = int.Parse(token[0]);
						PaKn[Pa_N] = value;
						Pa_name[PaIds[Pa_N]] = token[2];
						break;
				}
			}
			sr.Close();
		}

		/// <summary>
		/// Writes the weights, wall ratios, base and allowable strengths back to 設定値.csv in the
		/// layout read_etc reads.
		/// </summary>
		public static void save_etc()
		{
			StreamWriter sw = new StreamWriter(Application.StartupPath + "\\設定値.csv", false, Encoding.Default);
			sw.WriteLine("[重量定義]");
			for (int i = 1; i <= weight_N; i++) sw.WriteLine(weight_id[i] + "," + weight_kN[i] + "," + weight_name[i]);
			sw.WriteLine("[壁倍率定義]");
			for (int i = 1; i <= Wr_N; i++) sw.WriteLine(WrIds[i] + "," + WrKn[i] + "," + Wr_name[WrIds[i]]);
			sw.WriteLine("[基準耐力]");
			for (int i = 1; i <= P0_N; i++) sw.WriteLine(P0Ids[i] + "," + P0Kn[i] + "," + P0_name[P0Ids[i]]);
			sw.WriteLine("[許容耐力]");
			for (int i = 1; i <= Pa_N; i++) sw.WriteLine(PaIds[i] + "," + PaKn[i] + "," + Pa_name[PaIds[i]]);
			sw.Close();
		}
	}
}
