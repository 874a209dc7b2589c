namespace wallstat1
{
	partial class MainForm
	{
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// The main window: the menu bar, the drawing area pictureBox1 on the left and the input
		/// controls on the right. Menu items that no handler uses are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItem34 = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Menu_Select = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_New = new System.Windows.Forms.ToolStripMenuItem();
			this.柱ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.横架材ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.筋かいToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.壁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.壁2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.壁3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.床ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.床2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.button_new = new System.Windows.Forms.Button();
			this.button_select = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radio1 = new System.Windows.Forms.RadioButton();
			this.radio2 = new System.Windows.Forms.RadioButton();
			this.radio3 = new System.Windows.Forms.RadioButton();
			this.radio4 = new System.Windows.Forms.RadioButton();
			this.radio5 = new System.Windows.Forms.RadioButton();
			this.radio6 = new System.Windows.Forms.RadioButton();
			this.radio7 = new System.Windows.Forms.RadioButton();
			this.radio8 = new System.Windows.Forms.RadioButton();
			this.radio9 = new System.Windows.Forms.RadioButton();
			this.radio10 = new System.Windows.Forms.RadioButton();
			this.radio11 = new System.Windows.Forms.RadioButton();
			this.radio12 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.cB_grid = new System.Windows.Forms.CheckBox();
			this.cB_baseline = new System.Windows.Forms.CheckBox();
			this.button_m = new System.Windows.Forms.Button();
			this.button_p = new System.Windows.Forms.Button();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.textModule = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.textFloor = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.textWeight = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.button16 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem1, this.menuItem5, this.menuItem11 });
			this.menuItem1.Text = "ファイル(&F)";
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem33, this.menuItem9, this.menuItem10, this.menuItem3, this.menuItem4 });
			this.menuItem33.Text = "DAT/AXS読込...";
			this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
			this.menuItem9.Text = "パラメータ編集...";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			this.menuItem10.Text = "計算...";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			this.menuItem3.Text = "-";
			this.menuItem4.Text = "終了(&X)";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			this.menuItem5.Text = "表示(&V)";
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem34,
				this.menuItem6, this.menuItem7, this.menuItem8, this.menuItem12, this.menuItem13, this.menuItem14, this.menuItem15,
				this.menuItem16, this.menuItem17, this.menuItem18, this.menuItem19, this.menuItem20, this.menuItem21, this.menuItem22,
				this.menuItem23, this.menuItem24, this.menuItem25, this.menuItem26, this.menuItem27, this.menuItem28, this.menuItem29,
				this.menuItem30, this.menuItem31, this.menuItem32 });
			this.menuItem34.Text = "バネ名称表示";
			this.menuItem34.Checked = true;
			this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
			foreach (System.Windows.Forms.MenuItem unused in new System.Windows.Forms.MenuItem[] {
				this.menuItem6, this.menuItem7, this.menuItem8, this.menuItem12, this.menuItem13, this.menuItem14, this.menuItem15,
				this.menuItem16, this.menuItem17, this.menuItem18, this.menuItem19, this.menuItem20, this.menuItem21, this.menuItem22,
				this.menuItem23, this.menuItem24, this.menuItem25, this.menuItem26, this.menuItem27, this.menuItem28, this.menuItem29,
				this.menuItem30, this.menuItem31, this.menuItem32 })
			{
				unused.Visible = false;
			}
			this.menuItem11.Text = "ヘルプ(&H)";
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem2 });
			this.menuItem2.Text = "バージョン情報(&A)";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			//
			// pictureBox1
			//
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(900, 680);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			//
			// contextMenuStrip1
			//
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Menu_Select, this.Menu_New, new System.Windows.Forms.ToolStripSeparator(),
				this.柱ToolStripMenuItem, this.横架材ToolStripMenuItem, this.筋かいToolStripMenuItem, this.壁ToolStripMenuItem,
				this.壁2ToolStripMenuItem, this.壁3ToolStripMenuItem, this.床ToolStripMenuItem, this.床2ToolStripMenuItem });
			this.Menu_Select.Text = "選択";
			this.Menu_New.Text = "新規入力";
			this.柱ToolStripMenuItem.Text = "柱";
			this.横架材ToolStripMenuItem.Text = "横架材";
			this.筋かいToolStripMenuItem.Text = "筋かい";
			this.壁ToolStripMenuItem.Text = "壁";
			this.壁2ToolStripMenuItem.Text = "壁2";
			this.壁3ToolStripMenuItem.Text = "壁3";
			this.床ToolStripMenuItem.Text = "床";
			this.床2ToolStripMenuItem.Text = "床2";
			this.Menu_Select.Click += new System.EventHandler(this.Menu_Select_Click);
			this.Menu_New.Click += new System.EventHandler(this.Menu_New_Click);
			this.柱ToolStripMenuItem.Click += new System.EventHandler(this.柱ToolStripMenuItem_Click);
			this.横架材ToolStripMenuItem.Click += new System.EventHandler(this.横架材ToolStripMenuItem_Click);
			this.筋かいToolStripMenuItem.Click += new System.EventHandler(this.筋かいToolStripMenuItem_Click);
			this.壁ToolStripMenuItem.Click += new System.EventHandler(this.壁ToolStripMenuItem_Click);
			this.壁2ToolStripMenuItem.Click += new System.EventHandler(this.壁2ToolStripMenuItem_Click);
			this.壁3ToolStripMenuItem.Click += new System.EventHandler(this.壁3ToolStripMenuItem_Click);
			this.床ToolStripMenuItem.Click += new System.EventHandler(this.床ToolStripMenuItem_Click);
			this.床2ToolStripMenuItem.Click += new System.EventHandler(this.床2ToolStripMenuItem_Click);
			//
			// input mode
			//
			this.button_new.Location = new System.Drawing.Point(910, 8);
			this.button_new.Size = new System.Drawing.Size(85, 28);
			this.button_new.Text = "新規入力";
			this.button_new.Click += new System.EventHandler(this.button_new_Click);
			this.button_select.Location = new System.Drawing.Point(1000, 8);
			this.button_select.Size = new System.Drawing.Size(85, 28);
			this.button_select.Text = "選択";
			this.button_select.Click += new System.EventHandler(this.button_select_Click);
			//
			// groupBox2: the element kinds; radioN stands for element N
			//
			this.groupBox2.Location = new System.Drawing.Point(910, 42);
			this.groupBox2.Size = new System.Drawing.Size(270, 170);
			this.groupBox2.Text = "要素";
			System.Windows.Forms.RadioButton[] radios = { this.radio1, this.radio2, this.radio3, this.radio4, this.radio5, this.radio6,
				this.radio7, this.radio8, this.radio9, this.radio10, this.radio11, this.radio12 };
			string[] radioTexts = { "柱", "横架材", "壁", "床", "筋かい", "壁2", "露天壁", "制振壁", "基準線", "壁3", "床2", "バネ" };
			for (int i = 0; i < radios.Length; i++)
			{
				radios[i].Name = "radio" + (i + 1);
				radios[i].Text = radioTexts[i];
				radios[i].Location = new System.Drawing.Point(10 + (i % 2) * 130, 20 + (i / 2) * 24);
				radios[i].Size = new System.Drawing.Size(120, 22);
				this.groupBox2.Controls.Add(radios[i]);
			}
			this.radio12.CheckedChanged += new System.EventHandler(this.radio12_CheckedChanged);
			this.radio1.CheckedChanged += new System.EventHandler(this.radio1_CheckedChanged);
			this.radio2.CheckedChanged += new System.EventHandler(this.radio2_CheckedChanged);
			this.radio3.CheckedChanged += new System.EventHandler(this.radio3_CheckedChanged);
			this.radio4.CheckedChanged += new System.EventHandler(this.radio4_CheckedChanged);
			this.radio5.CheckedChanged += new System.EventHandler(this.radio5_CheckedChanged);
			this.radio6.CheckedChanged += new System.EventHandler(this.radio6_CheckedChanged);
			this.radio7.CheckedChanged += new System.EventHandler(this.radio7_CheckedChanged);
			this.radio8.CheckedChanged += new System.EventHandler(this.radio8_CheckedChanged);
			this.radio9.CheckedChanged += new System.EventHandler(this.radio9_CheckedChanged);
			this.radio10.CheckedChanged += new System.EventHandler(this.radio10_CheckedChanged);
			this.radio11.CheckedChanged += new System.EventHandler(this.radio11_CheckedChanged);
			//
			// groupBox1: the view
			//
			this.groupBox1.Location = new System.Drawing.Point(910, 218);
			this.groupBox1.Size = new System.Drawing.Size(270, 130);
			this.groupBox1.Text = "表示";
			this.label42.Location = new System.Drawing.Point(10, 24);
			this.label42.Size = new System.Drawing.Size(50, 20);
			this.label42.Text = "図面";
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "平面図", "X-Z立面図", "Y-Z立面図" });
			this.comboBox1.Location = new System.Drawing.Point(65, 20);
			this.comboBox1.Size = new System.Drawing.Size(120, 24);
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.label43.Location = new System.Drawing.Point(10, 54);
			this.label43.Size = new System.Drawing.Size(50, 20);
			this.label43.Text = "階";
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] { "1F", "2F", "RF" });
			this.comboBox2.Location = new System.Drawing.Point(65, 50);
			this.comboBox2.Size = new System.Drawing.Size(120, 24);
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			this.button_m.Location = new System.Drawing.Point(195, 20);
			this.button_m.Size = new System.Drawing.Size(30, 26);
			this.button_m.Text = "－";
			this.button_m.Click += new System.EventHandler(this.button_m_Click);
			this.button_p.Location = new System.Drawing.Point(230, 20);
			this.button_p.Size = new System.Drawing.Size(30, 26);
			this.button_p.Text = "＋";
			this.button_p.Click += new System.EventHandler(this.button_p_Click);
			this.cB_grid.Location = new System.Drawing.Point(10, 84);
			this.cB_grid.Size = new System.Drawing.Size(120, 22);
			this.cB_grid.Text = "モジュール";
			this.cB_grid.Checked = true;
			this.cB_grid.CheckedChanged += new System.EventHandler(this.cB_grid_CheckedChanged);
			this.cB_baseline.Location = new System.Drawing.Point(135, 84);
			this.cB_baseline.Size = new System.Drawing.Size(120, 22);
			this.cB_baseline.Text = "基準線";
			this.cB_baseline.Checked = true;
			this.cB_baseline.CheckedChanged += new System.EventHandler(this.cB_baseline_CheckedChanged);
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label42, this.comboBox1, this.label43,
				this.comboBox2, this.button_m, this.button_p, this.cB_grid, this.cB_baseline });
			//
			// building data
			//
			this.label44.Location = new System.Drawing.Point(910, 360);
			this.label44.Size = new System.Drawing.Size(90, 20);
			this.label44.Text = "階数";
			this.textBox11.Location = new System.Drawing.Point(1005, 357);
			this.textBox11.Size = new System.Drawing.Size(70, 22);
			this.textBox11.Text = "2";
			this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
			this.label45.Location = new System.Drawing.Point(910, 388);
			this.label45.Size = new System.Drawing.Size(90, 20);
			this.label45.Text = "モジュール";
			this.textModule.Location = new System.Drawing.Point(1005, 385);
			this.textModule.Size = new System.Drawing.Size(70, 22);
			this.textModule.Text = "0.91";
			this.textModule.TextChanged += new System.EventHandler(this.textModule_TextChanged);
			this.label46.Location = new System.Drawing.Point(1080, 388);
			this.label46.Size = new System.Drawing.Size(40, 20);
			this.label46.Text = "m";
			this.label26.Location = new System.Drawing.Point(910, 416);
			this.label26.Size = new System.Drawing.Size(90, 20);
			this.label26.Text = "階高";
			this.textFloor.Location = new System.Drawing.Point(1005, 413);
			this.textFloor.Size = new System.Drawing.Size(70, 22);
			this.textFloor.Text = "2.8";
			this.label27.Location = new System.Drawing.Point(1080, 416);
			this.label27.Size = new System.Drawing.Size(40, 20);
			this.label27.Text = "m";
			this.label29.Location = new System.Drawing.Point(910, 444);
			this.label29.Size = new System.Drawing.Size(90, 20);
			this.label29.Text = "荷重";
			this.textWeight.Location = new System.Drawing.Point(1005, 441);
			this.textWeight.Size = new System.Drawing.Size(70, 22);
			this.textWeight.Text = "100";
			this.label21.Location = new System.Drawing.Point(1080, 444);
			this.label21.Size = new System.Drawing.Size(60, 20);
			this.label21.Text = "kg/m2";
			this.label47.Location = new System.Drawing.Point(910, 472);
			this.label47.Size = new System.Drawing.Size(270, 20);
			//
			// model and calculation
			//
			this.button16.Location = new System.Drawing.Point(910, 500);
			this.button16.Size = new System.Drawing.Size(130, 32);
			this.button16.Text = "モデル作成";
			this.button16.Click += new System.EventHandler(this.button16_Click);
			this.button1.Location = new System.Drawing.Point(1050, 500);
			this.button1.Size = new System.Drawing.Size(130, 32);
			this.button1.Text = "計算";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button15.Location = new System.Drawing.Point(910, 540);
			this.button15.Size = new System.Drawing.Size(130, 32);
			this.button15.Visible = false;
			//
			// MainForm
			//
			this.ClientSize = new System.Drawing.Size(1190, 680);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox1, this.button_new, this.button_select,
				this.groupBox2, this.groupBox1, this.label44, this.textBox11, this.label45, this.textModule, this.label46,
				this.label26, this.textFloor, this.label27, this.label29, this.textWeight, this.label21, this.label47,
				this.button16, this.button1, this.button15 });
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "新規";
			this.Load += new System.EventHandler(this.mw_Load);
			this.ResumeLayout(false);
		}
	}
}
