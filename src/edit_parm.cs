/*
 * Lists parameter entries and weight entries from MainForm's static arrays in seven read-only
 * grids, lets the user tick the ones in use, and stores the ticked names as comma-joined strings
 * in the application settings. On Load, set_parm calls MainForm.read_parm and read_etc on parm.csv
 * and 設定値.csv in the startup folder. It then sets each entry's use flag by matching its
 * space-stripped name against the stored list, and fills the grids by type code or id range.
 * Clicking a row or an All box changes the mark in column 0 and copies it to MainForm.parm_use or
 * weight_use by matching the row's name text. default_save turns those flags back into the stored
 * lists and persists them. read_new_parm imports a sectioned CSV into the arrays and parm.csv,
 * then refreshes the grids and saves.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace wallstat1
{
    /// <summary>
    /// パラメータの編集
    /// </summary>
    public partial class edit_parm : Form
    {
        /// <summary>
        /// default_save sets this to true before it writes anything. This class never sets it back
        /// to false, so it only shows that a save has been attempted since startup.
        /// </summary>
        public static bool saved;
        public edit_parm()
        {
            // The designer code builds the seven tab grids and hooks up the grid Click, check-box,
            // button and menu handlers. No data is loaded here; the grids stay empty until Load
            // calls set_parm.
            InitializeComponent();
        }
        /// <summary>
        /// Running base for the ids that read_new_parm gives imported rows. It starts at 1 and
        /// lives as long as the form instance, so between rows it keeps whatever the previous row
        /// left. A row whose type column is not 7 resets it to 1 and rescans. A type-7 row skips
        /// the reset, so unless its id prefix triggers the 4000-range scan, it reuses the value
        /// left by the row before it or by an earlier import.
        /// </summary>
        int max_ID = 1;

        /// <summary>
        /// 閉じる代わりに非表示にする
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close keeps the form and its grids alive, so the owner can show the
            // same instance again with the marks as they were left. The Close() in button1_Click
            // also lands here, so saving hides the form rather than disposing it.
            e.Cancel = true;
            this.Visible = false;
            this.Hide();
        }

        private void edit_parm_Load(object sender, EventArgs e)
        {
            // Mode 0 is the only path that rereads the csv files. Load runs before the form is
            // first shown, and because closing only hides the form, showing the same instance
            // again does not run this again.
            set_parm(0);
        }
        /// <summary>
        /// 各部材種類に，use(使用する)，name(名称)を設定する
        /// </summary>
        /// <param name="mode">ファイルから読み込む or 設定ファイルから読み込む</param>
        private void set_parm(int mode)
        {
            // Any mode other than 0 skips the file reads and works only on what MainForm already
            // holds. button2_Click and read_new_parm pass 1 after they have changed the settings
            // or the arrays in memory.
            if(mode == 0)
            {
                // Both paths are built from Application.StartupPath, so the files are looked up
                // beside the executable. The loops below read parm_N, parm_id, parm_name,
                // parm_type and the weight arrays after these two calls.
                MainForm.read_parm(Application.StartupPath + @"\parm.csv");
                MainForm.read_etc(Application.StartupPath + @"\設定値.csv");
            }
            // The stored lists are comma-joined names in the form default_save writes them: ASCII
            // spaces removed, no quoting. A name that itself contains a comma therefore splits
            // into two entries here.
            string[] parm_name = Properties.Settings.Default.parm_name.Split(',');
            string[] weight_name = Properties.Settings.Default.weight_name.Split(',');

            // parm_use is indexed by position 1..parm_N, while parm_name and parm_type are indexed
            // by the id held in parm_id[i]; every lookup here goes through that id. A flag becomes
            // true only when the name, with U+0020 spaces removed, equals a stored entry exactly;
            // case counts and full-width spaces are kept. Example: the stored text "AB,C" marks
            // the names "A B" and "C" in use and clears every other flag.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                MainForm.parm_use[i] = false;
                for (int j = 0; j < parm_name.Length; j++)
                {
                    if (MainForm.parm_name[MainForm.parm_id[i]].ToString().Replace(" ", "") == parm_name[j])
                    {
                        MainForm.parm_use[i] = true;
                        break;
                    }
                }
            }

            // Weights use the same matching, except that weight_name is indexed directly by
            // position i rather than through an id.
            for (int i = 1; i <= MainForm.weight_N; i++)
            {
                MainForm.weight_use[i] = false;
                for (int j = 0; j < weight_name.Length; j++)
                {
                    if (MainForm.weight_name[i].ToString().Replace(" ", "") == weight_name[j])
                    {
                        MainForm.weight_use[i] = true;
                        break;
                    }
                }
            }
            // All seven grids are emptied before being refilled, so a later set_parm call after a
            // reset or an import replaces rows instead of adding a second copy.
            dG_frame.Rows.Clear();
            dG_wall.Rows.Clear();
            dG_brace.Rows.Clear();
            dG_joint.Rows.Clear();
            dG_floor.Rows.Clear();
            dG_damper.Rows.Clear();
            dG_weight.Rows.Clear();

            // Each entry is tested against every grid's rule separately rather than in an if/else
            // chain, so one entry can show in several grids. For example, a type-5 entry with id
            // 5200 is listed in both dG_wall and dG_floor. An entry that meets no rule shows in no
            // grid, but its flag from the matching above still stands and default_save still
            // writes it. Column 0 holds the mark text and column 1 the name, which the click
            // handlers use as the lookup key.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_type[MainForm.parm_id[i]] == 10 || MainForm.parm_type[MainForm.parm_id[i]] == 1)
                {
                    if (MainForm.parm_use[i])
                    {
                        dG_frame.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    else
                    {
                        dG_frame.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                }
                if (MainForm.parm_type[MainForm.parm_id[i]] == 5
                        || MainForm.parm_type[MainForm.parm_id[i]] == 50
                        || MainForm.parm_type[MainForm.parm_id[i]] == 55
                        || MainForm.parm_type[MainForm.parm_id[i]] == 59
                        || MainForm.parm_type[MainForm.parm_id[i]] == 501
                        || MainForm.parm_type[MainForm.parm_id[i]] == 503
                        || MainForm.parm_type[MainForm.parm_id[i]] == 504
                        || MainForm.parm_type[MainForm.parm_id[i]] == 513
                        || MainForm.parm_type[MainForm.parm_id[i]] == 510)
                {
                    if (MainForm.parm_use[i])
                    {
                        dG_wall.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    else
                    {
                        dG_wall.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                }
                if (MainForm.parm_type[MainForm.parm_id[i]] == 6)
                {
                    if (MainForm.parm_use[i])
                    {
                        dG_brace.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    else
                    {
                        dG_brace.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                }
                // Type 2 or any code from 20 to 29 goes to dG_joint. Both bounds of the range test
                // are strict, so codes 19 and 30 are left out.
                if (MainForm.parm_type[MainForm.parm_id[i]] == 2 || (MainForm.parm_type[MainForm.parm_id[i]] > 19 && MainForm.parm_type[MainForm.parm_id[i]] < 30))
                {
                    if (MainForm.parm_use[i])
                    {
                        dG_joint.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    else
                    {
                        dG_joint.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    
                }
                if (MainForm.parm_type[MainForm.parm_id[i]] == 5
                        || MainForm.parm_type[MainForm.parm_id[i]] == 50
                        || MainForm.parm_type[MainForm.parm_id[i]] == 55
                        || MainForm.parm_type[MainForm.parm_id[i]] == 59
                        || MainForm.parm_type[MainForm.parm_id[i]] == 501
                        || MainForm.parm_type[MainForm.parm_id[i]] == 503
                        || MainForm.parm_type[MainForm.parm_id[i]] == 504
                        || MainForm.parm_type[MainForm.parm_id[i]] == 513
                        || MainForm.parm_type[MainForm.parm_id[i]] == 510)
                {
                    // Only entries that already match the dG_wall type codes are considered here,
                    // and only ids from 5100 to 5899 are added to dG_floor as well. An id of 5900
                    // or 6000 with the same type stays on dG_wall alone.
                    if (MainForm.parm_id[i] >= 5100 && MainForm.parm_id[i] < 5900)
                    {
                        if (MainForm.parm_use[i])
                        {
                            dG_floor.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                        }
                        else
                        {
                            dG_floor.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                        }
                    }
                }
                // This test uses the id alone and ignores the type code, so any entry with an id
                // in 4000..4999 lands on dG_damper. That includes imported rows given such ids,
                // and the same entry may also appear on another grid through its type.
                if (MainForm.parm_id[i] >= 4000 && MainForm.parm_id[i] < 5000)
                {
                    if (MainForm.parm_use[i])
                    {
                        dG_damper.Rows.Add("✓", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                    else
                    {
                        dG_damper.Rows.Add("", MainForm.parm_name[MainForm.parm_id[i]]);
                    }
                }
            }
            // Every weight entry 1..weight_N gets a row, taken by position from weight_name; there
            // is no type filter for weights.
            for (int i = 1; i <= MainForm.weight_N; i++)
            {
                if (MainForm.weight_use[i])
                {
                    dG_weight.Rows.Add("✓", MainForm.weight_name[i]);
                }
                else
                {
                    dG_weight.Rows.Add("", MainForm.weight_name[i]);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes Cancel the default choice, so pressing Enter
            // at the prompt does not save. Only OK goes on to default_save.
            DialogResult result = MessageBox.Show("設定を保存しますか？", "保存",MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2);
            if(result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // The save runs before Close, and Close goes through OnClosing, which only hides the
            // form. The in-memory flags and the grids therefore stay as they are for the next
            // showing.
            default_save();
            Close();
        }
        /// <summary>
        /// 設定ファイルに保存
        /// </summary>
        public static void default_save()
        {
            // Being static, this reads only MainForm's arrays and never the grids. Marks in the
            // grids reach the settings only through the use flags that the click and check-box
            // handlers set. ok_parm and ok_weight track whether a first name has been written, so
            // the list gets no leading comma.
            bool ok_parm = true;
            bool ok_weight = true;
            // The flag is set before any settings are written, so it is already true if Save or
            // save_etc throws.
            saved = true;
            // Emptied first, so nothing ticked saves an empty list rather than keeping the old one.
            Properties.Settings.Default.parm_name = "";
            Properties.Settings.Default.weight_name = "";
            // Names are written with U+0020 spaces removed, matching how set_parm compares them.
            // Example: flags true for "A B" and "C" give "AB,C". If no flag is true, the string
            // stays as set just above.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_use[i])
                {
                    if (ok_parm)
                    {
                        Properties.Settings.Default.parm_name = MainForm.parm_name[MainForm.parm_id[i]].ToString().Replace(" ", "");
                        ok_parm = false;
                    }
                    else
                    {
                        Properties.Settings.Default.parm_name += "," + MainForm.parm_name[MainForm.parm_id[i]].ToString().Replace(" ", "");
                    }
                }
            }
            // Weights follow the same scheme, with names read from weight_name by position instead
            // of through an id.
            for (int i = 1; i <= MainForm.weight_N; i++)
            {
                if (MainForm.weight_use[i])
                {
                    if (ok_weight)
                    {
                        Properties.Settings.Default.weight_name = MainForm.weight_name[i].ToString().Replace(" ", "");
                        ok_weight = false;
                    }
                    else
                    {
                        Properties.Settings.Default.weight_name += "," + MainForm.weight_name[i].ToString().Replace(" ", "");
                    }
                }
            }
            // The settings are persisted before MainForm.save_etc runs, and both run on every
            // call. read_new_parm calls this even when its file dialog was cancelled, so the
            // stored lists are rewritten from the current flags in that case too.
            Properties.Settings.Default.Save();
            MainForm.save_etc();
        }
        /// <summary>
        /// 初期値
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Reset restores the settings to their default values. set_parm(1) then recomputes
            // every use flag from the default lists and redraws the grids without rereading the
            // csv files, so any entry missing from those lists ends up unticked.
            Properties.Settings.Default.Reset();
            set_parm(1);
        }
        private void dG_wall_Click(object sender, EventArgs e)
        {
            // The grid is read-only and its Click event toggles instead of editing. When there is
            // no current row, as with an empty grid, the click changes nothing.
            if (dG_wall.CurrentRow == null)
            {
                return;
            }
            // Only the current row has its mark flipped between "✓" and empty and is selected;
            // every other row is deselected, so the highlight follows the row just toggled. A cell
            // whose value is null or any other text counts as unmarked and becomes "✓".
            for (int i = 0; i < dG_wall.Rows.Count; i++)
            {
                if (i == dG_wall.CurrentRow.Index)
                {
                    if ((string)dG_wall.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_wall.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_wall.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_wall.Rows[i].Selected = true;
                }
                else
                {
                    dG_wall.Rows[i].Selected = false;
                }
            }

            // The new mark is copied to every entry whose name equals the row's text, not just the
            // first one, so entries that share a name also share a flag. The name is compared
            // exactly as shown, without removing spaces, which works because the grid was filled
            // from parm_name itself.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_wall.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_wall.Rows[dG_wall.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
        private void dG_frame_Click(object sender, EventArgs e)
        {
            // Same toggle-and-sync steps as dG_wall_Click, applied to dG_frame. The click does
            // nothing when no row is current.
            if (dG_frame.CurrentRow == null)
            {
                return;
            }
            for (int i = 0; i < dG_frame.Rows.Count; i++)
            {
                if (i == dG_frame.CurrentRow.Index)
                {
                    if ((string)dG_frame.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_frame.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_frame.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_frame.Rows[i].Selected = true;
                }
                else
                {
                    dG_frame.Rows[i].Selected = false;
                }
            }
            // The mark is mapped back to parm_use by name over all entries, including any that
            // share the name but are listed on a different grid.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_frame.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_frame.Rows[dG_frame.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
        private void dG_joint_Click(object sender, EventArgs e)
        {
            // Joint grid counterpart of the click handlers: the mark is toggled on the current row
            // only, and the other rows are deselected.
            if (dG_joint.CurrentRow == null)
            {
                return;
            }
            for (int i = 0; i < dG_joint.Rows.Count; i++)
            {
                if (i == dG_joint.CurrentRow.Index)
                {
                    if ((string)dG_joint.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_joint.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_joint.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_joint.Rows[i].Selected = true;
                }
                else
                {
                    dG_joint.Rows[i].Selected = false;
                }
            }
            // Every entry whose name equals the row's text gets the new flag. An entry that also
            // appears on another tab will show a stale mark there until set_parm redraws the
            // grids.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_joint.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_joint.Rows[dG_joint.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
        private void dG_damper_Click(object sender, EventArgs e)
        {
            // Damper grid counterpart of the click handlers. The id range that filled this grid
            // plays no part here; only the row's name is used for the lookup.
            if (dG_damper.CurrentRow == null)
            {
                return;
            }
            for (int i = 0; i < dG_damper.Rows.Count; i++)
            {
                if (i == dG_damper.CurrentRow.Index)
                {
                    if ((string)dG_damper.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_damper.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_damper.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_damper.Rows[i].Selected = true;
                }
                else
                {
                    dG_damper.Rows[i].Selected = false;
                }
            }
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_damper.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_damper.Rows[dG_damper.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
        /// <summary>
        /// Floor grid counterpart of the click handlers. Rows here come from entries that are also
        /// listed on dG_wall, so toggling one updates the shared flag behind both grids.
        /// </summary>
        private void dG_floor_Click(object sender, EventArgs e)
        {
            if (dG_floor.CurrentRow == null)
            {
                return;
            }
            for (int i = 0; i < dG_floor.Rows.Count; i++)
            {
                if (i == dG_floor.CurrentRow.Index)
                {
                    if ((string)dG_floor.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_floor.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_floor.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_floor.Rows[i].Selected = true;
                }
                else
                {
                    dG_floor.Rows[i].Selected = false;
                }
            }
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_floor.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_floor.Rows[dG_floor.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
        private void dG_weight_Click(object sender, EventArgs e)
        {
            // Weight grid counterpart of the click handlers. The mark goes to MainForm.weight_use
            // and is matched against weight_name by position, with no parm_id step.
            for (int i = 0; i < dG_weight.Rows.Count; i++)
            {
                if (i == dG_weight.CurrentRow.Index)
                {
                    if ((string)dG_weight.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_weight.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_weight.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_weight.Rows[i].Selected = true;
                }
                else
                {
                    dG_weight.Rows[i].Selected = false;
                }
            }
            for (int i = 1; i <= MainForm.weight_N; i++)
            {
                if (MainForm.weight_name[i] == dG_weight.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_weight.Rows[dG_weight.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.weight_use[i] = true;
                    }
                    else
                    {
                        MainForm.weight_use[i] = false;
                    }
                }
            }
        }
        /// <summary>
        /// パラメータファイルの新規取得
        /// </summary>
        private void read_new_parm(int mode)
        {
            // Imports a sectioned CSV the user picks. Each block loops until it reads a header
            // that ends it and leaves that header in read_str for the next if-block to test, so
            // the blocks are read in the fixed order [parm], [重量定義], [壁倍率定義], [基準耐力], [許容耐力]. A
            // block is entered only if its header is the first line or the header that ended the
            // block before it.
            string[] read_str = new string[50];
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "csv file(*.csv)|*.csv|All files(*.*)|*.*";
            fileDialog.Title = "パラメータファイルを選んでください";
            // Cancelling the dialog skips the whole import, but default_save at the end still
            // runs.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is read with Encoding.Default, the same encoding used below when
                // appending to parm.csv, so copied columns are written back in that encoding.
                string file_name = fileDialog.FileName;
                using StreamReader sr = new StreamReader(file_name, Encoding.Default);
                //headerスキップ
                read_str = sr.ReadLine().Split(',');

                //パラメータの取得
                if (read_str[0] == "[parm]")
                {
                    // Peek returns -1 at end of stream, so the loop stops at end of file or at the
                    // first line whose first column is one of the four other section headers; that
                    // header stays in read_str.
                    while (sr.Peek() > -1)
                    {
                        read_str = sr.ReadLine().Split(',');
                        if (read_str[0] == "[重量定義]" || read_str[0] == "[壁倍率定義]" || read_str[0] == "[基準耐力]" || read_str[0] == "[許容耐力]")
                        {
                            break;
                        }
                        // Column 1 must parse as an int. A non-numeric value throws a
                        // FormatException that leaves read_new_parm. Rows handled before it stay
                        // in the arrays and in parm.csv, but neither set_parm nor default_save
                        // runs for that import.
                        if (int.Parse(read_str[1]) != 7)
                        {
                            max_ID = 1;
                        }
                        // Rows whose first column starts with one of these prefixes are numbered
                        // after the highest existing id in 4000..4998. That keeps them in the
                        // 4000..4999 range that set_parm lists on the damper tab. Example:
                        // existing 4003 and 4010 give a new id of 4011. An id shorter than a
                        // prefix starts with none of them.
                        if (read_str[0].StartsWith("IDB")
                                || read_str[0].StartsWith("JKK")
                                || read_str[0].StartsWith("AVN")
                                || read_str[0].StartsWith("STO")
                                || read_str[0].StartsWith("JHR")
                                || read_str[0].StartsWith("SRI")
                                || read_str[0].StartsWith("BKD")
                                || read_str[0].StartsWith("NKK")
                                || read_str[0].StartsWith("SKB")
                                || read_str[0].StartsWith("TTMD")
                                || read_str[0].StartsWith("TKM"))//制振壁
                        {
                            // If no existing id falls in 4000..4998, max_ID keeps the value it had
                            // before this scan.
                            for (int i = 1; i <= MainForm.parm_N; i++)
                            {
                                if (max_ID < MainForm.parm_id[i] && MainForm.parm_id[i] >= 4000 && MainForm.parm_id[i] <= 4998)
                                {
                                    max_ID = MainForm.parm_id[i];
                                }
                            }
                        }
                        else if (int.Parse(read_str[1]) != 7)
                        {
                            // For other rows whose type is not 7, the scan finds the largest id
                            // among entries whose own type is not 7, counting any id in 5100..5999
                            // as 6000. Example: existing ids 1001, 2005 and 5200 give max_ID 6000
                            // and a new id of 6001; with only 1001 and 2005 the new id is 2006.
                            // Because the test is max_ID < id, once 6000 is reached, ids up to
                            // 5999 no longer change it.
                            for (int i = 1; i <= MainForm.parm_N; i++)
                            {
                                if (max_ID < MainForm.parm_id[i] && MainForm.parm_type[MainForm.parm_id[i]] != 7)
                                {
                                    if (MainForm.parm_id[i] >= 5100 && MainForm.parm_id[i] < 6000)
                                    {
                                        max_ID = 6000;
                                    }
                                    else
                                    {
                                        max_ID = MainForm.parm_id[i];
                                    }
                                }
                            }
                        }

                        // The entry is added first and taken back by the duplicate check below if
                        // its name already exists. parm_id and parm_use are indexed by this new
                        // position; parm_type and parm_name by the id assigned next.
                        MainForm.parm_N++;
                        if (int.Parse(read_str[1]) == 7)
                        {
                            // A type-7 row is offset by 101 rather than 1. For example, max_ID
                            // 4011 gives 4112. An id already taken (a type-7 row after another or
                            // first in the file) moves up to the next free one.
                            MainForm.parm_id[MainForm.parm_N] = max_ID + 101;
                            for (int j = 1; j < MainForm.parm_N; j++)
                            {
                                if (MainForm.parm_id[j] == MainForm.parm_id[MainForm.parm_N])
                                {
                                    MainForm.parm_id[MainForm.parm_N]++;
                                    // Setting j to 0 lets the loop's increment restart the scan at
                                    // entry 1, so each bumped id is checked against all earlier
                                    // entries again until it is free.
                                    j = 0;
                                }
                            }
                        }
                        else
                        {
                            // A row whose type is not 7 takes max_ID + 1 directly. That is one
                            // past the largest id the scan above considered.
                            MainForm.parm_id[MainForm.parm_N] = max_ID + 1;
                        }
                        // The type is stored by id so that set_parm can place the entry in a grid
                        // later. The new entry starts marked in use, but set_parm(1) at the end
                        // recomputes the flag from the stored list, which this import extends with
                        // the new name.
                        MainForm.parm_type[MainForm.parm_id[MainForm.parm_N]] = int.Parse(read_str[1]);
                        MainForm.parm_use[MainForm.parm_N] = true;
                        // The display name comes from a column whose index depends on the type
                        // code; a row too short for that column gets "id:" plus its first column
                        // instead. Example: a type-5 row needs at least 12 columns to use column
                        // 11, otherwise it is named "id:" followed by column 0. Type 900 gets a
                        // fixed name. A code with no case here leaves parm_name at the new id as
                        // it was.
                        switch (int.Parse(read_str[1]))
                        {
                            case 1://柱
                                if (read_str.Length > 8)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[8];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 10://梁
                                if (read_str.Length > 4)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[4];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 2:
                                if (read_str.Length > 7)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[7];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 3://ブレース
                                if (read_str.Length > 6)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[6];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 21://梁柱接合部
                                if (read_str.Length > 8)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[8];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 24://基礎柱
                                if (read_str.Length > 8)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[8];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 25://土台
                                if (read_str.Length > 9)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[9];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 26://火打ち
                                    if (read_str.Length > 10)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[10];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 5://壁
                                if (read_str.Length > 11)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[11];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 50://ESS壁
                                if (read_str.Length > 13)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[13];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 55://耐震壁
                                if (read_str.Length > 12)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[12];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 501://構面結合ダンパー
                                if (read_str.Length > 12)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[12];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 503://落し木摺壁
                                if (read_str.Length > 11)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[11];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 513://コンピュータ解析値に基づく評価
                                if (read_str.Length > 12)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[12];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 517:
                                if (read_str.Length > 12)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[12];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 6://床
                                if (read_str.Length > 11)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[11];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 7://1/4偏心仕様床倍率
                                if (read_str.Length > 11)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[11];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 60://床倍率計算補助装置
                                if (read_str.Length > 13)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[13];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 40://回転ダンパー
                                if (read_str.Length > 6)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[6];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 41://オイルダンパー
                                if (read_str.Length > 7)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[7];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 410://UFO
                                if (read_str.Length > 8)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[8];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 450://S9B
                                if (read_str.Length > 4)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[4];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 42://ブロックダンパー
                                if (read_str.Length > 4)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[4];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 421://LIVID-SC
                                if (read_str.Length > 5)
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = read_str[5];
                                }
                                else
                                {
                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "id:" + read_str[0];
                                }
                                break;
                            case 900://HPダンパー
                                MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = "UFO-E";
                                break;
                        }
                        // The new name is compared with every earlier entry's name. On a match the
                        // entry is dropped by lowering parm_N, except for type-7 rows, which are
                        // kept even when the name repeats. The parm_id and parm_type slots written
                        // for a dropped entry remain in the arrays beyond parm_N.
                        bool new_parm_ok = true;
                        for (int j = 1; j <= MainForm.parm_N - 1; j++)
                        {
                            if (MainForm.parm_name[MainForm.parm_id[j]] == MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] && int.Parse(read_str[1]) != 7)//木ダッピは弾く
                            {
                                MainForm.parm_N--;
                                new_parm_ok = false;
                                break;
                            }
                        }
                        if (new_parm_ok)
                        {
                            // A kept entry's space-stripped name is appended to the stored list so
                            // that set_parm(1) ticks it. Its row is appended to parm.csv beside
                            // the executable with the assigned id in place of column 0, and the
                            // other columns are copied unchanged. The writer is opened in append
                            // mode and closed again for each row.
                            Properties.Settings.Default.parm_name += "," + MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]].ToString().Replace(" ", "");
                            StreamWriter sw = new StreamWriter(Application.StartupPath + @"\parm.csv", true, Encoding.Default);
                            sw.Write(MainForm.parm_id[MainForm.parm_N]);
                            for (int i = 1; i < read_str.Length; i++)
                            {
                                sw.Write("," + read_str[i]);
                            }
                            sw.Write("\r\n");
                            sw.Close();
                        }
                    }
                }
                // This block runs either because the [parm] block stopped at this header or
                // because this header was the file's first line.
                if (read_str[0] == "[重量定義]")
                {
                    while (sr.Peek() > -1)
                    {
                        read_str = sr.ReadLine().Split(',');
                        if (read_str[0] == "[壁倍率定義]" || read_str[0] == "[基準耐力]" || read_str[0] == "[許容耐力]")
                        {
                            break;
                        }
                        int old_weight_N = MainForm.weight_N;
                        // Rows whose first column starts with TRY or KMR are added under that text
                        // id without needing a matching parameter. Any other row is added only if
                        // column 2 equals an existing parameter name, and it then takes that
                        // parameter's id as text. Column 1 is read with double.Parse, which
                        // follows the current culture's number format.
                        if(read_str[0].StartsWith("TRY") || read_str[0].StartsWith("KMR"))
                        {
                            MainForm.weight_N++;
                            MainForm.weight_id[MainForm.weight_N] = read_str[0];
                            MainForm.weight_kN[MainForm.weight_N] = double.Parse(read_str[1]);
                            MainForm.weight_name[MainForm.weight_N] = read_str[2];
                        }
                        else
                        { 
                            for(int j=1;j <= MainForm.parm_N; j++)
                            {
                                if (MainForm.parm_name[MainForm.parm_id[j]] == read_str[2])
                                {
                                    MainForm.weight_N++;
                                    MainForm.weight_id[MainForm.weight_N] = MainForm.parm_id[j].ToString();
                                    MainForm.weight_kN[MainForm.weight_N] = double.Parse(read_str[1]);
                                    MainForm.weight_name[MainForm.weight_N] = read_str[2];
                                    break;
                                }
                            }                        
                        }
                        // A weight name that matches an earlier one is removed again by lowering
                        // weight_N. Only a new name is added to the settings weight list, and a
                        // row that added nothing adds no name.
                        bool new_weight_ok = MainForm.weight_N > old_weight_N;
                        for (int j = 1; new_weight_ok && j <= MainForm.weight_N - 1; j++)
                        {
                            if (MainForm.weight_name[j] == MainForm.weight_name[MainForm.weight_N])
                            {
                                MainForm.weight_N--;
                                new_weight_ok = false;
                                break;
                            }
                        }
                        if (new_weight_ok)
                        {
                            Properties.Settings.Default.weight_name += "," + MainForm.weight_name[MainForm.weight_N].ToString().Replace(" ", "");
                        }
                    }
                }
                if (read_str[0] == "[壁倍率定義]")
                {
                    while (sr.Peek() > -1)
                    {
                        read_str = sr.ReadLine().Split(',');
                        if (read_str[0] == "[基準耐力]" || read_str[0] == "[許容耐力]" || read_str[0] == "[重量定義]")
                        {
                            break;
                        }
                        // A wall-ratio row is added only when column 2 names an existing
                        // parameter. WrIds holds that parameter's id by position, while Wr_name is
                        // indexed by the id itself, like parm_name. A row naming no parameter adds
                        // nothing.
                        for (int j = 1; j <= MainForm.parm_N; j++)
                        {
                            if (MainForm.parm_name[MainForm.parm_id[j]] == read_str[2])
                            {
                                MainForm.Wr_N++;
                                MainForm.WrIds[MainForm.Wr_N] = MainForm.parm_id[j];
                                MainForm.WrKn[MainForm.Wr_N] = double.Parse(read_str[1]);
                                MainForm.Wr_name[MainForm.WrIds[MainForm.Wr_N]] = read_str[2];
                                break;
                            }
                        }
                        // Compares the entry at Wr_N with every earlier one and lowers Wr_N on a
                        // name match, so each name is held only once.
                        for (int j = 1; j <= MainForm.Wr_N - 1; j++)
                        {
                            if (MainForm.Wr_name[MainForm.WrIds[j]] == MainForm.Wr_name[MainForm.WrIds[MainForm.Wr_N]])
                            {
                                MainForm.Wr_N--;
                                break;
                            }
                        }
                    }
                }
                if (read_str[0] == "[基準耐力]")
                {
                    while (sr.Peek() > -1)
                    {
                        read_str = sr.ReadLine().Split(',');
                        if (read_str[0] == "[許容耐力]" || read_str[0] == "[重量定義]")
                        {
                            break;
                        }
                        // Same pattern as the wall-ratio block, filling P0Ids, P0Kn and P0_name.
                        // This block ends at [許容耐力] or [重量定義].
                        for (int j = 1; j <= MainForm.parm_N; j++)
                        {
                            if (MainForm.parm_name[MainForm.parm_id[j]] == read_str[2])
                            {
                                MainForm.P0_N++;
                                MainForm.P0Ids[MainForm.P0_N] = MainForm.parm_id[j];
                                MainForm.P0Kn[MainForm.P0_N] = double.Parse(read_str[1]);
                                MainForm.P0_name[MainForm.P0Ids[MainForm.P0_N]] = read_str[2];
                                break;
                            }
                        }
                        // Lowers P0_N when the entry at P0_N shares its name with an earlier
                        // entry, so each name is held only once.
                        for (int j = 1; j <= MainForm.P0_N - 1; j++)
                        {
                            if (MainForm.P0_name[MainForm.P0Ids[j]] == MainForm.P0_name[MainForm.P0Ids[MainForm.P0_N]])
                            {
                                MainForm.P0_N--;
                                break;
                            }
                        }
                    }
                }
                if (read_str[0] == "[許容耐力]")
                {
                    while (sr.Peek() > -1)
                    {
                        read_str = sr.ReadLine().Split(',');
                        // This is the last block in the fixed order and it stops only at [重量定義] or
                        // end of file. A [重量定義] header reached here is not read in this call,
                        // because the weight block's test has already been passed.
                        if (read_str[0] == "[重量定義]")
                        {
                            break;
                        }
                        for (int j = 1; j <= MainForm.parm_N; j++)
                        {
                            if (MainForm.parm_name[MainForm.parm_id[j]] == read_str[2])
                            {
                                MainForm.Pa_N++;
                                MainForm.PaIds[MainForm.Pa_N] = MainForm.parm_id[j];
                                MainForm.PaKn[MainForm.Pa_N] = double.Parse(read_str[1]);
                                MainForm.Pa_name[MainForm.PaIds[MainForm.Pa_N]] = read_str[2];
                                break;
                            }
                        }
                        // Lowers Pa_N when the entry at Pa_N shares its name with an earlier
                        // entry, as in the two blocks before.
                        for (int j = 1; j <= MainForm.Pa_N - 1; j++)
                        {
                            if (MainForm.Pa_name[MainForm.PaIds[j]] == MainForm.Pa_name[MainForm.PaIds[MainForm.Pa_N]])
                            {
                                MainForm.Pa_N--;
                                break;
                            }
                        }
                    }
                }
                sr.Close();
                // Redraws all grids from the arrays now in memory without rereading files. Names
                // added during this import were appended to the stored list, so they come up
                // ticked, while the other flags are recomputed from that list.
                set_parm(1);
            }
            // Runs whether or not a file was chosen. It rebuilds both stored lists from the
            // current use flags and persists them, replacing the comma-appended strings built
            // during the import.
            default_save();
        }

        private void パラメータ追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // read_new_parm shows its own file dialog; the argument 1 is simply passed through.
            read_new_parm(1);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Marks or clears every dG_frame row at once, then sets parm_use for each entry whose
            // name equals any row's name. Every entry is compared with every row, so the work
            // grows with parm_N times the row count.
            if (checkBox1.Checked)
            {
                for (int i = 0; i < dG_frame.Rows.Count; i++)
                {
                    dG_frame.Rows[i].Cells[0].Value = "✓";
                }
                // Matching is by name only, so an entry that shares a name with a frame row is
                // changed even if it is also listed on another tab.
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_frame.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_frame.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_frame.Rows.Count; i++)
                {
                    dG_frame.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_frame.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_frame.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Wall grid counterpart of the All box. It also changes the flags behind dG_floor
            // rows, since those entries are listed on both grids.
            if (checkBox2.Checked)
            {
                for (int i = 0; i < dG_wall.Rows.Count; i++)
                {
                    dG_wall.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_wall.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_wall.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_wall.Rows.Count; i++)
                {
                    dG_wall.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_wall.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_wall.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Joint grid counterpart of the All box: every row's mark and every entry with a
            // matching name follow the box.
            if (checkBox3.Checked)
            {
                for (int i = 0; i < dG_joint.Rows.Count; i++)
                {
                    dG_joint.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_joint.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_joint.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_joint.Rows.Count; i++)
                {
                    dG_joint.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_joint.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_joint.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Damper grid counterpart of the All box. Entries with ids in 4000..4999 that are also
            // listed by type on another grid change there too.
            if (checkBox4.Checked)
            {
                for (int i = 0; i < dG_damper.Rows.Count; i++)
                {
                    dG_damper.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_damper.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_damper.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_damper.Rows.Count; i++)
                {
                    dG_damper.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_damper.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_damper.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Floor grid counterpart of the All box. Every floor row also appears on dG_wall, so
            // those wall flags change as well, while dG_wall keeps showing its old marks until it
            // is redrawn.
            if (checkBox5.Checked)
            {
                for (int i = 0; i < dG_floor.Rows.Count; i++)
                {
                    dG_floor.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_floor.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_floor.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_floor.Rows.Count; i++)
                {
                    dG_floor.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_floor.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_floor.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            // Weight counterpart of the All box. It sets weight_use by matching weight_name by
            // position against each row's name.
            if (checkBox6.Checked)
            {
                for (int i = 0; i < dG_weight.Rows.Count; i++)
                {
                    dG_weight.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.weight_N; i++)
                {
                    for (int j = 0; j < dG_weight.Rows.Count; j++)
                    {
                        if (MainForm.weight_name[i] == dG_weight.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.weight_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_weight.Rows.Count; i++)
                {
                    dG_weight.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.weight_N; i++)
                {
                    for (int j = 0; j < dG_weight.Rows.Count; j++)
                    {
                        if (MainForm.weight_name[i] == dG_weight.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.weight_use[i] = false;
                        }
                    }
                }
            }
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // Brace grid counterpart of the All box. This grid is filled only with entries of type
            // code 6.
            if (checkBox7.Checked)
            {
                for (int i = 0; i < dG_brace.Rows.Count; i++)
                {
                    dG_brace.Rows[i].Cells[0].Value = "✓";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_brace.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_brace.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dG_brace.Rows.Count; i++)
                {
                    dG_brace.Rows[i].Cells[0].Value = "";
                }
                for (int i = 1; i <= MainForm.parm_N; i++)
                {
                    for (int j = 0; j < dG_brace.Rows.Count; j++)
                    {
                        if (MainForm.parm_name[MainForm.parm_id[i]] == dG_brace.Rows[j].Cells[1].Value.ToString())
                        {
                            MainForm.parm_use[i] = false;
                        }
                    }
                }
            }
        }
        private void dG_brace_Click(object sender, EventArgs e)
        {
            // Brace grid counterpart of the click handlers: it toggles the current row only and
            // syncs parm_use by name across all entries.
            if (dG_brace.CurrentRow == null)
            {
                return;
            }
            for (int i = 0; i < dG_brace.Rows.Count; i++)
            {
                if (i == dG_brace.CurrentRow.Index)
                {
                    if ((string)dG_brace.Rows[i].Cells[0].Value == "✓")
                    {
                        dG_brace.Rows[i].Cells[0].Value = "";
                    }
                    else
                    {
                        dG_brace.Rows[i].Cells[0].Value = "✓";
                    }
                    dG_brace.Rows[i].Selected = true;
                }
                else
                {
                    dG_brace.Rows[i].Selected = false;
                }
            }
            // Each entry whose name equals the toggled row's text takes the new mark, the same as
            // in the other parameter grids.
            for (int i = 1; i <= MainForm.parm_N; i++)
            {
                if (MainForm.parm_name[MainForm.parm_id[i]] == dG_brace.CurrentRow.Cells[1].Value.ToString())
                {
                    if ((string)dG_brace.Rows[dG_brace.CurrentRow.Index].Cells[0].Value == "✓")
                    {
                        MainForm.parm_use[i] = true;
                    }
                    else
                    {
                        MainForm.parm_use[i] = false;
                    }
                }
            }
        }
    }
}
