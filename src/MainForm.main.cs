/*
 * Starts the program and handles main-window clicks. Main copies the -c, -open and -edge_auto
 * values into static fields before running the form. The rebuild handler clears the Plastic flag,
 * deletes walls, builds the model, and reports how many wall or floor corners lack nodes before
 * showing Form1.
 */
using System;
using System.Windows.Forms;

namespace wallstat1{
	public partial class MainForm : System.Windows.Forms.Form{
		//メイン
		[STAThread]
		static void Main(string[] args){
			CEDXM_filename = "";
			if(args.Length == 0){
				Application.Run(new MainForm());
				return;
			}

			// Options are matched exactly, so a file name that holds option text is not taken
			// as an option.
			for(int i = 0;i < args.Length;i++){
       				// An option that comes last has no value after it and is ignored, and a
       				// repeated option keeps its last value.
       				if(args[i] == "-c" && i + 1 < args.Length){
       					CEDXM_filename = args[i + 1];
       				}
       				if(args[i] == "-open" && i + 1 < args.Length){
       					EDIT_filename = args[i + 1];
       				}
       				if(args[i] == "-edge_auto" && i + 1 < args.Length){
       					// Only the exact text "ON" turns edge on, so "on" or any other word sets
       					// it false.
       					if(args[i + 1] == "ON"){
       						edge = true;
       					}else{
       						edge = false;
       					}
       				}
   			}

			Application.Run(new MainForm());
		}

//「計算」ボタン
		private void button1_Click(object sender, System.EventArgs e){
			traj = 0;
			Form1.Show();
		}
//「終了」メニューボタン
		private void menuItem4_Click(object sender, System.EventArgs e){
			DialogResult dr = MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
			if(dr == DialogResult.Yes){
				Application.Exit();
			}
		}
//「バージョン情報」メニューボタン
		private void menuItem2_Click(object sender, System.EventArgs e){
			if(version.Visible == false){
			   version.ShowDialog(this);
			}
		}

		private void button16_Click(object sender, System.EventArgs e){
			on_off.Plastic = false;

			input.delete_wall(1);
			input.delete_wall(2);
			input.delete_wall(3);

			if(weight.detail){
		 		Make_model.make_model(1);
			}else{
				Make_model.make_model(0);
			}

			Read_Nmax = 0;

			if(w_er_Inc > 0){
				MessageBox.Show(w_er_Inc.ToString() + "個所の壁・床の角に節点がみつかりません");
			}

			// Form1 is shown only when hidden, and BringToFront then raises it in either case.
			if(Form1.Visible == false){
				Form1.Show();
			}

			Form1.BringToFront();
		}
	}
}
