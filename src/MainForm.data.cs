/*
 * Holds the main form's shared model state in static arrays and counters, and fills that state
 * from a DAT file plus the axis file beside it. The import clears the element counters and reads
 * level heights from the axis file. It then reads nodes, materials, sections and members from the
 * DAT file in that fixed order. Members joined at unflagged ends are merged, and the remaining
 * members become frames and walls. A parameter name not yet known gets a new id in the in-memory
 * table and a line appended to parm.csv. The import and the any_show menu toggle both end by
 * redrawing through model_show.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public static Form1 Form1 = new Form1();
		public static Movie Movie = new Movie();
		public static composite_wall composite_wall = new composite_wall();
		public static set_joint set_joint = new set_joint();
		public static on_off on_off = new on_off();
		public static calc calc1 = new calc();


		public static bool UfoMode = false;
		public static bool first = true;
		public static bool back_black = false;
		public static string CEDXM_filename = "";
		public static string EDIT_filename = "";

		public static bool edge =true ;
		public static string template ="";
		/// <summary>
		/// parm_name and parm_type are indexed by parameter id, while parm_id and parm_use are
		/// indexed by list position 1..parm_N. The import reads a name as parm_name[parm_id[k]], so
		/// the two index spaces must stay in step whenever an entry is added.
		/// </summary>
		public static string[] parm_name = new string[1000000];
		public static int[] parm_type = new int[1000000];
		public static int[] parm_id = new int[10000];
		public static bool[] parm_use = new bool[10000];
		public static int[] parm_hN = new int[10000];
		public static int[,] parm_hid = new int[10000,10];
		public static string[] parm_value = new string[10000];

		
		public static double Max = 0;

		public static string[] weight_name = new string[1000000];
		public static string[] weight_id = new string[10000];
		public static double[] weight_kN = new double[10000];
		public static bool[] weight_use = new bool[10000];
		public static bool base_select = true;
		public static bool module_select = true;

		public static string title = "新規";
		public static int resol = 1;

		public static string[] Wr_name = new string[1000000];
		public static int[] WrIds = new int[10000];
		public static double[] WrKn = new double[10000];

		public static string[] P0_name = new string[1000000];
		public static int[] P0Ids = new int[10000];
		public static double[] P0Kn = new double[10000];

		public static string[] Pa_name = new string[1000000];
		public static int[] PaIds = new int[10000];
		public static double[] PaKn = new double[10000];




		public static int[] BeamRefEnd = new int[100000];
		public static int[] BeamRefStart = new int[100000];
		public static int[] e_gap = new int[100000];
		public static int[] s_gap = new int[100000];

		public static double[] GridLineAx = new double[10000];
		public static double[] GridLineAy = new double[10000];
		public static double[] GridLineAz = new double[10000];
		public static double[] GridLineVx = new double[10000];
		public static double[] GridLineVy = new double[10000];
		public static double[] GridLineVz = new double[10000];

		public static double[,] TempMemberX = new double[100,1000];
		public static double[,] TempMemberY = new double[100,1000];
		public static double[,] TempMemberZ = new double[100,1000];
		public static double[] MemberX = new double[10000];
		public static double[] MemberY = new double[10000];
		public static double[] MemberZ = new double[10000];

		public static double[] M_lx0 = new double[10000];
		public static double[] M_ly0 = new double[10000];
		public static double[] M_lz0 = new double[10000];

		public static double[] M_mx0 = new double[10000];
		public static double[] M_my0 = new double[10000];
		public static double[] M_mz0 = new double[10000];

		public static double[] M_nx0 = new double[10000];
		public static double[] M_ny0 = new double[10000];
		public static double[] M_nz0 = new double[10000];

		public static double[] MemberOriginX = new double[100];
		public static double[] MemberOriginY = new double[100];
		public static double[] MemberOriginZ = new double[100];
		public static int[] M_line1 = new int[100];
		public static int[] M_line2 = new int[100];



		public static int[] roof_number = new int[1000];
		public static float[,] roof_x = new float[1000,40];
		public static float[,] roof_y = new float[1000,40];
		public static float[,] roof_z = new float[1000,40];
		public static int[,] roof_EleID = new int[1000,40];
		public static int[,] roof_EleID2 = new int[1000,40];
		public static string[] roof_file = new string[1000];

		public static float Max_x = 0;
		public static float Max_y = 0;
		public static float Max_z = 0;
		public static float Min_x = 0;
		public static float Min_y = 0;
		public static float Min_z = 0;
		public static int[] SprInc_models = new  int[10];
		public static int model_number=0;


		public static bool joint_show = false;
		public static bool wall_show = false;
		public static bool floor_show = false;
		public static bool beam_show = false;
		public static bool beamj_show = false;
		public static bool any_show = true;
		public static int default_line = 0;
		public static double Frequency = 0;
		public static string default1 = "";
		public static string default2 = "";
		public static string default3 = "";
		public static string default4 = "";
		public static string[] default5 = new string[50];

		public static double[,] AreaTable = new double[1000,10];
		public static double[,] AreaX = new double[1000,10];
		public static double[,] AreaY = new double[1000,10];
		public static double[] SumArea = new double[1000];
		public static int[] AreaCount = new int[1000];
		public static double[,] LengthX = new double[1000,10];
		public static double[,] LengthY = new double[1000,10];
		public static double[,] LengthYX = new double[1000,10];
		public static double[,] LengthXY = new double[1000,10];
		public static double[] SumLengthX = new double[10];
		public static double[] SumLengthY = new double[10];

		public static int[] LengthXCount = new int[1000];
		public static int[] LengthYCount = new int[1000];
		public static double[] Multi = new double[100];
		public static int[] Multi_ID = new int[100];
		public static int Multi_N = 0;
		
		/// <summary>
		/// These per-level results hold ten levels. The import clears GravityX, GravityY, SectionX
		/// and SectionY, but it leaves the other arrays in this group untouched.
		/// </summary>
		public static double[] GravityX = new double[10];
		public static double[] GravityY = new double[10];
		public static double[] SectionX = new double[10];
		public static double[] SectionY = new double[10];
		public static double[] StiffnessRatio = new double[10];
		public static double[] ReactionX = new double[10];
		public static double[] ReactionY = new double[10];
		public static double[] WindX = new double[10];
		public static double[] WindY = new double[10];
		public static double[] WindXStart = new double[10];
		public static double[] WindXEnd = new double[10];
		public static double[] WindYStart = new double[10];
		public static double[] WindYEnd = new double[10];


		public static int select_Inc = 0;
		public static int[] select_Spr = new int[10];

		public static double module=0.910;

		public static int view_floor = 0;
		public static int view_size = 50;
		public static int view_mode = 0;
		public static bool mouse_selected = false;
		public static bool mouse_range = false;
		public static double PointX = 0;
		public static double PointY = 0;
		public static double PointZ = 0;
		public static double MouseX = 0;
		public static double MouseY = 0;
		public static double MouseZ = 0;

		public static int element = 0;
		public static int selected_N = 0;

		public static int undoState = 0;
		public static int redo = 0;
		public static int past_selected_N = 0;
		public static int past_selected_element = 0;
		public static int past_maked_N = 0;
		public static int past_maked_element = 0;
		public static int past_changed_N = 0;
		public static int past_changed_element = 0;
		public static int past_changed_id = 0;
		public static int past_changed_range_N = 0;
		public static int[] past_changed_range = new int[10000];
		public static double past_changed_value = 0;
		public static int[] past_changed_range_id = new int[10000];
		public static double[] past_changed_range_value = new double[10000];
		public static int past_range_N = 0;
		public static int[] past_range = new int[10000];

		public static double past_moved_dx = 0;
		public static double past_moved_dy = 0;

		public static int range_N = 0 ;
		public static int[] range = new int[10000];

		public static int floor_number = 2;
		public static int layer_number = 2;
		public static float[] CtX = new float[20];
		public static float[] CtY = new float[20];
		public static float[] CtZ = new float[20];

		/// <summary>
		/// Each element kind keeps its data in parallel arrays that share one index, for example
		/// FrameX1[k] through FrameHeight[k] for frame k. The import fills slots 1..count using the
		/// matching counter below, so slot 0 stays unused there.
		/// </summary>
		public static double[] FrameX1 = new  double [5000];
		public static double[] FrameY1 = new  double [5000];
		public static double[] FrameZ1 = new  double [5000];
		public static double[] FrameX2 = new  double [5000];
		public static double[] FrameY2 = new  double [5000];
		public static double[] FrameZ2 = new  double [5000];
		public static double[] FrameWidth = new  double [5000];
		public static double[] FrameHeight = new  double [5000];
		public static double[] WallX1 = new  double [5000];
		public static double[] WallY1 = new  double [5000];
		public static double[] w_z1 = new  double [5000];
		public static double[] WallX2 = new  double [5000];
		public static double[] WallY2 = new  double [5000];
		public static double[] w_z2 = new  double [5000];
		public static double[] w_zm = new  double [5000];
		public static double[] SecondWallX1 = new  double [5000];
		public static double[] SecondWallY1 = new  double [5000];
		public static double[] w2_z1 = new  double [5000];
		public static double[] SecondWallX2 = new  double [5000];
		public static double[] SecondWallY2 = new  double [5000];
		public static double[] w2_z2 = new  double [5000];
		public static double[] w2_zm = new  double [5000];
		public static double[] ThirdWallX1 = new  double [5000];
		public static double[] ThirdWallY1 = new  double [5000];
		public static double[] w3_z1 = new  double [5000];
		public static double[] ThirdWallX2 = new  double [5000];
		public static double[] ThirdWallY2 = new  double [5000];
		public static double[] w3_z2 = new  double [5000];
		public static double[] w3_zm = new  double [5000];
		public static double[] b_x1 = new  double [5000];
		public static double[] b_y1 = new  double [5000];
		public static double[] b_z1 = new  double [5000];
		public static double[] b_x2 = new  double [5000];
		public static double[] b_y2 = new  double [5000];
		public static double[] b_z2 = new  double [5000];
		public static double[] s_x1 = new  double [5000];
		public static double[] s_y1 = new  double [5000];
		public static double[] s_z1 = new  double [5000];
		public static double[] s_x2 = new  double [5000];
		public static double[] s_y2 = new  double [5000];
		public static double[] s_z2 = new  double [5000];
		public static double[] DoorX1 = new  double [5000];
		public static double[] DoorY1 = new  double [5000];
		public static double[] d_z1 = new  double [5000];
		public static double[] DoorX2 = new  double [5000];
		public static double[] DoorY2 = new  double [5000];
		public static double[] d_z2 = new  double [5000];
		public static double[] AuxX1 = new  double [5000];
		public static double[] AuxY1 = new  double [5000];
		public static double[] a_z1 = new  double [5000];
		public static double[] AuxX2 = new  double [5000];
		public static double[] AuxY2 = new  double [5000];
		public static double[] a_z2 = new  double [5000];
		public static double[] p_x1 = new  double [5000];
		public static double[] p_y1 = new  double [5000];
		public static double[] p_z1 = new  double [5000];
		public static double[] p_x2 = new  double [5000];
		public static double[] p_y2 = new  double [5000];
		public static double[] p_z2 = new  double [5000];
		/// <summary>
		/// f_ParmID, w_ParmID and the other ParmID arrays take an element index and hold the
		/// parameter id used to look that element's entry up through parm_name and parm_type.
		/// </summary>
		public static int[] f_ParmID = new  int [100000];
		public static int[] f_e1 = new  int [5000];
		public static int[] f_e2 = new  int [5000];
		public static int[] f_SParmID1 = new  int [100000];
		public static int[] f_SParmID2 = new  int [100000];
		public static int[] f_SParmID1b = new  int [100000];
		public static int[] f_SParmID2b = new  int [100000];
		public static int[] w_ParmID = new  int [10000];
		public static int[] w2_ParmID = new  int [100000];
		public static int[] w3_ParmID = new  int [100000];
		public static int[] b_ParmID = new  int [100000];
		public static int[] frameElementType = new  int [50000];
		public static int[] d_ParmID = new  int [100000];
		public static int[] w_diag = new  int [5000];
		public static int[] w2_diag = new  int [5000];
		public static int[] w3_diag = new  int [5000];
		public static int[] a_ParmID = new  int [100000];
		public static int[] a_e1 = new  int [5000];
		public static int[] a_e2 = new  int [5000];
		public static int[] a_gap = new  int [5000];
		public static int[] p_ParmID = new  int [100000];
		public static bool[] f_exist = new  bool [5000];
		public static bool[] w_exist = new  bool [5000];
		public static bool[] w2_exist = new  bool [5000];
		public static bool[] w3_exist = new  bool [5000];
		public static bool[] b_exist = new  bool [5000];
		public static bool[] d_exist = new  bool [5000];
		public static bool[] s_exist = new  bool [5000];
		public static bool[] a_exist = new  bool [5000];
		public static bool[] p_exist = new  bool [5000];

		/// <summary>
		/// w_floor holds level heights from the axis file at indices 0..floor_number. w_weight[k]
		/// sums the node values from column 7 whose height falls in level k's band.
		/// </summary>
		public static double[] w_floor = new double[100];
		public static double[] w_weight = new double[100];

		public static double[] baseX = new  double [5000];
		public static double[] baseY = new  double [5000];
		public static double[] baseZ = new  double [5000];
		public static int baseXCount = 0;
		public static int baseYCount = 0;
		public static int baseZCount = 0;
		public static int base_direction = 0;
		public static double base_line_value = 0;
		public static bool base_input = false;
		public static double last_c_b = 0.105;
		public static double last_c_h = 0.105;
		public static double last_f_b = 0.105;
		public static double last_f_h = 0.210;
		public static double last_cc_b = 0.120;
		public static double last_cc_h = 0.120;
		public static double last_s_b = 0.105;
		public static double last_s_h = 0.105;
		public static int last_c_ParmID = 101;
		public static int last_cc_ParmID = 101;
		public static int last_s_ParmID = 101;
		public static int last_f_ParmID = 102;
		public static int last_c_SParmID1 = 201;
		public static int last_c_SParmID2 = 201;
		public static int last_f_SParmID1 = 201;
		public static int last_f_SParmID2 = 201;
		public static int last_w_ParmID = 525;
		public static int last_w2_ParmID = 525;
		public static int last_w3_ParmID = 525;
		public static int last_b_ParmID = 602;
		public static int last_fl_ParmID = 500;
		public static int last_fl2_ParmID = 500;
		public static int last_d_ParmID = 4001;
		public static int w_ex_ParmID = 5901;
		public static int w_in_ParmID = 5903;
		public static int last_a_ParmID = 101;
		public static int last_p_ParmID = 401;

		/// <summary>
		/// Element counters are the number of filled slots in each kind's arrays. The import resets
		/// them and then pre-increments before each store.
		/// </summary>
		public static int f_Inc = 0;
		public static int w_Inc = 0;
		public static int w2_Inc = 0;
		public static int w3_Inc = 0;
		public static int b_Inc = 0;
		public static int s_Inc = 0;
		public static int d_Inc = 0;
		public static int a_Inc = 0;
		public static int p_Inc = 0;

		public static int ValueMarker0 = 0;
		public static int ValueMarker1 = 0;
		public static int ValueMarker2 = 0;

		public static int er_Inc = 0;
		public static double[] ErrorX = new double[5000];
		public static double[] ErrorY = new double[5000];
		public static double[] ErrorZ = new double[5000];
		public static int w_er_Inc = 0;
		public static double[] WallErrorX1 = new  double [5000];
		public static double[] WallErrorY1 = new  double [5000];
		public static double[] WallErrorZ1 = new  double [5000];
		public static double[] WallErrorX2 = new  double [5000];
		public static double[] WallErrorY2 = new  double [5000];
		public static double[] WallErrorZ2 = new  double [5000];

		/// <summary>
		/// Imports a model chosen in a file dialog and replaces the current elements. A cancelled
		/// dialog changes nothing. Values stored past the new counts are not erased; only the
		/// counters are reset.
		/// </summary>
		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			int i1 = 0;
			int i2 = 0;
			int i3 = 0;
			int j1 = 0;
			int j2 = 0;
			
			int[] N = new int[10000];
			double[] x = new double[10000];
			double[] y = new double[10000];
			double[] z = new double[10000];

			int Mb_N = 0;
			double[] g = new double[10000] ;
			double[] bk = new double[10000] ;
			double[] d = new double[10000] ;
			double[] W = new double[100];
			string[] Name = new string[10000];
			int R_N=0;
			int[] rN1 = new int[10000] ;
			int[] rN2 = new int[10000] ;
			int[] rID = new int[10000] ;
			bool[] a = new bool[10000];
			bool[] n1 = new bool[10000];
			bool[] n2 = new bool[10000];
			
			string Parm_name = "";
			int Parm_id = 0;
			double Parm_gouka = 0;
			// Indexed by the two digits at positions 3 and 4 of a wall member name, so only
			// indices 0 to 29 exist. A higher number throws IndexOutOfRangeException.
			double[] gouka_list = new double[] {0,1.96,1.37,3.14,2.20,3.92,2.74,7.84,3.53,0.59,0.39,0.71,0.47,0.76,0.51,1.37,0.98,1.96,1.37,0.39,0.20,0.29,0.59,0.98,0.35,0.71,1.18,0.47,0.94,1.57};



			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "dat file(*.dat)|*.dat|All files(*.*)|*.*";
			ofd.Title = "DATﾌｧｲﾙを選んでください";
			if( ofd.ShowDialog() == DialogResult.OK ){
				// Only the counters are reset. w2_Inc and w3_Inc drop to zero, and this import
				// never refills them.
				f_Inc = 0;
				w_Inc = 0;
				w2_Inc = 0;
				w3_Inc = 0;
				b_Inc = 0;
				d_Inc = 0;
				baseXCount = 0 ;
				baseYCount = 0 ;
				baseZCount = 0 ;
				s_Inc = 0 ;
				weight.area_N = 0;
				roof_N =0;

				// Clears four of the per-level result arrays for all ten levels before the new
				// model is read.
				for(i1 = 0;i1 < 10;i1++){
					GravityX[i1] = 0 ;
					GravityY[i1] = 0 ;
					SectionX[i1] = 0 ;
					SectionY[i1] = 0 ;
				}

				ValueMarker0 = 0;
				ValueMarker1 = 0;
				ValueMarker2 = 0;
				
				StreamReader fs = new StreamReader(ofd.FileName, System.Text.Encoding.Default);
				// The axis file is found by swapping the last three characters of the DAT path, so
				// "house.dat" opens "house.axs". A DAT file whose extension is not three
				// characters long gives a different path. Both readers are closed in the finally
				// below, also when the axis file is missing or a line fails to parse.
				StreamReader fs2 = null;
				try{
				fs2 = new StreamReader(ofd.FileName.Substring(0,ofd.FileName.Length-3)+"axs", System.Text.Encoding.Default);


				
				// Lines are skipped until one whose first field is "AxisZ". Every line after it,
				// up to the end of the file, is read as a level row.
				while(fs2.Peek() > -1){
					tmp = fs2.ReadLine().Split(',');
					if(tmp[0] == "AxisZ"){
						{
							floor_number = 0;
							while(fs2.Peek() > -1){
								tmp = fs2.ReadLine().Split(',');
								// Column 3 of each row is a level height. With rows at 0, 2.9 and
								// 5.8, w_floor becomes [0, 2.9, 5.8]. After the decrement,
								// floor_number is 2, the index of the top level. Without an
								// "AxisZ" line, floor_number keeps its earlier value.
								w_floor[floor_number] = double.Parse(tmp[3], CultureInfo.InvariantCulture);
								floor_number++;
							}
							floor_number--;
							this.textBox11.Text = (floor_number).ToString();
						}	
					}
				}
				
				// The outer loop looks for "NODE". From there the sections are read strictly in
				// the order BOUNDARY, MATERIAL, M-MATERIAL, SECTION, MEMBER, WALL and DESIGN-LOAD,
				// each stopping at the next keyword. After DESIGN-LOAD the outer loop resumes
				// scanning.
				while(fs.Peek() > -1){
					tmp = fs.ReadLine().Split(',');
					if(tmp[0] == "NODE"){
						i3 = 0;
						weight.area_N = 0 ;
						
						// Nodes are stored at positions 1..i3, and N keeps each node's own number.
						// Later rows refer to nodes by number, and linear searches turn those
						// numbers back into positions.
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "BOUNDARY")break;
							i3++;
							N[i3] = int.Parse(tmp[0]);
							x[i3] = double.Parse(tmp[1], CultureInfo.InvariantCulture);
							y[i3] = double.Parse(tmp[2], CultureInfo.InvariantCulture);
							z[i3] = double.Parse(tmp[3], CultureInfo.InvariantCulture);

							weight.area_N = i3 ;
							// Each node gets a box 0.0001 wide on each side in x, y and z, plus
							// its column 7 value in weight.a_g. weight.area_N tracks the node
							// count.
							weight.a_x1[i3] = double.Parse(tmp[1], CultureInfo.InvariantCulture)-0.0001;
							weight.a_y1[i3] = double.Parse(tmp[2], CultureInfo.InvariantCulture)-0.0001;
							weight.a_z1[i3] = double.Parse(tmp[3], CultureInfo.InvariantCulture)-0.0001;
							weight.a_x2[i3] = double.Parse(tmp[1], CultureInfo.InvariantCulture)+0.0001;
							weight.a_y2[i3] = double.Parse(tmp[2], CultureInfo.InvariantCulture)+0.0001;
							weight.a_z2[i3] = double.Parse(tmp[3], CultureInfo.InvariantCulture)+0.0001;
							weight.a_g[i3] = double.Parse(tmp[7], CultureInfo.InvariantCulture); 
						}

						for(i1=0;i1<100;i1++){
							w_weight[i1] = 0;
						}

						// A node's value is added to the level band its height falls in. Band
						// boundaries are the midpoints between adjacent levels. For levels 0, 2.9
						// and 5.8, the bands are (-0.0001, 1.45), (1.45, 4.35) and above 4.35. The
						// tests are strict, so a node exactly at 1.45 is counted in no band.
						for(i1=1;i1<=i3;i1++){
							if(z[i1] > w_floor[0]-0.0001 && z[i1] < (w_floor[0]+w_floor[1])/2.0){
								w_weight[0] += weight.a_g[i1];
							}
							for(i2=1;i2<floor_number;i2++){
								if(z[i1] > (w_floor[i2]+w_floor[i2-1])/2.0 && z[i1] < (w_floor[i2+1]+w_floor[i2])/2.0){
									w_weight[i2] += weight.a_g[i1];
								}
							}
							if(z[i1] > (w_floor[floor_number]+w_floor[floor_number-1])/2.0){
								w_weight[floor_number] += weight.a_g[i1];
							}
						}
						
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "MATERIAL")break;
						}

						int M_N = 0;
						// Material rows are numbered from 1, and W keeps the column 1 value of
						// each row. A section's column 1 selects a material by this position, so
						// "2" picks the second material row.
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "M-MATERIAL")break;
							M_N++;
							W[M_N] = double.Parse(tmp[1], CultureInfo.InvariantCulture);
						}

						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "SECTION")break;
						}

						Mb_N = 0;
						// A section with an empty column 5 gets 0.001 for both width and depth.
						// Otherwise width comes from column 4 and depth from column 5.
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "MEMBER")break;
							if(tmp[5] != ""){
								Mb_N++;
								Name[Mb_N] = tmp[0];
								bk[Mb_N] = double.Parse(tmp[4], CultureInfo.InvariantCulture); 
								d[Mb_N] = double.Parse(tmp[5], CultureInfo.InvariantCulture); 
								g[Mb_N] = W[int.Parse(tmp[1])];
							}
							else{
								Mb_N++;
								Name[Mb_N] = tmp[0];
								bk[Mb_N] = 0.001; 
								d[Mb_N] = 0.001; 
								g[Mb_N] = W[int.Parse(tmp[1])];
							}
						}

						R_N = 0;
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "WALL")break;

							i2 = 0;
							j1 = 0;
							j2 = 0;

							// Column 9 names the section, and columns 1 and 2 give the end node
							// numbers. Each lookup takes the first match. A position of zero means
							// not found, and the row is then dropped.
							for(i1 = 1;i1 <= Mb_N; i1++){
								if(tmp[9] == Name[i1]){
									i2 = i1;
									break;
								}
							}
							for(i1 = 1;i1 <= i3; i1++){
								if(int.Parse(tmp[1]) == N[i1]){
									j1 = i1;
									break;
								}
							}
							for(i1 = 1;i1 <= i3; i1++){
								if(int.Parse(tmp[2]) == N[i1]){
									j2 = i1;
									break;
								}
							}
							if(i2 > 0 && j1 > 0 && j2 > 0){
								R_N++;
								rN1[R_N] = j1;
								rN2[R_N] = j2;
								rID[R_N] = i2;
								a[R_N] = true;
								// A member end whose flag column (3 for the first end, 6 for the
								// second) is "1" is never merged through. Any other text counts as
								// unflagged.
								if(tmp[3] == "1")n1[R_N] = true;else n1[R_N] = false;
								if(tmp[6] == "1")n2[R_N] = true;else n2[R_N] = false;
							}
						}
						
						// Joins members that meet at a node where both touching ends are
						// unflagged. The partner i2 takes over i1's far node and that node's flag,
						// and i1 is marked inactive so it produces no frame or wall. The pair must
						// also have a dot product of direction vectors above 1e-6 in magnitude, so
						// members at right angles never merge. An inactive member takes no further
						// part, but the partner stays active and can merge again.
						for(i1 = 1; i1 <= R_N; i1++){
							if(n1[i1] == false){
								for(i2 = 1; i2 <= R_N; i2++){
									// Example: A runs from node 1 to node 2 along +x, and B runs
									// from node 1 to node 3 along −x, both unflagged at node 1.
									// The dot product is negative but nonzero, so A is
									// deactivated. B's start becomes node 2, and B now spans 2→3
									// through node 1.
									if(i1 != i2 && rN1[i1]==rN1[i2] && n1[i2] ==false && a[i2] ==true && a[i1] ==true && Math.Abs((x[rN2[i1]] - x[rN1[i1]])*(x[rN2[i2]] - x[rN1[i2]]) + (y[rN2[i1]] - y[rN1[i1]])*(y[rN2[i2]] - y[rN1[i2]]) + (z[rN2[i1]] - z[rN1[i1]])*(z[rN2[i2]] - z[rN1[i2]]))>0.000001){
										a[i1] = false;
										rN1[i2] = rN2[i1];
										n1[i2] = n2[i1];

									}
									// Here i2 ends where i1 starts, so i2's end moves to i1's far
									// node. For example, B from 3→1 and A from 1→2 give B from
									// 3→2.
									if(i1 != i2 && rN1[i1]==rN2[i2] && n2[i2] ==false && a[i2] ==true && a[i1] ==true && Math.Abs((x[rN2[i1]] - x[rN1[i1]])*(x[rN2[i2]] - x[rN1[i2]]) + (y[rN2[i1]] - y[rN1[i1]])*(y[rN2[i2]] - y[rN1[i2]]) + (z[rN2[i1]] - z[rN1[i1]])*(z[rN2[i2]] - z[rN1[i2]]))>0.000001){
										a[i1] = false;
										rN2[i2] = rN2[i1];
										n2[i2] = n2[i1];
									}
								}
							}
							// The same joins apply at i1's end node: the partner's matching end is
							// moved to i1's start node. If i1 already merged above, it is inactive
							// and nothing happens here.
							if(n2[i1] == false){
								for(i2 = 1; i2 <= R_N; i2++){
									if(i1 != i2 && rN2[i1]==rN1[i2] && n1[i2] ==false && a[i2] ==true && a[i1] ==true && Math.Abs((x[rN2[i1]] - x[rN1[i1]])*(x[rN2[i2]] - x[rN1[i2]]) + (y[rN2[i1]] - y[rN1[i1]])*(y[rN2[i2]] - y[rN1[i2]]) + (z[rN2[i1]] - z[rN1[i1]])*(z[rN2[i2]] - z[rN1[i2]]))>0.000001){
										a[i1] = false;
										rN1[i2] = rN1[i1];
										n1[i2] = n1[i1];
									}
									if(i1 != i2 && rN2[i1]==rN2[i2] && n2[i2] ==false && a[i2] ==true && a[i1] ==true && Math.Abs((x[rN2[i1]] - x[rN1[i1]])*(x[rN2[i2]] - x[rN1[i2]]) + (y[rN2[i1]] - y[rN1[i1]])*(y[rN2[i2]] - y[rN1[i2]]) + (z[rN2[i1]] - z[rN1[i1]])*(z[rN2[i2]] - z[rN1[i2]]))>0.000001){
										a[i1] = false;
										rN2[i2] = rN1[i1];
										n2[i2] = n1[i1];
									}
								}
							}
						}
						
						for(i1 = 1; i1 <= R_N; i1++){
							// Active members named with "sg" become walls. Members named with
							// "dg" or "dc" become neither frames nor walls. Every member name
							// needs at least two characters, or Substring throws.
							if(a[i1]==true && Name[rID[i1]].Substring(0,2) != "sg"&& Name[rID[i1]].Substring(0,2) != "dg"&& Name[rID[i1]].Substring(0,2) != "dc"){
								f_Inc++;
								FrameX1[f_Inc] = x[rN1[i1]];
								FrameY1[f_Inc] = y[rN1[i1]];
								FrameZ1[f_Inc] = z[rN1[i1]];
								FrameX2[f_Inc] = x[rN2[i1]];
								FrameY2[f_Inc] = y[rN2[i1]];
								FrameZ2[f_Inc] = z[rN2[i1]];
								FrameWidth[f_Inc] = bk[rID[i1]];
								FrameHeight[f_Inc] = d[rID[i1]];
								f_e1[f_Inc] = 0;
								f_e2[f_Inc] = 0;
								f_exist[f_Inc] = true;
								f_SParmID1[f_Inc] = 201;
								f_SParmID2[f_Inc] = 201;

								// The name is "E" plus g printed in the current culture without
								// its last five characters. For example, 9800000 prints "9800000"
								// and gives "E98". A value printing to fewer than five characters
								// makes Substring throw.
								Parm_name = "E"+g[rID[i1]].ToString().Substring(0,g[rID[i1]].ToString().Length -5);
								Parm_gouka = g[rID[i1]];
	
								bool in_MAT = false;
								// An existing entry with the same name is reused, so each name is
								// registered at most once even across many members.
								for(i2 = 1 ; i2 <= parm_N;i2++){
									if(Parm_name == parm_name[parm_id[i2]]){
										in_MAT = true;
										break;
									}
								}

								if(in_MAT == true){
									f_ParmID[f_Inc] = parm_id[i2];
								}
								else{
									// The new id is one more than the largest id in the list,
									// where any id from 5100 to 5999 counts as 6000. For example,
									// ids 101, 525 and 5901 give 6001, while ids 101 and 602 give
									// 603. An empty list gives 1.
									Parm_id = 0;
									for(i2 = 1;i2 <= parm_N;i2++){
										if(Parm_id < parm_id[i2]){
											if(parm_id[i2] >= 5100 && parm_id[i2] < 6000){
												Parm_id = 6000;
											}
											else{
												Parm_id = parm_id[i2];
											}									
										}
									}
									// Registering the entry in memory lets later members in the
									// same import find it by name.
									parm_N++;
									parm_id[parm_N] = Parm_id + 1;
									parm_use[parm_N] = true;
									parm_name[parm_id[parm_N]] = Parm_name;
									parm_type[parm_id[parm_N]] = 10;
									f_ParmID[f_Inc] = Parm_id + 1;
									
									// Each new id appends one line to parm.csv in the application
									// folder. The file is opened in append mode and closed
									// straight away, so earlier lines are kept.
									StreamWriter data = new StreamWriter(Application.StartupPath+"\\parm.csv",true,System.Text.Encoding.Default);
									data.WriteLine(f_ParmID[f_Inc]+",10,"+Parm_gouka.ToString(CultureInfo.InvariantCulture)+",40000,"+Parm_name);
									data.Close();
								}
							}
							if(a[i1]==true && Name[rID[i1]].Substring(0,2) == "sg"){
								w_Inc++;
								WallX1[w_Inc] = x[rN1[i1]];
								WallY1[w_Inc] = y[rN1[i1]];
								w_z1[w_Inc] = z[rN1[i1]];
								WallX2[w_Inc] = x[rN2[i1]];
								WallY2[w_Inc] = y[rN2[i1]];
								w_z2[w_Inc] = z[rN2[i1]];
								w_exist[w_Inc] = true;

								// The name is the first five characters of the member name, so
								// names shorter than five throw. Positions 3 and 4 select the
								// value; for example, "sgA05" gives index 5 and the value 3.92.
								Parm_name = Name[rID[i1]].Substring(0,5);
								Parm_gouka = gouka_list[int.Parse(Name[rID[i1]].Substring(3,2))];
	
								bool in_WAL = false;
								for(i2 = 1 ; i2 <= parm_N;i2++){
									if(Parm_name == parm_name[parm_id[i2]]){
										in_WAL = true;
										break;
									}
								}

								if(in_WAL == true){
									w_ParmID[w_Inc] = parm_id[i2];
								}
								else{
									Parm_id = 0;
									for(i2 = 1;i2 <= parm_N;i2++){
										if(Parm_id < parm_id[i2]){
											if(parm_id[i2] >= 5100 && parm_id[i2] < 6000){
												Parm_id = 6000;
											}
											else{
												Parm_id = parm_id[i2];
											}
										}
										
									}
									parm_N++;
									parm_id[parm_N] = Parm_id + 1;
									parm_use[parm_N] = true;
									parm_name[parm_id[parm_N]] = Parm_name;
									parm_type[parm_id[parm_N]] = 5;
									w_ParmID[w_Inc] = Parm_id + 1;

									StreamWriter data = new StreamWriter(Application.StartupPath+"\\parm.csv",true,System.Text.Encoding.Default);
									// Three multiples of the value are written with three
									// decimals, followed by fixed columns and the name. For 3.92
									// they print as "1.110", "4.997" and "9.439".
									data.WriteLine(w_ParmID[w_Inc]+",5,"+(0.28328611898017 * Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+","+(1.274787535410765 * Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+","+(2.407932011331445 * Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+",0,0.002,0.025,0.2,0.3,0.02,"+Parm_name);
									data.Close();
								}
							}

						}

						// Rows between WALL and DESIGN-LOAD each add one wall, using the nodes in
						// columns 1 and 4 as its ends. A row whose node is not found is skipped.
						while(fs.Peek() > -1){
							tmp = fs.ReadLine().Split(',');
							if(tmp[0] == "DESIGN-LOAD")break;

							j1 = 0;
							j2 = 0;

							for(i1 = 1;i1 <= i3; i1++){
								if(int.Parse(tmp[1]) == N[i1]){
									j1 = i1;
									break;
								}
							}
							for(i1 = 1;i1 <= i3; i1++){
								if(int.Parse(tmp[4]) == N[i1]){
									j2 = i1;
									break;
								}
							}
							if(j1 > 0 && j2 > 0){
								w_Inc++;
								WallX1[w_Inc] = x[j1];
								WallY1[w_Inc] = y[j1];
								w_z1[w_Inc] = z[j1];
								WallX2[w_Inc] = x[j2];
								WallY2[w_Inc] = y[j2];
								w_z2[w_Inc] = z[j2];
								w_exist[w_Inc] = true;

								// Column 7 needs at least four characters. Its first four form the
								// name, and characters 2 and 3 form the value. For example, "ab25"
								// gives 2.5, which the line below writes as "3.000", "9.500" and
								// "10.500". A non-digit there makes the parse throw.
								Parm_name = tmp[7].Substring(0,4);
								Parm_gouka = double.Parse(tmp[7].Substring(2,1)+"."+tmp[7].Substring(3,1), CultureInfo.InvariantCulture);
	
								bool in_WAL = false;
								// i1 is reused here as the list index. The node positions were
								// already copied into j1 and j2 above.
								for(i1 = 1 ; i1 <= parm_N;i1++){
									if(Parm_name == parm_name[parm_id[i1]]){
										in_WAL = true;
										break;
									}
								}
								if(in_WAL == true){
									w_ParmID[w_Inc] = parm_id[i1];
								}
								else{
									Parm_id = 0;
									for(i1 = 1;i1 <= parm_N;i1++){
										if(Parm_id < parm_id[i1]){
											if(parm_id[i1] >= 5100 && parm_id[i1] < 6000){
												Parm_id = 6000;
											}
											else{
												Parm_id = parm_id[i1];
											}
										}
									}
									parm_N++;
									parm_id[parm_N] = Parm_id + 1;
									parm_use[parm_N] = true;
									parm_name[parm_id[parm_N]] = Parm_name;
									parm_type[parm_id[parm_N]] = 5;
									w_ParmID[w_Inc] = Parm_id + 1;

									StreamWriter data = new StreamWriter(Application.StartupPath+"\\parm.csv",true,System.Text.Encoding.Default);
									data.WriteLine(w_ParmID[w_Inc]+",5,"+(1.2*Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+","+(3.8*Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+","+(4.2*Parm_gouka).ToString("F3", CultureInfo.InvariantCulture)+",0,0.01,0.06,0.12,0.3,0.02,"+Parm_name);
									data.Close();
								}
							}
						}
					}
				}
				}
				finally{
					fs.Close();
					if(fs2 != null) fs2.Close();
				}
				// Runs only when reading finished without an exception. Otherwise the exception
				// leaves the method after the finally block has closed the readers, and the
				// counters keep whatever values were reached.
				model_show();
			}

		}

		private void radio12_CheckedChanged(object sender, System.EventArgs e)
		{
			// element is set only when this option becomes checked. CheckedChanged also fires when
			// it is unchecked, so the selection reset below runs on both changes.
			if(this.radio12.Checked){
				element = _ARC_SPRING;
			}
			// Clears the current selection and any range selection so that a new element kind
			// starts with nothing selected.
			selected_N = 0;
			mouse_range = false;
			range_N = 0;
			button_select.Visible = true;
			radio_change();
		}

		private void menuItem34_Click(object sender, System.EventArgs e)
		{
			// The menu check mark and any_show are kept equal, and the model is redrawn at once
			// with the new setting.
			this.menuItem34.Checked = !this.menuItem34.Checked;
			any_show = menuItem34.Checked;
			model_show();
		}
	}
}
