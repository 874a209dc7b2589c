/*
 * Builds the analysis model with button16 from member rows that Frame, Member and Wall write
 * straight into MainForm's tables. It then checks node positions, member types, spring counts and
 * the errors the build records. The rendering tests draw Form1's view with RenderFrame after
 * setting static camera and display switches. Each rendering test restores those switches in
 * finally and hides Form1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	/// <summary>Building the analysis model with button16 from members drawn in the editor tables.</summary>
	public class ModelTests
	{
		/// <summary>
		/// Empties every member table, then draws a sill and a girder from (0,0) to (1.82,0) at
		/// levels 0 and 1 and columns at both ends, as MouseDown fills their rows.
		/// </summary>
		static MainForm Frame()
		{
			// Counts are zeroed after the start, so whatever the start left in the tables is
			// dropped and the drawn members fill rows 1 to 4.
			MainForm form = Harness.StartMainForm();
			MainForm.f_Inc = MainForm.w_Inc = MainForm.w2_Inc = MainForm.w3_Inc = 0;
			MainForm.b_Inc = MainForm.s_Inc = MainForm.d_Inc = MainForm.a_Inc = 0;
			weight.detail = false;
			// Turns on the automatic end setting; the error test turns it off.
			Make_model.cB1 = true;
			Member(1, 0, 0, 0, 1.82, 0, 0);
			Member(1, 0, 0, 2.8, 1.82, 0, 2.8);
			Member(2, 0, 0, 0, 0, 0, 2.8);
			Member(2, 1.82, 0, 0, 1.82, 0, 2.8);
			return form;
		}

		static void Member(int type, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			// The pre-increment makes the first row 1. Frame uses type 1 for horizontal members
			// and type 2 for columns.
			int i = ++MainForm.f_Inc;
			MainForm.f_exist[i] = true;
			MainForm.frameElementType[i] = type;
			MainForm.FrameX1[i] = x1; MainForm.FrameY1[i] = y1; MainForm.FrameZ1[i] = z1;
			MainForm.FrameX2[i] = x2; MainForm.FrameY2[i] = y2; MainForm.FrameZ2[i] = z2;
			MainForm.FrameWidth[i] = 0.105;
			MainForm.FrameHeight[i] = 0.105;
			MainForm.f_ParmID[i] = 101;
		}

		static void Wall(double x1, double x2)
		{
			int i = ++MainForm.w_Inc;
			MainForm.w_exist[i] = true;
			MainForm.WallX1[i] = x1; MainForm.WallY1[i] = 0; MainForm.w_z1[i] = 0;
			// Each wall stands at y = 0 from level 0 to 2.8.
			MainForm.WallX2[i] = x2; MainForm.WallY2[i] = 0; MainForm.w_z2[i] = 2.8;
			MainForm.w_ParmID[i] = 525;
		}

		static double[] At(int node)
		{
			return new[] { MainForm.NodeX[node], MainForm.NodeY[node], MainForm.NodeZ[node] };
		}

		[Fact]
		public void Button16BuildsNodesSpringsAndTheWallDiagonalsAndShowsTheView()
		{
			MainForm form = Frame();
			Wall(0, 1.82);
			var shown = Harness.Modal(() => Harness.Call(form, "button16_Click", form, EventArgs.Empty));
			try
			{
				Assert.Empty(shown);
				Assert.True(MainForm.Form1.Visible);
				Assert.Equal(8, MainForm.EleInc);
				Assert.Equal(6, MainForm.SprInc);
				for (int k = 1; k <= 4; k++)
				{
					Assert.Equal(1, MainForm.MemberType[k]);
					Assert.Equal(new[] { MainForm.FrameX1[k], MainForm.FrameY1[k], MainForm.FrameZ1[k] }, At(MainForm.StartNode[k]));
					Assert.Equal(new[] { MainForm.FrameX2[k], MainForm.FrameY2[k], MainForm.FrameZ2[k] }, At(MainForm.EndNode[k]));
				}
				// Members 5 and 6 are the wall's two diagonals, of type 5. One runs from (0,0,0)
				// to (1.82,0,2.8) and the other from (1.82,0,0) to (0,0,2.8), joining opposite
				// column ends.
				Assert.Equal(5, MainForm.MemberType[5]);
				Assert.Equal(5, MainForm.MemberType[6]);
				Assert.Equal(new[] { 0, 0, 0.0 }, At(MainForm.StartNode[5]));
				Assert.Equal(new[] { 1.82, 0, 2.8 }, At(MainForm.EndNode[5]));
				Assert.Equal(new[] { 1.82, 0, 0.0 }, At(MainForm.StartNode[6]));
				Assert.Equal(new[] { 0, 0, 2.8 }, At(MainForm.EndNode[6]));
				// The automatic end setting lets the first girder end at a point win.
				Assert.Equal(1, MainForm.PointIndex1[1]);
			}
			finally
			{
				MainForm.Form1.Hide();
				form.Dispose();
			}
		}

		[Fact]
		public void AWallWhereNoColumnStandsIsCountedAndShown()
		{
			MainForm form = Frame();
			Wall(1.82, 3.64);
			var shown = Harness.Modal(() => Harness.Call(form, "button16_Click", form, EventArgs.Empty));
			MainForm.Form1.Hide();
			form.Dispose();

			Assert.Contains(shown, s => s.Contains("1個所の壁・床の角に節点がみつかりません"));
			// There are two springs fewer than with the wall on the columns, because no node
			// stands at x = 3.64 to anchor its diagonals.
			Assert.Equal(4, MainForm.SprInc);
			Assert.Equal(3.64, MainForm.WallErrorX2[1]);
		}

		[Fact]
		public void TwoWinningGirderEndsAtOnePointAreAnErrorWithoutTheAutomaticSetting()
		{
			Frame().Dispose();
			Make_model.cB1 = false;
			// This girder starts at (1.82, 0, 2.8), where girder 2 ends. With the automatic
			// setting off, marking both ends there as winning is reported as one error at x =
			// 1.82.
			Member(1, 1.82, 0, 2.8, 3.64, 0, 2.8);
			MainForm.f_e2[2] = 1;
			MainForm.f_e1[5] = 1;
			Make_model.make_model(0);

			Assert.Equal(1, MainForm.er_Inc);
			Assert.Equal(1.82, MainForm.ErrorX[1]);
		}

		[Fact]
		public void DeleteWallDropsTheDeletedRows()
		{
			MainForm.w2_Inc = 3;
			for (int i = 1; i <= 3; i++)
			{
				// Row 2 is marked deleted. delete_wall(2) then compacts the second wall table,
				// moving row 3 into slot 2 and clearing the old last slot, so the count drops from
				// 3 to 2.
				MainForm.w2_exist[i] = i != 2;
				MainForm.SecondWallX1[i] = i;
				MainForm.w2_ParmID[i] = 500 + i;
			}
			input.delete_wall(2);

			Assert.Equal(2, MainForm.w2_Inc);
			Assert.Equal(3, MainForm.SecondWallX1[2]);
			Assert.Equal(503, MainForm.w2_ParmID[2]);
			Assert.True(MainForm.w2_exist[2]);
			Assert.False(MainForm.w2_exist[3]);
		}

		[Fact]
		public void TheViewDrawsTheBuiltMembers()
		{
			MainForm form = Frame();
			Harness.Modal(() => Harness.Call(form, "button16_Click", form, EventArgs.Empty));
			// Camera values are static, so they are saved here and put back in finally.
			double[] camera = { func.thetaC, func.phaiC, func.fov, func.nearZ, func.farZ, func.cnt[0], func.cnt[1], func.cnt[2] };
			try
			{
				func.cnt[0] = 0.91; func.cnt[1] = 0; func.cnt[2] = 1.4;
				func.thetaC = -1.5; func.phaiC = 0.2; func.fov = 8; func.nearZ = 2; func.farZ = 100;
				Bitmap frame = MainForm.Form1.View.RenderFrame();
				int members = 0;
				for (int y = 0; y < frame.Height; y += 2)
					for (int x = 0; x < frame.Width; x += 2)
					{
						Color c = frame.GetPixel(x, y);
						// The frames' colour is a warm brown; the ground mesh is grey.
						if (c.R - c.B > 25) members++;
					}
				Assert.True(members > 200, members + " member pixels");
			}
			finally
			{
				func.thetaC = camera[0]; func.phaiC = camera[1]; func.fov = camera[2]; func.nearZ = camera[3]; func.farZ = camera[4];
				func.cnt[0] = camera[5]; func.cnt[1] = camera[6]; func.cnt[2] = camera[7];
				MainForm.Form1.Hide();
				form.Dispose();
			}
		}

		[Fact]
		public void RedrawsKeepNodeHeightsFontsAndAValidNearPlane()
		{
			MainForm form = Frame();
			Harness.Modal(() => Harness.Call(form, "button16_Click", form, EventArgs.Empty));
			double nearZ = func.nearZ, farZ = func.farZ;
			try
			{
				// A jump-up block at node 1 and displacement labels, redrawn twice as a paused drag does.
				MainForm.traj = 1;
				// Sized EleInc + 1 so that node numbers from 1 can index it, with one column.
				MainForm.t_z = new float[MainForm.EleInc + 1, 1];
				MainForm.t_z[1, 0] = 0.15f;
				on_off.JumpUp = on_off.ShowDisp = true;
				double z = MainForm.NodeZ[1];
				MainForm.Form1.View.RenderFrame();
				object font = Harness.Field<object>(MainForm.Form1.ModelView, "bitmapFont");
				MainForm.Form1.View.RenderFrame();
				// Drawing the jump-up block must not move the node itself, and the second redraw
				// reuses the font object from the first.
				Assert.Equal(z, MainForm.NodeZ[1]);
				Assert.Same(font, Harness.Field<object>(MainForm.Form1.ModelView, "bitmapFont"));

				// Five notches backward in orbit mode from the starting nearZ of 5.
				func.walk = false;
				func.nearZ = 5;
				for (int n = 0; n < 5; n++)
					MainForm.Form1.ModelView.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
				Assert.True(func.nearZ > 0 && func.nearZ < func.farZ, func.nearZ + " " + func.farZ);
			}
			finally
			{
				MainForm.traj = 0;
				on_off.JumpUp = on_off.ShowDisp = false;
				func.nearZ = nearZ; func.farZ = farZ;
				MainForm.Form1.Hide();
				form.Dispose();
			}
		}

		[Fact]
		public void AWallPanelLiftedAtOneCornerIsColouredByItsShearAngle()
		{
			MainForm form = Frame();
			Wall(0, 1.82);
			Harness.Modal(() => Harness.Call(form, "button16_Click", form, EventArgs.Empty));
			try
			{
				// The panel's lower right corner rises 5 cm: its edges meet 0.0275 rad off square.
				MainForm.NodeZ[MainForm.StartNode[6]] += 0.05;
				on_off.Plastic = on_off.Smooth = true;
				MainForm.Form1.View.RenderFrame();
				// The bottom edge (1.82, 0, 0.05) and the 2.8 m side edge have dot product 0.05 ×
				// 2.8. Their angle is acos(0.05 / 1.8207) ≈ 1.5433 rad, so the shear is 1.5433 −
				// π/2 ≈ −0.0275.
				double shear = Math.Acos(0.05 * 2.8 / Math.Sqrt(1.82 * 1.82 + 0.05 * 0.05) / 2.8) - Math.PI / 2;
				// Green falls linearly from 255 at shear d1 to 122 at d2, scaled to 0..1 as the
				// material's diffuse value.
				double green = (255 + (Math.Abs(shear) - on_off.d1) / (on_off.d2 - on_off.d1) * (122 - 255)) / 255;
				Assert.Equal(green, model_view.mat_diffuse_d1[1], 4);
			}
			finally
			{
				on_off.Smooth = false;
				// Resets the shared diffuse colour that this render changed.
				model_view.mat_diffuse_d1[0] = model_view.mat_diffuse_d1[1] = 1f;
				model_view.mat_diffuse_d1[2] = 0f;
				MainForm.Form1.Hide();
				form.Dispose();
			}
		}
	}
}
