/*
 * Runs when the form loads. It first carries over or resets user settings when the assembly
 * version changes, then starts a one-minute clock timer, sets the drawing origin and default floor
 * height and weight tables, reads parameters and sizes the input arrays. If CEDXM_filename is
 * non-empty it shows a CEDXM dialog. If EDIT_filename is non-empty it loads that file through
 * input.edit, rounds all coordinates, marks the loaded elements as existing, fits the view origin
 * to their bounding box, builds the model and reports errors before showing Form1.
 */
using System;
using System.Windows.Forms;

namespace wallstat1
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region mw_Load
		private void mw_Load(object sender, System.EventArgs e)
		{
			var ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// A stored version that differs from the running one triggers the prompt; in both
			// branches the new version is saved, so the question comes back only after the next
			// version change.
			if (Properties.Settings.Default.AssemblyVersion != ver)
			{
				var res = MessageBox.Show("以前のバージョンの設定を引き継ぎますか？", "引き継ぐ", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if (res == DialogResult.Cancel)
				{
					Properties.Settings.Default.AssemblyVersion = ver;
					Properties.Settings.Default.Save();
				}
				else
				{
					// Upgrade copies every previous-version setting, including the old
					// AssemblyVersion, so the current version must be assigned after it, not
					// before.
					Properties.Settings.Default.Upgrade();
					Properties.Settings.Default.AssemblyVersion = ver;
					Properties.Settings.Default.Save();
				}
			}
			

			//-----------
			//Timer
			//-----------
			timer.Tick += new System.EventHandler(MyClock);
			// 60000 ms means MyClock runs once a minute.
			timer.Interval = 60000;
			timer.Enabled = true;
			
			mwins = this;
			
			PixelOriginX = 50;
			// Picture-box y grows downward, so the origin sits 50 px above the bottom edge and 50
			// px from the left.
			PixelOriginY = pictureBox1.Height - 50;

			// 階高・荷重変換用テーブルの初期化 
			int i;

			for (i = 0; i < 100; i++) {
				// For example, floor 3 gets a height of 8.4 and a load of 100.
				w_floor[i] = i * 2.8;
				w_weight[i] = 100;
			}
			pen_below.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;




			this.Text = "新規";
			
			// パラメータセット
			read_parm(System.Windows.Forms.Application.StartupPath + "\\parm.csv");
			// The node and spring arrays, for the editor, the imports and button16.
			input.init_array(10000, 10000 + 10000);

			model_show();

			comboBox1.SelectedIndex = 0;
			comboBox2.SelectedIndex = 0;


			mwInstance = this;

			if (CEDXM_filename != "")
			{
				CEDXM CEDXM = new CEDXM();
				CEDXM.ShowDialog();

			}


			if (EDIT_filename != "")
			{
				overwrite = EDIT_filename;

				// The window title is the last path segment up to its first dot, so
				// a\b\plan.v2.txt gives "plan".
				int m =EDIT_filename.Split('\\').Length;

				Text = EDIT_filename.Split('\\')[m - 1].Split('.')[0];
				title = this.Text;


				EleInc = 0;
				SprInc = 0;
				// The counters serve briefly as array sizes (10000 and 20000), then go back to 0
				// so the file is read into empty lists.
				EleInc = 10000;
				SprInc = 10000 + 10000;
				input.init_array(EleInc , SprInc ) ;
				
				
				EleInc = 0;
				SprInc = 0;
				f_Inc = 0;
				w_Inc = 0;
				w2_Inc = 0;
				w3_Inc = 0;
				b_Inc = 0;
				d_Inc = 0;
				a_Inc = 0;
				roof_N = 0;
				ValueMarker0 = 0;
				ValueMarker1 = 0;
				ValueMarker2 = 0;
				

				for (i = 0; i < 10; i++)
				{
					GravityX[i] = 0;
					GravityY[i] = 0;
					SectionX[i] = 0;
					SectionY[i] = 0;
				}
				template = "house3";
				input.edit( EDIT_filename);
				
				// The first node read, at index 1, becomes the global reference node.
				GlobalNodeX[0] = NodeX[1];
				GlobalNodeY[0] = NodeY[1];
				GlobalNodeZ[0] = NodeZ[1];
				
				
				// The min and max start at the first floor's start point, or at 0 with no floors.
				x_min = f_Inc > 0 ? Math.Round(FrameX1[1], 6) : 0.0;
				y_min = f_Inc > 0 ? Math.Round(FrameY1[1], 6) : 0.0;
				x_max = x_min;
				y_max = y_min;
				
				// Element lists are 1-based, so index 0 is skipped. Rounding to six decimals turns
				// 1.00000000012 into 1.0.
				for (i = 1; i <= f_Inc; i++) {
					f_exist[i] = true;
					FrameX1[i] = Math.Round(FrameX1[i], 6);
					FrameX2[i] = Math.Round(FrameX2[i], 6);
					FrameY1[i] = Math.Round(FrameY1[i], 6);
					FrameY2[i] = Math.Round(FrameY2[i], 6);
					if (x_min > FrameX1[i]) x_min = FrameX1[i];
					if (y_min > FrameY1[i]) y_min = FrameY1[i];
					if (x_min > FrameX2[i]) x_min = FrameX2[i];
					if (y_min > FrameY2[i]) y_min = FrameY2[i];
					if (x_max < FrameX1[i]) x_max = FrameX1[i];
					if (y_max < FrameY1[i]) y_max = FrameY1[i];
					if (x_max < FrameX2[i]) x_max = FrameX2[i];
					if (y_max < FrameY2[i]) y_max = FrameY2[i]; }
					
				// short_L is the shorter side of the bounding box; a 10 by 6 box gives 6.
				if ((x_max - x_min) > (y_max - y_min)) {
					short_L = y_max - y_min;
				} else {
					short_L = x_max - x_min; }
				
				for (i = 1; i <= w_Inc; i++) {
					WallX1[i] = Math.Round(WallX1[i], 6);
					WallX2[i] = Math.Round(WallX2[i], 6);
					WallY1[i] = Math.Round(WallY1[i], 6);
					WallY2[i] = Math.Round(WallY2[i], 6);
					w_exist[i] = true; }
				for (i = 1; i <= w2_Inc; i++) {
					SecondWallX1[i] = Math.Round(SecondWallX1[i], 6);
					SecondWallX2[i] = Math.Round(SecondWallX2[i], 6);
					SecondWallY1[i] = Math.Round(SecondWallY1[i], 6);
					SecondWallY2[i] = Math.Round(SecondWallY2[i], 6);
					w2_exist[i] = true; }
				
				for (i = 1; i <= a_Inc; i++) {
					AuxX1[i] = Math.Round(AuxX1[i], 6);
					AuxX2[i] = Math.Round(AuxX2[i], 6);
					AuxY1[i] = Math.Round(AuxY1[i], 6);
					AuxY2[i] = Math.Round(AuxY2[i], 6);
					a_exist[i] = true; }
				
				
				for (i = 1; i <= w3_Inc; i++) {
					ThirdWallX1[i] = Math.Round(ThirdWallX1[i], 6);
					ThirdWallX2[i] = Math.Round(ThirdWallX2[i], 6);
					ThirdWallY1[i] = Math.Round(ThirdWallY1[i], 6);
					ThirdWallY2[i] = Math.Round(ThirdWallY2[i], 6);
					w3_exist[i] = true; }
				
				for (i = 1; i <= b_Inc; i++) {
					b_x1[i] = Math.Round(b_x1[i], 6);
					b_x2[i] = Math.Round(b_x2[i], 6);
					b_y1[i] = Math.Round(b_y1[i], 6);
					b_y2[i] = Math.Round(b_y2[i], 6);
					b_exist[i] = true; }
				for (i = 1; i <= d_Inc; i++) {
					DoorX1[i] = Math.Round(DoorX1[i], 6);
					DoorX2[i] = Math.Round(DoorX2[i], 6);
					DoorY1[i] = Math.Round(DoorY1[i], 6);
					DoorY2[i] = Math.Round(DoorY2[i], 6);
					d_exist[i] = true; }
				// Shifts the origin so that x_min maps to pixel 50 and y_min to pixel 550; with
				// x_min −2 and view_size 10, PixelOriginX is 70.
				PixelOriginX = (int)(50 - x_min * view_size);
				PixelOriginY = (int)(550 + y_min * view_size);

				mwInstance.TextBox11Text = floor_number.ToString();
				mwInstance.textModuleText =  module.ToString();
				
				input.delete_wall(1);
				input.delete_wall(2);
				input.delete_wall(3);


				Read_Nmax = 0;

				Make_model.cB1 = edge;
				Make_model.cB2 = false;
				Make_model.cB3 = false;

				on_off.Plastic = false;   // default


				// make_model receives 1 when weight.detail is set and 0 otherwise.
				if (weight.detail)
					{
					Make_model.make_model(1); }
				else
					{
					Make_model.make_model(0); 
				}
				// er_Inc and w_er_Inc are read after make_model; a positive count means the build
				// found end settings marked with red circles, or wall and floor corners with no
				// node.
				if (er_Inc > 0) {
					MessageBox.Show("赤丸の箇所の材端部の勝・負の設定にエラーが有ります");
				}
				if (w_er_Inc > 0) {
					MessageBox.Show(w_er_Inc + "個所の壁・床の角に節点がみつかりません");
				}
				
				model_show();

						Form1.Show();
						
			}
		}
		//----------
		// Load 終わり
		//----------

		#endregion


	}
}
