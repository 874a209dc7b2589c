using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using wallstat1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseEditor.Tests
{
	/// <summary>
	/// Runs the program's own code as the window joins it: private handlers are called by name,
	/// and every message box or dialog that opens meanwhile is recorded and closed.
	/// </summary>
	public static class Harness
	{
		/// <summary>
		/// The program's folder, where it reads its data files: under the test host that is the
		/// host's folder, so the data files built beside the program are copied there once.
		/// </summary>
		public static string Folder => Application.StartupPath;

		static Harness()
		{
			string built = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
			foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
			{
				string name = file.Substring(built.Length + 1);
				if (name.EndsWith(".dll") || name.EndsWith(".pdb") || name.EndsWith(".exe") || name.EndsWith(".config")) continue;
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folder, name)));
				File.Copy(file, Path.Combine(Folder, name), true);
			}
			// The windowing driver starts with the first control, before any timer can tick.
			new Control().Dispose();
		}

		public static object Call(object target, string method, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			MethodInfo m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			try
			{
				return m.Invoke(target is Type ? null : target, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static T Field<T>(object target, string name)
		{
			Type type = target as Type ?? target.GetType();
			FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			return (T)f.GetValue(target is Type ? null : target);
		}

		/// <summary>
		/// Runs action while a timer closes each modal window that opens (message boxes and
		/// dialogs), after letting onModal act on it; returns the texts they showed.
		/// </summary>
		public static List<string> Modal(Action action, Action<Form> onModal = null)
		{
			RuntimeHelpers.RunClassConstructor(typeof(Harness).TypeHandle);
			List<string> shown = new List<string>();
			HashSet<Form> before = new HashSet<Form>();
			foreach (Form f in Application.OpenForms) before.Add(f);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(OpenForms()))
				{
					if (before.Contains(f) || !f.Visible || !f.Modal) continue;
					shown.Add(Texts(f));
					if (onModal != null) onModal(f);
					if (!f.IsDisposed && f.Visible) f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return shown;
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		static string Texts(Control c)
		{
			// Mono's message box paints its text from a field instead of a label.
			FieldInfo message = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			string s = c.Text + (message != null ? "\n" + message.GetValue(c) : "");
			foreach (Control child in c.Controls) s += "\n" + Texts(child);
			return s;
		}

		/// <summary>
		/// A main window constructed as at a program's start, where the line count of default.ini
		/// begins at 0.
		/// </summary>
		public static MainForm NewMainForm()
		{
			MainForm.default_line = 0;
			return new MainForm();
		}

		/// <summary>A main window started as Main starts it: constructed, then loaded.</summary>
		public static MainForm StartMainForm()
		{
			MainForm form = NewMainForm();
			Call(form, "mw_Load", form, EventArgs.Empty);
			return form;
		}
	}
}
