/*
 * Drives the main window's drawing area by calling its private mouse handlers with points given in
 * model metres. Mouse turns these into pixels about PixelOriginX/Y at view_size pixels per metre.
 * Start zeroes the static member counts and selection state, starts the window, and picks a member
 * kind by radio button and the make or select mode. The tests then check the member tables,
 * selection counts, the text boxes of dialog1's shared instance and drawn pixels.
 */
using System;
using System.Windows.Forms;
using wallstat1;
using Xunit;

namespace HouseEditor.Tests
{
	/// <summary>Drawing members and selecting them in the main window's drawing area.</summary>
	public class MemberInputTests
	{
		// A started window with empty member tables, in plan at level 0, the given kind and mode.
		static MainForm Start(string radio, bool make)
		{
			// Counts left by earlier tests are zeroed before the window starts, so each test's
			// members begin at row 1.
			MainForm.f_Inc = MainForm.w_Inc = MainForm.a_Inc = 0;
			MainForm.baseXCount = MainForm.baseYCount = MainForm.baseZCount = 0;
			MainForm.selected_N = 0;
			MainForm.mouse_selected = false;
			MainForm.first = true;
			// Sets 50 pixels per metre, the scale Mouse multiplies by.
			MainForm.view_size = 50;
			MainForm form = null;
			Harness.Modal(() => form = Harness.StartMainForm());
			Harness.Field<RadioButton>(form, radio).Checked = true;
			Harness.Call(form, make ? "button_new_Click" : "button_select_Click", form, EventArgs.Empty);
			return form;
		}

		// Presses the left button at model point (x, y) of the current view.
		static void Down(MainForm form, double x, double y)
		{
			Harness.Call(form, "pictureBox1_MouseDown", form, Mouse(x, y));
		}

		static MouseEventArgs Mouse(double x, double y, MouseButtons button = MouseButtons.Left)
		{
			// Screen y grows downward, so model y is subtracted: with view_size 50, y = 2.8 lands
			// 140 pixels above the origin.
			return new MouseEventArgs(button, 1, MainForm.PixelOriginX + (int)Math.Round(x * MainForm.view_size),
				MainForm.PixelOriginY - (int)Math.Round(y * MainForm.view_size), 0);
		}

		static string Shown(string field)
		{
			return Harness.Field<TextBox>(dialog1.dialog1ins, field).Text;
		}

		[Fact]
		public void TwoClicksOnGridCrossingsAddAGirderAndAClickOffTheGridNothing()
		{
			MainForm form = Start("radio2", true);
			Down(form, 0.91, 0.91);
			Down(form, 3.64, 0.91);
			// This point is off every grid crossing, so it neither adds a member nor starts one.
			Down(form, 0.2, 0.3);

			Assert.Equal(1, MainForm.f_Inc);
			Assert.Equal(new[] { 0.91, 0.91, 0, 3.64, 0.91, 0 }, new[] { MainForm.FrameX1[1], MainForm.FrameY1[1], MainForm.FrameZ1[1],
				MainForm.FrameX2[1], MainForm.FrameY2[1], MainForm.FrameZ2[1] });
			Assert.Equal(MainForm.last_s_h, MainForm.FrameHeight[1]);
			Assert.False(MainForm.mouse_selected);
			form.Dispose();
		}

		[Fact]
		public void AWallDrawnInTheXZElevationLiesOnTheChosenPlane()
		{
			MainForm form = Start("radio3", true);
			// These choices put the drawing on the X-Z elevation at y = 1.82, so the clicks set x
			// and z while both ends take that y.
			Harness.Field<ComboBox>(form, "comboBox1").SelectedIndex = 1;
			Harness.Field<ComboBox>(form, "comboBox2").SelectedIndex = 4;
			Down(form, 0, 0);
			Down(form, 1.82, 2.8);

			Assert.Equal(1, MainForm.w_Inc);
			Assert.Equal(new[] { 0, 1.82, 1.82, 1.82, 0, 2.8 }, new[] { MainForm.WallX1[1], MainForm.WallY1[1], MainForm.WallY2[1],
				MainForm.WallX2[1], MainForm.w_z1[1], MainForm.w_z2[1] });
			form.Dispose();
		}

		[Fact]
		public void AClickOnAColumnShowsItAndARangeOverTwoShowsBlanks()
		{
			MainForm form = Start("radio1", true);
			Down(form, 0.91, 0.91);
			Down(form, 1.82, 0.91);
			Harness.Call(form, "button_select_Click", form, EventArgs.Empty);

			// Selecting picks column 2 at (1.82, 0.91), and dialog1 shows its ends and width.
			Down(form, 1.82, 0.91);
			Assert.Equal(2, MainForm.selected_N);
			Assert.True(dialog1.dialog1ins.Visible);
			Assert.Equal(new[] { "1.82", "0.91", "0", "2.8", "0.105" }, new[] { Shown("j1_x"), Shown("j1_y"), Shown("j1_z"), Shown("j2_z"), Shown("b") });

			// Dragging from (0.5, 1.5) to (2.5, 0.5) encloses both columns; with more than one
			// member in range the fields go blank.
			Down(form, 0.5, 1.5);
			Harness.Call(form, "pictureBox1_MouseMove", form, Mouse(2.5, 0.5));
			Harness.Call(form, "pictureBox1_MouseUp", form, Mouse(2.5, 0.5));
			Assert.Equal(2, MainForm.range_N);
			Assert.Equal("", Shown("j1_x"));
			form.Dispose();
		}

		[Fact]
		public void AReleaseWithoutARangeDragKeepsTheShownMember()
		{
			MainForm form = Start("radio1", true);
			Down(form, 1.82, 0.91);
			Harness.Call(form, "button_select_Click", form, EventArgs.Empty);
			// This drag encloses only the one column, so the dialog keeps its values.
			Down(form, 1.5, 1.5);
			Harness.Call(form, "pictureBox1_MouseMove", form, Mouse(2.5, 0.5));
			Harness.Call(form, "pictureBox1_MouseUp", form, Mouse(2.5, 0.5));
			Assert.Equal("1.82", Shown("j1_x"));

			// A release that ends no drag (its press fell elsewhere) leaves the dialog as it is.
			Harness.Call(form, "pictureBox1_MouseUp", form, Mouse(2.5, 0.5));
			Assert.Equal("1.82", Shown("j1_x"));
			form.Dispose();
		}

		[Fact]
		public void AWallOnTheTopLevelIsRefusedAndNotMade()
		{
			MainForm form = Start("radio3", true);
			// Index floor_number chooses the top level.
			Harness.Field<ComboBox>(form, "comboBox2").SelectedIndex = MainForm.floor_number;
			var shown = Harness.Modal(() => { Down(form, 0.91, 0.91); Down(form, 3.64, 0.91); });

			Assert.Contains(shown, s => s.Contains("RF階に壁を追加できません"));
			Assert.Equal(0, MainForm.w_Inc);
			form.Dispose();
		}

		[Fact]
		public void APlanPointSpringOfType3DrawsTheArcBetweenItsConnections()
		{
			MainForm form = Start("radio12", false);
			MainForm.a_Inc = 3;
			for (int i = 1; i <= 3; i++)
			{
				MainForm.a_exist[i] = true;
				MainForm.AuxX1[i] = MainForm.AuxY1[i] = MainForm.AuxX2[i] = MainForm.AuxY2[i] = 0.91;
				MainForm.a_z1[i] = MainForm.a_z2[i] = 0;
			}
			// Spring 1 runs along X to (2.73, 0.91) and spring 2 along Y to (0.91, 2.73). Spring 3
			// is a type 3 point at their shared start, joining springs 1 and 2.
			MainForm.AuxX2[1] = MainForm.AuxY2[2] = 2.73;
			MainForm.a_e1[3] = 1;
			MainForm.a_e2[3] = 2;
			MainForm.parm_type[3001] = 3;
			MainForm.a_ParmID[3] = 3001;
			form.model_show();

			// The arc runs from the spring along X to the one along Y: a red quarter at 45°.
			var image = (System.Drawing.Bitmap)Harness.Field<PictureBox>(form, "pictureBox1").Image;
			// This is about (0.91, 0.91) in pixels; offsets of 7 to 9 along the diagonal look for
			// the red arc roughly 10 to 13 pixels out.
			int x = MainForm.PixelOriginX + 45, y = MainForm.PixelOriginY - 45;
			Assert.Contains(new[] { 7, 8, 9 }, d => image.GetPixel(x + d, y - d).ToArgb() == System.Drawing.Color.Red.ToArgb());
			form.Dispose();
		}

		[Fact]
		public void APlanClickSelectsAVerticalSpringByItsOwnEnds()
		{
			MainForm form = Start("radio12", false);
			MainForm.FrameX1[1] = MainForm.FrameY1[1] = 5;
			MainForm.a_Inc = 1;
			MainForm.a_exist[1] = true;
			MainForm.AuxX1[1] = MainForm.AuxX2[1] = MainForm.AuxY1[1] = MainForm.AuxY2[1] = 0.91;
			MainForm.a_z1[1] = 0;
			MainForm.a_z2[1] = 2.8;

			// In plan the vertical spring's two ends coincide at this point.
			Down(form, 0.91, 0.91);
			Assert.Equal(1, MainForm.selected_N);
			form.Dispose();
		}

		[Fact]
		public void AClickWithBaseLinesChosenEntersALineAtTheGuide()
		{
			MainForm form = Start("radio9", true);
			// Two moves without a button place the guide before the click.
			Harness.Call(form, "pictureBox1_MouseMove", form, Mouse(2.0, 0.9, MouseButtons.None));
			Harness.Call(form, "pictureBox1_MouseMove", form, Mouse(2.1, 0.9, MouseButtons.None));
			var shown = Harness.Modal(() => Down(form, 2.1, 0.9), f =>
			{
				Harness.Field<TextBox>(f, "offset").Text = "300";
				((Button)f.AcceptButton).PerformClick();
			});

			Assert.Contains(shown, s => s.StartsWith("基準線入力"));
			Assert.Equal(1, MainForm.baseXCount);
			Assert.Equal(2.12, MainForm.baseX[1], 6);
			Assert.False(MainForm.base_input);
			form.Dispose();
		}

		[Fact]
		public void APointSpringWhereThreeSpringsMeetJoinsThePickedOnes()
		{
			MainForm form = Start("radio12", true);
			MainForm.a_Inc = 3;
			for (int i = 1; i <= 3; i++)
			{
				MainForm.a_exist[i] = true;
				MainForm.AuxX1[i] = MainForm.AuxY1[i] = 0.91;
				// Spring i ends at (0.91 × i, 2.73): straight up, then over to 1.82 and 2.73, so
				// all three springs meet at (0.91, 0.91).
				MainForm.AuxX2[i] = 0.91 * i;
				MainForm.AuxY2[i] = 2.73;
				MainForm.a_z1[i] = MainForm.a_z2[i] = 0;
			}
			var shown = Harness.Modal(() => { Down(form, 0.91, 0.91); Down(form, 0.91, 0.91); }, f =>
			{
				Harness.Field<ComboBox>(f, "e2").SelectedItem = 3;
				((Button)f.AcceptButton).PerformClick();
			});

			Assert.Contains(shown, s => s.StartsWith("バネ選択"));
			Assert.Equal(4, MainForm.a_Inc);
			// The dialog chose spring 3 as the second connection, while the first stays spring 1.
			Assert.Equal(new[] { 1, 3 }, new[] { MainForm.a_e1[4], MainForm.a_e2[4] });
			form.Dispose();
		}
	}
}
