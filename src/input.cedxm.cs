/*
 * Reads an XML building model and turns its columns and horizontal members into a numbered
 * node-and-spring frame held in MainForm's static arrays, then writes that frame to frame1.csv in
 * the startup folder. Floor levels, the grid module and a grid origin are read first, because the
 * column and beam filters and the later snapping steps all measure against them. Columns are
 * appended first and beams after them, so the counters saved between the two passes mark where one
 * group ends and the next begins. Joint hardware codes are looked up in the CEDXM connection
 * tables. Any parameter id not yet known is added to the parm_* arrays and appended to parm.csv.
 * Coordinates are then snapped according to the CEDXM flags, bounds are measured, and every member
 * is written out.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace wallstat1
{
    public partial class input
    {
        /// <summary>
        /// Expects the CEDXM flags, tolerances and connection tables to be filled before the call.
        /// MainForm.SprInc and MainForm.EleInc are only ever incremented here, never reset, and the
        /// later loops treat springs from 1 to column_sprinc as columns. Loading therefore assumes
        /// both counters start at zero. All MainForm node and spring arrays are used from index 1
        /// upward.
        /// </summary>
        public static void LoadFrame(string cedxm_file)
        {
            // These count the members seen so far that carry hardware at one end. The lists of
            // hardware product codes hold entries only for ends that have hardware, so a member's
            // own position cannot index them; these counters are used instead. Starting at -1
            // makes the first increment give index 0.
            int col_id = -1;
            int beam_id = -1;
            bool use = false;
            // Holds one flag per horizontal member position, set by the overlap pass when that
            // member should be skipped. The size is fixed, so member positions must stay below
            // 10000.
            bool[] side_del = new bool[10000];
            // Scratch coordinates for the overlap pass: dx and dy hold the start and end points of
            // member i, and dx2 and dy2 hold those of the member it is compared with. All four are
            // raw file values, not divided by 1000.
            double[] dx = new double[3];
            double[] dy = new double[3];
            double[] dx2 = new double[3];
            double[] dy2 = new double[3];
            //物件ファイルを開く
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch DTDs or other external resources that the file
            // refers to; only the file's own content is parsed.
            doc.XmlResolver = null;
            doc.Load(cedxm_file);
            // One id per accepted member, shared by the column pass and the beam pass. Both nodes
            // of a member receive the same UnitID.
            int input_id = 1;

            //フロアレベルと実質の階数を取得
            XmlNodeList node1_1 = doc.SelectNodes("//CADIF/物件情報/構造基準レベル");
            // Only the first structural base level element is read, and its floor count attribute
            // sets how many level entries are read below. If the element is missing, ele is null
            // and the next line throws.
            XmlElement ele = (XmlElement)node1_1.Item(0);
            FloorTotal = int.Parse(ele.GetAttribute("階数"));
            // For example, a floor count of "3" gives FloorTotal 3, floor_number 2, and levels
            // flr[0] to flr[2].
            MainForm.floor_number = FloorTotal - 1;
            int i;
            for (i = 0; i < FloorTotal; i++)
            {
                XmlNodeList node1_2 = doc.SelectNodes("//CADIF/物件情報/構造基準レベル/レベル");
                // Levels are stored in millimetres in the file and kept in metres here, so 2900
                // becomes 2.9. There must be at least FloorTotal level entries.
                flr[i] = double.Parse(node1_2[i].InnerXml) / 1000;
                MainForm.w_floor[i] = flr[i];
            }

            //モジュールを取得
            XmlNodeList node1_3 = doc.SelectNodes("//CADIF/入力点情報/通り芯/番付間距離");
            // The module comes from the grid spacing element's X and Y attributes when that
            // element exists. Otherwise the base module value is used for both axes. If neither
            // exists, only MainForm.module is set, to 0.91 m, and module_x and module_y are left
            // untouched.
            XmlElement ele2 = (XmlElement)node1_3.Item(0);
            XmlNodeList node1_4 = doc.SelectNodes("//CADIF/物件情報/基本モジュール");
            XmlNodeList node2_1 = doc.SelectNodes("//CADIF/物件情報/工事名称");
            // The project name is copied only when the element exists; otherwise MainForm.title
            // keeps its previous value.
            if (node2_1.Count != 0)
            {
                MainForm.title = node2_1[0].InnerXml;
            }
            if (ele2 != null)
            {
                module_x = double.Parse(ele2.GetAttribute("X"));
                module_y = double.Parse(ele2.GetAttribute("Y"));
                MainForm.module = module_x / 1000;
            }
            else if (node1_4.Count != 0)
            {
                module_x = double.Parse(node1_4[0].InnerXml);
                module_y = double.Parse(node1_4[0].InnerXml);
                MainForm.module = module_x / 1000;
            }
            else
            {
                MainForm.module = 0.91;
            }

            //番付けを取得（幅対面柱強制変位の区間を決めるため）
            XmlNodeList node1_5 = doc.SelectNodes("//CADIF/入力点情報/通り芯/X番付");
            // The X and Y grid coordinates are kept only when they are not a multiple of half a
            // module in whole millimetres. For example, with module 0.91 the divisor is 455: a
            // grid line at 1365 gives remainder 0 and is skipped, while one at 1500 is stored as
            // 1.5.
            XmlNodeList node1_6 = doc.SelectNodes("//CADIF/入力点情報/通り芯/X番付/座標");
            XmlNodeList node1_7 = doc.SelectNodes("//CADIF/入力点情報/通り芯/Y番付/座標");
            // xml_bx and xml_by are filled from index 1 because the count is incremented before
            // the store. After the loop, xml_bx_N is both the count and the last index used.
            xml_bx_N = 0;
            for (i = 0; i < node1_6.Count; i++)
            {
                // The cast truncates half the module, in millimetres, to an integer before the
                // remainder is taken. The grid value itself stays a double, so fractional
                // coordinates also give a non-zero remainder.
                if (double.Parse(node1_6[i].InnerXml) % (int)(MainForm.module / 2 * 1000) != 0)
                {
                    xml_bx_N++;
                    xml_bx[xml_bx_N] = double.Parse(node1_6[i].InnerXml) / 1000;
                }
            }
            xml_by_N = 0;
            for (i = 0; i < node1_7.Count; i++)
            {
                if (double.Parse(node1_7[i].InnerXml) % (int)(MainForm.module / 2 * 1000) != 0)
                {
                    xml_by_N++;
                    xml_by[xml_by_N] = double.Parse(node1_7[i].InnerXml) / 1000;
                }
            }

            //適当な原点を取得
            XmlNodeList node1_8 = doc.SelectNodes("//CADIF/入力点情報/通り芯/座標");
            // The first grid coordinate's point attribute is read as "x,y" in raw millimetres and
            // is not scaled. Every grid-snapping test later compares file millimetres against
            // start plus multiples of half a module.
            XmlElement ele8 = (XmlElement)node1_8.Item(0);
            if (ele8 != null)
            {
                string token_str = ele8.GetAttribute("点");
                string[] token2 = token_str.Split(',');
                start_x = double.Parse(token2[0]);
                start_y = double.Parse(token2[1]);
            }
            else
            {
                start_x = 0;
                start_y = 0;
            }

            // parm.csv must sit in the executable's folder. If it is missing, only a message is
            // shown, parm_N keeps whatever value it already had, and later code can still append
            // to a file of that name.
            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\parm.csv"))
            {
                MessageBox.Show("起動したフォルダにparm.csvがみつかりません");
            }
            else
            {
                try
                {
                    using StreamReader sr1 = new StreamReader(System.Windows.Forms.Application.StartupPath + @"\parm.csv", System.Text.Encoding.Default);
                    // parm_N is rebuilt from the file: each line adds one entry, and its first
                    // field becomes the id at positions 1 to parm_N. A line whose first field is
                    // not an integer, including an empty line, jumps to the catch block, leaving
                    // the entries read so far.
                    MainForm.parm_N = 0;
                    while (sr1.Peek() > -1)
                    {
                        string line = sr1.ReadLine();
                        string[] token;
                        token = line.Split(',');
                        MainForm.parm_N++; //材料特性のパラメータの数
                        MainForm.parm_id[MainForm.parm_N] = int.Parse(token[0]);
                    }
                    sr1.Close();
                }
                catch
                {
                    MessageBox.Show("parm.csvを開く際にエラーが生じました");
                }

            }
            
            //柱材
            XmlNodeList node5 = doc.SelectNodes("//CADIF/構造材情報/柱材/寸法/寸法1");
            XmlNodeList node3_1 = doc.SelectNodes("//CADIF/構造材情報/柱材/寸法/寸法2");
            XmlNodeList node6 = doc.SelectNodes("//CADIF/構造材情報/柱材/配置点");
            XmlNodeList node7 = doc.SelectNodes("//CADIF/構造材情報/柱材/上端/Z");
            XmlNodeList node8 = doc.SelectNodes("//CADIF/構造材情報/柱材/下端/Z");
            XmlNodeList node9 = doc.SelectNodes("//CADIF/構造材情報/柱材/種類/コード");
            XmlNodeList node10 = doc.SelectNodes("//CADIF/構造材情報/柱材/下端");
            XmlNodeList node11 = doc.SelectNodes("//CADIF/構造材情報/柱材/上端");
            XmlNodeList node12_1 = doc.SelectNodes("//CADIF/構造材情報/柱材/下端/CEDXM金物/CEDXM金物メーカー毎の金物製品コード");
            XmlNodeList node12_2 = doc.SelectNodes("//CADIF/構造材情報/柱材/上端/CEDXM金物/CEDXM金物メーカー毎の金物製品コード");

            // The loop runs over the shorter of the width and bottom-height lists, so columns with
            // no bottom-height element are never reached.
            for (i = 0; i < Math.Min(node5.Count, node8.Count); i++)
            {
                // Columns missing a width, a top height or a bottom height are skipped entirely.
                // They take no node, spring or input id.
                if (node5[i].InnerXml != "" && node7[i].InnerXml != "" && node8[i].InnerXml != "")
                {
                    XmlElement ele6 = (XmlElement)node6.Item(i);
                    string token_str = ele6.GetAttribute("点");
                    string[] token = token_str.Split(',');

                    // post_z is the top height and post_z2 the bottom height, both in metres. They
                    // are used only by the floor-level filter below.
                    double post_z = double.Parse(node7[i].InnerXml) / 1000;
                    double post_z2 = double.Parse(node8[i].InnerXml) / 1000;

                    bool cey1 = false;
                    bool cey2 = false;
                    bool cey3 = false;
                    // With mod3_1 on, a column is kept only if its plan position lies strictly
                    // within val3 millimetres of a half-module grid point, start plus module/2
                    // times k, with k from -100 to 99 on each axis. For example, with origin 0,
                    // module 910 and val3 10, x = 1372 passes because of the point at k = 3, which
                    // is 1365.
                    if (CEDXM.mod3_1)
                    {
                        for (int izx1 = -100; izx1 < 100; izx1++)
                        {
                            for (int izy1 = -100; izy1 < 100; izy1++)
                            {
                                if (double.Parse(token[0]) > start_x + module_x / 2 * izx1 - CEDXM.val3 &&
                                   double.Parse(token[0]) < start_x + module_x / 2 * izx1 + CEDXM.val3 &&
                                   double.Parse(token[1]) > start_y + module_y / 2 * izy1 - CEDXM.val3 &&
                                   double.Parse(token[1]) < start_y + module_y / 2 * izy1 + CEDXM.val3)
                                {
                                    cey1 = true;
                                }
                            }
                        }
                    }
                    // With mod4_1 on, both the top and the bottom must lie strictly within val4
                    // millimetres of some floor level. For example, with a level of 2.9 and val4
                    // 50, a top at 2.93 passes and a top at 2.96 does not.
                    if (CEDXM.mod4_1)
                    {
                        for (int izx1 = 0; izx1 < FloorTotal; izx1++)
                        {
                            if (post_z > flr[izx1] - CEDXM.val4 / 1000 && post_z < flr[izx1] + CEDXM.val4 / 1000) { cey2 = true; }
                        }
                        for (int izx1 = 0; izx1 < FloorTotal; izx1++)
                        {
                            if (post_z2 > flr[izx1] - CEDXM.val4 / 1000 && post_z2 < flr[izx1] + CEDXM.val4 / 1000) { cey3 = true; }
                        }
                    }
                    bool cen4;
                    // Only the listed type codes are accepted, compared as exact strings. The
                    // mod11 flag below accepts every type.
                    cen4 = (node9[i].InnerXml == "1" || node9[i].InnerXml == "2" || node9[i].InnerXml == "3" || node9[i].InnerXml == "4" || node9[i].InnerXml == "5" || node9[i].InnerXml == "6" || node9[i].InnerXml == "10" || node9[i].InnerXml == "15");
                    if (CEDXM.mod11) { cen4 = true; }
                    if (cen4)
                    {
                        if (cey1 || !(CEDXM.mod3_1))
                        {
                            // Each filter is applied only when its flag is on. With mod3_1 and
                            // mod4_1 both off, every column that has its dimensions and heights is
                            // accepted.
                            if ((cey2 && cey3 != false) || !(CEDXM.mod4_1)) //柱1本のとき
                            {
                                // Each accepted column adds one spring and two consecutive nodes.
                                // For example, from counters 0 and 0 the column becomes spring 1,
                                // with start node 1 and end node 2.
                                MainForm.SprInc++;
                                MainForm.EleInc += 2;

                                MainForm.UnitID[MainForm.EleInc - 1] = input_id;
                                MainForm.UnitID[MainForm.EleInc] = input_id;

                                // Width and height are stored on both nodes, but the output reads
                                // them from the start node only.
                                MainForm.BeamWidth[MainForm.EleInc - 1] = double.Parse(node5[i].InnerXml) / 1000;
                                MainForm.SectionHeight[MainForm.EleInc - 1] = double.Parse(node3_1[i].InnerXml) / 1000;
                                MainForm.BeamWidth[MainForm.EleInc] = double.Parse(node5[i].InnerXml) / 1000;
                                MainForm.SectionHeight[MainForm.EleInc] = double.Parse(node3_1[i].InnerXml) / 1000;
                                MainForm.NodeX[MainForm.EleInc - 1] = double.Parse(token[0]) / 1000;
                                MainForm.NodeY[MainForm.EleInc - 1] = double.Parse(token[1]) / 1000;
                                MainForm.NodeX[MainForm.EleInc] = double.Parse(token[0]) / 1000;
                                MainForm.NodeY[MainForm.EleInc] = double.Parse(token[1]) / 1000;

                                // The lower height always goes to the start node, EleInc-1, and
                                // the higher to the end node, whichever of the file's top and
                                // bottom values is larger. When the two are equal the else branch
                                // runs and both nodes get that height.
                                if (double.Parse(node8[i].InnerXml) < double.Parse(node7[i].InnerXml))
                                {
                                    MainForm.NodeZ[MainForm.EleInc] = double.Parse(node7[i].InnerXml) / 1000;
                                    MainForm.NodeZ[MainForm.EleInc - 1] = double.Parse(node8[i].InnerXml) / 1000;
                                    MainForm.StartNode[MainForm.SprInc] = MainForm.EleInc - 1;
                                    MainForm.EndNode[MainForm.SprInc] = MainForm.EleInc;
                                }
                                else
                                {
                                    MainForm.NodeZ[MainForm.EleInc] = double.Parse(node8[i].InnerXml) / 1000;
                                    MainForm.NodeZ[MainForm.EleInc - 1] = double.Parse(node7[i].InnerXml) / 1000;
                                    MainForm.StartNode[MainForm.SprInc] = MainForm.EleInc - 1;
                                    MainForm.EndNode[MainForm.SprInc] = MainForm.EleInc;
                                }
                                MainForm.MemberType[MainForm.SprInc] = 10;

                                // Column springs always carry end flags of 0. Only horizontal
                                // members take these flags from shape codes.
                                MainForm.PointIndex1[MainForm.SprInc] = 0;
                                MainForm.PointIndex2[MainForm.SprInc] = 0;

                                // The foot's hardware is recognised by the bottom element's markup
                                // containing the hardware word. col_id advances once per such
                                // column, so the n-th column with foot hardware reads the n-th
                                // entry of node12_1.
                                if (node10[i].OuterXml.Contains("金物"))
                                {
                                    col_id++;
                                    // A product code is looked up only for columns taller than 1
                                    // mm. A column with no height gets last_f_SParmID1 instead.
                                    if (Math.Abs(MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]) > 0.001)
                                    {
                                        if (node12_1[col_id].InnerXml != "")
                                        {
                                            // connect_ID is searched from 1 to connect_N, and the
                                            // first match fixes the foot parameter at 20000 plus
                                            // the match position. With no match, this entry is not
                                            // assigned here, and the zero check after the branch
                                            // only replaces a value of 0.
                                            for (int ifg = 1; ifg <= CEDXM.connect_N; ifg++)
                                            {
                                                if (CEDXM.connect_ID[ifg] == node12_1[col_id].InnerXml)
                                                {
                                                    MainForm.Side_ParmID[MainForm.EleInc - 1] = 20000 + ifg;
                                                    use = false;
                                                    // The id counts as known if it appears in parm_id,
                                                    // either because parm.csv listed it or because an
                                                    // earlier member added it. A known id is only marked
                                                    // as used.
                                                    for (int jfg = 1; jfg <= MainForm.parm_N; jfg++)
                                                    {
                                                        if (MainForm.Side_ParmID[MainForm.EleInc - 1] == MainForm.parm_id[jfg])
                                                        {
                                                            use = true;
                                                            MainForm.parm_use[jfg] = true;
                                                            break;
                                                        }
                                                    }
                                                    // An id not yet known is registered once: it is
                                                    // appended to parm_id, marked used, and appended to
                                                    // parm.csv, so later members and later loads find
                                                    // it. parm_name and parm_type are indexed by the id
                                                    // itself, for example 20003, not by its position in
                                                    // the list.
                                                    if (!use)
                                                    {
                                                        MainForm.parm_N++;
                                                        MainForm.parm_id[MainForm.parm_N] = MainForm.Side_ParmID[MainForm.EleInc - 1];
                                                        MainForm.parm_use[MainForm.parm_N] = true;
                                                        MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = CEDXM.connect_Name[ifg];
                                                        MainForm.parm_type[MainForm.parm_id[MainForm.parm_N]] = 24;
                                                        // The file is opened in append mode, so each new id
                                                        // adds one row after the existing lines.
                                                        StreamWriter swV2 = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\parm.csv", true, System.Text.Encoding.Default);
                                                        // A "ver23" entry is written with code 24 and three
                                                        // slopes. Each slope is a load step divided by a
                                                        // displacement step, times 1000, followed by the
                                                        // three breakpoint displacements divided by 1000.
                                                        // For example, Py 10 and Dy 2 give a first slope of
                                                        // 5000 and a first displacement of 0.002. Equal
                                                        // displacements would divide by zero.
                                                        if (CEDXM.connect_type[ifg] == "ver23")
                                                        {
                                                            swV2.Write("{0},24,{1},{2},{3},{4},{5},{6},{7}\r\n",
                                                                MainForm.parm_id[MainForm.parm_N],
                                                                CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                                (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Py[ifg]) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                                (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                                CEDXM.connect_Dy[ifg] / 1000,
                                                                CEDXM.connect_Dmax[ifg] / 1000,
                                                                CEDXM.connect_Du[ifg] / 1000,
                                                                CEDXM.connect_Name[ifg]);
                                                        }
                                                        else
                                                        {
                                                            // Any other entry is written with code 26 and an
                                                            // extra breakpoint at 0.9 Pmax, at displacement
                                                            // 09Dmax, giving four slopes and four displacements.
                                                            // For example, Py 10, Dy 2, Pmax 20 and 09Dmax 6
                                                            // give a second slope of (18 - 10) / (6 - 2) * 1000
                                                            // = 2000.
                                                            swV2.Write("{0},26,{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
                                                                MainForm.parm_id[MainForm.parm_N],
                                                                CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                                (CEDXM.connect_Pmax[ifg] * 0.9 - CEDXM.connect_Py[ifg]) / (CEDXM.connect_09Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                                (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Pmax[ifg] * 0.9) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_09Dmax[ifg]) * 1000,
                                                                (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                                CEDXM.connect_Dy[ifg] / 1000,
                                                                CEDXM.connect_09Dmax[ifg] / 1000,
                                                                CEDXM.connect_Dmax[ifg] / 1000,
                                                                CEDXM.connect_Du[ifg] / 1000,
                                                                CEDXM.connect_Name[ifg]);

                                                        }
                                                        swV2.Close();
                                                    }
                                                    cey2 = true;
                                                    // Only the first matching connection entry is used.
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A foot that has hardware but an empty product code
                                            // falls back to last_c_SParmID1.
                                            MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_c_SParmID1;
                                        }
                                    }
                                    else
                                    {
                                        // The zero-height case uses the last_f_ fallback rather
                                        // than the last_c_ one.
                                        MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_f_SParmID1;
                                    }
                                }
                                else
                                {
                                    MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_c_SParmID1;
                                }
                                // A foot parameter still at 0, for example after a product code
                                // with no table match, gets last_c_SParmID1.
                                if (MainForm.Side_ParmID[MainForm.EleInc - 1] == 0) { MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_c_SParmID1; }

                                // The column head mirrors the foot, using beam_id over node12_2
                                // and the last_*_SParmID2 fallbacks. If the id is already known,
                                // the search ends at once without writing to parm.csv. The final
                                // zero check below still falls back to last_c_SParmID1.
                                if (node11[i].OuterXml.Contains("金物"))
                                {
                                    beam_id++;
                                    if (Math.Abs(MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]) > 0.001)
                                    {
                                        if (node12_2[beam_id].InnerXml != "")
                                        {
                                            for (int ifg = 1; ifg <= CEDXM.connect_N; ifg++)
                                            {
                                                if (CEDXM.connect_ID[ifg] == node12_2[beam_id].InnerXml)
                                                {
                                                    MainForm.Side_ParmID[MainForm.EleInc] = 20000 + ifg;
                                                    use = false;
                                                    for (int jfg = 1; jfg <= MainForm.parm_N; jfg++)
                                                    {
                                                        if (MainForm.Side_ParmID[MainForm.EleInc] == MainForm.parm_id[jfg])
                                                        {
                                                            use = true;
                                                            MainForm.parm_use[jfg] = true;
                                                            break;
                                                        }
                                                    }
                                                    if (use) { break; }
                                                    MainForm.parm_N++;
                                                    MainForm.parm_id[MainForm.parm_N] = MainForm.Side_ParmID[MainForm.EleInc];
                                                    MainForm.parm_use[MainForm.parm_N] = true;
                                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = CEDXM.connect_Name[ifg];
                                                    MainForm.parm_type[MainForm.parm_id[MainForm.parm_N]] = 24;
                                                    StreamWriter swV3 = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\parm.csv", true, System.Text.Encoding.Default);
                                                    if (CEDXM.connect_type[ifg] == "ver23")
                                                    {
                                                        swV3.Write("{0},24,{1},{2},{3},{4},{5},{6},{7}\r\n",
                                                        MainForm.parm_id[MainForm.parm_N],
                                                        CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                        (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Py[ifg]) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                        (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                        CEDXM.connect_Dy[ifg] / 1000,
                                                        CEDXM.connect_Dmax[ifg] / 1000,
                                                        CEDXM.connect_Du[ifg] / 1000,
                                                        CEDXM.connect_Name[ifg]);
                                                    }
                                                    else
                                                    {
                                                      swV3.Write("{0},26,{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
                                                        MainForm.parm_id[MainForm.parm_N],
                                                        CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                        (CEDXM.connect_Pmax[ifg] * 0.9 - CEDXM.connect_Py[ifg]) / (CEDXM.connect_09Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                        (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Pmax[ifg] * 0.9) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_09Dmax[ifg]) * 1000,
                                                        (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                        CEDXM.connect_Dy[ifg] / 1000,
                                                        CEDXM.connect_09Dmax[ifg] / 1000,
                                                        CEDXM.connect_Dmax[ifg] / 1000,
                                                        CEDXM.connect_Du[ifg] / 1000,
                                                        CEDXM.connect_Name[ifg]);

                                                    }
                                                    swV3.Close();
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_c_SParmID2;
                                        }
                                    }
                                    else
                                    {
                                        MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_f_SParmID2;
                                    }
                                }
                                else
                                {
                                    MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_c_SParmID2;
                                }
                                // Every column spring gets the same body parameter, last_c_ParmID.
                                // Only the two end parameters vary per column.
                                MainForm.ParmID[MainForm.SprInc] = MainForm.last_c_ParmID;
                                if (MainForm.Side_ParmID[MainForm.EleInc] == 0) { MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_c_SParmID1; }

                                input_id++;
                            }
                        }
                    }
                }
            }
            // These mark the end of the column block. Nodes after column_eleinc, and springs after
            // column_sprinc, belong to horizontal members.
            column_eleinc = MainForm.EleInc;
            column_sprinc = MainForm.SprInc;

            //ここから梁側端部特性

            set_joint.j1 = Properties.Settings.Default.j1;
            // These map hardware specification labels to parameter ids and come from the saved
            // application settings, so they can differ from machine to machine.
            set_joint.j2 = Properties.Settings.Default.j2;
            set_joint.j3 = Properties.Settings.Default.j3;
            set_joint.j4 = Properties.Settings.Default.j4;
            set_joint.j5 = Properties.Settings.Default.j5;
            set_joint.j6 = Properties.Settings.Default.j6;
            set_joint.j7 = Properties.Settings.Default.j7;
            set_joint.j8 = Properties.Settings.Default.j8;
            set_joint.j9 = Properties.Settings.Default.j9;
            set_joint.j10 = Properties.Settings.Default.j10;

            // With mod16 on, each reinforcing hardware item overwrites the end parameter of the
            // nearest column end that was already loaded. This must run after the column pass,
            // because it searches only springs 1 to column_sprinc.
            if (CEDXM.mod16)
            {
            XmlNodeList node22_1 = doc.SelectNodes("//CADIF/接合金物情報/補強金物/点3D");
            XmlNodeList node22_2 = doc.SelectNodes("//CADIF/接合金物情報/補強金物/種類/コード");
            XmlNodeList node22_3 = doc.SelectNodes("//CADIF/接合金物情報/補強金物/金物/仕様");
                // mind1 holds the best squared distance found so far, in square metres. Its reset
                // value of 100 is always larger than the 0.5 limit, so the limit decides whether
                // any end qualifies.
                double d1, mind1;
                mind1 = 100;
                int id1 = 0;
                int nearest_node = 0;
               if (node22_1.Count > 0) {
                // Items are paired by position across the point, kind and specification lists, up
                // to the shorter of the point and specification lists.
                for (i = 0; i < Math.Min(node22_1.Count,node22_3.Count); i++)
                {
                    XmlElement ele22_1 = (XmlElement)node22_1.Item(i);
                    string token_str1 = ele22_1.GetAttribute("点");
                    string[] token = token_str1.Split(',');
                    string spec = node22_3[i].InnerXml;
                    // The ten labels select j1 to j10. A label outside the list leaves id1 at its
                    // value from the previous item, or 0 for the first item.
                    switch (spec)
                    {
                        case "(い)":
                            id1 = set_joint.j1;
                            break;
                        case "(ろ)":
                            id1 = set_joint.j2;
                            break;
                        case "(は)":
                            id1 = set_joint.j3;
                            break;
                        case "(に)":
                            id1 = set_joint.j4;
                            break;
                        case "(ほ)":
                            id1 = set_joint.j5;
                            break;
                        case "(へ)":
                            id1 = set_joint.j6;
                            break;
                        case "(と)":
                            id1 = set_joint.j7;
                            break;
                        case "(ち)":
                            id1 = set_joint.j8;
                            break;
                        case "(り)":
                            id1 = set_joint.j9;
                            break;
                        case "(ぬ)":
                            id1 = set_joint.j10;
                            break;
                    }

                    // For kind code "1", a column taller than 1 cm is measured at its end node,
                    // which is the higher end; any other column is measured at its start node. An
                    // end qualifies when the squared distance is under 0.5, about 0.71 m. For
                    // example, hardware at (1.0, 2.0, 2.9) and a column top at (1.0, 2.2, 2.9)
                    // give 0.04.
                    if (node22_2[i].InnerXml == "1")
                    {
                        double x1, y1, z1;
                        x1 = double.Parse(token[0]) / 1000;
                        y1 = double.Parse(token[1]) / 1000;
                        z1 = double.Parse(token[2]) / 1000;
                        nearest_node = 0;
                        mind1 = 100;
                        for (int c1 = 1; c1 <= column_sprinc; c1++)
                        {

                            if (MainForm.NodeZ[MainForm.EndNode[c1]] - MainForm.NodeZ[MainForm.StartNode[c1]] > 0.01)
                            {
                                d1 = (MainForm.NodeX[MainForm.EndNode[c1]] - x1) * (MainForm.NodeX[MainForm.EndNode[c1]] - x1) + (MainForm.NodeY[MainForm.EndNode[c1]] - y1) * (MainForm.NodeY[MainForm.EndNode[c1]] - y1) + (MainForm.NodeZ[MainForm.EndNode[c1]] - z1) * (MainForm.NodeZ[MainForm.EndNode[c1]] - z1);
                                // Among qualifying ends, the strictly smallest distance wins; on a
                                // tie, the column found first keeps it.
                                if (d1 < mind1 && d1 < 0.5)
                                {
                                    mind1 = d1;
                                    nearest_node = MainForm.EndNode[c1]; //上端部を探索
                                }
                            }
                            else
                            {
                                d1 = (MainForm.NodeX[MainForm.StartNode[c1]] - x1) * (MainForm.NodeX[MainForm.StartNode[c1]] - x1) + (MainForm.NodeY[MainForm.StartNode[c1]] - y1) * (MainForm.NodeY[MainForm.StartNode[c1]] - y1) + (MainForm.NodeZ[MainForm.StartNode[c1]] - z1) * (MainForm.NodeZ[MainForm.StartNode[c1]] - z1);
                                if (d1 < mind1 && d1 < 0.5)
                                {
                                    mind1 = d1;
                                    nearest_node = MainForm.StartNode[c1]; //下端部を探索
                                }
                            }
                        }
                        // Node indices start at 1, so 0 means no column end came within range, and
                        // nothing is changed.
                        if (nearest_node > 0)
                        {
                            MainForm.Side_ParmID[nearest_node] = id1;
                        }
                    }

                    // Kind code "2" reverses the height test: a column taller than 1 cm is
                    // measured at its start node, the lower end, and only a column of 1 cm or less
                    // at its end node. Distance limits and tie handling are the same as for kind
                    // "1".
                    if (node22_2[i].InnerXml == "2")
                    {
                            double x1, y1, z1;
                            x1 = double.Parse(token[0]) / 1000;
                            y1 = double.Parse(token[1]) / 1000;
                            z1 = double.Parse(token[2]) / 1000;
                            nearest_node = 0;
                            mind1 = 100;
                            for (int c1 = 1; c1 <= column_sprinc; c1++)
                            {

                                if (MainForm.NodeZ[MainForm.EndNode[c1]] - MainForm.NodeZ[MainForm.StartNode[c1]] < 0.01)
                                {
                                    d1 = (MainForm.NodeX[MainForm.EndNode[c1]] - x1) * (MainForm.NodeX[MainForm.EndNode[c1]] - x1) + (MainForm.NodeY[MainForm.EndNode[c1]] - y1) * (MainForm.NodeY[MainForm.EndNode[c1]] - y1) + (MainForm.NodeZ[MainForm.EndNode[c1]] - z1) * (MainForm.NodeZ[MainForm.EndNode[c1]] - z1);
                                    if (d1 < mind1 && d1 < 0.5)
                                    {
                                        mind1 = d1;
                                        nearest_node = MainForm.EndNode[c1]; //下端部or上端部を探索
                                    }
                                }
                                else
                                {
                                    d1 = (MainForm.NodeX[MainForm.StartNode[c1]] - x1) * (MainForm.NodeX[MainForm.StartNode[c1]] - x1) + (MainForm.NodeY[MainForm.StartNode[c1]] - y1) * (MainForm.NodeY[MainForm.StartNode[c1]] - y1) + (MainForm.NodeZ[MainForm.StartNode[c1]] - z1) * (MainForm.NodeZ[MainForm.StartNode[c1]] - z1);
                                    if (d1 < mind1 && d1 < 0.5)
                                    {
                                        mind1 = d1;
                                        nearest_node = MainForm.StartNode[c1]; //下端部or上端部を探索
                                    }
                                }
                            }
                            if (nearest_node > 0)
                            {
                                MainForm.Side_ParmID[nearest_node] = id1;
                            }
                        }
                }
               }
            }



            //横架材
            XmlNodeList node14 = doc.SelectNodes("//CADIF/構造材情報/横架材/寸法/寸法1");
            // As with columns, these lists run in parallel by member position, except the
            // product-code lists, which hold one entry per end that has hardware. The point
            // attribute of each end is "x,y,z" in millimetres.
            XmlNodeList node15_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/寸法/寸法2");
            XmlNodeList node16_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/始端3D");
            XmlNodeList node16_2 = doc.SelectNodes("//CADIF/構造材情報/横架材/終端3D");
            XmlNodeList node17 = doc.SelectNodes("//CADIF/構造材情報/横架材/種類/コード");
            XmlNodeList node18_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/始端3D/形状/コード");
            XmlNodeList node18_2 = doc.SelectNodes("//CADIF/構造材情報/横架材/終端3D/形状/コード");
            XmlNodeList node19_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/始端3D");
            XmlNodeList node19_2 = doc.SelectNodes("//CADIF/構造材情報/横架材/終端3D");
            XmlNodeList node20_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/始端3D/補正値");
            XmlNodeList node20_2 = doc.SelectNodes("//CADIF/構造材情報/横架材/終端3D/補正値");
            XmlNodeList node21_1 = doc.SelectNodes("//CADIF/構造材情報/横架材/始端3D/CEDXM金物/CEDXM金物メーカー毎の金物製品コード");
            XmlNodeList node21_2 = doc.SelectNodes("//CADIF/構造材情報/横架材/終端3D/CEDXM金物/CEDXM金物メーカー毎の金物製品コード");
            // The counters start again for horizontal members, because the start-end and end-end
            // product-code lists are separate from the column lists.
            col_id = -1;
            beam_id = -1; //接合金物参照
            // With mod9 on, every pair of members is compared once, with i before i2, and the
            // shorter member of each overlapping collinear pair is marked in side_del. This is
            // quadratic in the member count.
            if (CEDXM.mod9)
            {
                for (i = 0; i < Math.Min(node14.Count, node16_2.Count); i++)
                {
                    // side_del starts all false; a mark set on a later beam in an earlier pass stays.
                    XmlElement ele16_1 = (XmlElement)node16_1.Item(i);
                    string token_str = ele16_1.GetAttribute("点");
                    string[] token2 = token_str.Split(',');
                    XmlElement ele16_2 = (XmlElement)node16_2.Item(i);
                    string token_str2 = ele16_2.GetAttribute("点");
                    string[] token4 = token_str2.Split(',');
                    // Only later members are compared with i, so each unordered pair is tested
                    // once. Marks set here also decide later iterations of the outer loop.
                    for (int i2 = i + 1; i2 < Math.Min(node14.Count, node16_2.Count); i2++)
                    {
                        XmlElement ele16_1_2 = (XmlElement)node16_1.Item(i2);
                        string token_str_2 = ele16_1_2.GetAttribute("点");
                        string[] token2_1 = token_str_2.Split(',');
                        XmlElement ele16_2_2 = (XmlElement)node16_2.Item(i2);
                        string token_str2_2 = ele16_2_2.GetAttribute("点");
                        string[] token4_2 = token_str2_2.Split(',');
                        // Each point attribute must hold at least three comma-separated numbers,
                        // or the parse throws.
                        for (int i3 = 0; i3 < 3; i3++)
                        {
                            dx[i3] = double.Parse(token2[i3]);
                            dy[i3] = double.Parse(token4[i3]);
                            dx2[i3] = double.Parse(token2_1[i3]);
                            dy2[i3] = double.Parse(token4_2[i3]);
                        }

                        // This finds two beams on the same X line at the same height within 0.3 mm
                        // (raw coordinates), where one lies within the span of the other.
                        // For example, y 0–1820 and y 0–3640, in either order: the 1820 one is dropped.
                        if ((dx[0] == dy[0]) && ((dx[2] == dy[2])) && (dx[0] == dx2[0]) && ((Math.Abs(dx[2] - dx2[2]) < 0.3)) &&
                             (((Math.Min(dx[1], dy[1]) >= Math.Min(dx2[1], dy2[1])) && (Math.Max(dx[1], dy[1]) <= Math.Max(dx2[1], dy2[1]))) ||
                              ((dx2[0] == dy2[0]) && (dx2[2] == dy2[2]) && (Math.Min(dx2[1], dy2[1]) >= Math.Min(dx[1], dy[1])) && (Math.Max(dx2[1], dy2[1]) <= Math.Max(dx[1], dy[1])))))
                        {
                            // The longer member is kept. When both lengths are equal the else
                            // branch runs, so the earlier member, i, is the one marked.
                            if (Math.Abs(dx[1] - dy[1]) > Math.Abs(dx2[1] - dy2[1]))
                            {
                                //一致する2つの部材のうち短い方消す。
                                side_del[i2] = true;
                            }
                            else
                            {
                                side_del[i] = true;
                            }
                        }
                        // This is the same test with the axes swapped: both ends of member i share
                        // one y and one height, and the overlap is measured along x.
                        if ((dx[1] == dy[1]) && ((dx[2] == dy[2])) && (dx[1] == dx2[1]) && ((Math.Abs(dx[2] - dx2[2]) < 0.3)) &&
                            (((Math.Min(dx[0], dy[0]) >= Math.Min(dx2[0], dy2[0])) && (Math.Max(dx[0], dy[0]) <= Math.Max(dx2[0], dy2[0]))) ||
                             ((dx2[1] == dy2[1]) && (dx2[2] == dy2[2]) && (Math.Min(dx2[0], dy2[0]) >= Math.Min(dx[0], dy[0])) && (Math.Max(dx2[0], dy2[0]) <= Math.Max(dx[0], dy[0])))))
                        {
                            if (Math.Abs(dx[0] - dy[0]) > Math.Abs(dx2[0] - dy2[0]))
                            {
                                side_del[i2] = true;
                            }
                            else
                            {
                                side_del[i] = true;
                            }
                        }
                    }
                }
            }
            // The main pass runs over every member position, including those marked by the overlap
            // pass; the mark is checked only after all the filters.
            for (i = 0; i < Math.Min(node14.Count, node16_2.Count); i++)
            {
                if (node14[i].InnerXml != "")
                {
                    bool cen9;
                    // Only the listed type codes are accepted, parsed as integers, so a
                    // non-numeric code throws. With mod11 on, every type is accepted.
                    cen9 = (
                        (int.Parse(node17[i].InnerXml) == 1) ||
                        (int.Parse(node17[i].InnerXml) == 2) ||
                        (int.Parse(node17[i].InnerXml) == 4) ||
                        (int.Parse(node17[i].InnerXml) == 13) ||
                        (int.Parse(node17[i].InnerXml) == 14) ||
                        (int.Parse(node17[i].InnerXml) == 5)
                        );
                    if (CEDXM.mod11) { cen9 = true; }
                    // Both section dimensions must be greater than 1 in file units, which drops
                    // members with no real section.
                    if (cen9 && double.Parse(node14[i].InnerXml) > 1 && double.Parse(node15_1[i].InnerXml) > 1)
                    {
                        XmlElement ele16_1 = (XmlElement)node16_1.Item(i);
                        string token_str = ele16_1.GetAttribute("点");
                        string[] token2 = token_str.Split(',');
                        XmlElement ele16_2 = (XmlElement)node16_2.Item(i);
                        string token_str2 = ele16_2.GetAttribute("点");
                        string[] token4 = token_str2.Split(',');

                        bool cey4, cey5, cey6;
                        cey4 = false;
                        cey5 = false;
                        cey6 = false;
                        // With mod1_1 on, only the start point's height is tested, strictly within
                        // val1 millimetres of some floor level. The end height is not checked
                        // here.
                        if (CEDXM.mod1_1 == true)
                        {
                            for (int izx1 = 0; izx1 < FloorTotal; izx1++)
                            {
                                if (double.Parse(token2[2]) / 1000 > flr[izx1] - CEDXM.val1 / 1000 && double.Parse(token2[2]) / 1000 < flr[izx1] + CEDXM.val1 / 1000)
                                {
                                    cey4 = true;
                                }
                            }
                        }
                        // With mod2_1 on, both ends must lie near a half-module grid point within
                        // val2 millimetres, using the same grid and k range as the column filter.
                        // Each end may match a different grid point.
                        if (CEDXM.mod2_1 == true)
                        {
                            for (int izx1 = -100; izx1 < 100; izx1++)
                            {
                                for (int izy1 = -100; izy1 < 100; izy1++)
                                {
                                    if (double.Parse(token2[0]) > start_x + module_x / 2 * izx1 - CEDXM.val2 &&
                                        double.Parse(token2[0]) < start_x + module_x / 2 * izx1 + CEDXM.val2 &&
                                        double.Parse(token2[1]) > start_y + module_y / 2 * izy1 - CEDXM.val2 &&
                                         double.Parse(token2[1]) < start_y + module_y / 2 * izy1 + CEDXM.val2)
                                    {
                                        cey5 = true;
                                    }
                                    if (double.Parse(token4[0]) > start_x + module_x / 2 * izx1 - CEDXM.val2 &&
                                        double.Parse(token4[0]) < start_x + module_x / 2 * izx1 + CEDXM.val2 &&
                                        double.Parse(token4[1]) > start_y + module_y / 2 * izy1 - CEDXM.val2 &&
                                         double.Parse(token4[1]) < start_y + module_y / 2 * izy1 + CEDXM.val2)
                                    {
                                        cey6 = true;
                                    }
                                }
                            }
                        }
                        if (cey4 || !(CEDXM.mod1_1))
                        {
                            // Filters with their flag off pass automatically, and a member marked
                            // by the overlap pass is dropped after all filters have passed.
                            if ((cey5 && cey6 != false) || !(CEDXM.mod2_1)) //梁がまたがるとき
                            {
                                if (side_del[i] != true)
                                { 
                                // The member takes one spring and two consecutive nodes, numbered
                                // after all the columns.
                                MainForm.SprInc++;
                                MainForm.EleInc += 2;

                                MainForm.UnitID[MainForm.EleInc - 1] = input_id;
                                MainForm.UnitID[MainForm.EleInc] = input_id;

                                MainForm.BeamWidth[MainForm.EleInc - 1] = double.Parse(node14[i].InnerXml) / 1000;
                                MainForm.SectionHeight[MainForm.EleInc - 1] = double.Parse(node15_1[i].InnerXml) / 1000;
                                MainForm.BeamWidth[MainForm.EleInc] = double.Parse(node14[i].InnerXml) / 1000;
                                MainForm.SectionHeight[MainForm.EleInc] = double.Parse(node15_1[i].InnerXml) / 1000;


                                // The file order is kept when the start is smaller in x or in y;
                                // otherwise the ends are swapped. For example, a start at (3640,
                                // 0) and an end at (0, 0) are swapped so that node EleInc-1 sits
                                // at x = 0. A diagonal from (0, 1000) to (1000, 0) keeps its
                                // order.
                                if (double.Parse(token2[0]) < double.Parse(token4[0]) || double.Parse(token2[1]) < double.Parse(token4[1]))
                                {
                                    MainForm.NodeX[MainForm.EleInc - 1] = double.Parse(token2[0]) / 1000;
                                    MainForm.NodeY[MainForm.EleInc - 1] = double.Parse(token2[1]) / 1000;
                                    MainForm.NodeX[MainForm.EleInc] = double.Parse(token4[0]) / 1000;
                                    MainForm.NodeY[MainForm.EleInc] = double.Parse(token4[1]) / 1000;

                                    MainForm.NodeZ[MainForm.EleInc - 1] = double.Parse(token2[2]) / 1000;
                                    MainForm.NodeZ[MainForm.EleInc] = double.Parse(token4[2]) / 1000;

                                    MainForm.StartNode[MainForm.SprInc] = MainForm.EleInc - 1;
                                    MainForm.EndNode[MainForm.SprInc] = MainForm.EleInc;

                                    // An end flag is 1 only for shape codes 4, 5, 8 and 9. The
                                    // flags are 0 when mod10 is on or when either end has no shape
                                    // code at that position.
                                    if (node18_1[i] != null && node18_2[i] != null && !CEDXM.mod10)
                                    {
                                        if (node18_1[i].InnerXml == "4" || node18_1[i].InnerXml == "5" || node18_1[i].InnerXml == "8" || node18_1[i].InnerXml == "9")
                                        {
                                            MainForm.PointIndex1[MainForm.SprInc] = 1;
                                        }
                                        else
                                        {
                                            MainForm.PointIndex1[MainForm.SprInc] = 0;
                                        }
                                        if (node18_2[i].InnerXml == "4" || node18_2[i].InnerXml == "5" || node18_2[i].InnerXml == "8" || node18_2[i].InnerXml == "9")
                                        {
                                            MainForm.PointIndex2[MainForm.SprInc] = 1;
                                        }
                                        else
                                        {
                                            MainForm.PointIndex2[MainForm.SprInc] = 0;
                                        }
                                    }
                                    else
                                    {
                                        MainForm.PointIndex1[MainForm.SprInc] = 0;
                                        MainForm.PointIndex2[MainForm.SprInc] = 0;
                                    }

                                }
                                else
                                {
                                    // In the swapped branch the flags are crossed over too, so
                                    // each flag stays with the node placed at its physical end.
                                    MainForm.NodeX[MainForm.EleInc - 1] = double.Parse(token4[0]) / 1000;
                                    MainForm.NodeY[MainForm.EleInc - 1] = double.Parse(token4[1]) / 1000;
                                    MainForm.NodeX[MainForm.EleInc] = double.Parse(token2[0]) / 1000;
                                    MainForm.NodeY[MainForm.EleInc] = double.Parse(token2[1]) / 1000;

                                    MainForm.NodeZ[MainForm.EleInc - 1] = double.Parse(token4[2]) / 1000;
                                    MainForm.NodeZ[MainForm.EleInc] = double.Parse(token2[2]) / 1000;

                                    MainForm.StartNode[MainForm.SprInc] = MainForm.EleInc - 1;
                                    MainForm.EndNode[MainForm.SprInc] = MainForm.EleInc;

                                    if (node18_1[i] != null && node18_2[i] != null && !CEDXM.mod10)
                                    {
                                        if (node18_1[i].InnerXml == "4" || node18_1[i].InnerXml == "5" || node18_1[i].InnerXml == "8" || node18_1[i].InnerXml == "9")
                                        {
                                            MainForm.PointIndex2[MainForm.SprInc] = 1;
                                        }
                                        else
                                        {
                                            MainForm.PointIndex2[MainForm.SprInc] = 0;
                                        }
                                        if (node18_2[i].InnerXml == "4" || node18_2[i].InnerXml == "5" || node18_2[i].InnerXml == "8" || node18_2[i].InnerXml == "9")
                                        {
                                            MainForm.PointIndex1[MainForm.SprInc] = 1;
                                        }
                                        else
                                        {
                                            MainForm.PointIndex1[MainForm.SprInc] = 0;
                                        }
                                    }
                                    else
                                    {
                                        MainForm.PointIndex1[MainForm.SprInc] = 0;
                                        MainForm.PointIndex2[MainForm.SprInc] = 0;
                                    }
                                }

                                    // Start-end hardware is matched only for members level to
                                    // within 1 mm; a sloped member gets last_c_SParmID1. The
                                    // result is always written to node EleInc-1, even when the
                                    // ends were swapped above.
                                    if (node19_1[i].OuterXml.Contains("CEDXM金物"))
                                    {
                                        col_id++;
                                        if (Math.Abs(MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]) < 0.001)
                                        {
                                            if (node21_1[col_id].InnerXml != "")
                                            {
                                                for (int ifg = 1; ifg <= CEDXM.connect_N; ifg++)
                                                {
                                                    if (CEDXM.connect_ID[ifg] == node21_1[col_id].InnerXml)
                                                    {
                                                        MainForm.Side_ParmID[MainForm.EleInc - 1] = 20000 + ifg;
                                                        use = false;
                                                        for (int jfg = 1; jfg <= MainForm.parm_N; jfg++)
                                                        {
                                                            if (MainForm.Side_ParmID[MainForm.EleInc - 1] == MainForm.parm_id[jfg])
                                                            {
                                                                use = true;
                                                                MainForm.parm_use[jfg] = true;
                                                                break;
                                                            }
                                                        }
                                                        // If the id is already registered, the connection
                                                        // search stops here, so parm.csv is written at most
                                                        // once per id.
                                                        if (use) { break; }
                                                        MainForm.parm_N++;
                                                        MainForm.parm_id[MainForm.parm_N] = MainForm.Side_ParmID[MainForm.EleInc - 1];
                                                        MainForm.parm_use[MainForm.parm_N] = true;
                                                        MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = CEDXM.connect_Name[ifg];
                                                        MainForm.parm_type[MainForm.parm_id[MainForm.parm_N]] = 24;
                                                        StreamWriter swV4 = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\parm.csv", true, System.Text.Encoding.Default);
                                                        if (CEDXM.connect_type[ifg] == "ver23")
                                                        {
                                                            swV4.Write("{0},24,{1},{2},{3},{4},{5},{6},{7}\r\n",
                                                                MainForm.parm_id[MainForm.parm_N],
                                                                CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                                (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Py[ifg]) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                                (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                                CEDXM.connect_Dy[ifg] / 1000,
                                                                CEDXM.connect_Dmax[ifg] / 1000,
                                                                CEDXM.connect_Du[ifg] / 1000,
                                                                CEDXM.connect_Name[ifg]);
                                                        }
                                                        else
                                                        {
                                                            swV4.Write("{0},26,{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
                                                                MainForm.parm_id[MainForm.parm_N],
                                                                CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                                (CEDXM.connect_Pmax[ifg] * 0.9 - CEDXM.connect_Py[ifg]) / (CEDXM.connect_09Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                                (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Pmax[ifg] * 0.9) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_09Dmax[ifg]) * 1000,
                                                                (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                                CEDXM.connect_Dy[ifg] / 1000,
                                                                CEDXM.connect_09Dmax[ifg] / 1000,
                                                                CEDXM.connect_Dmax[ifg] / 1000,
                                                                CEDXM.connect_Du[ifg] / 1000,
                                                                CEDXM.connect_Name[ifg]);

                                                        }
                                                        swV4.Close();
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Hardware with an empty product code on a level
                                                // member falls back to last_f_SParmID1, the same
                                                // value used when there is no hardware at all.
                                                MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_f_SParmID1;
                                            }
                                        }
                                        else
                                        {
                                            MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_c_SParmID1;
                                        }
                                    }
                                    else
                                    {
                                        MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_f_SParmID1;
                                    }

                                    // A start parameter still at 0, for example after an unmatched
                                    // product code, gets last_f_SParmID1.
                                    if (MainForm.Side_ParmID[MainForm.EleInc - 1] == 0) { MainForm.Side_ParmID[MainForm.EleInc - 1] = MainForm.last_f_SParmID1; }


                                // The end-end hardware mirrors the start end, using beam_id over
                                // node21_2 and the *_SParmID2 fallbacks. The zero check that
                                // follows uses last_c_SParmID1.
                                if (node19_2[i].OuterXml.Contains("CEDXM金物"))
                                {
                                    beam_id++;
                                    if (Math.Abs(MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]) < 0.001)
                                    {
                                        if (node21_2[beam_id].InnerXml != "")
                                        {
                                            for (int ifg = 1; ifg <= CEDXM.connect_N; ifg++)
                                            {
                                                if (CEDXM.connect_ID[ifg] == node21_2[beam_id].InnerXml)
                                                {
                                                    MainForm.Side_ParmID[MainForm.EleInc] = 20000 + ifg;
                                                    use = false;
                                                    for (int jfg = 1; jfg <= MainForm.parm_N; jfg++)
                                                    {
                                                        if (MainForm.Side_ParmID[MainForm.EleInc] == MainForm.parm_id[jfg])
                                                        {
                                                            use = true;
                                                            MainForm.parm_use[jfg] = true;
                                                            break;
                                                        }
                                                    }
                                                    if (use) { break; }
                                                    MainForm.parm_N++;
                                                    MainForm.parm_id[MainForm.parm_N] = MainForm.Side_ParmID[MainForm.EleInc];
                                                    MainForm.parm_use[MainForm.parm_N] = true;
                                                    MainForm.parm_name[MainForm.parm_id[MainForm.parm_N]] = CEDXM.connect_Name[ifg];
                                                    MainForm.parm_type[MainForm.parm_id[MainForm.parm_N]] = 24;
                                                    StreamWriter swV5 = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\parm.csv", true, System.Text.Encoding.Default);
                                                    if (CEDXM.connect_type[ifg] == "ver23")
                                                    {
                                                        swV5.Write("{0},24,{1},{2},{3},{4},{5},{6},{7}\r\n",
                                                            MainForm.parm_id[MainForm.parm_N],
                                                            CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                            (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Py[ifg]) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                            (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                            CEDXM.connect_Dy[ifg] / 1000,
                                                            CEDXM.connect_Dmax[ifg] / 1000,
                                                            CEDXM.connect_Du[ifg] / 1000,
                                                            CEDXM.connect_Name[ifg]);
                                                    }
                                                    else
                                                    {
                                                        swV5.Write("{0},26,{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n",
                                                            MainForm.parm_id[MainForm.parm_N],
                                                            CEDXM.connect_Py[ifg] / CEDXM.connect_Dy[ifg] * 1000,
                                                            (CEDXM.connect_Pmax[ifg] * 0.9 - CEDXM.connect_Py[ifg]) / (CEDXM.connect_09Dmax[ifg] - CEDXM.connect_Dy[ifg]) * 1000,
                                                            (CEDXM.connect_Pmax[ifg] - CEDXM.connect_Pmax[ifg] * 0.9) / (CEDXM.connect_Dmax[ifg] - CEDXM.connect_09Dmax[ifg]) * 1000,
                                                            (CEDXM.connect_Pu[ifg] - CEDXM.connect_Pmax[ifg]) / (CEDXM.connect_Du[ifg] - CEDXM.connect_Dmax[ifg]) * 1000,
                                                            CEDXM.connect_Dy[ifg] / 1000,
                                                            CEDXM.connect_09Dmax[ifg] / 1000,
                                                            CEDXM.connect_Dmax[ifg] / 1000,
                                                            CEDXM.connect_Du[ifg] / 1000,
                                                            CEDXM.connect_Name[ifg]);

                                                    }
                                                    swV5.Close();
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_f_SParmID2;
                                        }
                                    }
                                    else
                                    {
                                        MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_c_SParmID2;
                                    }
                                }
                                else
                                {
                                    MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_f_SParmID2;
                                }
                                if (MainForm.Side_ParmID[MainForm.EleInc] == 0) { MainForm.Side_ParmID[MainForm.EleInc] = MainForm.last_c_SParmID1; }
                                // Every horizontal member spring gets the same body parameter,
                                // last_f_ParmID, and is written with the same member type as
                                // columns.
                                MainForm.ParmID[MainForm.SprInc] = MainForm.last_f_ParmID;
                                MainForm.MemberType[MainForm.SprInc] = 10;
 
                                input_id++;
                            }}
                        }
                    }
                }
            }
            // These mark the end of the beam block. The output loop for horizontal members stops
            // at beam_sprinc.
            beam_eleinc = MainForm.EleInc;
            beam_sprinc = MainForm.SprInc;



            //座標成形

            if (CEDXM.mod3) //座標値の調整
            {
                for (i = 1; i < column_eleinc + 1; i++)
                {
                    for (int izx1 = -100; izx1 < 100; izx1++)
                    {
                        for (int izy1 = -100; izy1 < 100; izy1++)
                        {
                            if (MainForm.NodeX[i] * 1000 > start_x + module_x / 2 * izx1 - CEDXM.val3 && MainForm.NodeX[i] * 1000 < start_x + module_x / 2 * izx1 + CEDXM.val3 &&
                                   MainForm.NodeY[i] * 1000 > start_y + module_y / 2 * izy1 - CEDXM.val3 && MainForm.NodeY[i] * 1000 < start_y + module_y / 2 * izy1 + CEDXM.val3)
                            {
                                MainForm.NodeX[i] = (start_x + module_x / 2 * izx1) / 1000;
                                MainForm.NodeY[i] = (start_y + module_y / 2 * izy1) / 1000;
                            }
                        }
                    }
                }
            }
            // With mod4 on, every column node height within val4 millimetres of a floor level is
            // set to that level. Without it, column heads are aligned to beams in the else branch
            // instead.
            if (CEDXM.mod4) //高さの調整
            {
                for (i = 1; i < column_eleinc + 1; i++)
                {
                    for (int izx1 = 0; izx1 < FloorTotal; izx1++)
                    {
                        if (MainForm.NodeZ[i] > flr[izx1] - CEDXM.val4 / 1000 && MainForm.NodeZ[i] < flr[izx1] + CEDXM.val4 / 1000) { MainForm.NodeZ[i] = flr[izx1]; }
                    }
                }
            }
            else
            {
                // For each column, the beams are searched in order for the first one whose plan
                // span contains the column's top node. The column top must also lie within 0.3 m
                // of that beam's start height minus its section height. The product test passes
                // when the top lies between the two ends, for example 0 and 3.64 with the top at
                // 1.82. beam_id and use are reused here as scratch.
                for (i = 1; i < column_sprinc + 1; i++)
                {
                    beam_id = 0;
                    use = false;
                    for (int i2 = column_sprinc + 1; i2 <= MainForm.SprInc; i2++)
                    {
                        if (((MainForm.NodeX[MainForm.EndNode[i]] - MainForm.NodeX[MainForm.StartNode[i2]]) * (-MainForm.NodeX[MainForm.EndNode[i]] + MainForm.NodeX[MainForm.EndNode[i2]]) >= 0) &&
                            ((MainForm.NodeY[MainForm.EndNode[i]] - MainForm.NodeY[MainForm.StartNode[i2]]) * (-MainForm.NodeY[MainForm.EndNode[i]] + MainForm.NodeY[MainForm.EndNode[i2]]) >= 0) &&
                            Math.Abs(MainForm.NodeZ[MainForm.EndNode[i]] - MainForm.NodeZ[MainForm.StartNode[i2]] + MainForm.SectionHeight[MainForm.StartNode[i2]]) < 0.3
                          )
                        {
                            beam_id = i2;
                            use = true;
                            break;
                        }
                    }
                    if (use)
                    {
                        // The column's top node height is set to the matched beam's start height.
                        // Only end nodes move; column feet are left as they are.
                        MainForm.NodeZ[MainForm.EndNode[i]] = MainForm.NodeZ[MainForm.StartNode[beam_id]]; //梁に合わせて柱頭を調整
                    }
                }
            }
            // With mod1 on, each node from column_eleinc + 1 upward, that is every beam node, is
            // set to a floor level when it lies within val1 millimetres of one.
            if (CEDXM.mod1) //梁の階高調整
            {
                for (i = column_eleinc + 1; i < MainForm.EleInc + 1; i++)
                {
                    for (int izx1 = 0; izx1 < FloorTotal; izx1++)
                    {
                        if (MainForm.NodeZ[i] > flr[izx1] - CEDXM.val1 / 1000 && MainForm.NodeZ[i] < flr[izx1] + CEDXM.val1 / 1000) { MainForm.NodeZ[i] = flr[izx1]; }
                    }
                }
            }
            // With mod2 on, every beam node is moved onto the half-module grid within val2
            // millimetres, just as mod3 does for columns. When both options are on, columns and
            // beams can be snapped with different tolerances.
            if (CEDXM.mod2) //梁の位置調整
            {
                for (i = column_eleinc + 1; i < MainForm.EleInc + 1; i++)
                {
                    for (int izx1 = -100; izx1 < 100; izx1++)
                    {
                        for (int izy1 = -100; izy1 < 100; izy1++)
                        {
                            if (MainForm.NodeX[i] * 1000 > start_x + module_x / 2 * izx1 - CEDXM.val2 && MainForm.NodeX[i] * 1000 < start_x + module_x / 2 * izx1 + CEDXM.val2 &&
                                   MainForm.NodeY[i] * 1000 > start_y + module_y / 2 * izy1 - CEDXM.val2 && MainForm.NodeY[i] * 1000 < start_y + module_y / 2 * izy1 + CEDXM.val2)
                            {
                                MainForm.NodeX[i] = (start_x + module_x / 2 * izx1) / 1000;
                                MainForm.NodeY[i] = (start_y + module_y / 2 * izy1) / 1000;
                            }
                        }
                    }
                }
            }

            // These are sentinel starting values in metres. The bounds cover every node, measured
            // after snapping but before column ends are raised to the lowest floor below, so a
            // raised end can lie outside them.
            min_x = 10000;
            min_y = 10000;
            min_z = 10000;
            max_x = -10000;
            max_y = -10000;
            max_z = -10000;
            for (i = 1; i <= MainForm.EleInc; i++)
            {
                if (MainForm.NodeX[i] < min_x) { min_x = MainForm.NodeX[i]; }
                if (MainForm.NodeX[i] > max_x) { max_x = MainForm.NodeX[i]; }
                if (MainForm.NodeY[i] < min_y) { min_y = MainForm.NodeY[i]; }
                if (MainForm.NodeY[i] > max_y) { max_y = MainForm.NodeY[i]; }
                if (MainForm.NodeZ[i] < min_z) { min_z = MainForm.NodeZ[i]; }
                if (MainForm.NodeZ[i] > max_z) { max_z = MainForm.NodeZ[i]; }
            }

            // frame1.csv is overwritten on each load, not appended.
            StreamWriter sw = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\frame1.csv", false, System.Text.Encoding.Default);
            // Column rows begin with 2. Any end lower than the first floor level is raised to it
            // before writing, and the change is also stored in NodeZ. The two fixed zeros sit
            // where beam rows put their end flags, so both row kinds have the same number of
            // fields.
            for (i = 1; i < column_sprinc + 1; i++)
            {
                if (MainForm.NodeZ[MainForm.StartNode[i]] < MainForm.w_floor[0]) { MainForm.NodeZ[MainForm.StartNode[i]] = MainForm.w_floor[0]; } //構造床より低い位置に上下端部があるときは，構造床に合わせる
                if (MainForm.NodeZ[MainForm.EndNode[i]] < MainForm.w_floor[0]) { MainForm.NodeZ[MainForm.EndNode[i]] = MainForm.w_floor[0]; }
                sw.Write("2,{0},{1},{2},{3},{4},{5},0,0,{6},{7},{8},{9},{10}\r\n",
                    MainForm.NodeX[MainForm.StartNode[i]], MainForm.NodeY[MainForm.StartNode[i]], MainForm.NodeZ[MainForm.StartNode[i]],
                    MainForm.NodeX[MainForm.EndNode[i]], MainForm.NodeY[MainForm.EndNode[i]], MainForm.NodeZ[MainForm.EndNode[i]],
                    MainForm.BeamWidth[MainForm.StartNode[i]], MainForm.SectionHeight[MainForm.StartNode[i]], MainForm.ParmID[i], MainForm.Side_ParmID[MainForm.StartNode[i]], MainForm.Side_ParmID[MainForm.EndNode[i]]);
            }
            // Beam rows begin with 1 and carry the end flags from the shape codes. Width and
            // section height are read from the start node.
            for (i = column_sprinc + 1; i < beam_sprinc + 1; i++)
            {
                sw.Write("1,{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}\r\n",
                    MainForm.NodeX[MainForm.StartNode[i]], MainForm.NodeY[MainForm.StartNode[i]], MainForm.NodeZ[MainForm.StartNode[i]],
                    MainForm.NodeX[MainForm.EndNode[i]], MainForm.NodeY[MainForm.EndNode[i]], MainForm.NodeZ[MainForm.EndNode[i]],
                    MainForm.PointIndex1[i], MainForm.PointIndex2[i],
                    MainForm.BeamWidth[MainForm.StartNode[i]], MainForm.SectionHeight[MainForm.StartNode[i]], MainForm.ParmID[i], MainForm.Side_ParmID[MainForm.StartNode[i]], MainForm.Side_ParmID[MainForm.EndNode[i]]);
            }
            // Closing flushes the buffered rows to the file.
            sw.Close();
        }
    }
}
