/*
 * Tests for the parameter editor: each test starts a MainForm through Harness, opens the editor by
 * calling the form's menu handler, and drives private handlers and fields by reflection. Results
 * are checked three ways: in the editor's grid rows, in MainForm's static parameter tables, and in
 * parm.csv and 設定値.csv. The constructor snapshots both files and two user settings and then resets
 * the settings. Dispose writes those values back and saves them, so a test may freely tick, save
 * or import.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	/// <summary>
	/// The parameter editor saves into the user settings, parm.csv and 設定値.csv, which other test
	/// runs share: each test puts them back as they were.
	/// </summary>
	public class ParmEditorTests : IDisposable
	{
		/// <summary>
		/// The settings object is reached by reflection as the static Default property of the
		/// application's settings type, so GetValue takes null; values are then read and written
		/// through its name indexer.
		/// </summary>
		readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("wallstat1.Properties.Settings").GetProperty("Default").GetValue(null);
		readonly string parm = Path.Combine(Harness.Folder, "parm.csv"), etc = Path.Combine(Harness.Folder, "設定値.csv");
		readonly string parmText, etcText;
		/// <summary>
		/// These are kept as object, exactly as the indexer returns them, so Dispose can put back
		/// whatever was stored, including null.
		/// </summary>
		readonly object parmNames, weightNames;
		readonly MainForm form = Harness.StartMainForm();

		public ParmEditorTests()
		{
			parmText = File.ReadAllText(parm);
			etcText = File.ReadAllText(etc);
			parmNames = settings["parm_name"];
			weightNames = settings["weight_name"];
			// Reset comes after the snapshot, so each test starts from default settings while
			// Dispose still has the earlier values.
			settings.Reset();
		}

		public void Dispose()
		{
			settings["parm_name"] = parmNames;
			settings["weight_name"] = weightNames;
			// Saving the restored names matters because later tests call Reload, which would
			// otherwise read what this test saved.
			settings.Save();
			File.WriteAllText(parm, parmText);
			File.WriteAllText(etc, etcText);
			form.Dispose();
		}

		static edit_parm Open(MainForm main)
		{
			Harness.Call(main, "menuItem9_Click", main, EventArgs.Empty);
			// The editor the handler creates is read back from the form's field, so tests get the
			// same instance the menu shows.
			return Harness.Field<edit_parm>(main, "edit_parm1");
		}

		static string[] Rows(edit_parm editor, string grid)
		{
			// Each row becomes its first two cell values joined as text, with a null cell
			// contributing nothing; a tick cell ✓ and name 構造用合板 give ✓構造用合板, and an unticked row
			// gives just id:5903.
			return Harness.Field<DataGridView>(editor, grid).Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells[0].Value + r.Cells[1].Value).ToArray();
		}

		static void Import(edit_parm editor, string name)
		{
			string file = DatImportTests.Data(Path.Combine("parmedit", name));
			// The handler opens a file dialog, and the callback passed to Modal picks the prepared
			// file under the parmedit data folder.
			Harness.Modal(() => Harness.Call(editor, "パラメータ追加ToolStripMenuItem_Click", editor, EventArgs.Empty), f => DatImportTests.PickFile(f, file));
		}

		static void Click(Control c, string text)
		{
			// The search is recursive and does not stop at the first match, so every button with
			// that text at any depth is clicked.
			foreach (Control child in c.Controls)
			{
				if (child is Button && child.Text == text) ((Button)child).PerformClick();
				else Click(child, text);
			}
		}

		[Fact]
		public void TickSavedInTheEditorStaysAfterARestartAndTheDefaultsComeBack()
		{
			edit_parm editor = Open(form);
			Assert.Equal(new[] { "✓構造用合板", "✓VoigtダンパーK=1000kN/mC=2kNs/m", "id:5901", "id:5903" }, Rows(editor, "dG_wall"));
			Assert.Equal(new[] { "構造用合板" }, Rows(editor, "dG_weight"));

			Harness.Field<TabControl>(editor, "tabControl1").SelectedIndex = 1;
			DataGridView wall = Harness.Field<DataGridView>(editor, "dG_wall");
			// Selecting the second cell of the third row, id:5901, and running the click handler
			// ticks that row, as the reopened grid shows.
			wall.CurrentCell = wall.Rows[2].Cells[1];
			Harness.Call(editor, "dG_wall_Click", wall, EventArgs.Empty);
			var shown = Harness.Modal(() => Harness.Call(editor, "button1_Click", editor, EventArgs.Empty), f => Click(f, "OK"));
			Assert.Contains("設定を保存しますか？", shown.Single());
			// The save asks for confirmation once and leaves 設定値.csv byte for byte unchanged, so
			// the tick is kept only in the user settings.
			Assert.Equal(etcText, File.ReadAllText(etc));

			// Started again: the settings are read back from their file.
			settings.Reload();
			// The new form builds its grids from the reloaded settings.
			MainForm again = Harness.StartMainForm();
			edit_parm reopened = Open(again);
			Assert.Equal(new[] { "✓構造用合板", "✓VoigtダンパーK=1000kN/mC=2kNs/m", "✓id:5901", "id:5903" }, Rows(reopened, "dG_wall"));

			// After this handler the grid is back to the ticks the editor opened with.
			Harness.Call(reopened, "button2_Click", reopened, EventArgs.Empty);
			Assert.Equal(new[] { "✓構造用合板", "✓VoigtダンパーK=1000kN/mC=2kNs/m", "id:5901", "id:5903" }, Rows(reopened, "dG_wall"));
			editor.Dispose();
			reopened.Dispose();
			again.Dispose();
		}

		[Fact]
		public void SettingsSavedByTheEditorKeepTheCedxmTolerancesForTheNextStart()
		{
			// A first start, with no settings file of the test host's yet.
			string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// Removing the test host's user.config files makes the next Reload behave like a first
			// start with no saved settings.
			foreach (string file in Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Where(f => f.Contains("HouseEditor.Tests"))) File.Delete(file);
			settings.Reload();
			edit_parm editor = Open(form);
			Harness.Modal(() => Harness.Call(editor, "button1_Click", editor, EventArgs.Empty), f => Click(f, "OK"));
			settings.Reload();

			// After the editor's first save is reloaded, a CEDXM import still reads tolerances of
			// 600, 300, 300 and 600, and f_Inc is still 8.
			CedxmTests.Import("house.xml", false, null).Dispose();
			Assert.Equal(new[] { 600.0, 300, 300, 600 }, new[] { CEDXM.val1, CEDXM.val2, CEDXM.val3, CEDXM.val4 });
			Assert.Equal(8, MainForm.f_Inc);
			editor.Dispose();
		}

		[Fact]
		public void ImportedParameterGetsANewIdInParmCsvTheTabAndItsWallRatio()
		{
			edit_parm editor = Open(form);
			Import(editor, "new_parm.csv");

			// The imported row is appended as the last line of parm.csv with the new id 6001 and
			// type 5.
			Assert.Equal("6001,5,1.2,4.5,8.5,0,0.002,0.025,0.2,0.3,0.02,テスト壁", File.ReadAllLines(parm).Last());
			Assert.Equal(5, MainForm.parm_type[6001]);
			Assert.Contains("✓テスト壁", Rows(editor, "dG_wall"));
			// Re-reading 設定値.csv proves the wall ratio was written there: the count becomes 3, and
			// index 3 holds id 6001 with ratio 1.5.
			MainForm.read_etc(etc);
			Assert.Equal(3, MainForm.Wr_N);
			Assert.Equal(new object[] { 6001, 1.5, "テスト壁" }, new object[] { MainForm.WrIds[3], MainForm.WrKn[3], MainForm.Wr_name[6001] });
			editor.Dispose();
		}

		[Fact]
		public void CancelledImportChangesNothing()
		{
			edit_parm editor = Open(form);
			string[] rows = Rows(editor, "dG_wall");
			// No callback is given for the file dialog, so no file is picked.
			Harness.Modal(() => Harness.Call(editor, "パラメータ追加ToolStripMenuItem_Click", editor, EventArgs.Empty));

			// Nine is the count loaded at start, so no row was added.
			Assert.Equal(9, MainForm.parm_N);
			Assert.Equal(rows, Rows(editor, "dG_wall"));
			Assert.Equal(parmText, File.ReadAllText(parm));
			Assert.Equal(etcText, File.ReadAllText(etc));
			editor.Dispose();
		}

		[Fact]
		public void TypeSevenRowsImportedFirstOrInARowGetIdsOfTheirOwn()
		{
			edit_parm editor = Open(form);
			Import(editor, "type7_parm.csv");

			// Indices 10 to 13 are the four imported rows: the first is given 103, and the others
			// 6001, 6101 and 6102.
			Assert.Equal(new[] { "103:テスト床1/4A", "6001:テスト床", "6101:テスト床1/4B", "6102:テスト床1/4C" }, Enumerable.Range(10, 4).Select(i => MainForm.parm_id[i] + ":" + MainForm.parm_name[MainForm.parm_id[i]]));
			Assert.Equal(new[] { "103", "6001", "6101", "6102" }, File.ReadAllLines(parm).Skip(9).Select(l => l.Split(',')[0]));
			// The existing entry 102 keeps type 10 and the name E120, so the new id 103 sits
			// beside it without overwriting it.
			Assert.Equal("10:E120", MainForm.parm_type[102] + ":" + MainForm.parm_name[102]);
			editor.Dispose();
		}

		[Fact]
		public void ImportRowsWithIdsShorterThanAPrefixAreRead()
		{
			edit_parm editor = Open(form);
			Import(editor, "short_id_parm.csv");

			// Only the first ten characters are compared: the id, the type and the first value.
			Assert.Equal(new[] { "6001,5,1.2", "6002,5,1.2" }, File.ReadAllLines(parm).Skip(9).Select(l => l.Substring(0, 10)));
			Assert.Contains("✓短id壁", Rows(editor, "dG_wall"));
			Assert.Contains("✓三文字id壁", Rows(editor, "dG_wall"));
			Assert.Contains("✓短id壁", Rows(editor, "dG_weight"));
			editor.Dispose();
		}

		[Fact]
		public void EverythingUntickedAndSavedStaysUntickedAfterARestart()
		{
			string[] grids = { "dG_frame", "dG_wall", "dG_brace", "dG_joint", "dG_floor", "dG_damper", "dG_weight" };
			edit_parm editor = Open(form);
			foreach (int n in Enumerable.Range(1, 7))
			{
				CheckBox box = Harness.Field<CheckBox>(editor, "checkBox" + n);
				// Setting the box true before false makes the change to unchecked happen even if
				// the box starts unchecked.
				box.Checked = true;
				box.Checked = false;
			}
			Harness.Modal(() => Harness.Call(editor, "button1_Click", editor, EventArgs.Empty), f => Click(f, "OK"));

			settings.Reload();
			MainForm again = Harness.StartMainForm();
			edit_parm reopened = Open(again);
			Assert.DoesNotContain(grids.SelectMany(g => Rows(reopened, g)), r => r.StartsWith("✓"));
			editor.Dispose();
			reopened.Dispose();
			again.Dispose();
		}

		[Fact]
		public void ClickOnAnEmptyDamperOrFloorGridChangesNothing()
		{
			// Dropping the rows whose id is 4001 leaves the damper grid empty, which the next
			// asserts confirm.
			File.WriteAllLines(parm, File.ReadAllLines(parm).Where(l => !l.StartsWith("4001,")));
			edit_parm editor = Open(form);
			string[] rows = Rows(editor, "dG_wall");
			Assert.Empty(Rows(editor, "dG_damper"));
			// Clicking on grids with no current row must not change the wall grid.
			foreach (string grid in new[] { "dG_damper", "dG_floor" }) Harness.Call(editor, grid + "_Click", Harness.Field<DataGridView>(editor, grid), EventArgs.Empty);

			Assert.Equal(rows, Rows(editor, "dG_wall"));
			editor.Dispose();
		}
	}
}
