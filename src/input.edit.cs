using System.Collections.Generic;
using System.IO;
using System.Text;

namespace wallstat1
{
	public partial class input
	{
		/// <summary>
		/// Reads a model file (see README, "Model file"): rows under the headings [house], [level],
		/// [frame], [wall], [wall2], [wall3], [brace], [damper] and [spring]. Frame rows are read by
		/// LoadFrameFile and damper rows by damper, each from a file of their own, frames first
		/// since dampers look up the frame nodes. Blank lines and lines starting with '#' are skipped.
		/// </summary>
		public static void edit(string path)
		{
			List<string> frame_rows = new List<string>(), damper_rows = new List<string>();
			string section = "";
			int level = 0, n;
			foreach (string line in File.ReadAllLines(path, Encoding.Default))
			{
				if (line.Trim() == "" || line[0] == '#') continue;
				if (line[0] == '[') { section = line.Trim(); continue; }
				string[] v = line.Split(',');
				switch (section)
				{
					case "[house]": MainForm.floor_number = int.Parse(v[0]); MainForm.module = double.Parse(v[1]); break;
					case "[level]": MainForm.w_floor[level] = double.Parse(v[0]); MainForm.w_weight[level] = double.Parse(v[1]); level++; break;
					case "[frame]": frame_rows.Add(line); break;
					case "[damper]": damper_rows.Add(line); break;
					case "[wall]":
						n = row(v, ref MainForm.w_Inc, MainForm.WallX1, MainForm.WallY1, MainForm.w_z1, MainForm.WallX2, MainForm.WallY2, MainForm.w_z2, MainForm.w_ParmID);
						if (v.Length > 8) { MainForm.w_diag[n] = int.Parse(v[7]); MainForm.w_zm[n] = double.Parse(v[8]); }
						break;
					case "[wall2]":
						n = row(v, ref MainForm.w2_Inc, MainForm.SecondWallX1, MainForm.SecondWallY1, MainForm.w2_z1, MainForm.SecondWallX2, MainForm.SecondWallY2, MainForm.w2_z2, MainForm.w2_ParmID);
						if (v.Length > 8) { MainForm.w2_diag[n] = int.Parse(v[7]); MainForm.w2_zm[n] = double.Parse(v[8]); }
						break;
					case "[wall3]":
						n = row(v, ref MainForm.w3_Inc, MainForm.ThirdWallX1, MainForm.ThirdWallY1, MainForm.w3_z1, MainForm.ThirdWallX2, MainForm.ThirdWallY2, MainForm.w3_z2, MainForm.w3_ParmID);
						if (v.Length > 8) { MainForm.w3_diag[n] = int.Parse(v[7]); MainForm.w3_zm[n] = double.Parse(v[8]); }
						break;
					case "[brace]":
						row(v, ref MainForm.b_Inc, MainForm.b_x1, MainForm.b_y1, MainForm.b_z1, MainForm.b_x2, MainForm.b_y2, MainForm.b_z2, MainForm.b_ParmID);
						break;
					case "[spring]":
						n = row(v, ref MainForm.a_Inc, MainForm.AuxX1, MainForm.AuxY1, MainForm.a_z1, MainForm.AuxX2, MainForm.AuxY2, MainForm.a_z2, MainForm.a_ParmID);
						if (v.Length > 8) { MainForm.a_e1[n] = int.Parse(v[7]); MainForm.a_e2[n] = int.Parse(v[8]); }
						break;
				}
			}
			string temp = Path.GetTempFileName();
			File.WriteAllLines(temp, frame_rows.ToArray(), Encoding.Default);
			LoadFrameFile(temp);
			File.WriteAllLines(temp, damper_rows.ToArray(), Encoding.Default);
			damper(temp);
			File.Delete(temp);
		}

		// One member row x1,y1,z1,x2,y2,z2,parameter id into the next index of a member table.
		static int row(string[] v, ref int inc, double[] x1, double[] y1, double[] z1, double[] x2, double[] y2, double[] z2, int[] parm)
		{
			inc++;
			x1[inc] = double.Parse(v[0]); y1[inc] = double.Parse(v[1]); z1[inc] = double.Parse(v[2]);
			x2[inc] = double.Parse(v[3]); y2[inc] = double.Parse(v[4]); z2[inc] = double.Parse(v[5]);
			parm[inc] = int.Parse(v[6]);
			return inc;
		}
	}
}
