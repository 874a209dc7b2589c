/*
 * Main window of a Windows Forms program that draws a model in a 3D view. It holds the designer
 * controls, the pens and fonts used for drawing, and a large set of public static arrays and
 * values that other classes share as the model and time-step data. The constructor runs
 * InitializeComponent first and then resets the static display flags on on_off. It next restores
 * the last-used section sizes and parameter IDs from the application settings. Last, it loads run
 * and camera values from default.ini beside the executable, first writing a two-line default file
 * if none exists. The static mwins property hands out one form and builds a new one whenever the
 * current one is null or disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button15;
		/// <summary>
		/// Container for designer-created components; Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private int p_w, p_h;
		private double view_x, view_y, view_x0, view_y0;
		private bool freeze = false;

		/// <summary>
		/// A Windows Forms timer raises its Tick event on the UI thread, so a handler can touch
		/// controls and the static arrays without cross-thread calls.
		/// </summary>
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Each of these helper objects is created by a field initializer, so all of them exist
		/// before the constructor body runs and before InitializeComponent is called.
		/// </summary>
		private version version = new version();
		private wallstat1.spr_select spr_select = new spr_select();
		private dialog1 dialog1 = new dialog1();
		private move_model move_model = new move_model();
		private wallstat1.Make_model Make_model = new Make_model();
		private wallstat1.result result = new result();
		private wallstat1.Parm Parm = new Parm();
		private wallstat1.edit_parm edit_parm1 = new edit_parm();
		private wallstat1.set_default set_default = new set_default();
		private wallstat1.select1 select1 = new select1();
		private wallstat1.input_baseline input_baseline = new input_baseline();
		private wallstat1.CEDXM CEDXM1 = new CEDXM();

		/// <summary>
		/// The 50-slot array is only a starting value: every Split in the constructor replaces tmp
		/// with a new array whose length is the field count of that line, so tmp.Length checks see
		/// the line's own count.
		/// </summary>
		private string[] tmp = new string[50];
		private bool ctrl = false;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textWeight;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textFloor;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox textModule;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radio3;
		private System.Windows.Forms.RadioButton radio2;
		private System.Windows.Forms.RadioButton radio4;
		private System.Windows.Forms.RadioButton radio1;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.RadioButton radio5;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.Button button_new;
		private System.Windows.Forms.Button button_select;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.RadioButton radio6;
		private System.Windows.Forms.RadioButton radio7;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.RadioButton radio11;
		private System.Windows.Forms.RadioButton radio10;
		private System.Windows.Forms.RadioButton radio9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cB_grid;
		private System.Windows.Forms.CheckBox cB_baseline;
		private System.Windows.Forms.RadioButton radio8;
		private System.Windows.Forms.MenuItem menuItem25;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.RadioButton radio12;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.MenuItem menuItem27;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem29;
		private System.Windows.Forms.MenuItem menuItem30;
		private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem menuItem32;
		private System.Windows.Forms.MenuItem menuItem33;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.Button button_m;
		private System.Windows.Forms.Button button_p;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem Menu_Select;
		private System.Windows.Forms.ToolStripMenuItem Menu_New;
		private System.Windows.Forms.ToolStripMenuItem 柱ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 横架材ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 筋かいToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 壁ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 壁2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 壁3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 床ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 床2ToolStripMenuItem;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem34;

        private int movingStartFloor = 0;
        private int ac_x, ac_y, last_x, last_y, now_x, now_y;
        private double last_sx, last_sy;
        private int stop_x, stop_y;
        /// <summary>
        /// Both tables are sized 1000 by 10, so the first index must stay within 0 to 999 and the
        /// second within 0 to 9; height uses the same bound of 10.
        /// </summary>
        private Point[,] wL = new Point[1000, 10];
        private Point[,] wS = new Point[1000, 10];
        private double[] height = new double[10];
        private string js;
        private string overwrite = "";
        private bool make = false;
        /// <summary>
        /// A fixed 200 by 200 grid of screen points; indexes past 199 in either dimension throw
        /// IndexOutOfRangeException.
        /// </summary>
        private Point[,] m_p = new Point[200, 200];
        private Point[] FrameCorners = new Point[4];
        private Point[] BaseCorners = new Point[3];
        private Point[] DiagonalCorners1 = new Point[4];
        private Point[] DiagonalCorners2 = new Point[3];
        private Point[] DiagonalCorners3 = new Point[3];
        private Point[] DiagonalCorners4 = new Point[2];
        /// <summary>
        /// Pens are created once with the form and reused for every paint. pen_s and
        /// pen_selected_range are switched to dotted lines in the constructor rather than here.
        /// </summary>
        private Pen pen1 = new Pen(Color.Gray, 1);
        private Pen pen1_red = new Pen(Color.Red, 1);
        private Pen pen_white = new Pen(Color.White, 3);
        private Pen pen2_red = new Pen(Color.Red, 3);
        private Pen pen_red = new Pen(Color.Red, 3);
        private Pen pen_fb = new Pen(Color.Black, 2);
        private Pen pen_f = new Pen(Color.Black, 3);
        private Pen pen_c = new Pen(Color.Black, 2);
        private Pen pen_below = new Pen(Color.Brown, 2);
        private Pen pen_c_cont = new Pen(Color.Black, 1);
        private Pen pen_w = new Pen(Color.Red, 10);
        private Pen pen_w_xy = new Pen(Color.Red, 8);
        private Pen pen_w2 = new Pen(Color.Green, 6);
        private Pen pen_w2_xy = new Pen(Color.Green, 6);
        private Pen pen_w3 = new Pen(Color.Blue, 2);
        private Pen pen_w3_xy = new Pen(Color.Blue, 3);
        private Pen pen_b = new Pen(Color.Blue, 1);
        private Pen pen_b_xy = new Pen(Color.Blue, 2);
        private Pen pen_s = new Pen(Color.Red, 2);
        private Pen pen_s_xy = new Pen(Color.Red, 2);
        private Pen pen_d_xy = new Pen(Color.LightGreen, 2);
        private Pen pen_floor = new Pen(Color.Green, 2);
        private Pen pen_floor2 = new Pen(Color.Orange, 1);
        private Pen pen_ac = new Pen(Color.Blue, 2);
        private Pen pen_ac2 = new Pen(Color.Red, 2);
        private Pen pen_a = new Pen(Color.Black, 2);
        private Pen pen_a_xy = new Pen(Color.Black, 2);
        /// <summary>
        /// Each selected-state pen is wider than its normal counterpart, for example 18 against 10
        /// for pen_w, so a highlight drawn over an element stays visible around it.
        /// </summary>
        private Pen pen_a_selected = new Pen(Color.Purple, 10);
        private Pen pen_a_selected2 = new Pen(Color.Purple, 3);
        private Pen pen_c_selected = new Pen(Color.Purple, 3);
        private Pen pen_w_selected = new Pen(Color.Purple, 18);
        private Pen pen_w2_selected = new Pen(Color.Purple, 15);
        private Pen pen_w3_selected = new Pen(Color.Purple, 10);
        private Pen pen_f_selected = new Pen(Color.Purple, 12);
        private Pen pen_fl_selected = new Pen(Color.Purple, 7);
        private Pen pen_b_selected = new Pen(Color.Yellow, 18);
        private Pen pen_s_selected = new Pen(Color.Orange, 10);
        private Pen pen_d_selected = new Pen(Color.Orange, 10);
        private Pen pen_selected = new Pen(Color.GreenYellow, 5);
        private Pen pen_selected_range = new Pen(Color.Blue, 2);
        /// <summary>
        /// If this font family is not installed, System.Drawing substitutes a default family
        /// instead of throwing, so text still draws.
        /// </summary>
        private Font fnt = new Font("ＭＳ ゴシック", 8f);
        private Font fnt2 = new Font("ＭＳ ゴシック", 12f);
        private int view_move = 1;
        private Point lastPos = new Point();
   

		/// <summary>
		/// Backing field for mwins; a null or disposed form here makes the getter build a new one.
		/// </summary>
		static MainForm _mwins; 
		static MainForm _mwInstance;

		/// <summary>
		/// Each get that finds the cached form null or disposed creates a fresh MainForm. That runs
		/// the whole constructor again, so on_off flags are reset and default.ini and the settings
		/// are read anew. The setter stores any value, including null, which only forces the next
		/// get to build a new form.
		/// </summary>
		public static MainForm mwins {
			get {
				if ((_mwins == null) || _mwins.IsDisposed)
					_mwins = new MainForm();

				return _mwins;
			}
			set {
				_mwins = value;
			}
		}

		/// <summary>
		/// Passes straight through to the form's title bar text.
		/// </summary>
		public string mwText
		{
			get 
			{ 
				return (this.Text); 
			} 
			set 
			{ 
				this.Text = value; } 
		}

        /// <summary>
        /// These and all the fields below are static, so every MainForm instance and every other
        /// class see one shared copy. A replacement form built by mwins therefore starts with
        /// whatever data the previous form left here.
        /// </summary>
        public static int timer_j = 0;
        public static int EleInc = 0;
        public static int SprInc = 0;
        public static int SprInc_old = 0;
        public static int PixelOriginX = 0;
        public static int PixelOriginY = 0;


        /// <summary>
        /// File names held statically so other classes can reach them without a form reference.
        /// </summary>
        public static string modfile;
        public static string prmfile;
        /// <summary>
        /// dt, Nmax and div receive the first data line of default.ini in the constructor. dt is
        /// parsed with the invariant culture, so a value such as 1E-05 or 0.001 needs a '.' decimal
        /// point.
        /// </summary>
        public static double dt;
        public static double Module;
        public static int Nmax, div, Read_Nmax, traj;
        public static int parm_N, weight_N, Wr_N, P0_N, Pa_N;
        /// <summary>
        /// These per-node and per-member arrays are declared without a size; they stay null until
        /// code elsewhere allocates them, so any use must come after that allocation.
        /// </summary>
        public static int[] UnitID, MemberID, fric;
        public static double[] NodeX, NodeY, NodeZ;
        public static double[] DeltaX, DeltaY, DeltaZ, VelocityX, VelocityY, VelocityZ, ForceX, ForceY, ForceZ;
        public static double[] TorqueX, TorqueY, TorqueZ, dtx, dty, dtz, vtx, vty, vtz;
        public static double[] MomentX, MomentY, MomentZ, MagnitudeArray, BeamWidth, SectionHeight;
        public static double[] x0, y0, z0, ax0, ay0, az0, atx0, aty0, atz0;
        public static int[] StartNode, EndNode, ParmID, MemberType, BranchIndex, Flags;
        public static int[] Side_ParmID, Side_ParmIDb;
        public static int[] pf_y1, pf_y2, pf_z1, pf_z2, mf_y1, mf_y2, mf_z1, mf_z2, down_y1, down_y2, down_z1, down_z2;
        public static int[] PointIndex1, PointIndex2;
        public static double[] S_t, MomentRatio, UpperNormal, UpperShear, EndNormal, FaceNormal;
        public static double[] DepthBase, unMax, unMin, enMax, enMin;
        public static double[] lx0, mx0, nx0, ly0, my0, ny0, lz0, mz0, nz0;
        public static double[] px1, px2, py1, py2, pz1, pz2, mx1, mx2, my1, my2, mz1, mz2;
        public static double[] FirstU, SecondU, FirstV, SecondV, FirstW, SecondW;
        public static double[] tx1, tx2, ty1, ty2, tz1, tz2, ry1, ry2, rz1, rz2;
        public static double[] Mpy1_max, Mpy1_min, Mpy2_max, Mpy2_min, Mpz1_max, Mpz1_min, Mpz2_max, Mpz2_min;
        /// <summary>
        /// Two-dimensional float tables; the element type is float, not double, so values stored
        /// here keep single precision.
        /// </summary>
        public static float[,] t_x, t_y, t_z, t_dx, t_dy, t_dz, t_fx, t_fy, t_fz, t_mg;
        public static int[,] t_S_i, t_S_j, t_ParmID, t_typ, t_br;
        public static int[,] t_pf_y1, t_pf_y2, t_pf_z1, t_pf_z2, t_mf_y1, t_mf_y2, t_mf_z1, t_mf_z2;
        public static float[,] t_lx0, t_mx0, t_nx0, t_ly0, t_my0, t_ny0, t_lz0, t_mz0, t_nz0;
        public static double[] GlobalNodeX, GlobalNodeY, GlobalNodeZ;
        public static double GL_x_start, GL_y_start, GL_z_start;
        public static int M_max, M_line_max, roof_N;
        public static float Center_x, Center_y, Center_z;
        public static double x_min, y_min, x_max, y_max, short_L;

		/// <summary>
		/// The constructor reads from disk and can throw: a malformed number in default.ini raises
		/// FormatException out of it after the reader is closed.
		/// </summary>
		public MainForm()
		{
			// Must run first so every designer control field is non-null before anything below
			// could touch them.
			InitializeComponent();

            // The local named func shares its name with its type, so the func.thetaC and similar
            // assignments further down resolve through the C# rule for a name that is both a
            // variable and a type.
            func func = new func();
            // The new on_off instance is not kept; the flags below are set through the type name,
            // so they are static. Every construction of a MainForm resets them to these defaults
            // for all code that reads on_off.
            new on_off();

            // 構面描画

            on_off.Frame = true;
            on_off.Wall = true;
            on_off.Joint = true;
            on_off.Ele = true;
            on_off.Surface = true;
            on_off.Panel = true;
            on_off.Line = true;
            on_off.Truss = true;
            on_off.Plastic = true;
            on_off.LineFrame = false;
            on_off.ShowForce = false;
            on_off.multi = 1.0;
            on_off.JumpUp = false;
            on_off.multi2 = 10.0;
            on_off.material_trans = false;
            on_off.Roof = true;
            on_off.Wave = true;
            on_off.Disp = false;
            on_off.Smooth = false;
            on_off.Skelton = false;
            on_off.Accel = false;
            on_off.ShowDisp = false;
            on_off.d1 = 0.00833;
            on_off.d2 = 0.03333;

            // Dotted style is applied once here; pens drawn with pen_s show dotted edges and the
            // selection range rectangle is dotted as well.
            pen_s.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            pen_selected_range.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;


            //space_frame
            last_c_b = wallstat1.Properties.Settings.Default.c_b;
            // Together with last_c_b above, these restore the section sizes and parameter IDs
            // chosen in an earlier session from the application settings store, read each time the
            // form is constructed.
            last_c_h = wallstat1.Properties.Settings.Default.c_h;
            last_f_b = wallstat1.Properties.Settings.Default.f_b;
            last_f_h = wallstat1.Properties.Settings.Default.f_h;
            last_cc_b = wallstat1.Properties.Settings.Default.cc_b;
            last_cc_h = wallstat1.Properties.Settings.Default.cc_h;
            last_s_b = wallstat1.Properties.Settings.Default.s_b;
            last_s_h = wallstat1.Properties.Settings.Default.s_h;
            last_c_ParmID = wallstat1.Properties.Settings.Default.c_ParmID;
            last_cc_ParmID = wallstat1.Properties.Settings.Default.cc_ParmID;
            last_s_ParmID = wallstat1.Properties.Settings.Default.s_ParmID;
            last_f_ParmID = wallstat1.Properties.Settings.Default.f_ParmID;
            last_c_SParmID1 = wallstat1.Properties.Settings.Default.c_SParmID1;
            last_c_SParmID2 = wallstat1.Properties.Settings.Default.c_SParmID2;
            last_f_SParmID1 = wallstat1.Properties.Settings.Default.f_SParmID1;
            last_f_SParmID2 = wallstat1.Properties.Settings.Default.f_SParmID2;
            last_w_ParmID = wallstat1.Properties.Settings.Default.w_ParmID;
            last_w2_ParmID = wallstat1.Properties.Settings.Default.w2_ParmID;
            last_w3_ParmID = wallstat1.Properties.Settings.Default.w3_ParmID;
            last_b_ParmID = wallstat1.Properties.Settings.Default.b_ParmID;
            last_fl_ParmID = wallstat1.Properties.Settings.Default.fl_ParmID;
            last_fl2_ParmID = wallstat1.Properties.Settings.Default.fl2_ParmID;
            last_d_ParmID = wallstat1.Properties.Settings.Default.d_ParmID;
            w_ex_ParmID = wallstat1.Properties.Settings.Default.w_ex_ParmID;
            w_in_ParmID = wallstat1.Properties.Settings.Default.w_in_ParmID;

            // The fully qualified name refers to the Make_model type, not this form's Make_model
            // field, so these four flags are static and shared by every Make_model instance.
            wallstat1.Make_model.cB1 = wallstat1.Properties.Settings.Default.cB1;
            wallstat1.Make_model.cB2 = wallstat1.Properties.Settings.Default.cB2;
            wallstat1.Make_model.cB3 = wallstat1.Properties.Settings.Default.cB3;
            wallstat1.Make_model.cB4 = wallstat1.Properties.Settings.Default.cB4;


            //default.iniファイルの読み込み

            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\default.ini") == false)
            {
                System.IO.StreamWriter writer;
                writer = new StreamWriter(System.Windows.Forms.Application.StartupPath + "\\default.ini", false, System.Text.Encoding.Default);
                // Written with "\r\n" so each value set is its own line; ReadLine later strips the
                // line ending.
                writer.Write("2000000,1E-05,10000\r\n");
                writer.Write("-2.5,0.3,5,100,40,0,0,2.8\r\n");
                writer.Close();
            }


            // Counting pass; it reads the whole file once and only updates default_line.
            System.IO.StreamReader sr0 = new System.IO.StreamReader
           (System.Windows.Forms.Application.StartupPath + "\\default.ini", System.Text.Encoding.Default);

            // This first pass only counts lines so the second pass can pick the layout: 2, 3, 4 or
            // 5 or more lines. A '#' line and the line read right after it add one to the count
            // together. A blank line counts on its own, so a trailing empty line moves the file
            // into the next layout.
            while (sr0.Peek() > -1)
            {
                // tmp is split here only so the first field can be tested for a leading '#';
                // nothing parsed in this pass is kept.
                default1 = sr0.ReadLine();
                tmp = default1.Split(',');
                if (default1 != "")
                {
                    if (tmp[0].ToCharArray()[0] == '#')
                    {
                        // The line after a comment is read here so it is not counted a second
                        // time. A comment as the file's last line adds nothing to the count.
                        default1 = sr0.ReadLine();
                        if (default1 == null) break;
                        tmp = default1.Split(',');
                    }
                    default_line = default_line + 1;
                }
                else
                {
                    default_line = default_line + 1;
                }               
            }
            sr0.Close();

            
            //2行のとき（旧型）
            System.IO.StreamReader sr = new System.IO.StreamReader
               (System.Windows.Forms.Application.StartupPath + "\\default.ini", System.Text.Encoding.Default);
            
            // All four branches read line 1 (Nmax, dt, div) and line 2 (camera) the same way. They
            // differ only in how many later lines they also read into default3, default4 and
            // default5. A count below 2 reads nothing, so Nmax, dt, div and the camera keep
            // whatever values they already had; a count above 5 is read as the five-line layout.
            // The finally below closes the reader even when a parse throws.
            try
            {
            // For the default file written above, the counting pass adds two lines, so this
            // two-line branch is the one taken.
            if (default_line == 2)
            {
                default1 = sr.ReadLine();
                tmp = default1.Split(',');

                //コメント行を読まない
                if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                {
                    default1 = sr.ReadLine();
                    tmp = default1.Split(',');
                }
                if (tmp.Length < 3)
                {
                    MessageBox.Show("File Read Error Line:1");
                }
                else
                {
                    // int.Parse here uses the current culture, while the double values use the
                    // invariant culture; a non-numeric field throws FormatException.
                    Nmax = int.Parse(tmp[0]);
                    dt = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                    div = int.Parse(tmp[2]);
                    
                    default2 = sr.ReadLine();
                    tmp = default2.Split(',');

                    //コメント行を読まない
                    if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                    {
                        default2 = sr.ReadLine();
                        tmp = default2.Split(',');
                    }
                    if (tmp.Length < 8)
                    {
                        MessageBox.Show("File Read Error Line:2");
                    }
                    else
                    {
                        func.thetaC = double.Parse(tmp[0], System.Globalization.CultureInfo.InvariantCulture);
                        func.phaiC = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                        func.nearZ = double.Parse(tmp[2], System.Globalization.CultureInfo.InvariantCulture);
                        func.farZ = double.Parse(tmp[3], System.Globalization.CultureInfo.InvariantCulture);
                        func.fov = double.Parse(tmp[4], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[0] = double.Parse(tmp[5], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[1] = double.Parse(tmp[6], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[2] = double.Parse(tmp[7], System.Globalization.CultureInfo.InvariantCulture);
                        // Frequency is reset before the optional ninth field is checked, so a line
                        // of exactly eight fields always yields 0. For example,
                        // "-2.5,0.3,5,100,40,0,0,2.8,1.5" gives Frequency = 1.5.
                        Frequency = 0;
                        if (tmp.Length > 8)
                        {
                            Frequency = double.Parse(tmp[8], System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                   
                }
            }
            
            //3行のとき
            else if (default_line == 3)
            {
                default1 = sr.ReadLine();
                tmp = default1.Split(',');

                //コメント行を読まない
                if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                {
                    default1 = sr.ReadLine();
                    tmp = default1.Split(',');
                }
                if (tmp.Length < 3)
                {
                    MessageBox.Show("File Read Error Line:1");
                }
                else
                {
                    Nmax = int.Parse(tmp[0]);
                    dt = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                    div = int.Parse(tmp[2]);
                    
                    default2 = sr.ReadLine();
                    tmp = default2.Split(',');

                    //コメント行を読まない
                    if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                    {
                        default2 = sr.ReadLine();
                        tmp = default2.Split(',');
                    }
                    if (tmp.Length < 8)
                    {
                        MessageBox.Show("File Read Error Line:2");
                    }
                    else
                    {
                        func.thetaC = double.Parse(tmp[0], System.Globalization.CultureInfo.InvariantCulture);
                        func.phaiC = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                        func.nearZ = double.Parse(tmp[2], System.Globalization.CultureInfo.InvariantCulture);
                        func.farZ = double.Parse(tmp[3], System.Globalization.CultureInfo.InvariantCulture);
                        func.fov = double.Parse(tmp[4], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[0] = double.Parse(tmp[5], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[1] = double.Parse(tmp[6], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[2] = double.Parse(tmp[7], System.Globalization.CultureInfo.InvariantCulture);
                        Frequency = 0;
                        if (tmp.Length > 8)
                        {
                            Frequency = double.Parse(tmp[8], System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                    // default3 keeps the third line as raw text; it is neither split nor checked
                    // for a '#' here, so a comment line is stored as is.
                    default3 = sr.ReadLine();

                }
            }
            //4行のとき
            else if (default_line == 4)
            {
                // Four-line layout: as above, plus a raw fourth line in default4.
                default1 = sr.ReadLine();
                tmp = default1.Split(',');

                //コメント行を読まない
                if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                {
                    default1 = sr.ReadLine();
                    tmp = default1.Split(',');
                }
                if (tmp.Length < 3)
                {
                    MessageBox.Show("File Read Error Line:1");
                }
                else
                {
                    Nmax = int.Parse(tmp[0]);
                    dt = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                    div = int.Parse(tmp[2]);
                    
                    default2 = sr.ReadLine();
                    tmp = default2.Split(',');

                    //コメント行を読まない
                    if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                    {
                        default2 = sr.ReadLine();
                        tmp = default2.Split(',');
                    }
                    if (tmp.Length < 8)
                    {
                        MessageBox.Show("File Read Error Line:2");
                    }
                    else
                    {
                        func.thetaC = double.Parse(tmp[0], System.Globalization.CultureInfo.InvariantCulture);
                        func.phaiC = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                        func.nearZ = double.Parse(tmp[2], System.Globalization.CultureInfo.InvariantCulture);
                        func.farZ = double.Parse(tmp[3], System.Globalization.CultureInfo.InvariantCulture);
                        func.fov = double.Parse(tmp[4], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[0] = double.Parse(tmp[5], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[1] = double.Parse(tmp[6], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[2] = double.Parse(tmp[7], System.Globalization.CultureInfo.InvariantCulture);
                        Frequency = 0;
                        if (tmp.Length > 8)
                        {
                            Frequency = double.Parse(tmp[8], System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                    default3 = sr.ReadLine();

                    // Like default3, default4 holds the unparsed line; any parsing of it happens
                    // outside this constructor.
                    default4 = sr.ReadLine();
                    

                }            
            }
            //5行のとき（最新型）
            else if (default_line >= 5)
            {
                // Five-line layout, also used for any larger count; it reads two raw lines and
                // then a fifth line that is split.
                default1 = sr.ReadLine();
                tmp = default1.Split(',');

                //コメント行を読まない
                if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                {
                    default1 = sr.ReadLine();
                    tmp = default1.Split(',');
                }
                if (tmp.Length < 3)
                {
                    MessageBox.Show("File Read Error Line:1");
                }
                else
                {
                    Nmax = int.Parse(tmp[0]);
                    dt = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                    div = int.Parse(tmp[2]);                    
                   
                    default2 = sr.ReadLine();
                    tmp = default2.Split(',');

                    //コメント行を読まない
                    if (tmp[0] != "" && tmp[0].ToCharArray()[0] == '#')
                    {
                        default2 = sr.ReadLine();
                        tmp = default2.Split(',');
                    }
                    if (tmp.Length < 8)
                    {
                        MessageBox.Show("File Read Error Line:2");
                    }
                    else
                    {
                        func.thetaC = double.Parse(tmp[0], System.Globalization.CultureInfo.InvariantCulture);
                        func.phaiC = double.Parse(tmp[1], System.Globalization.CultureInfo.InvariantCulture);
                        func.nearZ = double.Parse(tmp[2], System.Globalization.CultureInfo.InvariantCulture);
                        func.farZ = double.Parse(tmp[3], System.Globalization.CultureInfo.InvariantCulture);
                        func.fov = double.Parse(tmp[4], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[0] = double.Parse(tmp[5], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[1] = double.Parse(tmp[6], System.Globalization.CultureInfo.InvariantCulture);
                        func.cnt[2] = double.Parse(tmp[7], System.Globalization.CultureInfo.InvariantCulture);
                        Frequency = 0;
                        if (tmp.Length > 8)
                        {
                            Frequency = double.Parse(tmp[8], System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                    // The third and fourth lines are stored raw, in the same way as in the shorter
                    // layouts.
                    default3 = sr.ReadLine();

                    default4 = sr.ReadLine();

                    // Only the five-line layout (or a longer file) reads a fifth line, and it is
                    // kept already split on commas. A file with fewer lines leaves default5
                    // unassigned here.
                    default5 = sr.ReadLine().Split(',');
                   
                }
            }


            }
            finally
            {
                // The reader is closed after every branch, and also when a parse above throws.
                sr.Close();
            }
            
		}
      
        /// <summary>
        /// Standard dispose pattern: managed components are released only when called with
        /// disposing true, and the base form always gets the call. After this, IsDisposed is true,
        /// so the next mwins get builds a new form.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
