/*
 * Reads a comma-separated frame file into the shared static arrays on MainForm, one frame member
 * per data line. Each data line adds two nodes (EleInc steps by two), one spring joining them
 * (SprInc) and one frame record (f_Inc). These counters are not reset here, so the new members are
 * appended after whatever the counters already hold. Members of type 3 also put their support
 * nodes into fix, counted by fix_N, and unit_number is left holding the count of lines read.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace wallstat1
{
    public partial class input
    {
        //Settings
        public static int SprOrg;            //Spring's index original
        public static int EleOrg;            //Element's index original

        //flame
        public static int unit_number;

        public static int FloorIndex, column_eleinc, beam_eleinc, brace_start, wall_start, floor_start, column_sprinc, beam_sprinc;
        public static int FloorTotal;
        public static double module_x, module_y;
        public static double start_x, start_y;
        public static double min_x, min_y, min_x1, min_y1, min_z;
        public static double max_x, max_y, max_z;

        public static int LoopIndex;
        public static double[] DoubleValues;
        /// <summary>
        /// Node indices, filled from index 1 up to fix_N; LoadFrameFile writes into it without
        /// allocating it, so it must already have room for two entries per type-3 line.
        /// </summary>
        public static int[] fix;

        public static int fix_N;

        public input()
        {
            
        }

        public static void LoadFrameFile(string frame_file)
        {
            // fix_N is incremented before each store, so index 0 of fix is never written.
            fix_N = 0;
            // n is the 1-based line count used in the error message and as the UnitID of both
            // nodes.
            int n=1;

            using StreamReader sr = new StreamReader(frame_file, Encoding.Default);

            // Peek returns -1 at end of stream, which ends the loop.
            while (sr.Peek() > -1)
            {
                String[] buffer = sr.ReadLine().Split(',');
                // A line starting with '#' is skipped, and n does not count it.
                if (buffer[0].Length > 0 && buffer[0].ToCharArray()[0] == '#') { continue; }

                // Columns are: 0 type, 1-3 start xyz, 4-6 end xyz, 7-8 point indices, 9 width, 10
                // height, 11 parameter id, 12 side parameter, and an optional 13 end-side
                // parameter. A short line stores nothing, but n still advances, so the next
                // member's UnitID skips a number.
                if(buffer.Length<13)
                {
                    MessageBox.Show("[flame] File Read Error Line:" + n);
                }
                else
                {
                    // The counters are incremented before use. Starting from zero, the first
                    // member gets SprInc 1, start node 1, end node 2 and f_Inc 1.
                    MainForm.SprInc++;
                    MainForm.EleInc+=2;
                    MainForm.f_Inc++;

                    // Both nodes carry the same line number, so either end can be traced back to
                    // its file line.
                    MainForm.UnitID[MainForm.EleInc - 1] = n;
                    MainForm.UnitID[MainForm.EleInc] = n;

                    // The start node takes columns 1-3 and the end node takes 4-6. Width and
                    // height come from columns 9 and 10 for both.
                    MainForm.NodeX[(MainForm.EleInc - 1)] = double.Parse(buffer[1]);
                    MainForm.NodeY[(MainForm.EleInc - 1)] = double.Parse(buffer[2]);
                    MainForm.NodeZ[(MainForm.EleInc - 1)] = double.Parse(buffer[3]);
                    MainForm.BeamWidth[(MainForm.EleInc - 1)] = double.Parse(buffer[9]);
                    MainForm.SectionHeight[(MainForm.EleInc - 1)] = double.Parse(buffer[10]);

                    MainForm.NodeX[MainForm.EleInc] = double.Parse(buffer[4]);
                    MainForm.NodeY[MainForm.EleInc] = double.Parse(buffer[5]);
                    MainForm.NodeZ[MainForm.EleInc] = double.Parse(buffer[6]);
                    MainForm.BeamWidth[MainForm.EleInc] = double.Parse(buffer[9]);
                    MainForm.SectionHeight[MainForm.EleInc] = double.Parse(buffer[10]);

                    // A second per-member copy of the raw line, indexed by f_Inc rather than by
                    // node.
                    MainForm.frameElementType[MainForm.f_Inc] = int.Parse(buffer[0]);
                    MainForm.FrameX1[MainForm.f_Inc] = double.Parse(buffer[1]);
                    MainForm.FrameY1[MainForm.f_Inc] = double.Parse(buffer[2]);
                    MainForm.FrameZ1[MainForm.f_Inc] = double.Parse(buffer[3]);
                    MainForm.FrameX2[MainForm.f_Inc] = double.Parse(buffer[4]);
                    MainForm.FrameY2[MainForm.f_Inc] = double.Parse(buffer[5]);
                    MainForm.FrameZ2[MainForm.f_Inc] = double.Parse(buffer[6]);
                    MainForm.FrameWidth[MainForm.f_Inc] = double.Parse(buffer[9]);
                    MainForm.FrameHeight[MainForm.f_Inc] = double.Parse(buffer[10]);

                    // For type 3 the lower end is fixed, using a 0.00001 tolerance. With start z 0
                    // and end z 3, only the start node (EleInc-1) is added. If both heights lie
                    // within the tolerance, both nodes are added and fix_N grows by two.
                    if (MainForm.frameElementType[MainForm.f_Inc] == 3)
                    {
                        if (MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[(MainForm.EleInc - 1)] > 0.00001) { fix_N++; fix[fix_N] = MainForm.EleInc - 1; }
                        else if (MainForm.NodeZ[(MainForm.EleInc - 1)] - MainForm.NodeZ[MainForm.EleInc] > 0.00001) { fix_N++; fix[fix_N] = MainForm.EleInc; }
                        else { fix_N++; fix[fix_N] = MainForm.EleInc - 1; fix_N++; fix[fix_N] = MainForm.EleInc; }
                    }

                    // "5-2" gives an id of 5 and a second id of 2, while "5" gives 5 and 0. Only
                    // the first two parts are read, so in "5-2-7" the 7 is ignored.
                    if (buffer[12].Contains("-")) 
                    {
                        MainForm.Side_ParmID[MainForm.EleInc - 1] = int.Parse(buffer[12].Split('-')[0]);
                        MainForm.Side_ParmIDb[MainForm.EleInc - 1] = int.Parse(buffer[12].Split('-')[1]);
                        MainForm.f_SParmID1[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[0]);
                        MainForm.f_SParmID1b[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[1]);
                    }
                    else
                    {
                        MainForm.Side_ParmID[MainForm.EleInc - 1] = int.Parse(buffer[12]);
                        MainForm.Side_ParmIDb[MainForm.EleInc - 1] = 0;
                        MainForm.f_SParmID1[MainForm.f_Inc] = int.Parse(buffer[12]);
                        MainForm.f_SParmID1b[MainForm.f_Inc] = 0;
                    }

                    // The end node takes column 12 again when column 13 is absent or empty.
                    // Otherwise it parses column 13 in the same way.
                    if (buffer.Length < 14)
                    {
                        if (buffer[12].Contains("-"))
                        {
                            MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[12].Split('-')[0]);
                            MainForm.Side_ParmIDb[MainForm.EleInc] = int.Parse(buffer[12].Split('-')[1]);
                            MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[0]);
                            MainForm.f_SParmID2b[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[1]);
                        }
                        else
                        {
                            MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[12]);
                            MainForm.Side_ParmIDb[MainForm.EleInc] = 0;
                            MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[12]);
                            MainForm.f_SParmID2b[MainForm.f_Inc] = 0;
                        }
                    }
                    else if (buffer[13] == "") 
                    {
                        if (buffer[12].Contains("-"))
                        {
                            MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[12].Split('-')[0]);
                            MainForm.Side_ParmIDb[MainForm.EleInc] = int.Parse(buffer[12].Split('-')[1]);
                            MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[0]);
                            MainForm.f_SParmID2b[MainForm.f_Inc] = int.Parse(buffer[12].Split('-')[1]);
                        }
                        else
                        {
                            MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[12]);
                            MainForm.Side_ParmIDb[MainForm.EleInc] = 0;
                            MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[12]);
                            MainForm.f_SParmID2b[MainForm.f_Inc] = 0;
                        }
                    }
                    else if (buffer[13].Contains("-"))
                    {
                        MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[13].Split('-')[0]);
                        MainForm.Side_ParmIDb[MainForm.EleInc] = int.Parse(buffer[13].Split('-')[1]);
                        MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[13].Split('-')[0]);
                        MainForm.f_SParmID2b[MainForm.f_Inc] = int.Parse(buffer[13].Split('-')[1]);
                    }
                    else
                    {
                        MainForm.Side_ParmID[MainForm.EleInc] = int.Parse(buffer[13]);
                        MainForm.Side_ParmIDb[MainForm.EleInc] = 0;
                        MainForm.f_SParmID2[MainForm.f_Inc] = int.Parse(buffer[13]);
                        MainForm.f_SParmID2b[MainForm.f_Inc] = 0;
                    }

                    // This is the straight-line distance between the two nodes of this member.
                    double length = Math.Sqrt((MainForm.NodeX[MainForm.EleInc] - MainForm.NodeX[MainForm.EleInc - 1]) * (MainForm.NodeX[MainForm.EleInc] - MainForm.NodeX[MainForm.EleInc - 1])
                            + (MainForm.NodeY[MainForm.EleInc] - MainForm.NodeY[MainForm.EleInc - 1]) * (MainForm.NodeY[MainForm.EleInc] - MainForm.NodeY[MainForm.EleInc - 1])
                            + (MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]) * (MainForm.NodeZ[MainForm.EleInc] - MainForm.NodeZ[MainForm.EleInc - 1]));
                    // Both nodes get width times height times length times 5. For example, 0.12 ×
                    // 0.24 × 3 × 5 = 0.432. The end node's width and height are used, and they
                    // equal the start node's because both come from columns 9 and 10.
                    MainForm.MagnitudeArray[(MainForm.EleInc - 1)] = MainForm.BeamWidth[MainForm.EleInc] * MainForm.SectionHeight[MainForm.EleInc] * length * 5;
                    MainForm.MagnitudeArray[MainForm.EleInc] = MainForm.BeamWidth[MainForm.EleInc] * MainForm.SectionHeight[MainForm.EleInc] * length * 5;

                    // The spring joins the two nodes just written, so spring k links nodes 2k-1
                    // and 2k when the counters start from zero.
                    MainForm.StartNode[MainForm.SprInc] = MainForm.EleInc - 1;
                    MainForm.EndNode[MainForm.SprInc] = MainForm.EleInc;

                    // Columns 7 and 8 are stored twice, per spring here and per frame in f_e1 and
                    // f_e2.
                    MainForm.PointIndex1[MainForm.SprInc] = int.Parse(buffer[7]);
                    MainForm.PointIndex2[MainForm.SprInc] = int.Parse(buffer[8]);

                    MainForm.ParmID[MainForm.SprInc] = int.Parse(buffer[11]);

                    MainForm.f_ParmID[MainForm.f_Inc] = int.Parse(buffer[11]);

                    // Every spring added by this loader is given member type 1.
                    MainForm.MemberType[MainForm.SprInc] = 1;
                    MainForm.f_e1[MainForm.f_Inc] = int.Parse(buffer[7]);
                    MainForm.f_e2[MainForm.f_Inc] = int.Parse(buffer[8]);
                }

                // n also counts short lines, so the error message and UnitID stay aligned with
                // data lines, but '#' lines are not counted.
                n++;
            }

            sr.Close();

            // This equals the number of lines read, short lines included and comment lines not.
            unit_number = n-1;
        }

    }
}
