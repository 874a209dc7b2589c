// A plain stand-in for the external solver calc.exe. It takes the arguments calc.cs passes
// (-t model, -o trajectory, -p parm.csv, -d stress csv, -i settings; the rest is ignored), reads
// those files and load.csv beside itself, and writes one row per output step of the settings file
// (steps = Nmax / output interval) from what it read. It solves nothing. A missing input file is
// reported on standard error with exit code 1 and nothing is written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace calc_stub
{
	static class Program
	{
		static int Main(string[] args)
		{
			Dictionary<string, string> a = new Dictionary<string, string>();
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i].StartsWith("-")) a[args[i]] = args[i + 1].Replace('\\', Path.DirectorySeparatorChar);
			// Started as "folder\calc.exe", the own path keeps its backslash until it is mapped here.
			string own = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
			string load = Path.Combine(Path.GetDirectoryName(own), "load.csv");
			List<string> inputs = new List<string> { Get(a, "-p"), Get(a, "-i"), load };
			if (a.ContainsKey("-t")) inputs.Add(a["-t"]);
			foreach (string f in inputs)
			{
				if (!File.Exists(f))
				{
					Console.Error.WriteLine("calc: 入力ファイルがありません: " + f);
					return 1;
				}
			}
			if (!a.ContainsKey("-o") || !a.ContainsKey("-d"))
			{
				Console.Error.WriteLine("calc: -o と -d が必要です");
				return 1;
			}

			// Settings row 0: total steps, time step, output interval.
			string[] s = File.ReadAllLines(a["-i"], Encoding.Default)[0].Split(',');
			long nmax = long.Parse(s[0]);
			double dt = Num(s[1]);
			long every = long.Parse(s[2]);

			// Model: every row whose 2nd to 4th fields are numbers is a node (x, y, z).
			int nodes = 0;
			double cx = 0, cy = 0, cz = 0;
			if (a.ContainsKey("-t"))
			{
				foreach (string line in File.ReadAllLines(a["-t"], Encoding.Default))
				{
					string[] f = line.Split(',');
					double x, y, z;
					if (f.Length >= 4 && TryNum(f[1], out x) && TryNum(f[2], out y) && TryNum(f[3], out z))
					{
						nodes++; cx += x; cy += y; cz += z;
					}
				}
				if (nodes > 0) { cx /= nodes; cy /= nodes; cz /= nodes; }
			}

			int parms = 0;
			foreach (string line in File.ReadAllLines(a["-p"], Encoding.Default))
				if (line.Trim() != "") parms++;

			// load.csv: one row per direction X, Y, Z: type, file, two values, factor. Type 3 is a
			// ramp (factor per second), any other type scales its record by the factor.
			string[] rows = File.ReadAllLines(load, Encoding.Default);
			int[] type = new int[3];
			double[] factor = new double[3];
			for (int k = 0; k < 3 && k < rows.Length; k++)
			{
				string[] f = rows[k].Split(',');
				type[k] = int.Parse(f[0].Trim());
				factor[k] = Num(f[f.Length - 1]);
			}

			using (StreamWriter trj = new StreamWriter(a["-o"], false, Encoding.Default))
			using (StreamWriter st = new StreamWriter(a["-d"], false, Encoding.Default))
			{
				trj.WriteLine("step,time,nodes,x,y,z,load_x,load_y,load_z");
				st.WriteLine("step,time,parameters,load_x,load_y,load_z");
				for (long n = 1; n <= nmax / every; n++)
				{
					double t = n * every * dt;
					string l = "";
					for (int k = 0; k < 3; k++)
						l += "," + (type[k] == 3 ? factor[k] * t : factor[k]).ToString(CultureInfo.InvariantCulture);
					trj.WriteLine(string.Join(",", n, T(t), nodes, T(cx), T(cy), T(cz)) + l);
					st.WriteLine(string.Join(",", n, T(t), parms) + l);
				}
			}
			return 0;
		}

		static string Get(Dictionary<string, string> a, string key)
		{
			return a.ContainsKey(key) ? a[key] : "(" + key + ")";
		}

		static double Num(string s)
		{
			return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
		}

		static bool TryNum(string s, out double v)
		{
			return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
		}

		static string T(double v)
		{
			return v.ToString(CultureInfo.InvariantCulture);
		}
	}
}
