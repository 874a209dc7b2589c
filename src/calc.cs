/*
 * Prepares the input files for an external calculation program, calc.exe, in the startup folder
 * and launches it, either for an earthquake time-history run (first tab) or a pushover run (second
 * tab). On load it scans the wave folder for load_* descriptor files to fill the wave list. It
 * also runs a per-floor search over MainForm's static node and gravity arrays for the nodes
 * nearest each floor's centre. Each launch button rewrites some of default1.ini, load.csv and
 * ai.csv, fills any empty static path with a default, and passes the paths (and, for the full
 * runs, the per-floor node picks) on the command line. Process.Start returns without waiting, so
 * calc.exe runs on its own while the window stays usable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO ;

namespace wallstat1 {
    /// <summary>
    /// Only one instance's state matters across runs: OnClosing hides instead of closing, so the
    /// wave tables and node picks built once in calc_Load stay valid for every later click on this
    /// window.
    /// </summary>
    public class calc : Form {
        /// <summary>
        /// Model path passed after -t. An empty string means test.mod in the startup folder, filled
        /// in by the first launch that finds it empty. Being public static, other code can set it
        /// before a launch and the value is kept.
        /// </summary>
        public static string model = "";
        /// <summary>
        /// Parameter file path passed after -p; left empty it becomes parm.csv in the startup
        /// folder at launch.
        /// </summary>
        public static string parm = "";
        /// <summary>
        /// Filled with the startup folder's load.csv when empty; the load file itself is always
        /// written to the startup folder regardless of this value.
        /// </summary>
        public static string load = "";
        /// <summary>
        /// Output path passed after -o. The earthquake run builds a name from MainForm.title and
        /// the chosen case only when this is empty, and clears it again after launching, so a
        /// user-set path applies to a single run.
        /// </summary>
        public static string TrajectoryPath  = "";
        /// <summary>
        /// Output path passed after -d, kept in step with TrajectoryPath: both are set together,
        /// get the same numbered suffix and are cleared together.
        /// </summary>
        public static string dataout = "";
        /// <summary>
        /// Settings file passed after -i. The earthquake runs and the main pushover run overwrite
        /// or default it to default1.ini, while both trial runs fall back to default.ini only when
        /// it is empty.
        /// </summary>
        public static string default1 = "" ;
        /// <summary>
        /// Set in calc_Load to the count of load_* files found. Entry a of each table below belongs
        /// to wave list item a + 2, because items 0 and 1 are the two built-in cases.
        /// </summary>
        private int load_N;                 //荷重の数
        /// <summary>
        /// List text and output-name part for each load_* file. The tables hold 1000 entries, so
        /// calc_Load can take at most 1000 such files.
        /// </summary>
        private string[] load_name = new string[1000];
        /// <summary>
        /// From each descriptor's first, second and third lines: the tail of a load.csv line, made
        /// of subfolder plus wave file name, a closing quote, then the source line's fields 2 and
        /// 3. The JMA run prefixes the opening quote and wave folder path.
        /// </summary>
        private string[] load_x = new string[1000];
        private string[] load_y = new string[1000];
        private string[] load_z = new string[1000];

        /// <summary>
        /// Field 0 of each descriptor line, parsed as int. The JMA full run writes it as the first
        /// field of the matching load.csv line; the trial run writes 1 instead.
        /// </summary>
        private int[] load_type_x = new int[1000];
        private int[] load_type_y = new int[1000];
        private int[] load_type_z = new int[1000];

        /// <summary>
        /// Field 4 of each descriptor line, parsed as double. The JMA full run multiplies it by
        /// textBox1 for the last load.csv field, e.g. phase 0.5 with textBox1 "1" gives 0.5.
        /// </summary>
        private double[] phase_x = new double[1000];
        private double[] phase_y = new double[1000];
        private double[] phase_z = new double[1000];

        /// <summary>
        /// Written only by the fallback search in calc_Load. It is not reset per floor, so if no
        /// node qualifies for a floor it keeps the previous floor's pick (or 0 before any).
        /// </summary>
        private int    di;                  //節点番号
        /// <summary>
        /// Holds a squared distance, not a distance. It is reset to 1000 before each fallback
        /// search, so only nodes with a squared distance below 1000 can be chosen.
        /// </summary>
        private double d = 1000;            //節点距離

        /// <summary>
        /// Per floor, indexed 1 to floor_number with slot 0 unused: node numbers nearest the
        /// floor's gravity point, where x1/x2 require the node's Y to be at or above/at or below
        /// the gravity Y, and y1/y2 do the same for X. Length 10 limits the floor count to 9; 0
        /// means no node qualified.
        /// </summary>
        private int[] x1 = new int[10];
        private int[] x2 = new int[10];
        private int[] y1 = new int[10];
        private int[] y2 = new int[10];

        /// <summary>
        /// Squared horizontal distances matching x1, x2, y1, y2. They stay 1000 when no node
        /// qualified and are written with three decimals after -g on the command line.
        /// </summary>
        private double[] dx1 = new double[10];
        private double[] dx2 = new double[10];
        private double[] dy1 = new double[10];
        private double[] dy2 = new double[10];

        /// <summary>
        /// Builds the controls only; the wave list and node picks are filled when the Load event
        /// runs calc_Load.
        /// </summary>
        public calc() {
            InitializeComponent();
        }

        /// <summary>
        /// Turning the close into a hide means button2, button6 and button4's this.Close() only
        /// hide the window, and every field, including the static paths, keeps its value for the
        /// next showing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {          //閉じるときに非表示
            e.Cancel = true;
            this.Visible = false;
            this.Hide();
        }
        #region 地震動
        /// <summary>
        /// Full earthquake run. The confirmation defaults to Cancel, and nothing is written unless
        /// OK is chosen. Then default1.ini is edited, load.csv is written, empty paths are
        /// defaulted, the output names are made unique, calc.exe is started and the output names
        /// are cleared.
        /// </summary>
        private void button14_Click(object sender, EventArgs e) {
            // Holds the lines of default1.ini in order; the file must have fewer than 1000 lines
            // or the reading loop runs past the end.
            string[] read_data = new string[1000];
            DialogResult retry = MessageBox.Show("計算を開始しますか？（数十分かかる場合があります）", "計算開始", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (retry == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }

            // Items 0 and 1 are the built-in cases that pick a BSL wave by soil and direction; any
            // higher index is a loaded wave file at table index SelectedIndex - 2.
            if (wave.SelectedIndex < 2) {       //JMA以外
                FileStream inputFile1;
                //入力設定修正（時刻歴なしの場合）
                //初期設定で[functionをfunction2に]，[エネルギー出力有無を1に]変更
                inputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Open);      //ファイルを開く(バイナリ読み込み)
                // FileMode.Open requires default1.ini to exist already. The whole file is read
                // into read_data before it is recreated with FileMode.Create below, so until then
                // its lines live only in memory.
                StreamReader standinFile1 = new StreamReader(inputFile1, Encoding.Default);            //標準文字コードで読む
                int i1;             //tempがあるiで書き換えたデータの本数を数える(0から)
                read_data[0] = standinFile1.ReadLine();
                read_data[0] = "2000000," + read_data[0].Split(',')[1] + "," + read_data[0].Split(',')[2];
                //1行目は時刻歴ルートに関するもので，使わないので読まない
                read_data[1] = standinFile1.ReadLine();/*1行目を読む*/    //tempにデータを一時代入
                i1 = 1;             //0-1の2本を読んでいる
                //5.3章追加部分
                if (comboBox2.SelectedIndex == 1) {
                    while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
                        {
                        i1++;                                  //次の行に移動
                        read_data[i1] = standinFile1.ReadLine();
                    }

                    // Exactly eight fields gets "5.3" appended as a ninth field, e.g.
                    // "a,b,c,d,e,f,g,h" becomes "a,b,c,d,e,f,g,h,5.3". A line with any other count
                    // is written back unchanged, so a file already carrying nine fields is not
                    // extended again.
                    if (read_data[1].Split(',').Length == 8) {
                        //柱脚リジッド有無読み取り
                        read_data[1] = read_data[1].Split(',')[0] + "," + read_data[1].Split(',')[1] + "," + read_data[1].Split(',')[2] + "," + read_data[1].Split(',')[3] + "," + read_data[1].Split(',')[4] + "," + read_data[1].Split(',')[5] + "," + read_data[1].Split(',')[6] + "," + read_data[1].Split(',')[7] + ",5.3";
                        read_data[2] = "1," + textBox2.Text + "," + textBox3.Text;
                        if (i1 <= 1) {
                            i1 = 2;//5.3で追加された項目により，行数を合わせる
                        }
                    } else {
                        if (i1 <= 1) {
                            i1 = 2;//5.3で追加された項目により，行数を合わせる
                        }
                        read_data[2] = "1," + textBox2.Text + "," + textBox3.Text;
                    }
                } else {
                    while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
                        {
                        i1++;                                  //次の行に移動
                        read_data[i1] = standinFile1.ReadLine();
                    }

                    if (i1 >= 2) {
                        if (int.Parse(read_data[2].Split(',')[0]) == 1) {
                            //すべり機構の有無読み取り
                            read_data[2] = "0," + textBox2.Text + "," + textBox3.Text;
                        }
                    }
                }

                //5.3章追加部分終わり
                standinFile1.Close();

                //Default.iniの書き換え
                FileStream outputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Create);
                // FileMode.Create truncates the old default1.ini, so lines beyond i1 are gone from
                // the rewritten file.
                StreamWriter standoutFile1 = new StreamWriter(outputFile1, Encoding.Default);

                int i2 = 0;
                while (i2 <= i1)/*Pico::=0 or 0=<i<=Pico*/
                {
                    standoutFile1.WriteLine(read_data[i2]);
                    i2++;
                }
                standoutFile1.Close();

                // Item 0 uses textBox1 as the magnitude; item 1 below uses textBox1 times 0.2.
                if (wave.SelectedIndex == 0) {      //極稀地震の場合

                    //荷重csvの書き換え
                    FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                    using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                    // load.csv gets three lines in the same order as the x, y and z entries of the
                    // JMA branch. The chosen direction puts the magnitude on the first (X) or
                    // second (Y) line and 0 on the others. Soil index 0, 1 or 2 selects BSL1, BSL2
                    // or BSL3; with no soil selection no line is written at all.
                    if (direction.SelectedIndex == 0) {     //X方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                // textBox1 must parse as a number or Double.Parse throws with
                                // load.csv already truncated. Example: textBox1 "0.9" and soil
                                // index 0 give "1, BSL1_d.csv, 100, 1, 0.9".
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                // The names are filled only when empty, so a path set elsewhere
                                // wins. Each default is MainForm.title plus case, soil and
                                // direction, with a .trj and a matching _応力.csv file.
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第1種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第1種地盤_X方向_応力.csv"; }
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第2種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第2種地盤_X方向_応力.csv"; }
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第3種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第3種地盤_X方向_応力.csv"; }
                                break;
                        }
                    } else {                            //Y方向の場合
                        switch (soil.SelectedIndex) {
                            case 0://第1種地盤
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第1種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第1種地盤_Y方向_応力.csv"; }
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第2種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第2種地盤_Y方向_応力.csv"; }
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第3種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_極稀地震_第3種地盤_Y方向_応力.csv"; }
                                break;
                        }
                    }
                    standoutFile2.Close();
                } else if (wave.SelectedIndex == 1) {           //稀地震の場合
                    //荷重csvの書き換え
                    FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                    using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                    if (direction.SelectedIndex == 0) {     //X方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                // Item 1 scales textBox1 by 0.2, e.g. textBox1 "1" writes 0.2 on
                                // the chosen direction's line.
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第1種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第1種地盤_X方向_応力.csv"; }
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第2種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第2種地盤_X方向_応力.csv"; }
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第3種地盤_X方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第3種地盤_X方向_応力.csv"; }
                                break;
                        }
                    } else {                            //Y方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第1種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第1種地盤_Y方向_応力.csv"; }
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第2種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第2種地盤_Y方向_応力.csv"; }
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第3種地盤_Y方向.trj"; }
                                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_稀地震_第3種地盤_Y方向_応力.csv"; }
                                break;
                        }
                    }
                    standoutFile2.Close();
                }
                // Overwrites default1 unconditionally, so -i always names the file just rewritten,
                // whatever path was set before.
                wallstat1.calc.default1 = Application.StartupPath + "\\default1.ini";

            } else {         //JMAの場合
                //入力設定修正（時刻歴なしの場合）
                //初期設定で[functionをfunction2に]，[エネルギー出力有無を1に]変更
                FileStream inputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Open);      //ファイルを開く(バイナリ読み込み)
                using StreamReader standinFile1 = new StreamReader(inputFile1, Encoding.Default);            //標準文字コードで読む
                int i1;             //tempがあるiで書き換えたデータの本数を数える(0から)
                read_data[0] = standinFile1.ReadLine();
                // The first field comes from the time box times 100000, e.g. "30" gives 3000000.
                // time must hold an integer; values above 21474 exceed the int range in this
                // product.
                read_data[0] = (int.Parse(time.Text) * 100000) + "," + read_data[0].Split(',')[1] + "," + read_data[0].Split(',')[2];
                //1行目は時刻歴ルートに関するもので，使わないので読まない
                read_data[1] = standinFile1.ReadLine();/*1行目を読む*/    //tempにデータを一時代入
                i1 = 1;             //0-1の2本を読んでいる
                //5.3章追加部分
                if (comboBox2.SelectedIndex == 1) {
                    while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
                        {
                        i1++;                                  //次の行に移動
                        read_data[i1] = standinFile1.ReadLine();
                    }

                    // Same ninth-field rule as above: only a line with exactly eight fields gets
                    // ",5.3" appended.
                    if (read_data[1].Split(',').Length == 8) {
                        //柱脚リジッド有無読み取り
                        read_data[1] = read_data[1].Split(',')[0] + "," + read_data[1].Split(',')[1] + "," + read_data[1].Split(',')[2] + "," + read_data[1].Split(',')[3] + "," + read_data[1].Split(',')[4] + "," + read_data[1].Split(',')[5] + "," + read_data[1].Split(',')[6] + "," + read_data[1].Split(',')[7] + ",5.3";
                        read_data[2] = "1," + textBox2.Text + "," + textBox3.Text;
                        if (i1 <= 1) {
                            i1 = 2;//5.3で追加された項目により，行数を合わせる
                        }
                        
                    } else {
                        if (i1 <= 1) {
                            i1 = 2;//5.3で追加された項目により，行数を合わせる
                        }
                        read_data[2] = "1," + textBox2.Text + "," + textBox3.Text;
                    }
                } else {
                    while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
                        {
                        i1++;                                  //次の行に移動
                        read_data[i1] = standinFile1.ReadLine();
                    }

                    if (i1 >= 2) {
                        if (int.Parse(read_data[2].Split(',')[0]) == 1) {
                            //すべり機構の有無読み取り
                            read_data[2] = "0," + textBox2.Text + "," + textBox3.Text;
                        }
                    }
                }

                //5.3章追加部分終わり
                standinFile1.Close();

                //Default.iniの書き換え
                FileStream outputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Create);
                StreamWriter standoutFile1 = new StreamWriter(outputFile1, Encoding.Default);

                int i2 = 0;
                while (i2 <= i1)/*Pico::=0 or 0=<i<=Pico*/
                {
                    standoutFile1.WriteLine(read_data[i2]);
                    i2++;
                }
                standoutFile1.Close();

                //荷重csvの書き換え
                FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                // Each line is type, opening quote, wave folder path, the stored tail, then
                // textBox1 times phase. Example: a descriptor in subfolder s with first line
                // "1,a.csv,100,1,0.5" and textBox1 "1" writes 1,"<startup>\wave\s\a.csv",100,1,0.5
                // (any spaces inside the source fields are kept).
                standoutFile2.Write(load_type_x[wave.SelectedIndex - 2] + ",\"" + Application.StartupPath +"\\wave\\"+ load_x[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text) * phase_x[wave.SelectedIndex - 2]);
                standoutFile2.Write(load_type_y[wave.SelectedIndex - 2] + ",\"" + Application.StartupPath +"\\wave\\"+ load_y[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text) * phase_y[wave.SelectedIndex - 2]);
                standoutFile2.Write(load_type_z[wave.SelectedIndex - 2] + ",\"" + Application.StartupPath +"\\wave\\"+ load_z[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text) * phase_z[wave.SelectedIndex - 2]);
                standoutFile2.Close();
                wallstat1.calc.default1 = Application.StartupPath + "\\default1.ini";

                // Default output names use the loaded wave's name instead of a case and soil
                // label.
                if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\" + MainForm.title + "_" + load_name[wave.SelectedIndex - 2] + ".trj"; }
                if (dataout == "") { dataout = Application.StartupPath + "\\" + MainForm.title + "_" + load_name[wave.SelectedIndex - 2] + "_応力.csv"; }
            }

            // Any static path still empty gets its file in the startup folder, so later runs reuse
            // the same model and parameter paths.
            if (model == "") { model = Application.StartupPath + "\\test.mod"; }
            if (parm == "") { parm = Application.StartupPath + "\\parm.csv"; }
            if (load == "") { load = Application.StartupPath + "\\load.csv"; }
            if (default1 == "") { default1 = Application.StartupPath + "\\default1.ini"; }

            // The command line is built from the paths settled above plus the per-floor node picks
            // found in calc_Load.
            string argument = "";
            int i;
            i = 1;
            // Adds or bumps a "(n)" suffix until no trajectory file exists. First pass: ".trj" (4
            // characters) becomes "(2).trj". Later passes strip the previous suffix, 7 characters
            // for one digit, 8 for two digits and 9 for three: "x(9).trj" becomes "x(10).trj".
            // Only the .trj file is checked; dataout follows it.
            while(File.Exists(TrajectoryPath)) {
                i++;
                if(i==2){
                    TrajectoryPath = TrajectoryPath.Substring(0,TrajectoryPath.Length-4) + "(" + i.ToString() + ").trj";
                    dataout = dataout.Substring(0,dataout.Length-4) + "(" + i.ToString() + ").csv";
                } else if (i>100) {
                    TrajectoryPath = TrajectoryPath.Substring(0,TrajectoryPath.Length-9) + "(" + i.ToString() + ").trj";
                    dataout = dataout.Substring(0,dataout.Length-9) + "(" + i.ToString() + ").csv";
                } else if (i>10) {
                    TrajectoryPath = TrajectoryPath.Substring(0,TrajectoryPath.Length-8) + "(" + i.ToString() + ").trj";
                    dataout = dataout.Substring(0,dataout.Length-8) + "(" + i.ToString() + ").csv";
                } else {
                    TrajectoryPath = TrajectoryPath.Substring(0,TrajectoryPath.Length-7) + "(" + i.ToString() + ").trj";
                    dataout = dataout.Substring(0,dataout.Length-7) + "(" + i.ToString() + ").csv";
                }
            }

            // checkBox1 unchecked starts a new run with the model (-t) and -mode 1. Checked, it
            // continues the previous calculation, with no -t and -mode 2.
            if (!checkBox1.Checked) {
                argument = "-t \"" + model + "\" -o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -df 1 -mode 1";
                // After -g comes the floor count, then eight numbers per floor: x1, x2, y1, y2
                // node numbers and their four squared distances to three decimals. Two floors give
                // "-g 2" followed by 16 numbers.
                argument = argument + " -g " + wallstat1.MainForm.floor_number.ToString();
                for (i = 1; i <= wallstat1.MainForm.floor_number; i++) {
                    argument = argument + " " + x1[i].ToString() + " " + x2[i].ToString() + " " + y1[i].ToString() + " " + y2[i].ToString() + " " + dx1[i].ToString("F3") + " " + dx2[i].ToString("F3") + " " + dy1[i].ToString("F3") + " " + dy2[i].ToString("F3");
                }
                // The third comboBox2 item exists only under UfoMode; textBox2 then holds the
                // count shown with label22 (20 when picked) and goes after -anker.
                if (MainForm.UfoMode && comboBox2.SelectedIndex == 2) {
                    argument = argument + " -anker " + textBox2.Text;
                }
                // Process.Start does not wait for calc.exe, so the lines after it run at once.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", argument);
            } else {
                argument = "-o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -df 1 -mode 2";
                argument = argument + " -g " + wallstat1.MainForm.floor_number.ToString();
                for (i = 1; i <= wallstat1.MainForm.floor_number; i++) {
                    argument = argument + " " + x1[i].ToString() + " " + x2[i].ToString() + " " + y1[i].ToString() + " " + y2[i].ToString() + " " + dx1[i].ToString("F3") + " " + dx2[i].ToString("F3") + " " + dy1[i].ToString("F3") + " " + dy2[i].ToString("F3");
                }
                if (MainForm.UfoMode && comboBox2.SelectedIndex == 2) {
                    argument = argument + " -anker " + textBox2.Text;
                }
                System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", argument);
            }

            //１回計算したら次回は別形式のファイルに格納
            TrajectoryPath = "";
            // Clearing both names means the next run derives fresh default names instead of
            // reusing this run's, including a path set by other code.
            dataout = "";
        }

        /// <summary>
        /// Items 0 and 1 show soil and direction inputs and hide the time input; any loaded wave
        /// does the reverse. Every change resets textBox1, overwriting a value typed before.
        /// </summary>
        private void wave_SelectedIndexChanged(object sender, EventArgs e) {
            switch (wave.SelectedIndex) {
                case 0://極稀地震
                    soil.Visible = true;
                    soil_label.Visible = true;
                    direction.Visible = true;
                    direction_label.Visible = true;
                    time.Visible = false;
                    time1.Visible = false;
                    time2.Visible = false;
                    // Default magnitude by floor count: 1 floor 0.8, 2 floors 0.85, 3 floors 0.9,
                    // 4 floors 0.95, anything else 1.
                    switch (wallstat1.MainForm.floor_number) {
                        case 1:
                            textBox1.Text = "0.8";
                            break;
                        case 2:
                            textBox1.Text = "0.85";
                            break;
                        case 3:
                            textBox1.Text = "0.9";
                            break;
                        case 4:
                            textBox1.Text = "0.95";
                            break;
                        default:
                            textBox1.Text = "1";
                            break;
                    }
                    break;
                case 1://稀地震
                    soil.Visible = true;
                    soil_label.Visible = true;
                    direction.Visible = true;
                    direction_label.Visible = true;
                    time.Visible = false;
                    time1.Visible = false;
                    time2.Visible = false;
                    switch (wallstat1.MainForm.floor_number) {
                        case 1:
                            textBox1.Text = "0.8";
                            break;
                        case 2:
                            textBox1.Text = "0.85";
                            break;
                        case 3:
                            textBox1.Text = "0.9";
                            break;
                        case 4:
                            textBox1.Text = "0.95";
                            break;
                        default:
                            textBox1.Text = "1";
                            break;
                    }
                    break;
                // Covers every loaded wave and also index -1, so a cleared selection also shows
                // the time input.
                default:
                    soil.Visible = false;
                    soil_label.Visible = false;
                    direction.Visible = false;
                    direction_label.Visible = false;
                    time.Visible = true;
                    time1.Visible = true;
                    time2.Visible = true;
                    textBox1.Text = "1";
                    break;
            }
        }
        #endregion

        #region 計算画面
        /// <summary>
        /// Runs once when the form first loads. It sets the combo boxes, loads the wave descriptors
        /// and searches the per-floor nodes. Because the form is only hidden afterwards, these
        /// tables are not rebuilt on later showings.
        /// </summary>
        private void calc_Load(object sender, EventArgs e) {
            soil.SelectedIndex = 0;
            direction.SelectedIndex = 0;
            wave.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;
            push_direction.SelectedIndex = 0;
            // The top floor's entry of MainForm.w_floor fills the height box, which the Ai
            // pushover mode reads as h.
            h_value.Text = wallstat1.MainForm.w_floor[wallstat1.MainForm.floor_number].ToString();

            #region フォルダ内にあるload_*の検索
            //指定したフォルダ及びサブフォルダに含まれるファイルリストの取得
            string folder = Path.Combine(Application.StartupPath, "wave");
            // Searches the wave folder and all its subfolders; the folder must exist or GetFiles
            // throws and the rest of calc_Load is skipped.
            string[] files = System.IO.Directory.GetFiles(folder, "load_*", System.IO.SearchOption.AllDirectories);
            load_N = files.Length; //波の数

            //コンボボックス(ファイル格納)にJMAと波を登録
            wave.Items.Clear();
            // The two built-in cases go first, so a descriptor at array index a becomes list item
            // a + 2, the offset that both launch handlers subtract.
            wave.Items.Add("極稀地震");
            wave.Items.Add("稀地震");
            // Each descriptor needs at least three lines, each with five or more comma fields and
            // an integer field 0 and numeric field 4.
            for (int a = 0; a < load_N; a++) {
                StreamReader sr = new StreamReader(files[a], Encoding.Default);
                // The subfolder of the file below wave, with its closing separator ("" in wave
                // itself), is put before the wave file names it gives.
                string sub = files[a].Substring(folder.Length + 1, files[a].Length - folder.Length - 1 - Path.GetFileName(files[a]).Length);
                // Type and phase are parsed from the raw line before it is rebuilt, because the
                // rebuilt string drops fields 0 and 4.
                load_x[a] = sr.ReadLine(); load_type_x[a] = int.Parse(load_x[a].Split(',')[0]); phase_x[a] = double.Parse(load_x[a].Split(',')[4]);
                // The entry is rebuilt as subfolder + file + closing quote + fields 2 and 3. Field
                // 0 is kept as the type and field 4 as the phase, so every load_* file needs at
                // least five comma fields on each of its first three lines.
                load_x[a] = sub + load_x[a].Split(',')[1] +"\","+ load_x[a].Split(',')[2] + "," + load_x[a].Split(',')[3];

                // The second line fills the y entry in the same way.
                load_y[a] = sr.ReadLine(); load_type_y[a] = int.Parse(load_y[a].Split(',')[0]); phase_y[a] = double.Parse(load_y[a].Split(',')[4]);
                load_y[a] = sub + load_y[a].Split(',')[1] + "\"," + load_y[a].Split(',')[2] + "," + load_y[a].Split(',')[3];

                // The third line fills the z entry in the same way; any lines after it are
                // ignored.
                load_z[a] = sr.ReadLine(); load_type_z[a] = int.Parse(load_z[a].Split(',')[0]); phase_z[a] = double.Parse(load_z[a].Split(',')[4]);
                load_z[a] = sub + load_z[a].Split(',')[1] + "\"," + load_z[a].Split(',')[2] + "," + load_z[a].Split(',')[3];
                sr.Close();
                // Removes "load_" from the file name. The name is kept up to its first dot and used
                // for the list item and the output names.
                load_name[a] = Path.GetFileName(files[a]).Remove(0, 5);
                load_name[a] = load_name[a].Split('.')[0];
                wave.Items.Add(load_name[a]);
            }
            // Items.Clear dropped the selection, so selecting 0 again after the rebuild makes
            // wave_SelectedIndexChanged apply the first case's visibility and default magnitude.
            wave.SelectedIndex = 0;

            #endregion

            #region 各階重心付近の節点位置の検索
            MainForm.wall_capacity(1);//軸方向に導出する際に必要なスラブ位置を取得するため計算条件1で走らせる．

            int x;
            // Per floor, the four slots start with node 0 and squared distance 1000, so a node
            // counts only if its squared distance is below 1000.
            for (x = 1; x <= MainForm.floor_number; x++) {
                x1[x] = 0;
                x2[x] = 0;
                y1[x] = 0;
                y2[x] = 0;

                dx1[x] = 1000;
                dx2[x] = 1000;
                dy1[x] = 1000;
                dy2[x] = 1000;
                // Scans node indices 1 to MainForm.EleInc. Only nodes within 0.01 of the floor
                // height w_floor[x] are considered.
                for (int y = 1; y <= MainForm.EleInc; y++) {
                    // x1 keeps the nearest node with Y at least gravity Y minus 0.001. Example:
                    // gravity (2,3), a node at (2,5) on the floor has squared distance 4 and
                    // qualifies for x1, y1 and y2 but not x2.
                    if ((MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]) < dx1[x] && Math.Abs(MainForm.NodeZ[y] - MainForm.w_floor[x]) < 0.01 && MainForm.NodeY[y] - MainForm.GravityY[x] >= -0.001) {
                        dx1[x] = (MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]);
                        x1[x] = y;
                    }
                    // x2 mirrors x1 for nodes with Y no more than 0.001 above the gravity Y; a
                    // node on the gravity line in Y qualifies for both.
                    if ((MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]) < dx2[x] && Math.Abs(MainForm.NodeZ[y] - MainForm.w_floor[x]) < 0.01 && MainForm.NodeY[y] - MainForm.GravityY[x] <= 0.001) {
                        dx2[x] = (MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]);
                        x2[x] = y;
                    }
                    // y1 keeps the nearest node with X at least gravity X minus 0.001.
                    if ((MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]) < dy1[x] && Math.Abs(MainForm.NodeZ[y] - MainForm.w_floor[x]) < 0.01 && MainForm.NodeX[y] - MainForm.GravityX[x] >= -0.001) {
                        dy1[x] = (MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]);
                        y1[x] = y;
                    }
                    // y2 keeps the nearest node with X no more than 0.001 above the gravity X.
                    if ((MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]) < dy2[x] && Math.Abs(MainForm.NodeZ[y] - MainForm.w_floor[x]) < 0.01 && MainForm.NodeX[y] - MainForm.GravityX[x] <= 0.001) {
                        dy2[x] = (MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]);
                        y2[x] = y;
                    }
                }
            }
            // Second pass, once all floors are searched; it replaces a floor's picks only when one
            // of its four distances is exactly zero.
            for (x = 1; x <= MainForm.floor_number; x++) {
                // A squared distance of exactly 0 means a node sits right on the centre. In that
                // case all four slots get one nearest node at floor height (within 0.01) and zero
                // distances.
                if (dx1[x] == 0 || dx2[x] == 0 || dy1[x] == 0 || dy2[x] == 0) {
                    // Shown once for each floor that takes this path, so several floors give
                    // several messages.
                    MessageBox.Show("重心の正確な座標を特定できなかったため近傍の節点を重心位置として計算します");
                    // Restarting from 1000 keeps the previous floor's result from limiting this
                    // floor's search.
                    d = 1000;// =カットオフ値
                    for (int y = 1; y <= MainForm.EleInc; y++) {
                        if ((MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]) < d && Math.Abs(MainForm.NodeZ[y] - MainForm.w_floor[x]) < 0.01)/*過去の最短距離(始めは適当な値をいれておく)に対し近くに節点が見つかった場合*/
                        {
                            d = (MainForm.NodeX[y] - MainForm.GravityX[x]) * (MainForm.NodeX[y] - MainForm.GravityX[x]) + (MainForm.NodeY[y] - MainForm.GravityY[x]) * (MainForm.NodeY[y] - MainForm.GravityY[x]);
                            di = y;//節点番号を記憶する．得た座標ではなく，節点の番号のほうが後々扱いやすい
                        }
                    }
                    // All four slots get the same node and zero distances, so the -g data for this
                    // floor names one node four times.
                    x1[x] = di;
                    x2[x] = di;
                    y1[x] = di;
                    y2[x] = di;
                    dx1[x] = 0;
                    dx2[x] = 0;
                    dy1[x] = 0;
                    dy2[x] = 0;
                }
            }
            #endregion
            // Under UfoMode the base condition list is rebuilt with a third item, which enables
            // the anchor input and the -anker argument.
            if (MainForm.UfoMode) {
                comboBox2.Items.Clear();
                comboBox2.Items.Add("固定");
                comboBox2.Items.Add("フリー");
                comboBox2.Items.Add("UFO-E");
            }
            
        }

        /// <summary>
        /// Opens a new, non-modal file_name window on every click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            file_name f = new file_name();
            f.Show();
        }

        /// <summary>
        /// Only hides the window, through OnClosing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e) {

            string[] read_data = new string[1000];
            DialogResult retry = MessageBox.Show("試計算を開始しますか？", "計算開始", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (retry == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }

            // The load.csv lines here are the same as in the full run, but no output names are
            // derived and default1 is not reset.
            if (wave.SelectedIndex < 2) {       //JMA以外
                if (wave.SelectedIndex == 0) {      //極稀地震の場合

                    //荷重csvの書き換え
                    FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                    using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                    if (direction.SelectedIndex == 0) {     //X方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                // Same layout and values as the full run, e.g. textBox1 "0.9" and
                                // soil index 0 give "1, BSL1_d.csv, 100, 1, 0.9".
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                break;
                        }
                    } else {                            //Y方向の場合
                        switch (soil.SelectedIndex) {
                            case 0://第1種地盤
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text));
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                break;
                        }
                    }
                    standoutFile2.Close();
                } else if (wave.SelectedIndex == 1) {           //稀地震の場合
                    //荷重csvの書き換え
                    FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                    using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                    if (direction.SelectedIndex == 0) {     //X方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                // Same 0.2 scaling as the full run: textBox1 "1" writes 0.2.
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                break;
                        }
                    } else {                            //Y方向の場合
                        switch (soil.SelectedIndex) {       //地盤条件ごとの場合分け
                            case 0://第1種地盤
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL1_d.csv, 100, 1, 0\r\n");
                                break;
                            case 1://第2種地盤
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL2_d.csv, 100, 1, 0\r\n");
                                break;
                            case 2://第3種地盤
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, {0}\r\n", Double.Parse(textBox1.Text) * 0.2);
                                standoutFile2.Write("1, BSL3_d.csv, 100, 1, 0\r\n");
                                break;
                        }
                    }
                    standoutFile2.Close();
                }
            } else {         //JMAの場合
                //入力設定修正（時刻歴なしの場合）
                //初期設定で[functionをfunction2に]，[エネルギー出力有無を1に]変更
                FileStream inputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Open);      //ファイルを開く(バイナリ読み込み)
                using StreamReader standinFile1 = new StreamReader(inputFile1, Encoding.Default);            //標準文字コードで読む
                int i1;             //tempがあるiで書き換えたデータの本数を数える(0から)
                read_data[0] = standinFile1.ReadLine();
                // Same time-based first field as the full run: "30" gives 3000000.
                read_data[0] = (int.Parse(time.Text) * 100000) + "," + read_data[0].Split(',')[1] + "," + read_data[0].Split(',')[2];
                i1 = 0;             //0行目のみ読んでいる
                while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
                {
                    i1++;                                  //次の行に移動
                    read_data[i1] = standinFile1.ReadLine();
                }
                standinFile1.Close();

                //Default.iniの書き換え
                FileStream outputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Create);
                StreamWriter standoutFile1 = new StreamWriter(outputFile1, Encoding.Default);

                int i2 = 0;
                while (i2 <= i1)/*Pico::=0 or 0=<i<=Pico*/
                {
                    standoutFile1.WriteLine(read_data[i2]);
                    i2++;
                }
                standoutFile1.Close();

                //荷重csvファイルの書き換え
                FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                // The wave path comes from the startup folder minus its last 7 characters plus
                // \studio\wave\, so the startup path must be at least 7 characters long. Type is
                // always 1 and the magnitude is textBox1 without the descriptor's phase.
                standoutFile2.Write("1,\"" + Application.StartupPath.Remove(Application.StartupPath.Length - 7, 7) + "\\studio\\wave\\" + load_x[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text));
                standoutFile2.Write("1,\"" + Application.StartupPath.Remove(Application.StartupPath.Length - 7, 7) + "\\studio\\wave\\" + load_y[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text));
                standoutFile2.Write("1,\"" + Application.StartupPath.Remove(Application.StartupPath.Length - 7, 7) + "\\studio\\wave\\" + load_z[wave.SelectedIndex - 2] + ",{0}\r\n", Double.Parse(textBox1.Text));
                standoutFile2.Close();
                wallstat1.calc.default1 = Application.StartupPath + "\\default1.ini";
            }

            // Trial defaults are out.trj and dataout.csv. No numbered suffix is added, so an
            // existing out.trj name is passed as is.
            if (model == "") { model = Application.StartupPath + "\\test.mod"; }
            if (parm == "") { parm = Application.StartupPath + "\\parm.csv"; }
            if (load == "") { load = Application.StartupPath + "\\load.csv"; }
            if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\out.trj"; }
            if (dataout == "") { dataout = Application.StartupPath + "\\dataout.csv"; }
            // Trial runs default an empty default1 to default.ini, but the JMA branch above has
            // already set it to default1.ini.
            if (default1 == "") { default1 = Application.StartupPath + "\\default.ini"; }
            // -calc 1 marks the trial mode; the command has no -g floor data and always uses -mode
            // 1, ignoring checkBox1.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", "-t \"" + model + "\" -o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -df 1 -calc 1 -mode 1 ");
            // Cleared as in the full run, so the next run derives its names afresh.
            TrajectoryPath = "";
            dataout = "";
        }

        /// <summary>
        /// Shows or hides both friction inputs and their labels together; the designer starts
        /// checkBox3 hidden.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e) {
            if (checkBox3.Checked) {
                label8.Visible = true;
                label9.Visible = true;
                textBox2.Visible = true;
                textBox3.Visible = true;
            } else {
                label8.Visible = false;
                label9.Visible = false;
                textBox2.Visible = false;
                textBox3.Visible = false;
            }
        }
#endregion

        #region プッシュオーバー
        /// <summary>
        /// Full pushover run. The confirmation defaults to Cancel. Then default1.ini is edited,
        /// load.csv is written (and ai.csv for the Ai mode), empty paths are defaulted and calc.exe
        /// is launched, after which the window hides.
        /// </summary>
        private void button4_Click(object sender, EventArgs e) {
            // Indexed by floor from 2 to floor_number, so the floor count must stay below 100.
            double[] speed_ai = new double[100];//層せん断力後速度

            string[] read_data = new string[1000];
            DialogResult retry = MessageBox.Show("計算を開始しますか？（数十分かかる場合があります）", "計算開始", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (retry == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }
            // All three boxes are parsed before any file is touched, so non-numeric text throws
            // with default1.ini still intact.
            double ld = double.Parse(textBox4.Text);
            double lp = double.Parse(textBox5.Text);
            double h = double.Parse(h_value.Text);

            //入力設定修正
            //初期設定で[functionをfunction2に]，[エネルギー出力有無を1に]変更
            FileStream inputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Open);      //ファイルを開く(バイナリ読み込み)
            using StreamReader standinFile1 = new StreamReader(inputFile1, Encoding.Default);            //標準文字コードで読む
            int i1;         //tempがあるiで書き換えたデータの本数を数える(0から)
            read_data[0] = standinFile1.ReadLine();
            read_data[0] = (int.Parse(textBox7.Text) * 100000) + "," + read_data[0].Split(',')[1] + "," + read_data[0].Split(',')[2];
            //0行目は時刻歴ルートに関するもので，使わないので読まない
            read_data[1] = standinFile1.ReadLine();/*1行目を読む*/    //tempにデータを一時代入
            i1 = 1;         //0-1の2本を読んでいる
            while (standinFile1.Peek() > -1)              //ファイルの終端まで* //Peek→次に読む文字を返す
            {
                i1++;                                  //次の行に移動
                read_data[i1] = standinFile1.ReadLine();
            }
            if (i1 >= 2) {
                if (int.Parse(read_data[2].Split(',')[0]) == 1) {
                    //すべり機構の有無読み取り
                    read_data[2] = "0," + textBox2.Text + "," + textBox3.Text;
                }
            }
            standinFile1.Close();

            //Default.iniの書き換え
            FileStream outputFile1 = new FileStream(Application.StartupPath + "\\default1.ini", System.IO.FileMode.Create);
            StreamWriter standoutFile1 = new StreamWriter(outputFile1, Encoding.Default);

            int i2 = 0;
            while (i2 <= i1)/*Pico::=0 or 0=<i<=Pico*/
            {
                standoutFile1.WriteLine(read_data[i2]);
                i2++;
            }
            standoutFile1.Close();

            // comboBox1 item 0 uses an Ai shear distribution read from ai.csv; item 1 applies a
            // uniform lateral G given by the speed box.
            if (comboBox1.SelectedIndex == 0) {
                //荷重csvファイルの書き換え
                FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                if (push_direction.SelectedIndex == 0) {
                    // The type 6 line referencing ai.csv goes on the push direction's line (first
                    // for X, second for Y); the other lines are type 3 with zeros.
                    standoutFile2.Write("6, ai.csv, 0, 0, 0\r\n");
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                } else {
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                    standoutFile2.Write("6, ai.csv, 0, 0, 0\r\n");
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                }
                standoutFile2.Close();

                //Aicsvファイルの書き換え
                FileStream outputFile3 = new FileStream(Application.StartupPath + "\\ai.csv", System.IO.FileMode.Create);
                StreamWriter standoutFile3 = new StreamWriter(outputFile3, Encoding.Default);
                // ai.csv has three lines: the floor count, the floor heights, and the speed
                // followed by the Ai factors.
                standoutFile3.Write(wallstat1.MainForm.floor_number.ToString()+ "\r\n");
                for (int i3 = 1; i3 <= wallstat1.MainForm.floor_number; i3++) {
                    // Each height is followed by a comma, so the line ends with one, e.g. heights
                    // 2.9 and 5.8 give "2.9,5.8,".
                    standoutFile3.Write(wallstat1.MainForm.w_floor[i3] + ",");
                }
                standoutFile3.Write("\r\n");
                // The third line starts with the raw speed text; only floors 2 and up get a
                // computed factor, each written after a comma.
                standoutFile3.Write(speed.Text);
                for (int i3 = 2; i3 <= wallstat1.MainForm.floor_number; i3++) {
                    // qb1 is the total weight of all floors; qb2 is the weight of floor i3 and
                    // every floor above it.
                    double qb1 = 0, qb2 = 0;
                    for (int i4 = 1; i4 <= wallstat1.MainForm.floor_number; i4++) {
                        qb1 = qb1 + wallstat1.MainForm.w_weight[i4];
                    }
                    for (int i4 = i3 + 1; i4 <= wallstat1.MainForm.floor_number; i4++) {
                        qb2 = qb2 + wallstat1.MainForm.w_weight[i4];
                    }
                    qb2 = qb2 + wallstat1.MainForm.w_weight[i3];

                    // Computes 1 + (1/√α − α)·2T/(1+3T) with α = qb2/qb1 and T = 0.03·h. Example:
                    // two floors of equal weight and h 5.8 give α 0.5, 2T/(1+3T) = 0.348/1.522 ≈
                    // 0.229, and a factor ≈ 1 + 0.914 × 0.229 ≈ 1.209.
                    speed_ai[i3] = 1 + (1 / Math.Sqrt(qb2 / qb1) - qb2 / qb1) * 2 * 0.03 * h / (1 + 0.09 * h);
                    standoutFile3.Write("," + speed_ai[i3].ToString());
                }
                standoutFile3.Close();
            } else if (comboBox1.SelectedIndex == 1) {//横Gの場合
                FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
                using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
                if (push_direction.SelectedIndex == 0) {
                    // The speed value goes as the last field on the push direction's line, e.g.
                    // speed "0.1" with X gives "3, 0, 0, 0, 0.1".
                    standoutFile2.Write("3, 0, 0, 0, {0}\r\n", Double.Parse(speed.Text));
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                } else {
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                    standoutFile2.Write("3, 0, 0, 0, {0}\r\n", Double.Parse(speed.Text));
                    standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                }
                standoutFile2.Close();
            }

            // Unlike the earthquake run, no numbered suffix is added and the paths are not cleared
            // afterwards, so a later run reuses the same output names.
            if (model == "") { model = Application.StartupPath + "\\test.mod"; }
            if (parm == "") { parm = Application.StartupPath + "\\parm.csv"; }
            if (load == "") { load = Application.StartupPath + "\\load.csv"; }
            if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\out.trj"; }
            if (dataout == "") { dataout = Application.StartupPath + "\\dataout.csv"; }
            if (default1 == "") { default1 = Application.StartupPath + "\\default1.ini"; }

            string argument = "";
            if (!checkBox1.Checked) {
                // -ld and -lp are written with five decimals, e.g. 0.5 becomes 0.50000 and the
                // hidden textBox5's 80 becomes 80.00000. -is passes textBox6's text unparsed.
                argument = "-t \"" + model + "\" -o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -ld " + ld.ToString("F5") + " -lp " + lp.ToString("F5") + " -is " + textBox6.Text + " -mode 1 ";
                argument = argument + " -g " + wallstat1.MainForm.floor_number.ToString();
                // Same -g layout as the earthquake run: eight numbers per floor from the calc_Load
                // node search.
                for (int i = 1; i <= wallstat1.MainForm.floor_number; i++) {
                    argument = argument +" "+ x1[i].ToString() +" "+ x2[i].ToString() +" "+ y1[i].ToString() +" "+ y2[i].ToString() +" "+ dx1[i].ToString("F3") +" "+ dx2[i].ToString("F3") +" "+ dy1[i].ToString("F3") +" "+ dy2[i].ToString("F3");
                }
                System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", argument);
            } else {
                // The continuation mode drops -t and -is and uses -mode 2.
                argument = "-o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -ld " + ld.ToString("F5") + " -lp " + lp.ToString("F5") + " -mode 2 ";
                argument = argument + " -g " + wallstat1.MainForm.floor_number.ToString();
                for (int i = 1; i <= wallstat1.MainForm.floor_number; i++) {
                    argument = argument + " " + x1[i].ToString() + " " + x2[i].ToString() + " " + y1[i].ToString() + " " + y2[i].ToString() + " " + dx1[i].ToString("F3") + " " + dx2[i].ToString("F3") + " " + dy1[i].ToString("F3") + " " + dy2[i].ToString("F3");
                }
                System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", argument);
            }
            // Hides the window through OnClosing right after launching.
            this.Close();
        }

        /// <summary>
        /// Same as button1: a new file_name window on every click.
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            file_name f = new file_name();
            f.Show();
        }

        /// <summary>
        /// Only hides the window, through OnClosing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Trial pushover run. It always writes the lateral G load lines, whatever comboBox1 says,
        /// leaves default1.ini untouched and launches with -calc 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {
            DialogResult retry = MessageBox.Show("試計算を開始しますか？", "計算開始", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (retry == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }
            FileStream outputFile2 = new FileStream(Application.StartupPath + "\\load.csv", System.IO.FileMode.Create);
            using StreamWriter standoutFile2 = new StreamWriter(outputFile2, Encoding.Default);
            // Push direction X puts the speed on the first line, Y on the second; e.g. speed "10"
            // with Y gives "3, 0, 0, 0, 10" as line two.
            if (push_direction.SelectedIndex == 0) {
                standoutFile2.Write("3, 0, 0, 0, {0}\r\n", Double.Parse(speed.Text));
                standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                standoutFile2.Write("3, 0, 0, 0, 0\r\n");
            } else {
                standoutFile2.Write("3, 0, 0, 0, 0\r\n");
                standoutFile2.Write("3, 0, 0, 0, {0}\r\n", Double.Parse(speed.Text));
                standoutFile2.Write("3, 0, 0, 0, 0\r\n");
            }
            standoutFile2.Close();
            if (model == "") { model = Application.StartupPath + "\\test.mod"; }
            if (parm == "") { parm = Application.StartupPath + "\\parm.csv"; }
            if (load == "") { load = Application.StartupPath + "\\load.csv"; }
            if (TrajectoryPath == "") { TrajectoryPath = Application.StartupPath + "\\out.trj"; }
            if (dataout == "") { dataout = Application.StartupPath + "\\dataout.csv"; }
            // An empty default1 becomes default.ini here, while the full pushover run uses
            // default1.ini.
            if (default1 == "") { default1 = Application.StartupPath + "\\default.ini"; }
            System.Diagnostics.Process.Start(Application.StartupPath + "\\calc.exe", "-t \"" + model + "\" -o \"" + TrajectoryPath + "\" -p \"" + parm + "\" -d \"" + dataout + "\" -i \"" + default1 + "\" -df 1 -calc 1  -mode 1");
        }

        /// <summary>
        /// Resets the speed box on every change: 10 kN/sec for the Ai mode, 0.1 g/sec for lateral
        /// G, replacing any typed value.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBox1.SelectedIndex == 0) {
                label6.Text = "kN/sec";
                speed.Text = "10";
            } else {
                label6.Text = "g/sec";
                speed.Text = "0.1";
            }
        }

        /// <summary>
        /// Selection 1 shows both friction inputs and resets textBox2 to 0.5, leaving textBox3's
        /// text as it is. The first item hides them all.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBox2.SelectedIndex == 1) {
                label8.Visible = true;
                label8.Text = "静止摩擦";
                label9.Visible = true;
                textBox2.Visible = true;
                textBox2.Text = "0.5";
                textBox3.Visible = true;
                label22.Visible = false;
            }else if (comboBox2.SelectedIndex == 2) {
                label8.Visible = true;
                label8.Text = "アンカー";
                textBox2.Visible = true;
                textBox2.Text = "20";
                label22.Visible = true;
            } else {
                label8.Visible = false;
                label9.Visible = false;
                textBox2.Visible = false;
                textBox3.Visible = false;
                label22.Visible = false;
            }
        }
#endregion

        #region フォームデザイナ
        /// <summary>
        /// Container for components needing disposal; Dispose releases it only when it has been
        /// created.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Inputs read by the handlers: textBox1 magnitude, time duration for loaded waves,
        /// textBox2/textBox3 friction or anchor values, textBox4 -ld, textBox5 -lp, textBox6 -is,
        /// textBox7 pushover duration, h_value building height, speed load rate.
        /// </summary>
        private ComboBox direction;
        private ComboBox wave;
        private Button button14;
        private Label direction_label;
        private Label label24;
        private ComboBox soil;
        private Label soil_label;
        private TextBox textBox1;
        private Label label3;
        private Button button1;
        private Button button2;
        private CheckBox checkBox1;
        private Button button3;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private CheckBox checkBox2;
        private Label label2;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private ComboBox push_direction;
        private Label label4;
        private TextBox speed;
        private Label label6;
        private Label label5;
        private ComboBox comboBox1;
        private Label label7;
        private TextBox time;
        private Label time2;
        private Label time1;
        private TextBox textBox3;
        private TextBox textBox2;
        private Label label9;
        private Label label8;
        private CheckBox checkBox3;
        private TextBox textBox4;
        private Label label11;
        private GroupBox groupBox1;
        private TextBox textBox5;
        private Label label10;
        private Label label13;
        private Label label12;
        private Label label14;
        private TextBox h_value;
        private Label label15;
        private TextBox textBox6;
        private Label label17;
        private Label label16;
        private TextBox textBox7;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private ComboBox comboBox2;
        private Label label22;

        /// <summary>
        /// Standard form disposal: components first when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the handlers. The wave items set here are
        /// replaced by calc_Load, and comboBox1 and push_direction get their selections there too.
        /// </summary>
        private void InitializeComponent() {
            this.direction = new ComboBox();
            this.wave = new ComboBox();
            this.button14 = new Button();
            this.direction_label = new Label();
            this.label24 = new Label();
            this.soil = new ComboBox();
            this.soil_label = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.checkBox1 = new CheckBox();
            this.button3 = new Button();
            this.label1 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.comboBox2 = new ComboBox();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.checkBox3 = new CheckBox();
            this.time = new TextBox();
            this.time2 = new Label();
            this.label21 = new Label();
            this.time1 = new Label();
            this.tabPage2 = new TabPage();
            this.h_value = new TextBox();
            this.label15 = new Label();
            this.groupBox1 = new GroupBox();
            this.textBox7 = new TextBox();
            this.label18 = new Label();
            this.textBox5 = new TextBox();
            this.label19 = new Label();
            this.textBox4 = new TextBox();
            this.label10 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.textBox6 = new TextBox();
            this.speed = new TextBox();
            this.checkBox2 = new CheckBox();
            this.label17 = new Label();
            this.label6 = new Label();
            this.label20 = new Label();
            this.label2 = new Label();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.comboBox1 = new ComboBox();
            this.push_direction = new ComboBox();
            this.label7 = new Label();
            this.label16 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label22 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // direction
            // 
            this.direction.FormattingEnabled = true;
            this.direction.Items.AddRange(new object[] { "X方向", "Y方向" });
            this.direction.Location = new Point(69, 66);
            this.direction.Name = "direction";
            this.direction.Size = new Size(80, 20);
            this.direction.TabIndex = 34;
            this.direction.Text = "X方向";
            // 
            // wave
            // 
            this.wave.FormattingEnabled = true;
            this.wave.Items.AddRange(new object[] { "極稀地震", "稀地震", "JMA神戸", "JMA輪島" });
            this.wave.Location = new Point(69, 14);
            this.wave.Name = "wave";
            this.wave.Size = new Size(134, 20);
            this.wave.TabIndex = 33;
            this.wave.Text = "極稀地震";
            this.wave.SelectedIndexChanged += new EventHandler(this.wave_SelectedIndexChanged);
            // 
            // button14
            // 
            this.button14.Location = new Point(178, 281);
            this.button14.Name = "button14";
            this.button14.Size = new Size(78, 31);
            this.button14.TabIndex = 32;
            this.button14.Text = "計算開始";
            this.button14.Click += new EventHandler(this.button14_Click);
            // 
            // direction_label
            // 
            this.direction_label.AutoSize = true;
            this.direction_label.Location = new Point(38, 69);
            this.direction_label.Name = "direction_label";
            this.direction_label.Size = new Size(29, 12);
            this.direction_label.TabIndex = 36;
            this.direction_label.Text = "方向";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(27, 17);
            this.label24.Name = "label24";
            this.label24.Size = new Size(41, 12);
            this.label24.TabIndex = 35;
            this.label24.Text = "地震動";
            // 
            // soil
            // 
            this.soil.FormattingEnabled = true;
            this.soil.Items.AddRange(new object[] { "第1種地盤", "第2種地盤", "第3種地盤" });
            this.soil.Location = new Point(69, 40);
            this.soil.Name = "soil";
            this.soil.Size = new Size(80, 20);
            this.soil.TabIndex = 34;
            this.soil.Text = "第1種地盤";
            // 
            // soil_label
            // 
            this.soil_label.AutoSize = true;
            this.soil_label.Location = new Point(16, 43);
            this.soil_label.Name = "soil_label";
            this.soil_label.Size = new Size(53, 12);
            this.soil_label.TabIndex = 36;
            this.soil_label.Text = "地盤条件";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(209, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(30, 19);
            this.textBox1.TabIndex = 37;
            this.textBox1.Text = "1";
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(245, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "倍";
            // 
            // button1
            // 
            this.button1.Location = new Point(162, 54);
            this.button1.Name = "button1";
            this.button1.Size = new Size(77, 32);
            this.button1.TabIndex = 38;
            this.button1.Text = "入出力設定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(100, 281);
            this.button2.Name = "button2";
            this.button2.Size = new Size(66, 31);
            this.button2.TabIndex = 32;
            this.button2.Text = "キャンセル";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(150, 318);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(106, 16);
            this.checkBox1.TabIndex = 39;
            this.checkBox1.Text = "前回計算の継続";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new Point(178, 217);
            this.button3.Name = "button3";
            this.button3.Size = new Size(77, 32);
            this.button3.TabIndex = 40;
            this.button3.Text = "試計算";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(99, 252);
            this.label1.Name = "label1";
            this.label1.Size = new Size(156, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "※初回は試計算をお勧めします";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(7, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(272, 375);
            this.tabControl1.TabIndex = 42;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.comboBox2);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.checkBox3);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.button14);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.wave);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.direction);
            this.tabPage1.Controls.Add(this.time);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.soil);
            this.tabPage1.Controls.Add(this.time2);
            this.tabPage1.Controls.Add(this.soil_label);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.time1);
            this.tabPage1.Controls.Add(this.direction_label);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(264, 349);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "地震動入力";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "固定", "フリー" });
            this.comboBox2.Location = new Point(69, 116);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(80, 20);
            this.comboBox2.TabIndex = 45;
            this.comboBox2.Text = "固定";
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(129, 167);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(37, 19);
            this.textBox3.TabIndex = 44;
            this.textBox3.Text = "0.4";
            this.textBox3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(129, 142);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(37, 19);
            this.textBox2.TabIndex = 44;
            this.textBox2.Text = "0.5";
            this.textBox2.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(82, 169);
            this.label9.Name = "label9";
            this.label9.Size = new Size(41, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "動摩擦";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(70, 146);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 12);
            this.label8.TabIndex = 43;
            this.label8.Text = "静止摩擦";
            this.label8.Visible = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(29, 226);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(73, 16);
            this.checkBox3.TabIndex = 42;
            this.checkBox3.Text = "脚部フリー";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            // 
            // time
            // 
            this.time.Location = new Point(69, 92);
            this.time.Name = "time";
            this.time.Size = new Size(42, 19);
            this.time.TabIndex = 37;
            this.time.Text = "30";
            this.time.TextAlign = HorizontalAlignment.Right;
            this.time.Visible = false;
            // 
            // time2
            // 
            this.time2.AutoSize = true;
            this.time2.Location = new Point(117, 95);
            this.time2.Name = "time2";
            this.time2.Size = new Size(17, 12);
            this.time2.TabIndex = 35;
            this.time2.Text = "秒";
            this.time2.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(14, 119);
            this.label21.Name = "label21";
            this.label21.Size = new Size(53, 12);
            this.label21.TabIndex = 36;
            this.label21.Text = "脚部条件";
            // 
            // time1
            // 
            this.time1.AutoSize = true;
            this.time1.Location = new Point(14, 95);
            this.time1.Name = "time1";
            this.time1.Size = new Size(53, 12);
            this.time1.TabIndex = 36;
            this.time1.Text = "計算時間";
            this.time1.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.h_value);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.textBox6);
            this.tabPage2.Controls.Add(this.speed);
            this.tabPage2.Controls.Add(this.checkBox2);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Controls.Add(this.comboBox1);
            this.tabPage2.Controls.Add(this.push_direction);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(264, 349);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "プッシュオーバー";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // h_value
            // 
            this.h_value.Location = new Point(95, 113);
            this.h_value.Name = "h_value";
            this.h_value.Size = new Size(51, 19);
            this.h_value.TabIndex = 53;
            this.h_value.Text = "5.8";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(40, 116);
            this.label15.Name = "label15";
            this.label15.Size = new Size(49, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "建物高さ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox7);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.textBox5);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new Point(15, 144);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(185, 75);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "終了条件";
            // 
            // textBox7
            // 
            this.textBox7.Location = new Point(80, 47);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(51, 19);
            this.textBox7.TabIndex = 56;
            this.textBox7.Text = "30";
            this.textBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(134, 50);
            this.label18.Name = "label18";
            this.label18.Size = new Size(17, 12);
            this.label18.TabIndex = 54;
            this.label18.Text = "秒";
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(82, 79);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(51, 19);
            this.textBox5.TabIndex = 50;
            this.textBox5.Text = "80";
            this.textBox5.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(21, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 12);
            this.label19.TabIndex = 55;
            this.label19.Text = "計算時間";
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(80, 22);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(51, 19);
            this.textBox4.TabIndex = 50;
            this.textBox4.Text = "0.5";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(24, 82);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 48;
            this.label10.Text = "荷重低下";
            this.label10.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(139, 82);
            this.label13.Name = "label13";
            this.label13.Size = new Size(11, 12);
            this.label13.TabIndex = 48;
            this.label13.Text = "%";
            this.label13.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(157, 40);
            this.label14.Name = "label14";
            this.label14.Size = new Size(15, 12);
            this.label14.TabIndex = 48;
            this.label14.Text = "or";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(134, 25);
            this.label12.Name = "label12";
            this.label12.Size = new Size(14, 12);
            this.label12.TabIndex = 48;
            this.label12.Text = "m";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(22, 25);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 48;
            this.label11.Text = "層間変形";
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(95, 88);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(51, 19);
            this.textBox6.TabIndex = 50;
            this.textBox6.Text = "1";
            // 
            // speed
            // 
            this.speed.Location = new Point(95, 63);
            this.speed.Name = "speed";
            this.speed.Size = new Size(51, 19);
            this.speed.TabIndex = 50;
            this.speed.Text = "0.1";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(151, 323);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(100, 16);
            this.checkBox2.TabIndex = 49;
            this.checkBox2.Text = "引き続きプッシュ";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(148, 92);
            this.label17.Name = "label17";
            this.label17.Size = new Size(23, 12);
            this.label17.TabIndex = 48;
            this.label17.Text = "sec";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(148, 67);
            this.label6.Name = "label6";
            this.label6.Size = new Size(23, 12);
            this.label6.TabIndex = 48;
            this.label6.Text = "g/s";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(148, 116);
            this.label20.Name = "label20";
            this.label20.Size = new Size(14, 12);
            this.label20.TabIndex = 48;
            this.label20.Text = "m";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(94, 267);
            this.label2.Name = "label2";
            this.label2.Size = new Size(156, 12);
            this.label2.TabIndex = 48;
            this.label2.Text = "※初回は試計算をお勧めします";
            // 
            // button4
            // 
            this.button4.Location = new Point(173, 286);
            this.button4.Name = "button4";
            this.button4.Size = new Size(78, 31);
            this.button4.TabIndex = 42;
            this.button4.Text = "計算開始";
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new Point(173, 232);
            this.button5.Name = "button5";
            this.button5.Size = new Size(77, 32);
            this.button5.TabIndex = 47;
            this.button5.Text = "試計算";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new Point(95, 286);
            this.button6.Name = "button6";
            this.button6.Size = new Size(66, 31);
            this.button6.TabIndex = 43;
            this.button6.Text = "キャンセル";
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new Point(181, 72);
            this.button7.Name = "button7";
            this.button7.Size = new Size(77, 32);
            this.button7.TabIndex = 46;
            this.button7.Text = "入出力設定";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "Ai分布", "全節点に横G" });
            this.comboBox1.Location = new Point(95, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(100, 20);
            this.comboBox1.TabIndex = 44;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // push_direction
            // 
            this.push_direction.FormattingEnabled = true;
            this.push_direction.Items.AddRange(new object[] { "X方向", "Y方向" });
            this.push_direction.Location = new Point(95, 37);
            this.push_direction.Name = "push_direction";
            this.push_direction.Size = new Size(80, 20);
            this.push_direction.TabIndex = 44;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(36, 14);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 45;
            this.label7.Text = "加力方法";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(36, 92);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 45;
            this.label16.Text = "静止時間";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(36, 67);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "加力速度";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(60, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "方向";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(172, 146);
            this.label22.Name = "label22";
            this.label22.Size = new Size(17, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "本";
            this.label22.Visible = false;
            // 
            // calc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 393);
            this.Controls.Add(this.tabControl1);
            this.Name = "calc";
            this.Text = "計算設定";
            this.Load += new EventHandler(this.calc_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
