/*
 * Renders the structural model into pictureBox1's bitmap from the form's shared element arrays, in
 * one of three projections chosen by view_mode: 0 draws the x–y layout of one storey, 1 draws the
 * x–z plane at view_y, and any other value draws the y–z plane at view_x. Each pass clears the
 * bitmap, draws grid and base lines, highlights selected_N and the range list, draws each element
 * family, then overlays mouse feedback. Model coordinates become pixels by scaling with view_size
 * and offsetting from PixelOriginX/PixelOriginY, with the vertical axis flipped. The baseline
 * preview also writes MouseX/Y/Z, PointX/Y/Z and base_direction back into form state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace wallstat1
    {
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every call rebuilds the picture from scratch, because the bitmap is filled with the
		/// background colour before anything is drawn. A model point (x, y) maps to the pixel
		/// (PixelOriginX + (int)(x*view_size), PixelOriginY - (int)(y*view_size)), so larger model
		/// y moves up the screen. With view_size 50 and origin (100, 400), the point (2, 3) lands
		/// at (200, 250). Each element family is read from index 1 up to its *_Inc count, and slots
		/// whose *_exist flag is false are skipped.
		/// </summary>
		public void model_show()
		{
			// The connection angles of a point element. Each view computes them for the element
			// before either branch draws its arc.
			float c_ang1=0;
			float c_ang2=0;
			float font_size;

			// Label size follows the zoom. view_size 50 gives 7, and 100 gives 14. Anything above
			// about 143 would exceed 20 and is clamped by the next line, so labels stop growing at
			// high zoom.
			font_size = (float) (view_size / 50.0 * 7.0);
			if (font_size > 20) {font_size = 20;}
			// The font is created on each call and disposed at the very end, after every label has
			// used it. fnt2, used for the member length labels, is a field and is not created
			// here.
			Font fnt1 = new Font("ＭＳ ゴシック", font_size);

			// The bitmap behind the PictureBox is created on first use and recreated when the
			// control's size differs from the recorded p_w/p_h. Drawing therefore targets an image
			// the size of the control. The old image is disposed before it is replaced so its GDI
			// resources are freed.
			if (pictureBox1.Image == null)
			{
				// p_w and p_h record the size the bitmap was made for; the resize test below
				// compares against them.
				pictureBox1.Image = new Bitmap(pictureBox1.Width,pictureBox1.Height);
				p_w = pictureBox1.Width;
				p_h = pictureBox1.Height;
			}
			else if (pictureBox1.Width != p_w || pictureBox1.Height != p_h)
			{
				pictureBox1.Image.Dispose();
				pictureBox1.Image = new Bitmap(pictureBox1.Width,pictureBox1.Height);
			}
			// All drawing goes to the off-screen bitmap through g. The control only shows the
			// result after the Invalidate call at the end of the method.
			Graphics g = Graphics.FromImage(pictureBox1.Image);
			// The background fill erases the previous frame. back_black also chooses between white
			// and black for the beam labels further down.
			if (back_black)
			{
				g.FillRectangle(Brushes.Black,g.VisibleClipBounds);
			}
			else
			{
				g.FillRectangle(Brushes.White,g.VisibleClipBounds);
			}

			// View 0 is the x–y projection of the storey at view_floor. Elements are picked by
			// comparing their z values with w_floor[view_floor], and with w_floor[view_floor+1]
			// for members that reach up to the next level. The comparisons use exact equality, so
			// an end must hold the very same value as the level.
			if (view_mode == 0)
			{
				// Both point markers read their arrays at view_floor+1, and they are only drawn
				// when view_floor is a real level, at most floor_number.
				if (view_floor <= floor_number)
				{
					// Draws a 20 px cross centred on the point: two diagonals running from -10 to
					// +10 px around it. The test passes only when at least one coordinate is above
					// 0.0001. A point at the origin, or one with both coordinates negative, gets
					// no marker.
					if (GravityX[view_floor+1] > 0.0001 || GravityY[view_floor+1] > 0.0001)
					{
						g.DrawLine(pen_w2,
							PixelOriginX + (int)(GravityX[view_floor+1]*view_size)-10,
							PixelOriginY - (int)(GravityY[view_floor+1]*view_size)-10,
						PixelOriginX + (int)(GravityX[view_floor+1]*view_size)+10,
							PixelOriginY - (int)(GravityY[view_floor+1]*view_size)+10);
						g.DrawLine(pen_w2,
							PixelOriginX + (int)(GravityX[view_floor+1]*view_size)-10,
							PixelOriginY - (int)(GravityY[view_floor+1]*view_size)+10,
							PixelOriginX + (int)(GravityX[view_floor+1]*view_size)+10,
							PixelOriginY - (int)(GravityY[view_floor+1]*view_size)-10);
					}

					// The Section point gets the same 20 px cross in pen_w_xy, so the two markers
					// differ only by colour.
					if (SectionX[view_floor+1] > 0.0001 || SectionY[view_floor+1] > 0.0001)
					{
						g.DrawLine(pen_w_xy,
							PixelOriginX + (int)(SectionX[view_floor+1]*view_size)-10,
							PixelOriginY - (int)(SectionY[view_floor+1]*view_size)-10,
						PixelOriginX + (int)(SectionX[view_floor+1]*view_size)+10,
							PixelOriginY - (int)(SectionY[view_floor+1]*view_size)+10);
						g.DrawLine(pen_w_xy,
							PixelOriginX + (int)(SectionX[view_floor+1]*view_size)-10,
							PixelOriginY - (int)(SectionY[view_floor+1]*view_size)+10,
							PixelOriginX + (int)(SectionX[view_floor+1]*view_size)+10,
							PixelOriginY - (int)(SectionY[view_floor+1]*view_size)-10);
					}
				}

				// The module grid draws 200 lines per axis, spaced module/2 apart. Even steps
				// (whole modules) are solid and odd steps (half modules) are dotted. With module 1
				// and view_size 50, a line falls every 25 px. Lines start at the origin and run
				// right to x = 3000 px and up to y = 0, so nothing is drawn left of or below the
				// origin.
				if (module_select)
				{
					for(int i=0;i<200;i++)
					{
						if (i % 2 == 1)
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						}
						else
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						}
						// pen1 is a shared pen whose DashStyle is switched on every pass. After
						// the loop it stays dotted, because i = 199 is odd. Any later use of pen1
						// must set the style it needs first.
						g.DrawLine(pen1,PixelOriginX,PixelOriginY-(int)(i*module/2*view_size),3000,PixelOriginY-(int)(i*module/2*view_size));
						g.DrawLine(pen1,PixelOriginX + (int)(i*module/2*view_size),PixelOriginY,PixelOriginX +(int)(i*module/2*view_size),0);
					}
				}

				// Each baseX[1..baseXCount] becomes a full-height vertical red line, and each
				// baseY[1..baseYCount] becomes a horizontal red line. Index 0 of either array is
				// never drawn.
				if (base_select)
				{
					for(int i=1;i<=baseXCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX + (int)(baseX[i]*view_size),PixelOriginY,PixelOriginX +(int)(baseX[i]*view_size),0);
					}
					for(int i=1;i<=baseYCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX,PixelOriginY-(int)(baseY[i]*view_size),3000,PixelOriginY-(int)(baseY[i]*view_size));
					}
				}


				// The single selected element is highlighted according to the current element
				// kind. The same index means a different array for each kind, so selected_N only
				// makes sense together with element. Each case checks the matching *_exist flag
				// first, so a deleted slot draws nothing.
				if (selected_N > 0)
				{
					switch (element)
					{
						// In plan a column is a point, so its highlight is a 40 px circle centred
						// on its first end.
						case _COLUMN:
							if (f_exist[selected_N])
							{
								g.DrawEllipse(pen_c_selected,PixelOriginX+ (int)(FrameX1[selected_N]*view_size)-20,
									PixelOriginY-(int)(FrameY1[selected_N]*view_size)-20,40,40);
							}
							break;
						// Girders are highlighted as a straight line between their two plan ends,
						// over the outline drawn for them later.
						case _GIRDER:
							if (f_exist[selected_N])
							{
								g.DrawLine(pen_f_selected,
									PixelOriginX+ (int)(FrameX1[selected_N]*view_size),
									PixelOriginY-(int)(FrameY1[selected_N]*view_size),
									PixelOriginX+ (int)(FrameX2[selected_N]*view_size),
									PixelOriginY- (int)(FrameY2[selected_N]*view_size));
							}
							break;
						// _PANEL and _FLOOR both index the WallX/WallY arrays. A wall is
						// highlighted as its plan line.
						case _PANEL:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_w_selected,
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY-(int)(WallY1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY- (int)(WallY2[selected_N]*view_size));
							}
							break;
						// A floor is highlighted by both diagonals of the rectangle whose opposite
						// corners are (X1, Y1) and (X2, Y2), the same crossed shape used when
						// floors are drawn below.
						case _FLOOR:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY-(int)(WallY1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY- (int)(WallY2[selected_N]*view_size));
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY-(int)(WallY1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY- (int)(WallY2[selected_N]*view_size));
							}
							break;
						// _FLOOR2 draws the same crossed-diagonal highlight from the SecondWall
						// arrays, which it shares with _PANEL2.
						case _FLOOR2:
							if (w2_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(SecondWallX1[selected_N]*view_size),
									PixelOriginY-(int)(SecondWallY1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallX2[selected_N]*view_size),
									PixelOriginY- (int)(SecondWallY2[selected_N]*view_size));
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(SecondWallX2[selected_N]*view_size),
									PixelOriginY-(int)(SecondWallY1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallX1[selected_N]*view_size),
									PixelOriginY- (int)(SecondWallY2[selected_N]*view_size));
							}
							break;
						case _SPRING:
							if (b_exist[selected_N])
							{
								// Selection highlights for braces are offset to lie on the triangle
								// symbol drawn for them below. A brace along X is shifted 25 px
								// down, and one along Y is shifted 25 px left, matching the
								// triangle apex. If one offset changes, the other must change with
								// it.
								if (b_y1[selected_N] == b_y2[selected_N])
								{
									g.DrawLine(pen_b_selected,
										PixelOriginX+ (int)(b_x1[selected_N]*view_size),
										PixelOriginY+ 25- (int)(b_y1[selected_N]*view_size),
										PixelOriginX+ (int)(b_x2[selected_N]*view_size),
										PixelOriginY+ 25 - (int)(b_y2[selected_N]*view_size));
								}
								else
								{
									g.DrawLine(pen_b_selected,
										PixelOriginX- 25 + (int)(b_x1[selected_N]*view_size),
										PixelOriginY- (int)(b_y1[selected_N]*view_size),
										PixelOriginX- 25 + (int)(b_x2[selected_N]*view_size),
										PixelOriginY - (int)(b_y2[selected_N]*view_size));
								}
							}
							break;
						case _PANEL2:
							if (w2_exist[selected_N])
							{
								g.DrawLine(pen_w2_selected,
									PixelOriginX+ (int)(SecondWallX1[selected_N]*view_size),
									PixelOriginY-(int)(SecondWallY1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallX2[selected_N]*view_size),
									PixelOriginY -(int)(SecondWallY2[selected_N]*view_size));
							}
							break;
						// _FPANEL highlights read the s_ arrays, the members that are labelled
						// with their length further down.
						case _FPANEL:
							if (s_exist[selected_N])
							{
								g.DrawLine(pen_s_selected,
									PixelOriginX+ (int)(s_x1[selected_N]*view_size),
									PixelOriginY-(int)(s_y1[selected_N]*view_size),
									PixelOriginX+ (int)(s_x2[selected_N]*view_size),
									PixelOriginY -(int)(s_y2[selected_N]*view_size));
							}
							break;
						// Damper highlights are shifted 15 px so they lie over the symbol drawn
						// later. A member along x (equal y) moves 15 px up, and any other member
						// moves 15 px right, into the 10–20 px band the symbol occupies.
						case _DAMPER:
							if (d_exist[selected_N])
							{
								if (DoorY1[selected_N] == DoorY2[selected_N])
								{
									g.DrawLine(pen_d_selected,
										PixelOriginX+ (int)(DoorX1[selected_N]*view_size),
										PixelOriginY- 15- (int)(DoorY1[selected_N]*view_size),
										PixelOriginX+ (int)(DoorX2[selected_N]*view_size),
										PixelOriginY- 15 - (int)(DoorY2[selected_N]*view_size));
								}
								else
								{
									g.DrawLine(pen_d_selected,
										PixelOriginX+ 15+ (int)(DoorX1[selected_N]*view_size),
										PixelOriginY- (int)(DoorY1[selected_N]*view_size),
										PixelOriginX+ 15 + (int)(DoorX2[selected_N]*view_size),
										PixelOriginY - (int)(DoorY2[selected_N]*view_size));
								}
							}
							break;
						// For _BASELINE, selected_N indexes baseX when base_direction is 0 and
						// baseY otherwise. The highlight runs from the origin row to the top of
						// the image, or from the origin column to x = 3000.
						case _BASELINE:
							if (base_direction == 0)
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX + (int)(baseX[selected_N]*view_size),PixelOriginY,PixelOriginX + (int)(baseX[selected_N]*view_size),0);
							}
							else
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX,PixelOriginY-(int)(baseY[selected_N]*view_size),3000,PixelOriginY-(int)(baseY[selected_N]*view_size));
							}
							break;
						case _PANEL3:
							if (w3_exist[selected_N])
							{
								g.DrawLine(pen_w3_selected,
									PixelOriginX+ (int)(ThirdWallX1[selected_N]*view_size),
									PixelOriginY-(int)(ThirdWallY1[selected_N]*view_size),
									PixelOriginX+ (int)(ThirdWallX2[selected_N]*view_size),
									PixelOriginY -(int)(ThirdWallY2[selected_N]*view_size));
							}
							break;
						// An arc spring whose 3D length is under 0.0001 counts as a point and gets
						// a 40 px circle in pen_a_selected2. A longer one is highlighted as a line
						// in pen_a_selected.
						case _ARC_SPRING:
							if (a_exist[selected_N])
							{
								if (Math.Sqrt((AuxX2[selected_N]-AuxX1[selected_N])*(AuxX2[selected_N]-AuxX1[selected_N])
									+(AuxY2[selected_N]-AuxY1[selected_N])*(AuxY2[selected_N]-AuxY1[selected_N])
									+(a_z2[selected_N]-a_z1[selected_N])*(a_z2[selected_N]-a_z1[selected_N])) < 0.0001)
								{
									g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxX1[selected_N]*view_size)-20,
										PixelOriginY-(int)(AuxY1[selected_N]*view_size)-20,40,40);
								}
								else
								{
									g.DrawLine(pen_a_selected,
										PixelOriginX+ (int)(AuxX1[selected_N]*view_size),
										PixelOriginY-(int)(AuxY1[selected_N]*view_size),
										PixelOriginX+ (int)(AuxX2[selected_N]*view_size),
										PixelOriginY -(int)(AuxY2[selected_N]*view_size));
								}
							}
							break;
					}

				}

				// The range list holds element indices in range[1..range_N]. Each entry is
				// highlighted just like the single selection, and the current element kind is
				// applied to every entry.
				if (range_N > 0)
				{
					switch (element)
					{
						case _COLUMN:
							// Each case loops over the whole list itself, so the kind is checked
							// once rather than once per entry.
							for(int i=1;i<=range_N;i++)
							{
								if (f_exist[range[i]])
								{
									g.DrawEllipse(pen_c_selected,PixelOriginX+ (int)(FrameX1[range[i]]*view_size)-20,
										PixelOriginY-(int)(FrameY1[range[i]]*view_size)-20,40,40);
								}
							}
							break;
						case _GIRDER:
							for(int i=1;i<=range_N;i++)
							{
								if (f_exist[range[i]])
								{
									g.DrawLine(pen_f_selected,
										PixelOriginX+ (int)(FrameX1[range[i]]*view_size),
										PixelOriginY-(int)(FrameY1[range[i]]*view_size),
										PixelOriginX+ (int)(FrameX2[range[i]]*view_size),
										PixelOriginY- (int)(FrameY2[range[i]]*view_size));
								}
							}
							break;
						case _PANEL:
							for(int i=1;i<=range_N;i++)
							{
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_w_selected,
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY-(int)(WallY1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY- (int)(WallY2[range[i]]*view_size));
								}
							}
							break;
						case _FLOOR:
							for(int i=1;i<=range_N;i++)
							{
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY-(int)(WallY1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY- (int)(WallY2[range[i]]*view_size));
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY-(int)(WallY1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY- (int)(WallY2[range[i]]*view_size));
								}
							}
							break;
						case _FLOOR2:
							for(int i=1;i<=range_N;i++)
							{
								if (w2_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(SecondWallX1[range[i]]*view_size),
										PixelOriginY-(int)(SecondWallY1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallX2[range[i]]*view_size),
										PixelOriginY- (int)(SecondWallY2[range[i]]*view_size));
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(SecondWallX2[range[i]]*view_size),
										PixelOriginY-(int)(SecondWallY1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallX1[range[i]]*view_size),
										PixelOriginY- (int)(SecondWallY2[range[i]]*view_size));
								}
							}
							break;
						case _SPRING:
							for(int i=1;i<=range_N;i++)
							{
								if (b_exist[range[i]])
								{
									if (b_y1[range[i]] == b_y2[range[i]])
									{
										g.DrawLine(pen_b_selected,
											PixelOriginX+ (int)(b_x1[range[i]]*view_size),
											PixelOriginY+ 25- (int)(b_y1[range[i]]*view_size),
											PixelOriginX+ (int)(b_x2[range[i]]*view_size),
											PixelOriginY+ 25 - (int)(b_y2[range[i]]*view_size));
									}
									else
									{
										g.DrawLine(pen_b_selected,
											PixelOriginX- 25 + (int)(b_x1[range[i]]*view_size),
											PixelOriginY- (int)(b_y1[range[i]]*view_size),
											PixelOriginX- 25 + (int)(b_x2[range[i]]*view_size),
											PixelOriginY - (int)(b_y2[range[i]]*view_size));
									}
								}
							}
							break;
						case _PANEL2:
							for(int i=1;i<=range_N;i++)
							{
								if (w2_exist[range[i]])
								{
									g.DrawLine(pen_w2_selected,
										PixelOriginX+ (int)(SecondWallX1[range[i]]*view_size),
										PixelOriginY-(int)(SecondWallY1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallX2[range[i]]*view_size),
										PixelOriginY -(int)(SecondWallY2[range[i]]*view_size));
								}
							}
							break;
						case _FPANEL:
							for(int i=1;i<=range_N;i++)
							{
								if (s_exist[range[i]])
								{
									g.DrawLine(pen_s_selected,
										PixelOriginX+ (int)(s_x1[range[i]]*view_size),
										PixelOriginY-(int)(s_y1[range[i]]*view_size),
										PixelOriginX+ (int)(s_x2[range[i]]*view_size),
										PixelOriginY -(int)(s_y2[range[i]]*view_size));
								}
							}
							break;
						case _DAMPER:
							for(int i=1;i<=range_N;i++)
							{
								if (d_exist[range[i]])
								{
									if (DoorY1[range[i]] == DoorY2[range[i]])
									{
										g.DrawLine(pen_d_selected,
											PixelOriginX+ (int)(DoorX1[range[i]]*view_size),
											PixelOriginY- 15- (int)(DoorY1[range[i]]*view_size),
											PixelOriginX+ (int)(DoorX2[range[i]]*view_size),
											PixelOriginY- 15 - (int)(DoorY2[range[i]]*view_size));
									}
									else
									{
										g.DrawLine(pen_d_selected,
											PixelOriginX+ 15+ (int)(DoorX1[range[i]]*view_size),
											PixelOriginY- (int)(DoorY1[range[i]]*view_size),
											PixelOriginX+ 15 + (int)(DoorX2[range[i]]*view_size),
											PixelOriginY - (int)(DoorY2[range[i]]*view_size));
									}
								}
							}
							break;
						case _PANEL3:
							for(int i=1;i<=range_N;i++)
							{
								if (w3_exist[range[i]])
								{
									g.DrawLine(pen_w3_selected,
										PixelOriginX+ (int)(ThirdWallX1[range[i]]*view_size),
										PixelOriginY-(int)(ThirdWallY1[range[i]]*view_size),
										PixelOriginX+ (int)(ThirdWallX2[range[i]]*view_size),
										PixelOriginY -(int)(ThirdWallY2[range[i]]*view_size));
								}
							}
							break;
						case _ARC_SPRING:
							for(int i=1;i<=range_N;i++)
							{
								if (a_exist[range[i]])
								{
									if (Math.Sqrt((AuxX2[range[i]]-AuxX1[range[i]])*(AuxX2[range[i]]-AuxX1[range[i]])
										+(AuxY2[range[i]]-AuxY1[range[i]])*(AuxY2[range[i]]-AuxY1[range[i]])
										+(a_z2[range[i]]-a_z1[range[i]])*(a_z2[range[i]]-a_z1[range[i]])) < 0.0001)
									{
										g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxX1[range[i]]*view_size)-20,
											PixelOriginY-(int)(AuxY1[range[i]]*view_size)-20,40,40);
									}
									else
									{
										g.DrawLine(pen_a_selected,
											PixelOriginX+ (int)(AuxX1[range[i]]*view_size),
											PixelOriginY-(int)(AuxY1[range[i]]*view_size),
											PixelOriginX+ (int)(AuxX2[range[i]]*view_size),
											PixelOriginY -(int)(AuxY2[range[i]]*view_size));
									}
								}
							}
							break;
					}
				}

				// Arc springs appear in this view only when both a_z1 and a_z2 equal
				// w_floor[view_floor].
				for(int i=1;i<=a_Inc;i++)
				{
					if (a_exist[i]
						&& (a_z1[i] == w_floor[view_floor] && a_z2[i] == w_floor[view_floor]
						|| a_z2[i] == w_floor[view_floor] && a_z1[i] == w_floor[view_floor]))
					{
						// A spring whose 3D length is under 0.00001 is a point element. It is
						// drawn as an arc between the directions of its two connected elements
						// instead of as a line.
						if (Math.Sqrt((AuxX2[i]-AuxX1[i])*(AuxX2[i]-AuxX1[i])
							+(AuxY2[i]-AuxY1[i])*(AuxY2[i]-AuxY1[i])
							+(a_z2[i]-a_z1[i])*(a_z2[i]-a_z1[i])) < 0.00001)
						{
							// a_e1 and a_e2 name the connected elements by signed index. A
							// positive value k reads the second end (AuxX2/AuxY2) of element k. A
							// negative value -k reads the first end (AuxX1/AuxY1) of element k.
							// The angle is measured from this spring's position to that end.
							if(a_e1[i] > 0)
							{
								// Math.Atan2 returns radians, and dividing by 3.14 then
								// multiplying by 180 gives degrees for DrawArc. A connection
								// straight up (dx 0, dy 1) gives 1.5708/3.14*180, about 90.05.
								c_ang1 = (float)(Math.Atan2(AuxY2[a_e1[i]]-AuxY1[i],AuxX2[a_e1[i]]-AuxX1[i])
									/3.14*180);
							}
							else
							{
								c_ang1 = (float)(Math.Atan2(AuxY1[-a_e1[i]]-AuxY1[i],AuxX1[-a_e1[i]]-AuxX1[i])
									/3.14*180);
							}
							// c_ang2 follows the same signed-index rule for the second connection.
							// Both angles must be set before the arc below uses them.
							if(a_e2[i] > 0)
							{
								c_ang2 = (float)(Math.Atan2(AuxY2[a_e2[i]]-AuxY1[i],AuxX2[a_e2[i]]-AuxX1[i])
									/3.14*180);
							}
							else
							{
								c_ang2 = (float)(Math.Atan2(AuxY1[-a_e2[i]]-AuxY1[i],AuxX1[-a_e2[i]]-AuxX1[i])
									/3.14*180);
							}
							// Parameter types 3, 30–39 and 300–399 of the spring's parameter set
							// select the pen_ac2 symbol. Every other type code gets the
							// square-and-arc symbol in pen_ac.
							if (parm_type[a_ParmID[i]] == 3 ||
								(parm_type[a_ParmID[i]] >= 30 && parm_type[a_ParmID[i]] <= 39) 
								|| (parm_type[a_ParmID[i]] >= 300 && parm_type[a_ParmID[i]] <= 399))
							{
								// DrawArc measures angles clockwise on screen, while the model
								// angle runs counterclockwise with y up. That is why the start is
								// -c_ang1 and the sweep is -(c_ang2 - c_ang1). Connections at 0°
								// and 90° give start 0 and sweep -90: an arc on a 24 px circle
								// from the right-hand side up to the top.
								g.DrawArc(pen_ac2,(float)(PixelOriginX+ (int)(AuxX1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(AuxY1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								// A short pen_white stroke runs along the unit direction towards
								// the first connection, from 1 px to 11 px out. The unit vector is
								// added after the coordinate is scaled by view_size, so its length
								// counts in pixels rather than model units.
								if(a_e1[i] > 0)
								{
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX2[a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i]))),
										PixelOriginY-(int)(AuxY1[i]*view_size
										+ (AuxY2[a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i]))),
										PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX2[a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i]))*11),
										PixelOriginY-(int)(AuxY1[i]*view_size
										+ (AuxY2[a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i]))*11));
								}
								else
								{
									// For a negative a_e1, the same stroke points towards the
									// first end of element -a_e1.
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX1[-a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i]))),
										PixelOriginY-(int)(AuxY1[i]*view_size
										+ (AuxY1[-a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i]))),
										PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX1[-a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i]))*11),
										PixelOriginY-(int)(AuxY1[i]*view_size
										+ (AuxY1[-a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i]))*11));
								}
								// The 12 px circle marks the point itself. It is drawn after the
								// arc and the stroke so it sits on top of them.
								g.DrawEllipse(pen_ac2,PixelOriginX+ (int)(AuxX1[i]*view_size)-6,
									PixelOriginY-(int)(AuxY1[i]*view_size)-6,12,12);
							}
							else
							{
								// All other types draw a 12 px square, the same arc and a 12 px
								// circle, all in pen_ac, with no pen_white stroke.
								g.DrawRectangle(pen_ac,PixelOriginX+ (int)(AuxX1[i]*view_size)-6,
									PixelOriginY-(int)(AuxY1[i]*view_size)-6,12,12);
								g.DrawArc(pen_ac,(float)(PixelOriginX+ (int)(AuxX1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(AuxY1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								g.DrawEllipse(pen_ac,PixelOriginX+ (int)(AuxX1[i]*view_size)-6,
									PixelOriginY-(int)(AuxY1[i]*view_size)-6,12,12);
							}
						}
						else
						{
							// For line springs, types 2, 20–29 and 200–299 use pen_ac and the rest
							// use pen_a, so the pen colour tells the type group apart.
							if (parm_type[a_ParmID[i]] == 2 ||
								(parm_type[a_ParmID[i]] >= 20 && parm_type[a_ParmID[i]] <= 29) 
								|| (parm_type[a_ParmID[i]] >= 200 && parm_type[a_ParmID[i]] <= 299))
							{
								g.DrawLine(pen_ac,
									PixelOriginX+ (int)(AuxX1[i]*view_size),
									PixelOriginY-(int)(AuxY1[i]*view_size),
									PixelOriginX+ (int)(AuxX2[i]*view_size),
									PixelOriginY -(int)(AuxY2[i]*view_size));
							}
							else
							{
								g.DrawLine(pen_a,
									PixelOriginX+ (int)(AuxX1[i]*view_size),
									PixelOriginY-(int)(AuxY1[i]*view_size),
									PixelOriginX+ (int)(AuxX2[i]*view_size),
									PixelOriginY -(int)(AuxY2[i]*view_size));
							}
						}
						// string_any receives a vertical offset of -1.2*font_size*a_gap[i], so
						// springs with different a_gap values stack their labels. With font_size
						// 14 and a_gap 2, the offset is -33.6 px.
						if (any_show)
						{
							string_any(fnt1,parm_name[a_ParmID[i]],
								AuxX1[i],AuxY1[i],AuxX2[i],AuxY2[i],0,(float)(-1.2*font_size*a_gap[i]),Brushes.Red,g);
						}
					}
				}

				// The w arrays hold both walls and floors, told apart only by z. A wall has one
				// end at this level and the other more than 2 above it, in either end order. A
				// floor has both ends at this level. A panel that fits neither test is not drawn
				// in this view.
				for(int i=1;i<=w_Inc;i++)
				{
					if (w_exist[i])
					{
						if (w_z1[i] == w_floor[view_floor] && w_z2[i] > w_floor[view_floor]+2
							|| w_z2[i] == w_floor[view_floor] && w_z1[i] > w_floor[view_floor]+2)
						{
							g.DrawLine(pen_w,
								PixelOriginX+ (int)(WallX1[i]*view_size),
								PixelOriginY-(int)(WallY1[i]*view_size),
								PixelOriginX+ (int)(WallX2[i]*view_size),
								PixelOriginY- (int)(WallY2[i]*view_size));
							// Wall labels stack by family: first panels at -font_size, second at
							// -2.4 and third at -3.6 times font_size. Names of panels on the same
							// line therefore do not overlap.
							if (wall_show)
							{
								string_show(fnt1,parm_name[w_ParmID[i]],
									WallX1[i],WallY1[i],WallX2[i],WallY2[i],4, - font_size,
									Brushes.Red,g);
							}
						}
						// A floor is drawn as both diagonals of the rectangle spanned by (X1, Y1)
						// and (X2, Y2). With corners (0, 0) and (4, 3), the lines run (0, 0)–(4,
						// 3) and (4, 0)–(0, 3).
						if (w_z1[i] == w_floor[view_floor] && w_z2[i] == w_floor[view_floor])
						{
							g.DrawLine(pen_floor,
								PixelOriginX+ (int)(WallX1[i]*view_size),
								PixelOriginY-(int)(WallY1[i]*view_size),
								PixelOriginX+ (int)(WallX2[i]*view_size),
								PixelOriginY- (int)(WallY2[i]*view_size));
							g.DrawLine(pen_floor,
								PixelOriginX+ (int)(WallX2[i]*view_size),
								PixelOriginY-(int)(WallY1[i]*view_size),
								PixelOriginX+ (int)(WallX1[i]*view_size),
								PixelOriginY- (int)(WallY2[i]*view_size));
							if (floor_show)
							{
								// A floor's name sits at the rectangle centre shifted 0.7 model
								// units left. The second point passed lies 10 units to the right
								// at the same y, which gives string_show a horizontal baseline.
								string_show(fnt1,parm_name[w_ParmID[i]],
									(WallX1[i] + WallX2[i])/2-0.7,
									(WallY1[i] + WallY2[i])/2,
									(WallX1[i] + WallX2[i])/2+10,
									(WallY1[i] + WallY2[i])/2,
									4, font_size,
									Brushes.Green,g);
							}
						}
					}
				}

				// Second panels follow the same wall and floor rules as the first ones. They use
				// pen_w2/pen_floor2 and their own z arrays, tested against the same level table.
				for(int i=1;i<=w2_Inc;i++)
				{
					if (w2_exist[i])
					{
						if (w2_z1[i] == w_floor[view_floor] && w2_z2[i] > w_floor[view_floor]+2
							|| w2_z2[i] == w_floor[view_floor] && w2_z1[i] > w_floor[view_floor]+2)
						{
							g.DrawLine(pen_w2,
								PixelOriginX+ (int)(SecondWallX1[i]*view_size),
								PixelOriginY-(int)(SecondWallY1[i]*view_size),
								PixelOriginX+ (int)(SecondWallX2[i]*view_size),
								PixelOriginY- (int)(SecondWallY2[i]*view_size));
							if (wall_show)
							{
								// Second-panel wall names sit 2.4 font sizes out, below the
								// first-panel names at 1 and above the third-panel names at 3.6.
								string_show(fnt1,parm_name[w2_ParmID[i]],
									SecondWallX1[i],SecondWallY1[i],SecondWallX2[i],SecondWallY2[i],4, - (float)(font_size*2.4),
									Brushes.Green,g);
							}
						}
						if (w2_z1[i] == w_floor[view_floor] && w2_z2[i] == w_floor[view_floor])
						{
							g.DrawLine(pen_floor2,
								PixelOriginX+ (int)(SecondWallX1[i]*view_size),
								PixelOriginY-(int)(SecondWallY1[i]*view_size),
								PixelOriginX+ (int)(SecondWallX2[i]*view_size),
								PixelOriginY- (int)(SecondWallY2[i]*view_size));
							g.DrawLine(pen_floor2,
								PixelOriginX+ (int)(SecondWallX2[i]*view_size),
								PixelOriginY-(int)(SecondWallY1[i]*view_size),
								PixelOriginX+ (int)(SecondWallX1[i]*view_size),
								PixelOriginY- (int)(SecondWallY2[i]*view_size));
							if (floor_show)
							{
								string_show(fnt1,parm_name[w2_ParmID[i]],
									(SecondWallX1[i] + SecondWallX2[i])/2-0.7,
									(SecondWallY1[i] + SecondWallY2[i])/2,
									(SecondWallX1[i] + SecondWallX2[i])/2+10,
									(SecondWallY1[i] + SecondWallY2[i])/2,
									4, - font_size,
									Brushes.Orange,g);
							}
						}
					}
				}

				// Third panels have only the wall case here. A third panel lying flat at this
				// level is not drawn in this view.
				for(int i=1;i<=w3_Inc;i++)
				{
					if (w3_exist[i])
					{
						if (w3_z1[i] == w_floor[view_floor] && w3_z2[i] > w_floor[view_floor]+2
							|| w3_z2[i] == w_floor[view_floor] && w3_z1[i] > w_floor[view_floor]+2)
						{
							g.DrawLine(pen_w3,
								PixelOriginX+ (int)(ThirdWallX1[i]*view_size),
								PixelOriginY-(int)(ThirdWallY1[i]*view_size),
								PixelOriginX+ (int)(ThirdWallX2[i]*view_size),
								PixelOriginY- (int)(ThirdWallY2[i]*view_size));
							if (wall_show)
							{
								string_show(fnt1,parm_name[w3_ParmID[i]],
									ThirdWallX1[i],ThirdWallY1[i],ThirdWallX2[i],ThirdWallY2[i],4, - (float)(font_size*3.6),
									Brushes.Blue,g);
							}
						}
					}
				}

				// These members are drawn only when s_z1 is at this level and s_z2 is at the next;
				// the reverse order is not drawn.
				for(int i=1;i<=s_Inc;i++)
				{
					if (s_exist[i] && s_z1[i] == w_floor[view_floor]
						&& s_z2[i] == w_floor[view_floor+1])
					{
						double l;
						// l is the plan length, ignoring z. It is printed with three decimals, so
						// a member from (0, 0) to (3, 4) is labelled 5.000.
						l = Math.Sqrt((s_x1[i]-s_x2[i])*(s_x1[i]-s_x2[i]) + (s_y1[i]-s_y2[i])*(s_y1[i]-s_y2[i]));

						g.DrawLine(pen_s,
							PixelOriginX+ (int)(s_x1[i]*view_size),
							PixelOriginY-(int)(s_y1[i]*view_size),
							PixelOriginX+ (int)(s_x2[i]*view_size),
							PixelOriginY- (int)(s_y2[i]*view_size));
						string_show(fnt2,l.ToString("F3"),s_x1[i],s_y1[i],s_x2[i],s_y2[i],
							0, - 10,Brushes.Red,g);
					}
				}

				
				// A frame with both z values at this level is a beam. It is drawn as a 6 px wide
				// outline when it runs along x or y, and as a single line otherwise. A frame whose
				// z values differ and which starts at this level is a column, drawn as a 16 px
				// square.
				for(int i=1;i<=f_Inc;i++)
				{
					if (f_exist[i])
					{
						if (FrameZ1[i] == w_floor[view_floor] && FrameZ2[i] == w_floor[view_floor]) 
						{

							// For a beam along x, the outline starts at the end with smaller x
							// (corners 0 and 3) and ends at the larger-x end (corners 1 and 2).
							// Each end reaches 3 px past its point when its f_e flag is 1, and
							// stops 3 px short otherwise. With X1 = 0, X2 = 4, view_size 50,
							// origin (100, 400), f_e1 1 and f_e2 0, the corners are (97, 397),
							// (297, 397), (297, 403) and (97, 403).
							if (Math.Abs(FrameY2[i] - FrameY1[i]) < 0.00001)
							{
								if (FrameX2[i] - FrameX1[i] > 0)
								{
									if (f_e1[i] == 1)
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
									else
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
									if (f_e2[i] == 1)
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
									else
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
								}
								else
								{
									// When X2 < X1 the roles swap: end 2 becomes the left end and
									// supplies corners 0 and 3, so the corner order stays
									// left-to-right.
									if (f_e2[i] == 1)
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
									else
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
									if (f_e1[i] == 1)
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
									else
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
								}

								// DrawPolygon closes the four-corner path. FrameCorners is a
								// shared array overwritten for each beam, so all four entries must
								// be set before this call, and each branch above does set them.
								g.DrawPolygon(pen_fb,FrameCorners);
								// beam_show labels the cross-section as width times 1000, then X,
								// then height times 1000, with no decimals. FrameWidth 0.105 and
								// FrameHeight 0.24 give 105X240.
								if (beam_show)
								{
									if (back_black)
									{
										string_show(fnt1, (FrameWidth[i] * 1000).ToString("F0") + "X" + (FrameHeight[i]*1000).ToString("F0"),
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,
											Brushes.White,g);
									}
									else
									{
										string_show(fnt1, (FrameWidth[i] * 1000).ToString("F0") + "X" + (FrameHeight[i]*1000).ToString("F0"),
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,
											Brushes.Black,g);
									}
								}
								// The field js is built from the f_SParmID1 name, then "&" and the
								// f_SParmID1b name if that ID is above 0, then "->" and the
								// f_SParmID2 name with the same optional f_SParmID2b suffix. IDs
								// 4, 0, 7 and 9 give parm_name[4]->parm_name[7]&parm_name[9].
								if (beamj_show)
								{
									js = parm_name[f_SParmID1[i]];
									if (f_SParmID1b[i] > 0)
									{
										js = js + "&" + parm_name[f_SParmID1b[i]];
									}
									js = js + "->" +parm_name[f_SParmID2[i]];
									if (f_SParmID2b[i] > 0)
									{
										js = js + "&" + parm_name[f_SParmID2b[i]];
									}
									if (back_black)
									{
										string_show2(fnt1,js,
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,Brushes.White,g);
									}
									else
									{
										string_show2(fnt1,js,
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,Brushes.Black,g);
									}

								}
							}
							else if (Math.Abs(FrameX2[i] - FrameX1[i]) < 0.00001)
							{
								// A beam along y follows the same rule turned by 90°. The outline
								// runs from the lower-y end (corners 0 and 3) to the higher one. A
								// flag of 1 extends its end 3 px beyond the point: downward on
								// screen at the lower end and upward at the upper end. A flag of 0
								// pulls the end 3 px inward.
								if (FrameY2[i] - FrameY1[i] > 0)
								{
									if (f_e1[i] == 1)
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
									else
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
									}
									if (f_e2[i] == 1)
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
									}
									else
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
								}
								else
								{
									// When Y2 < Y1, end 2 is the lower end and supplies corners 0
									// and 3, mirroring the X2 < X1 case.
									if (f_e2[i] == 1)
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)+3);
									}
									else
									{
										FrameCorners[0] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)+3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
										FrameCorners[3] = new Point(PixelOriginX+ (int)(FrameX2[i]*view_size)-3,
											PixelOriginY- (int)(FrameY2[i]*view_size)-3);
									}
									if (f_e1[i] == 1)
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)-3);
									}
									else
									{
										FrameCorners[1] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)+3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
										FrameCorners[2] = new Point(PixelOriginX+ (int)(FrameX1[i]*view_size)-3,
											PixelOriginY- (int)(FrameY1[i]*view_size)+3);
									}
								}

								g.DrawPolygon(pen_fb,FrameCorners);
								if (beam_show)
								{
									if (back_black)
									{
										string_show(fnt1, (FrameWidth[i] * 1000).ToString("F0") + "X" + (FrameHeight[i]*1000).ToString("F0"),
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,
											Brushes.White,g);
									}
									else
									{
										string_show(fnt1, (FrameWidth[i] * 1000).ToString("F0") + "X" + (FrameHeight[i]*1000).ToString("F0"),
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,
											Brushes.Black,g);
									}
								}
								if (beamj_show)
								{
									js = parm_name[f_SParmID1[i]];
									if (f_SParmID1b[i] > 0)
									{
										js = js + "&" + parm_name[f_SParmID1b[i]];
									}
									js = js + "->" +parm_name[f_SParmID2[i]];
									if (f_SParmID2b[i] > 0)
									{
										js = js + "&" + parm_name[f_SParmID2b[i]];
									}
									if (back_black)
									{
										string_show2(fnt1,js,
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,Brushes.White,g);
									}
									else
									{
										string_show2(fnt1,js,
											FrameX1[i],FrameY1[i],FrameX2[i],FrameY2[i],font_size,2* font_size,Brushes.Black,g);
									}

								}
							}
							else
							{
								// Beams that run neither along x nor along y get a plain line in
								// pen_f and no labels.
								g.DrawLine(pen_f,
									PixelOriginX+ (int)(FrameX1[i]*view_size),
									PixelOriginY-(int)(FrameY1[i]*view_size),
									PixelOriginX+ (int)(FrameX2[i]*view_size),
									PixelOriginY- (int)(FrameY2[i]*view_size));
							}
						}
						// For a column starting at this level, the 16 px square marks its base.
						if (FrameZ1[i] != FrameZ2[i] 
							&& FrameZ1[i] == w_floor[view_floor]) 
						{
							pen_c.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

							g.DrawRectangle(pen_c,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
								PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
						    // joint_show prints the f_SParmID1 name just below the point and the
						    // f_SParmID2 name above it, both 8 px to the right.
						    if (joint_show)
							{
								g.DrawString(parm_name[f_SParmID1[i]], fnt1,Brushes.Blue,
									(float)(PixelOriginX+8+ (int)(FrameX1[i]*view_size)),
									PixelOriginY+(float)(font_size*0.2)-(int)(FrameY1[i]*view_size));
								g.DrawString(parm_name[f_SParmID2[i]], fnt1,Brushes.Blue,
									(float)(PixelOriginX+8+ (int)(FrameX1[i]*view_size)),
									PixelOriginY- font_size-(int)(FrameY1[i]*view_size));
							}
						}
						// A column from this level whose top equals w_floor[view_floor+2] or
						// w_floor[view_floor+3], two or three level indices up, also gets a 30 px
						// circle in pen_c_cont.
						if (FrameZ1[i] != FrameZ2[i] 
							&& FrameZ1[i] == w_floor[view_floor]) 
						{
							if (FrameZ2[i] == w_floor[view_floor+2]
								|| FrameZ2[i] == w_floor[view_floor+3])
							{
								pen_c_cont.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

								g.DrawEllipse(pen_c_cont,PixelOriginX + (int)(FrameX1[i]*view_size)-15,
									PixelOriginY-(int)(FrameY1[i]*view_size)-15,30,30);
							}
						}
						// The level below is drawn greyed with pen_below. That level is view_floor -
						// 1 when view_floor is a real floor, or the level found by the search
						// further down otherwise. Floor 0 has nothing beneath it, so the block is
						// skipped.
						if (view_floor > 0)
						{
							// When view_floor is a real level, columns ending at this level get a
							// greyed square. Columns from the level below that end one or two
							// levels above this one get both the square and the 30 px circle,
							// because they run through this level.
							if (view_floor <= floor_number)
							{
								if (FrameZ1[i] != FrameZ2[i] && FrameZ2[i] == w_floor[view_floor])
								{
									g.DrawRectangle(pen_below,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
										PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
								}
								if (FrameZ1[i] != FrameZ2[i] 
									&& FrameZ1[i] == w_floor[view_floor-1]) 
								{
									if (FrameZ2[i] == w_floor[view_floor+1]
										|| FrameZ2[i] == w_floor[view_floor+2])
									{
										g.DrawRectangle(pen_below,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
											PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
										pen_c_cont.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

										g.DrawEllipse(pen_c_cont,PixelOriginX + (int)(FrameX1[i]*view_size)-15,
											PixelOriginY-(int)(FrameY1[i]*view_size)-15,30,30);
									}
								}
								// Beams of the level below are drawn as plain lines in pen_below,
								// without outlines or labels.
								if (FrameZ1[i] == w_floor[view_floor-1] && FrameZ2[i] == w_floor[view_floor-1])
								{
									g.DrawLine(pen_below,
										PixelOriginX+ (int)(FrameX1[i]*view_size),
										PixelOriginY-(int)(FrameY1[i]*view_size),
										PixelOriginX+ (int)(FrameX2[i]*view_size),
										PixelOriginY- (int)(FrameY2[i]*view_size));
								}
							}
							else
							{
								// When view_floor lies beyond floor_number, k becomes the first
								// index in 0..floor_number whose elevation exceeds the viewed one,
								// or floor_number+1 if none does. With w_floor {0, 3, 6},
								// floor_number 2 and a viewed elevation of 4.5, k stops at 2.
								// w_floor[k-1] = 3 is then the level treated as below.
								int k=0;
								for(;k <= floor_number;k++)
								{
									if (w_floor[k] > w_floor[view_floor])
									{
										break;
									}
								}
								// Both z orders are tested, so a column stored top-down is also
								// marked when its lower end is at w_floor[k-1].
								if (FrameZ1[i] < FrameZ2[i] 
									&& FrameZ1[i] == w_floor[k-1])
								{
									g.DrawRectangle(pen_below,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
										PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
								}
								if (FrameZ1[i] > FrameZ2[i] 
									&& FrameZ2[i] == w_floor[k-1])
								{
									g.DrawRectangle(pen_below,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
										PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
								}
								// A column running from w_floor[k-1] up to w_floor[k+1] crosses
								// the viewed elevation, so it gets the square plus the 30 px
								// circle.
								if (FrameZ1[i] < FrameZ2[i] 
									&& FrameZ1[i] == w_floor[k-1]
									&& FrameZ2[i] == w_floor[k+1])
								{
									g.DrawRectangle(pen_below,PixelOriginX+ (int)(FrameX1[i]*view_size)-8,
										PixelOriginY-(int)(FrameY1[i]*view_size)-8,16,16);
									pen_c_cont.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

									g.DrawEllipse(pen_c_cont,PixelOriginX + (int)(FrameX1[i]*view_size)-15,
										PixelOriginY-(int)(FrameY1[i]*view_size)-15,30,30);
								}
								// Beams lying at w_floor[k-1] are drawn greyed as plain lines, as
								// in the real-level case.
								if (FrameZ1[i] == w_floor[k-1] && FrameZ2[i] == w_floor[k-1])
								{
									g.DrawLine(pen_below,
										PixelOriginX+ (int)(FrameX1[i]*view_size),
										PixelOriginY-(int)(FrameY1[i]*view_size),
										PixelOriginX+ (int)(FrameX2[i]*view_size),
										PixelOriginY- (int)(FrameY2[i]*view_size));
								}
							}
						}
					}
				}

				// Braces are drawn when they span from this level to the next, in either end
				// order.
				for(int i=1;i<=b_Inc;i++)
				{
					if (b_exist[i] 
						&& (b_z1[i] == w_floor[view_floor] && b_z2[i] == w_floor[view_floor+1]
						|| b_z2[i] == w_floor[view_floor] && b_z1[i] == w_floor[view_floor+1]))
					{
						// A brace is drawn as a triangle. Its base runs 15 px beside the member,
						// and its apex sits 25 px out at whichever end has the larger z. The
						// triangle therefore shows which way the member rises.
						if (b_x1[i] != b_x2[i])
						{
							BaseCorners[0] = new Point(PixelOriginX+ (int)(b_x1[i]*view_size),
								PixelOriginY- (int)(b_y1[i]*view_size)+15);
							BaseCorners[1] = new Point(PixelOriginX+ (int)(b_x2[i]*view_size),
								PixelOriginY- (int)(b_y2[i]*view_size)+15);
							if (b_z1[i] < b_z2[i])
							{
								BaseCorners[2] = new Point(PixelOriginX+ (int)(b_x2[i]*view_size),
									PixelOriginY- (int)(b_y2[i]*view_size)+25);
							}
							else
							{
								BaseCorners[2] = new Point(PixelOriginX+ (int)(b_x1[i]*view_size),
									PixelOriginY- (int)(b_y1[i]*view_size)+25);
							}
						}
						else
						{
							BaseCorners[0] = new Point(PixelOriginX+ (int)(b_x1[i]*view_size)-15,
								PixelOriginY- (int)(b_y1[i]*view_size));
							BaseCorners[1] = new Point(PixelOriginX+ (int)(b_x2[i]*view_size)-15,
								PixelOriginY- (int)(b_y2[i]*view_size));
							if (b_z1[i] < b_z2[i])
							{
								BaseCorners[2] = new Point(PixelOriginX+ (int)(b_x2[i]*view_size)-25,
									PixelOriginY- (int)(b_y2[i]*view_size));
							}
							else
							{
								BaseCorners[2] = new Point(PixelOriginX+ (int)(b_x1[i]*view_size)-25,
									PixelOriginY- (int)(b_y1[i]*view_size));
							}
						}
						// BaseCorners is a shared three-point array, and DrawPolygon closes base
						// and apex into a triangle. Take a brace along x from (0, 0) at this level
						// to (4, 0) one level up, with view_size 50 and origin (100, 400). It
						// gives (100, 415), (300, 415) and the apex (300, 425) at the higher end.
						g.DrawPolygon(pen_b,BaseCorners);

						// Brace labels use a positive offset of 2*font_size, where the wall labels
						// use negative ones.
						if (wall_show)
						{
							string_show(fnt1,parm_name[b_ParmID[i]],
								b_x1[i],b_y1[i],b_x2[i],b_y2[i],4, font_size*2,
								Brushes.Blue,g);
						}
					}
				}

				// A damper spanning this level and the next is drawn at the member's midpoint from
				// four open polylines: a 20×10 px box open on one side, a line from each end to
				// the box, and a rod inside the box. The DiagonalCorners arrays are shared fields
				// reused for every damper.
				for(int i=1;i<=d_Inc;i++)
				{
					if (d_exist[i] 
						&& (d_z1[i] == w_floor[view_floor] && d_z2[i] == w_floor[view_floor+1]
						|| d_z2[i] == w_floor[view_floor] && d_z1[i] == w_floor[view_floor+1]))
					{
						// A member along x puts the symbol 10 to 20 px above the midpoint. A
						// midpoint at pixel (200, 300) gives box corners (190, 280), (210, 280),
						// (210, 290) and (190, 290). The box is open on its left side.
						if (DoorX1[i] < DoorX2[i])
						{
							DiagonalCorners1[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)-10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners1[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners1[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners1[3] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)-10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							// DiagonalCorners2 always starts at the end with smaller x and bends
							// to 15 px above the midpoint. DiagonalCorners3 starts at the other
							// end. The x1 < x2 and x1 > x2 branches differ only in which end feeds
							// which polyline.
							DiagonalCorners2[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners2[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)+5,
								PixelOriginY- (int)(DoorY1[i]*view_size)-15);
							DiagonalCorners2[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-15);
							DiagonalCorners3[0] = new Point(
								PixelOriginX+ (int)(DoorX2[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners3[1] = new Point(
								PixelOriginX+ (int)(DoorX2[i]*view_size)-5,
								PixelOriginY- (int)(DoorY1[i]*view_size)-15);
							DiagonalCorners3[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-15);
							// DiagonalCorners4 is the rod: a 10 px vertical segment at the
							// midpoint, inside the box.
							DiagonalCorners4[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners4[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
						}
						else if (DoorX1[i] > DoorX2[i])
						{
							DiagonalCorners1[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)-10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners1[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners1[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners1[3] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)-10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners2[0] = new Point(
								PixelOriginX+ (int)(DoorX2[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners2[1] = new Point(
								PixelOriginX+ (int)(DoorX2[i]*view_size)+5,
								PixelOriginY- (int)(DoorY1[i]*view_size)-15);
							DiagonalCorners2[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-15);
							DiagonalCorners3[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners3[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)-5,
								PixelOriginY- (int)(DoorY1[i]*view_size)-15);
							DiagonalCorners3[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-15);
							DiagonalCorners4[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-20);
							DiagonalCorners4[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size),
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
						}
						else if (DoorY1[i] < DoorY2[i])
						{
							// A member along y (equal x) places the box 10 to 20 px right of the
							// midpoint instead, open towards it. The end lines run from the lower
							// and upper ends, and the rod is horizontal.
							DiagonalCorners1[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners1[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners1[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners1[3] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners2[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners2[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)+15,
								PixelOriginY- (int)(DoorY1[i]*view_size)-5);
							DiagonalCorners2[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+15,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners3[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY2[i]*view_size));
							DiagonalCorners3[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)+15,
								PixelOriginY- (int)(DoorY2[i]*view_size)+5);
							DiagonalCorners3[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+15,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
							DiagonalCorners4[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
							DiagonalCorners4[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
						}
						else if (DoorY1[i] > DoorY2[i])
						{
							DiagonalCorners1[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners1[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners1[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners1[3] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)-10);
							DiagonalCorners2[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY2[i]*view_size));
							DiagonalCorners2[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)+15,
								PixelOriginY- (int)(DoorY2[i]*view_size)-5);
							DiagonalCorners2[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+15,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size)+10);
							DiagonalCorners3[0] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size),
								PixelOriginY- (int)(DoorY1[i]*view_size));
							DiagonalCorners3[1] = new Point(
								PixelOriginX+ (int)(DoorX1[i]*view_size)+15,
								PixelOriginY- (int)(DoorY1[i]*view_size)+5);
							DiagonalCorners3[2] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+15,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
							DiagonalCorners4[0] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+20,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
							DiagonalCorners4[1] = new Point(
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i])/2*view_size)+10,
								PixelOriginY- (int)((DoorY1[i]+DoorY2[i])/2*view_size));
						}
						// DrawLines, unlike DrawPolygon, leaves each path open, which is why the
						// box shows only three sides.
						g.DrawLines(pen_b,DiagonalCorners1);
						g.DrawLines(pen_b,DiagonalCorners2);
						g.DrawLines(pen_b,DiagonalCorners3);
						g.DrawLines(pen_b,DiagonalCorners4);
						// Damper labels use the same positive 2*font_size offset as braces.
						if (wall_show)
						{
							string_show(fnt1,parm_name[d_ParmID[i]],
								DoorX1[i],DoorY1[i],DoorX2[i],DoorY2[i],4, font_size*2,
								Brushes.Blue,g);
						}

					}
				}

				// make marks an input mode. A picked start point (last_sx, last_sy, in model
				// units) is shown as a 10 px circle, with a rubber-band line to the cursor at
				// now_x/now_y, which are already in pixels.
				if (make)
				{
					if (mouse_selected)
					{
						g.DrawEllipse(pen_selected,PixelOriginX + (int)(last_sx*view_size)-5
							,PixelOriginY - (int)(last_sy*view_size)-5,10,10);
						g.DrawLine(pen_selected,PixelOriginX + (int)(last_sx*view_size)
							,PixelOriginY - (int)(last_sy*view_size),now_x,now_y);
					}

					// In baseline input, while base_input is false the preview follows the cursor
					// and records stop_x/stop_y. Once base_input is true, the preview is drawn
					// from that frozen stop point instead.
					if (element == _BASELINE)
					{
						if (base_input)
						{
							if (base_direction == 0)
							{
								// The dimension line runs 10 px below the stop point, from the
								// snapped grid line to the stop x. With MouseX 2000 and view_size
								// 50, the grid line is 100 px right of the origin, and a stop 125
								// px out gives a 25 px line.
								g.DrawLine(pen2_red,(int)(MouseX/1000*view_size)+PixelOriginX,
									stop_y+10,stop_x,stop_y+10);
								g.DrawLine(pen1_red,stop_x,-10000,stop_x,10000);
							}
							else
							{
								g.DrawLine(pen2_red,stop_x-10,PixelOriginY - (int)(MouseY/1000*view_size),stop_x-10,stop_y);
								g.DrawLine(pen1_red,-10000,stop_y,10000,stop_y);
							}
						}
						else
						{
							stop_x = now_x;
							stop_y = now_y;

							// The cursor offset is split into the grid line at or before it and a
							// remainder. MouseX is that grid position times 1000, and PointX is
							// the remainder, times 1000 and floored. With module 1, view_size 50
							// and the cursor 125 px right of the origin, MouseX is 2000 and PointX
							// is 500. MouseY and PointY do the same upward from PixelOriginY.
							MouseX = Math.Floor((now_x-PixelOriginX)/(module*view_size))*module*1000;
							PointX = (double)(now_x-PixelOriginX)/(double)(view_size)
								- Math.Floor((now_x-PixelOriginX)/(module*view_size))*module;
							MouseY = Math.Floor((PixelOriginY - now_y)/(module*view_size))*module*1000;
							PointY = (double)(PixelOriginY - now_y)/(double)(view_size)
								- Math.Floor((PixelOriginY - now_y)/(module*view_size))*module;
						
							PointX = Math.Floor(1000*PointX);
							PointY = Math.Floor(1000*PointY);
							if (Math.Abs(ac_x) > Math.Abs(ac_y))
							{
								g.DrawLine(pen2_red,(int)(MouseX/1000*view_size)+PixelOriginX,now_y+10,now_x,now_y+10);
								base_direction = 0;
								g.DrawLine(pen1_red,now_x,-10000,now_x,10000);
							}
							else
							{
								g.DrawLine(pen2_red,now_x-10,PixelOriginY-(int)(MouseY/1000*view_size),now_x-10,now_y);
								base_direction = 1;
								g.DrawLine(pen1_red,-10000,now_y,10000,now_y);
							}
						}

					}
				}
				else if (mouse_range)
				{
					// The top-left corner is taken from whichever of the drag start (last_x,
					// last_y) and the current point lies further up and left, so the width and
					// height passed are never negative. Dragging from (100, 80) to (40, 120) draws
					// at (40, 80), 60 px wide and 40 tall.
					if (last_x > now_x)
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,now_x,now_y,last_x - now_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,now_x,last_y,last_x - now_x,now_y - last_y);
						}
					}
					else
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,last_x,now_y,now_x - last_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,last_x,last_y,now_x - last_x,now_y - last_y);
						}
					}

				}


				g.Dispose();

			}
			else if (view_mode == 1)
			{
				// View 1 is the x–z plane at y = view_y. The module grid draws only vertical
				// lines, cut off at the top level w_floor[floor_number].
				if (module_select)
				{
					for(int i=0;i<200;i++)
					{
						if (i % 2 == 1)
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						}
						else
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						}
						g.DrawLine(pen1,PixelOriginX + (int)(i*module/2*view_size),PixelOriginY,PixelOriginX +(int)(i*module/2*view_size),
							PixelOriginY-(int)(w_floor[floor_number]*view_size));
					}
					// Each level 0..floor_number gets a solid horizontal line. The top level is
					// drawn after the loop, so all floor_number+1 levels appear. pen1 may still be
					// dotted from the grid loop, which is why the style is reset to solid.
					for(int i=0;i<floor_number;i++)
					{
						pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						g.DrawLine(pen1,PixelOriginX,PixelOriginY-(int)(w_floor[i]*view_size),10000,PixelOriginY-(int)(w_floor[i]*view_size));
					}
					pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					g.DrawLine(pen1,PixelOriginX,PixelOriginY-(int)(w_floor[floor_number]*view_size),10000,PixelOriginY-(int)(w_floor[floor_number]*view_size));
				}

				// Base lines here are baseX verticals and baseZ horizontals, each labelled in red
				// with its value, at the origin row or the origin column.
				if (base_select)
				{
					for(int i=1;i<=baseXCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX + (int)(baseX[i]*view_size),PixelOriginY,PixelOriginX +(int)(baseX[i]*view_size),
							PixelOriginY-(int)(w_floor[floor_number]*view_size));
						g.DrawString(baseX[i].ToString(),fnt1,Brushes.Red,(float)(PixelOriginX + (int)(baseX[i]*view_size)),(float)PixelOriginY);

					}
					for(int i=1;i<=baseZCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX,PixelOriginY-(int)(baseZ[i]*view_size),10000,PixelOriginY-(int)(baseZ[i]*view_size));
						g.DrawString(baseZ[i].ToString(),fnt1,Brushes.Red,(float)(PixelOriginX),(float)(PixelOriginY-(int)(baseZ[i]*view_size)));
					}
				}
				// Highlights project each member onto x and z. Columns and girders share one case
				// because both are plain lines in this view. Panels, floors, dampers and third
				// panels are highlighted by both diagonals of their x–z rectangle.
				if (selected_N > 0)
				{
					switch (element)
					{
						case _COLUMN:
						case _GIRDER:
							if (f_exist[selected_N])
							{
								g.DrawLine(pen_f_selected,
									PixelOriginX+ (int)(FrameX1[selected_N]*view_size),
									PixelOriginY-(int)(FrameZ1[selected_N]*view_size),
									PixelOriginX+ (int)(FrameX2[selected_N]*view_size),
									PixelOriginY- (int)(FrameZ2[selected_N]*view_size));
							}
							break;
						case _PANEL:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_w_selected,
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
								g.DrawLine(pen_w_selected,
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
							}
							break;
						case _FLOOR:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallX2[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallX1[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
							}
							break;
						// _SPRING highlights use pen_fl_selected here, not pen_b_selected. They
						// have no pixel offset because braces are plain lines in this view.
						case _SPRING:
							if (b_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(b_x1[selected_N]*view_size),
									PixelOriginY-(int)(b_z1[selected_N]*view_size),
									PixelOriginX+ (int)(b_x2[selected_N]*view_size),
									PixelOriginY- (int)(b_z2[selected_N]*view_size));
							}
							break;
						case _PANEL2:
							if (w2_exist[selected_N])
							{
								g.DrawLine(pen_w2_selected,
									PixelOriginX+ (int)(SecondWallX1[selected_N]*view_size),
									PixelOriginY-(int)(w2_z1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallX2[selected_N]*view_size),
									PixelOriginY- (int)(w2_z2[selected_N]*view_size));
								g.DrawLine(pen_w2_selected,
									PixelOriginX+ (int)(SecondWallX2[selected_N]*view_size),
									PixelOriginY-(int)(w2_z1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallX1[selected_N]*view_size),
									PixelOriginY- (int)(w2_z2[selected_N]*view_size));
							}
							break;
						case _DAMPER:
							if (d_exist[selected_N])
							{
								g.DrawLine(pen_d_selected,
									PixelOriginX+ (int)(DoorX1[selected_N]*view_size),
									PixelOriginY-(int)(d_z1[selected_N]*view_size),
									PixelOriginX+ (int)(DoorX2[selected_N]*view_size),
									PixelOriginY- (int)(d_z2[selected_N]*view_size));
								g.DrawLine(pen_d_selected,
									PixelOriginX+ (int)(DoorX2[selected_N]*view_size),
									PixelOriginY-(int)(d_z1[selected_N]*view_size),
									PixelOriginX+ (int)(DoorX1[selected_N]*view_size),
									PixelOriginY- (int)(d_z2[selected_N]*view_size));
							}
							break;
						// The point test is the same as in view 0, but the circle or line is
						// placed at x and a_z.
						case _ARC_SPRING:
							if (a_exist[selected_N])
							{
								if (Math.Sqrt((AuxX2[selected_N]-AuxX1[selected_N])*(AuxX2[selected_N]-AuxX1[selected_N])
									+(AuxY2[selected_N]-AuxY1[selected_N])*(AuxY2[selected_N]-AuxY1[selected_N])
									+(a_z2[selected_N]-a_z1[selected_N])*(a_z2[selected_N]-a_z1[selected_N])) < 0.0001)
								{
									g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxX1[selected_N]*view_size)-20,
										PixelOriginY-(int)(a_z1[selected_N]*view_size)-20,40,40);
								}
								else
								{
									g.DrawLine(pen_a_selected,
										PixelOriginX+ (int)(AuxX1[selected_N]*view_size),
										PixelOriginY-(int)(a_z1[selected_N]*view_size),
										PixelOriginX+ (int)(AuxX2[selected_N]*view_size),
										PixelOriginY -(int)(a_z2[selected_N]*view_size));
								}
							}
							break;
						// base_direction 0 selects baseX and any other value selects baseZ,
						// matching the 0/2 codes the baseline preview sets in this view.
						case _BASELINE:
							if (base_direction == 0)
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX + (int)(baseX[selected_N]*view_size),PixelOriginY,PixelOriginX + (int)(baseX[selected_N]*view_size),0);
							}
							else
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX,PixelOriginY-(int)(baseZ[selected_N]*view_size),1000,PixelOriginY-(int)(baseZ[selected_N]*view_size));
							}
							break;
						case _PANEL3:
							if (w3_exist[selected_N])
							{
								g.DrawLine(pen_w3_selected,
									PixelOriginX+ (int)(ThirdWallX1[selected_N]*view_size),
									PixelOriginY-(int)(w3_z1[selected_N]*view_size),
									PixelOriginX+ (int)(ThirdWallX2[selected_N]*view_size),
									PixelOriginY- (int)(w3_z2[selected_N]*view_size));
								g.DrawLine(pen_w3_selected,
									PixelOriginX+ (int)(ThirdWallX2[selected_N]*view_size),
									PixelOriginY-(int)(w3_z1[selected_N]*view_size),
									PixelOriginX+ (int)(ThirdWallX1[selected_N]*view_size),
									PixelOriginY- (int)(w3_z2[selected_N]*view_size));
							}
							break;
					}
				}

				// Here the range list is looped once and the element kind is checked for each
				// entry; each entry is drawn as in the single-selection cases.
				if (range_N > 0)
				{
					for(int i=1;i<=range_N;i++)
					{
						switch (element)
						{
							case _COLUMN:
							case _GIRDER:
								if (f_exist[range[i]])
								{
									g.DrawLine(pen_f_selected,
										PixelOriginX+ (int)(FrameX1[range[i]]*view_size),
										PixelOriginY-(int)(FrameZ1[range[i]]*view_size),
										PixelOriginX+ (int)(FrameX2[range[i]]*view_size),
										PixelOriginY- (int)(FrameZ2[range[i]]*view_size));
								}
								break;
							case _PANEL:
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_w_selected,
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
									g.DrawLine(pen_w_selected,
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
								}
								break;
							case _FLOOR:
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallX2[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallX1[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
								}
								break;
							case _SPRING:
								if (b_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(b_x1[range[i]]*view_size),
										PixelOriginY-(int)(b_z1[range[i]]*view_size),
										PixelOriginX+ (int)(b_x2[range[i]]*view_size),
										PixelOriginY- (int)(b_z2[range[i]]*view_size));
								}
								break;
							case _PANEL2:
								if (w2_exist[range[i]])
								{
									g.DrawLine(pen_w2_selected,
										PixelOriginX+ (int)(SecondWallX1[range[i]]*view_size),
										PixelOriginY-(int)(w2_z1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallX2[range[i]]*view_size),
										PixelOriginY- (int)(w2_z2[range[i]]*view_size));
									g.DrawLine(pen_w2_selected,
										PixelOriginX+ (int)(SecondWallX2[range[i]]*view_size),
										PixelOriginY-(int)(w2_z1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallX1[range[i]]*view_size),
										PixelOriginY- (int)(w2_z2[range[i]]*view_size));
								}
								break;
							case _ARC_SPRING:
								if (a_exist[range[i]])
								{
									if (Math.Sqrt((AuxX2[range[i]]-AuxX1[range[i]])*(AuxX2[range[i]]-AuxX1[range[i]])
										+(AuxY2[range[i]]-AuxY1[range[i]])*(AuxY2[range[i]]-AuxY1[range[i]])
										+(a_z2[range[i]]-a_z1[range[i]])*(a_z2[range[i]]-a_z1[range[i]])) < 0.0001)
									{
										g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxX1[range[i]]*view_size)-20,
											PixelOriginY-(int)(a_z1[range[i]]*view_size)-20,40,40);
									}
									else
									{
										g.DrawLine(pen_a_selected,
											PixelOriginX+ (int)(AuxX1[range[i]]*view_size),
											PixelOriginY-(int)(a_z1[range[i]]*view_size),
											PixelOriginX+ (int)(AuxX2[range[i]]*view_size),
											PixelOriginY -(int)(a_z2[range[i]]*view_size));
									}
								}
								break;
							case _DAMPER:
								if (d_exist[range[i]])
								{
									g.DrawLine(pen_d_selected,
										PixelOriginX+ (int)(DoorX1[range[i]]*view_size),
										PixelOriginY-(int)(d_z1[range[i]]*view_size),
										PixelOriginX+ (int)(DoorX2[range[i]]*view_size),
										PixelOriginY- (int)(d_z2[range[i]]*view_size));
									g.DrawLine(pen_d_selected,
										PixelOriginX+ (int)(DoorX2[range[i]]*view_size),
										PixelOriginY-(int)(d_z1[range[i]]*view_size),
										PixelOriginX+ (int)(DoorX1[range[i]]*view_size),
										PixelOriginY- (int)(d_z2[range[i]]*view_size));
								}
								break;
							case _PANEL3:
								if (w3_exist[range[i]])
								{
									g.DrawLine(pen_w3_selected,
										PixelOriginX+ (int)(ThirdWallX1[range[i]]*view_size),
										PixelOriginY-(int)(w3_z1[range[i]]*view_size),
										PixelOriginX+ (int)(ThirdWallX2[range[i]]*view_size),
										PixelOriginY- (int)(w3_z2[range[i]]*view_size));
									g.DrawLine(pen_w3_selected,
										PixelOriginX+ (int)(ThirdWallX2[range[i]]*view_size),
										PixelOriginY-(int)(w3_z1[range[i]]*view_size),
										PixelOriginX+ (int)(ThirdWallX1[range[i]]*view_size),
										PixelOriginY- (int)(w3_z2[range[i]]*view_size));
								}
								break;
						}
					}

				}

				// Only members lying in the plane are drawn: both ends' y must be within 0.001 of
				// view_y. Walls are drawn as the crossed diagonals of their x–z rectangle.
				for(int i=1;i<=w_Inc;i++)
				{
					if (w_exist[i] && Math.Abs(WallY1[i]-view_y) < 0.001 && Math.Abs(WallY2[i]-view_y) < 0.001)
					{
						g.DrawLine(pen_w_xy,
							PixelOriginX+ (int)(WallX1[i]*view_size),
							PixelOriginY-(int)(w_z1[i]*view_size),
							PixelOriginX+ (int)(WallX2[i]*view_size),
							PixelOriginY- (int)(w_z2[i]*view_size));
						g.DrawLine(pen_w_xy,
							PixelOriginX+ (int)(WallX2[i]*view_size),
							PixelOriginY-(int)(w_z1[i]*view_size),
							PixelOriginX+ (int)(WallX1[i]*view_size),
							PixelOriginY- (int)(w_z2[i]*view_size));
						// A label starts at (X1+X2-1)/2, half a model unit left of the midpoint.
						// Wall names are level with the midpoint, while second and third panels
						// drop 1.2 and 2.4 font sizes so they do not overlap.
						if (wall_show)
						{
							g.DrawString(parm_name[w_ParmID[i]],fnt1,Brushes.Red,
								PixelOriginX+ (int)((WallX1[i]+WallX2[i]-1)/2.0*view_size),
								PixelOriginY-(int)((w_z1[i]+w_z2[i])/2.0*view_size));
						}
					}
				}
				// Arc springs in this view use a_z in place of y for their angles, arc and stroke,
				// and use 0.0001 as the point limit.
				for(int i=1;i<=a_Inc;i++)
				{
					if (a_exist[i] && Math.Abs(AuxY1[i]-view_y) < 0.001 && Math.Abs(AuxY2[i]-view_y) < 0.001)
					{
						if (Math.Sqrt((AuxX2[i]-AuxX1[i])*(AuxX2[i]-AuxX1[i])
							+(AuxY2[i]-AuxY1[i])*(AuxY2[i]-AuxY1[i])
							+(a_z2[i]-a_z1[i])*(a_z2[i]-a_z1[i])) < 0.0001)
						{
							if(a_e1[i] > 0)
							{
								// The signed-index rule is the same as in view 0: a positive a_e1
								// reads the second end of that element, a negative one the first
								// end of element -a_e1.
								c_ang1 = (float)(Math.Atan2(a_z2[a_e1[i]]-a_z1[i],AuxX2[a_e1[i]]-AuxX1[i])
									/3.14*180);
							}
							else
							{
								c_ang1 = (float)(Math.Atan2(a_z1[-a_e1[i]]-a_z1[i],AuxX1[-a_e1[i]]-AuxX1[i])
									/3.14*180);
							}
							if(a_e2[i] > 0)
							{
								c_ang2 = (float)(Math.Atan2(a_z2[a_e2[i]]-a_z1[i],AuxX2[a_e2[i]]-AuxX1[i])
									/3.14*180);
							}
							else
							{
								c_ang2 = (float)(Math.Atan2(a_z1[-a_e2[i]]-a_z1[i],AuxX1[-a_e2[i]]-AuxX1[i])
									/3.14*180);
							}

							if (parm_type[a_ParmID[i]] == 3 ||
								(parm_type[a_ParmID[i]] >= 30 && parm_type[a_ParmID[i]] <= 39) 
								|| (parm_type[a_ParmID[i]] >= 300 && parm_type[a_ParmID[i]] <= 399))
							{
								g.DrawArc(pen_ac2,(float)(PixelOriginX+ (int)(AuxX1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(a_z1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								if(a_e1[i] > 0)
								{
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX2[a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z2[a_e1[i]]-a_z1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))),
										PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX2[a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))*11),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z2[a_e1[i]]-a_z1[i])/Math.Sqrt((AuxX2[a_e1[i]]-AuxX1[i])*(AuxX2[a_e1[i]]-AuxX1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))*11));
								}
								else
								{
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX1[-a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z1[-a_e1[i]]-a_z1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))),
										PixelOriginX+ (int)(AuxX1[i]*view_size
										+ (AuxX1[-a_e1[i]]-AuxX1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))*11),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z1[-a_e1[i]]-a_z1[i])/Math.Sqrt((AuxX1[-a_e1[i]]-AuxX1[i])*(AuxX1[-a_e1[i]]-AuxX1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))*11));
								}

								g.DrawEllipse(pen_ac2,PixelOriginX+ (int)(AuxX1[i]*view_size)-6,
									PixelOriginY-(int)(a_z1[i]*view_size)-6,12,12);
							}
							else	
							{
								g.DrawArc(pen_ac,(float)(PixelOriginX+ (int)(AuxX1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(a_z1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								g.DrawEllipse(pen_ac,PixelOriginX+ (int)(AuxX1[i]*view_size)-6,
									PixelOriginY-(int)(a_z1[i]*view_size)-6,12,12);
							}
						}
						else 
						{
							if (parm_type[a_ParmID[i]] == 2 ||
								(parm_type[a_ParmID[i]] >= 20 && parm_type[a_ParmID[i]] <= 29) 
								|| (parm_type[a_ParmID[i]] >= 200 && parm_type[a_ParmID[i]] <= 299))
							{
								g.DrawLine(pen_ac,
									PixelOriginX+ (int)(AuxX1[i]*view_size),
									PixelOriginY-(int)(a_z1[i]*view_size),
									PixelOriginX+ (int)(AuxX2[i]*view_size),
									PixelOriginY -(int)(a_z2[i]*view_size));
							}
							else
							{
								g.DrawLine(pen_a,
									PixelOriginX+ (int)(AuxX1[i]*view_size),
									PixelOriginY-(int)(a_z1[i]*view_size),
									PixelOriginX+ (int)(AuxX2[i]*view_size),
									PixelOriginY -(int)(a_z2[i]*view_size));
							}
						}
						if (any_show)
						{
							// Labels use the same a_gap stacking as view 0, placed against x and
							// z.
							string_any(fnt1,parm_name[a_ParmID[i]],AuxX1[i],a_z1[i],AuxX2[i],a_z2[i],
								0,(float)(-1.2*font_size*a_gap[i]),Brushes.Red,g);
						}
					}
				}

				for(int i=1;i<=w2_Inc;i++)
				{
					if (w2_exist[i] && Math.Abs(SecondWallY1[i]-view_y) < 0.001 && Math.Abs(SecondWallY2[i]-view_y) < 0.001)
					{
						g.DrawLine(pen_w2_xy,
							PixelOriginX+ (int)(SecondWallX1[i]*view_size),
							PixelOriginY-(int)(w2_z1[i]*view_size),
							PixelOriginX+ (int)(SecondWallX2[i]*view_size),
							PixelOriginY- (int)(w2_z2[i]*view_size));
						g.DrawLine(pen_w2_xy,
							PixelOriginX+ (int)(SecondWallX2[i]*view_size),
							PixelOriginY-(int)(w2_z1[i]*view_size),
							PixelOriginX+ (int)(SecondWallX1[i]*view_size),
							PixelOriginY- (int)(w2_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[w2_ParmID[i]],fnt1,Brushes.Green,
								PixelOriginX+ (int)((SecondWallX1[i]+SecondWallX2[i]-1)/2.0*view_size),
								PixelOriginY+(float)(font_size*1.2)
								-(int)((w2_z1[i]+w2_z2[i])/2.0*view_size));
						}
					}
				}

				for(int i=1;i<=w3_Inc;i++)
				{
					if (w3_exist[i] && Math.Abs(ThirdWallY1[i]-view_y) < 0.001 && Math.Abs(ThirdWallY2[i]-view_y) < 0.001)
					{
						g.DrawLine(pen_w3_xy,
							PixelOriginX+ (int)(ThirdWallX1[i]*view_size),
							PixelOriginY-(int)(w3_z1[i]*view_size),
							PixelOriginX+ (int)(ThirdWallX2[i]*view_size),
							PixelOriginY- (int)(w3_z2[i]*view_size));
						g.DrawLine(pen_w3_xy,
							PixelOriginX+ (int)(ThirdWallX2[i]*view_size),
							PixelOriginY-(int)(w3_z1[i]*view_size),
							PixelOriginX+ (int)(ThirdWallX1[i]*view_size),
							PixelOriginY- (int)(w3_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[w3_ParmID[i]],fnt1,Brushes.Blue,
								PixelOriginX+ (int)((ThirdWallX1[i]+ThirdWallX2[i]-1)/2.0*view_size),
								PixelOriginY+(float)(font_size*2.4)-(int)((w3_z1[i]+w3_z2[i])/2.0*view_size));
						}
					}
				}

				// A frame in the plane whose z values differ gets joint names near its ends. The
				// lower end's name goes above it and the upper end's name below it, so both stay
				// within the member's height. A frame with equal z is a plain line.
				for(int i=1;i<=f_Inc;i++)
				{
					if (f_exist[i] && Math.Abs(FrameY1[i]-view_y) < 0.001 && Math.Abs(FrameY2[i]-view_y) < 0.001)
					{
						if (FrameZ1[i] != FrameZ2[i])
						{
							g.DrawLine(pen_f,
								PixelOriginX+ (int)(FrameX1[i]*view_size),
								PixelOriginY-(int)(FrameZ1[i]*view_size),
								PixelOriginX+ (int)(FrameX2[i]*view_size),
								PixelOriginY- (int)(FrameZ2[i]*view_size));
							if (joint_show)
							{
								if (FrameZ1[i] < FrameZ2[i])
								{
									g.DrawString(parm_name[f_SParmID1[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameX1[i]*view_size),
										PixelOriginY- font_size*2-(int)(FrameZ1[i]*view_size));
									g.DrawString(parm_name[f_SParmID2[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameX2[i]*view_size),
										PixelOriginY+font_size- (int)(FrameZ2[i]*view_size));
								}
								else
								{
									g.DrawString(parm_name[f_SParmID1[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameX1[i]*view_size),
										PixelOriginY+font_size-(int)(FrameZ1[i]*view_size));
									g.DrawString(parm_name[f_SParmID2[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameX2[i]*view_size),
										PixelOriginY-font_size-(int)(FrameZ2[i]*view_size));
								}

							}
						}
						else
						{
							g.DrawLine(pen_f,
								PixelOriginX+ (int)(FrameX1[i]*view_size),
								PixelOriginY-(int)(FrameZ1[i]*view_size),
								PixelOriginX+ (int)(FrameX2[i]*view_size),
								PixelOriginY- (int)(FrameZ2[i]*view_size));
						}
					}
				}

				// Braces here are single lines in pen_b_xy, with their labels 2.4 font sizes above
				// the midpoint.
				for(int i=1;i<=b_Inc;i++)
				{
					if (b_exist[i] && Math.Abs(b_y1[i]-view_y) < 0.001 && Math.Abs(b_y2[i]-view_y) < 0.001)
					{
						g.DrawLine(pen_b_xy,
							PixelOriginX+ (int)(b_x1[i]*view_size),
							PixelOriginY-(int)(b_z1[i]*view_size),
							PixelOriginX+ (int)(b_x2[i]*view_size),
							PixelOriginY- (int)(b_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[b_ParmID[i]],fnt1,Brushes.Blue,
								PixelOriginX+ (int)((b_x1[i]+b_x2[i]-1)/2.0*view_size),
								PixelOriginY- (float)(font_size*2.4)
								-(int)((b_z1[i]+b_z2[i])/2.0*view_size));
						}
					}
				}

				// Dampers in the plane are drawn as the crossed diagonals of their x–z rectangle,
				// without the symbol used in view 0.
				for(int i=1;i<=d_Inc;i++)
				{
					if (d_exist[i] && Math.Abs(DoorY1[i]-view_y) < 0.001 && Math.Abs(DoorY2[i]-view_y) < 0.001)
					{
						g.DrawLine(pen_d_xy,
							PixelOriginX+ (int)(DoorX1[i]*view_size),
							PixelOriginY-(int)(d_z1[i]*view_size),
							PixelOriginX+ (int)(DoorX2[i]*view_size),
							PixelOriginY- (int)(d_z2[i]*view_size));
						g.DrawLine(pen_d_xy,
							PixelOriginX+ (int)(DoorX2[i]*view_size),
							PixelOriginY-(int)(d_z1[i]*view_size),
							PixelOriginX+ (int)(DoorX1[i]*view_size),
							PixelOriginY- (int)(d_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[d_ParmID[i]],fnt1,Brushes.Red,
								PixelOriginX+ (int)((DoorX1[i]+DoorX2[i]-1)/2.0*view_size),
								PixelOriginY-(int)((d_z1[i]+d_z2[i])/2.0*view_size));
						}

					}
				}

				// Mouse feedback matches view 0 except for the baseline preview.
				if (make)
				{
					if (mouse_selected)
					{
						g.DrawEllipse(pen_selected,PixelOriginX + (int)(last_sx*view_size)-5
							,PixelOriginY - (int)(last_sy*view_size)-5,10,10);
						g.DrawLine(pen_selected,PixelOriginX + (int)(last_sx*view_size)
							,PixelOriginY - (int)(last_sy*view_size),now_x,now_y);
					}
					if (element == _BASELINE)
					{
						if (base_input)
						{
							if (base_direction == 0)
							{
								g.DrawLine(pen2_red,(int)(MouseX/1000*view_size)+PixelOriginX,
									stop_y+10,stop_x,stop_y+10);
								g.DrawLine(pen1_red,stop_x,-10000,stop_x,10000);
							}
							else
							{
								// With a frozen z baseline, the dimension line starts at the
								// origin row, because this view has no z grid snap.
								g.DrawLine(pen2_red,stop_x-10,PixelOriginY,stop_x-10,stop_y);
								g.DrawLine(pen1_red,-10000,stop_y,10000,stop_y);
							}
						}
						else
						{
							stop_x = now_x;
							stop_y = now_y;

							// Only x snaps to the grid here. MouseZ is 0, and PointZ is the cursor
							// height above the origin in model units, times 1000 and floored. With
							// view_size 50 and the cursor 150 px above the origin, PointZ is 3000.
							MouseX = Math.Floor((now_x-PixelOriginX)/(module*view_size))*module*1000;
							PointX = (double)(now_x-PixelOriginX)/(double)(view_size)
								- Math.Floor((now_x-PixelOriginX)/(module*view_size))*module;
							MouseZ = 0;
							PointZ = (double)(PixelOriginY - now_y)/(double)(view_size);
						
							PointX = Math.Floor(1000*PointX);
							PointZ = Math.Floor(1000*PointZ);
							// A larger |ac_x| gives base_direction 0 with a vertical guide.
							// Otherwise base_direction is 2, a horizontal guide whose dimension
							// line starts at the origin row.
							if (Math.Abs(ac_x) > Math.Abs(ac_y))
							{
								g.DrawLine(pen2_red,(int)(MouseX/1000*view_size)+PixelOriginX,now_y+10,now_x,now_y+10);
								base_direction = 0;
								g.DrawLine(pen1_red,now_x,-10000,now_x,10000);
							}
							else
							{
								g.DrawLine(pen2_red,now_x-10,PixelOriginY,now_x-10,now_y);
								base_direction = 2;
								g.DrawLine(pen1_red,-10000,now_y,10000,now_y);
							}
						}
					}
				}
				else if (mouse_range)
				{
					if (last_x > now_x)
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,now_x,now_y,last_x - now_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,now_x,last_y,last_x - now_x,now_y - last_y);
						}
					}
					else
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,last_x,now_y,now_x - last_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,last_x,last_y,now_x - last_x,now_y - last_y);
						}
					}

				}

			}
			else
			{
				// Any other view_mode is the y–z plane at x = view_x. y is plotted horizontally
				// from PixelOriginX, so each member uses its Y coordinates where view 1 uses X.
				// The grid and level lines are built the same way as in view 1.
				if (module_select)
				{
					for(int i=0;i<200;i++)
					{
						if (i % 2 == 1)
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						}
						else
						{
							pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						}
						g.DrawLine(pen1,PixelOriginX + (int)(i*module/2*view_size),PixelOriginY,PixelOriginX +(int)(i*module/2*view_size),
							PixelOriginY-(int)(w_floor[floor_number]*view_size));
					}
					for(int i=0;i<floor_number;i++)
					{
						pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						g.DrawLine(pen1,PixelOriginX,PixelOriginY-(int)(w_floor[i]*view_size),10000,PixelOriginY-(int)(w_floor[i]*view_size));
					}
					pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					g.DrawLine(pen1,PixelOriginX,PixelOriginY-(int)(w_floor[floor_number]*view_size),10000,PixelOriginY-(int)(w_floor[floor_number]*view_size));
				}

				// Base lines here are baseY verticals and baseZ horizontals, labelled with their
				// values.
				if (base_select)
				{
					for(int i=1;i<=baseYCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX + (int)(baseY[i]*view_size),PixelOriginY,PixelOriginX +(int)(baseY[i]*view_size),
							PixelOriginY-(int)(w_floor[floor_number]*view_size));
						g.DrawString(baseY[i].ToString(),fnt1,Brushes.Red,(float)(PixelOriginX + (int)(baseY[i]*view_size)),(float)PixelOriginY);

					}
					for(int i=1;i<=baseZCount;i++)
					{
						g.DrawLine(pen1_red,PixelOriginX,PixelOriginY-(int)(baseZ[i]*view_size),10000,PixelOriginY-(int)(baseZ[i]*view_size));
						g.DrawString(baseZ[i].ToString(),fnt1,Brushes.Red,(float)(PixelOriginX),(float)(PixelOriginY-(int)(baseZ[i]*view_size)));
					}
				}
				// Columns and girders have separate cases here, but both draw the same y–z line.
				if (selected_N > 0)
				{
					switch (element)
					{
						case _COLUMN:
							if (f_exist[selected_N])
							{
								g.DrawLine(pen_f_selected,
									PixelOriginX+ (int)(FrameY1[selected_N]*view_size),
									PixelOriginY-(int)(FrameZ1[selected_N]*view_size),
									PixelOriginX+ (int)(FrameY2[selected_N]*view_size),
									PixelOriginY- (int)(FrameZ2[selected_N]*view_size));
							}
							break;
						case _GIRDER:
							if (f_exist[selected_N])
							{
								g.DrawLine(pen_f_selected,
									PixelOriginX+ (int)(FrameY1[selected_N]*view_size),
									PixelOriginY-(int)(FrameZ1[selected_N]*view_size),
									PixelOriginX+ (int)(FrameY2[selected_N]*view_size),
									PixelOriginY- (int)(FrameZ2[selected_N]*view_size));
							}
							break;
						case _PANEL:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_w_selected,
									PixelOriginX+ (int)(WallY1[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallY2[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
								g.DrawLine(pen_w_selected,
									PixelOriginX+ (int)(WallY2[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallY1[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
							}
							break;
						case _FLOOR:
							if (w_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallY1[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallY2[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(WallY2[selected_N]*view_size),
									PixelOriginY-(int)(w_z1[selected_N]*view_size),
									PixelOriginX+ (int)(WallY1[selected_N]*view_size),
									PixelOriginY- (int)(w_z2[selected_N]*view_size));
							}
							break;
						case _SPRING:
							if (b_exist[selected_N])
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX+ (int)(b_y1[selected_N]*view_size),
									PixelOriginY-(int)(b_z1[selected_N]*view_size),
									PixelOriginX+ (int)(b_y2[selected_N]*view_size),
									PixelOriginY- (int)(b_z2[selected_N]*view_size));
							}
							break;
						case _PANEL2:
							if (w2_exist[selected_N])
							{
								g.DrawLine(pen_w2_selected,
									PixelOriginX+ (int)(SecondWallY1[selected_N]*view_size),
									PixelOriginY-(int)(w2_z1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallY2[selected_N]*view_size),
									PixelOriginY- (int)(w2_z2[selected_N]*view_size));
								g.DrawLine(pen_w2_selected,
									PixelOriginX+ (int)(SecondWallY2[selected_N]*view_size),
									PixelOriginY-(int)(w2_z1[selected_N]*view_size),
									PixelOriginX+ (int)(SecondWallY1[selected_N]*view_size),
									PixelOriginY- (int)(w2_z2[selected_N]*view_size));
							}
							break;
						case _ARC_SPRING:
							if (a_exist[selected_N])
							{
								if (Math.Sqrt((AuxX2[selected_N]-AuxX1[selected_N])*(AuxX2[selected_N]-AuxX1[selected_N])
									+(AuxY2[selected_N]-AuxY1[selected_N])*(AuxY2[selected_N]-AuxY1[selected_N])
									+(a_z2[selected_N]-a_z1[selected_N])*(a_z2[selected_N]-a_z1[selected_N])) < 0.0001)
								{
									g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxY1[selected_N]*view_size)-20,
										PixelOriginY-(int)(a_z1[selected_N]*view_size)-20,40,40);
								}
								else
								{
									g.DrawLine(pen_a_selected,
										PixelOriginX+ (int)(AuxY1[selected_N]*view_size),
										PixelOriginY-(int)(a_z1[selected_N]*view_size),
										PixelOriginX+ (int)(AuxY2[selected_N]*view_size),
										PixelOriginY -(int)(a_z2[selected_N]*view_size));
								}
							}
							break;
						case _DAMPER:
							if (d_exist[selected_N])
							{
								g.DrawLine(pen_d_selected,
									PixelOriginX+ (int)(DoorY1[selected_N]*view_size),
									PixelOriginY-(int)(d_z1[selected_N]*view_size),
									PixelOriginX+ (int)(DoorY2[selected_N]*view_size),
									PixelOriginY- (int)(d_z2[selected_N]*view_size));
								g.DrawLine(pen_d_selected,
									PixelOriginX+ (int)(DoorY2[selected_N]*view_size),
									PixelOriginY-(int)(d_z1[selected_N]*view_size),
									PixelOriginX+ (int)(DoorY1[selected_N]*view_size),
									PixelOriginY- (int)(d_z2[selected_N]*view_size));
							}
							break;
						// base_direction 1 selects baseY and any other value selects baseZ,
						// matching the 1/2 codes the preview sets in this view.
						case _BASELINE:
							if (base_direction == 1)
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX + (int)(baseY[selected_N]*view_size),PixelOriginY,PixelOriginX + (int)(baseY[selected_N]*view_size),0);
							}
							else
							{
								g.DrawLine(pen_fl_selected,
									PixelOriginX,PixelOriginY-(int)(baseZ[selected_N]*view_size),1000,PixelOriginY-(int)(baseZ[selected_N]*view_size));
							}
							break;
						case _PANEL3:
							if (w3_exist[selected_N])
							{
								g.DrawLine(pen_w3_selected,
									PixelOriginX+ (int)(ThirdWallY1[selected_N]*view_size),
									PixelOriginY-(int)(w3_z1[selected_N]*view_size),
									PixelOriginX+ (int)(ThirdWallY2[selected_N]*view_size),
									PixelOriginY- (int)(w3_z2[selected_N]*view_size));
								g.DrawLine(pen_w3_selected,
									PixelOriginX+ (int)(ThirdWallY2[selected_N]*view_size),
									PixelOriginY-(int)(w3_z1[selected_N]*view_size),
									PixelOriginX+ (int)(ThirdWallY1[selected_N]*view_size),
									PixelOriginY- (int)(w3_z2[selected_N]*view_size));
							}
							break;
					}
				}

				// Range entries are highlighted one by one using the same y–z rules as the single
				// selection.
				if (range_N > 0)
				{
					for(int i=1;i<=range_N;i++)
					{
						switch (element)
						{
							case _COLUMN:
								if (f_exist[range[i]])
								{
									g.DrawLine(pen_f_selected,
										PixelOriginX+ (int)(FrameY1[range[i]]*view_size),
										PixelOriginY-(int)(FrameZ1[range[i]]*view_size),
										PixelOriginX+ (int)(FrameY2[range[i]]*view_size),
										PixelOriginY- (int)(FrameZ2[range[i]]*view_size));
								}
								break;
							case _GIRDER:
								if (f_exist[range[i]])
								{
									g.DrawLine(pen_f_selected,
										PixelOriginX+ (int)(FrameY1[range[i]]*view_size),
										PixelOriginY-(int)(FrameZ1[range[i]]*view_size),
										PixelOriginX+ (int)(FrameY2[range[i]]*view_size),
										PixelOriginY- (int)(FrameZ2[range[i]]*view_size));
								}
								break;
							case _PANEL:
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_w_selected,
										PixelOriginX+ (int)(WallY1[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallY2[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
									g.DrawLine(pen_w_selected,
										PixelOriginX+ (int)(WallY2[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallY1[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
								}
								break;
							case _FLOOR:
								if (w_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallY1[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallY2[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(WallY2[range[i]]*view_size),
										PixelOriginY-(int)(w_z1[range[i]]*view_size),
										PixelOriginX+ (int)(WallY1[range[i]]*view_size),
										PixelOriginY- (int)(w_z2[range[i]]*view_size));
								}
								break;
							case _SPRING:
								if (b_exist[range[i]])
								{
									g.DrawLine(pen_fl_selected,
										PixelOriginX+ (int)(b_y1[range[i]]*view_size),
										PixelOriginY-(int)(b_z1[range[i]]*view_size),
										PixelOriginX+ (int)(b_y2[range[i]]*view_size),
										PixelOriginY- (int)(b_z2[range[i]]*view_size));
								}
								break;
							case _PANEL2:
								if (w2_exist[range[i]])
								{
									g.DrawLine(pen_w2_selected,
										PixelOriginX+ (int)(SecondWallY1[range[i]]*view_size),
										PixelOriginY-(int)(w2_z1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallY2[range[i]]*view_size),
										PixelOriginY- (int)(w2_z2[range[i]]*view_size));
									g.DrawLine(pen_w2_selected,
										PixelOriginX+ (int)(SecondWallY2[range[i]]*view_size),
										PixelOriginY-(int)(w2_z1[range[i]]*view_size),
										PixelOriginX+ (int)(SecondWallY1[range[i]]*view_size),
										PixelOriginY- (int)(w2_z2[range[i]]*view_size));
								}
								break;
							case _ARC_SPRING:
								if (a_exist[range[i]])
								{
									if (Math.Sqrt((AuxX2[range[i]]-AuxX1[range[i]])*(AuxX2[range[i]]-AuxX1[range[i]])
										+(AuxY2[range[i]]-AuxY1[range[i]])*(AuxY2[range[i]]-AuxY1[range[i]])
										+(a_z2[range[i]]-a_z1[range[i]])*(a_z2[range[i]]-a_z1[range[i]])) < 0.0001)
									{
										g.DrawEllipse(pen_a_selected2,PixelOriginX+ (int)(AuxY1[range[i]]*view_size)-20,
											PixelOriginY-(int)(a_z1[range[i]]*view_size)-20,40,40);
									}
									else
									{
										g.DrawLine(pen_a_selected,
											PixelOriginX+ (int)(AuxY1[range[i]]*view_size),
											PixelOriginY-(int)(a_z1[range[i]]*view_size),
											PixelOriginX+ (int)(AuxY2[range[i]]*view_size),
											PixelOriginY -(int)(a_z2[range[i]]*view_size));
									}
								}
								break;
							case _DAMPER:
								if (d_exist[range[i]])
								{
									g.DrawLine(pen_d_selected,
										PixelOriginX+ (int)(DoorY1[range[i]]*view_size),
										PixelOriginY-(int)(d_z1[range[i]]*view_size),
										PixelOriginX+ (int)(DoorY2[range[i]]*view_size),
										PixelOriginY- (int)(d_z2[range[i]]*view_size));
									g.DrawLine(pen_d_selected,
										PixelOriginX+ (int)(DoorY2[range[i]]*view_size),
										PixelOriginY-(int)(d_z1[range[i]]*view_size),
										PixelOriginX+ (int)(DoorY1[range[i]]*view_size),
										PixelOriginY- (int)(d_z2[range[i]]*view_size));
								}
								break;
							case _PANEL3:
								if (w3_exist[range[i]])
								{
									g.DrawLine(pen_w3_selected,
										PixelOriginX+ (int)(ThirdWallY1[range[i]]*view_size),
										PixelOriginY-(int)(w3_z1[range[i]]*view_size),
										PixelOriginX+ (int)(ThirdWallY2[range[i]]*view_size),
										PixelOriginY- (int)(w3_z2[range[i]]*view_size));
									g.DrawLine(pen_w3_selected,
										PixelOriginX+ (int)(ThirdWallY2[range[i]]*view_size),
										PixelOriginY-(int)(w3_z1[range[i]]*view_size),
										PixelOriginX+ (int)(ThirdWallY1[range[i]]*view_size),
										PixelOriginY- (int)(w3_z2[range[i]]*view_size));
								}
								break;
						}
					}

				}

				// Only walls in the plane x = view_x, with both ends within 0.001 of it, are
				// drawn, as crossed diagonals in y–z. Labels sit 8 px right of the point half a
				// unit before the midpoint.
				for(int i=1;i<=w_Inc;i++)
				{
					if (w_exist[i] && Math.Abs(WallX1[i]-view_x) < 0.001 && Math.Abs(WallX2[i]-view_x) < 0.001)
					{
						g.DrawLine(pen_w_xy,
							PixelOriginX+ (int)(WallY1[i]*view_size),
							PixelOriginY-(int)(w_z1[i]*view_size),
							PixelOriginX+ (int)(WallY2[i]*view_size),
							PixelOriginY- (int)(w_z2[i]*view_size));
						g.DrawLine(pen_w_xy,
							PixelOriginX+ (int)(WallY2[i]*view_size),
							PixelOriginY-(int)(w_z1[i]*view_size),
							PixelOriginX+ (int)(WallY1[i]*view_size),
							PixelOriginY- (int)(w_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[w_ParmID[i]],fnt1,Brushes.Red,
								PixelOriginX+ 8 + (int)((WallY1[i]+WallY2[i]-1)/2.0*view_size),
								PixelOriginY-(int)((w_z1[i]+w_z2[i])/2.0*view_size));
						}

					}
				}
				for(int i=1;i<=w2_Inc;i++)
				{
					if (w2_exist[i] && Math.Abs(SecondWallX1[i]-view_x) < 0.001 && Math.Abs(SecondWallX2[i]-view_x) < 0.001)
					{
						g.DrawLine(pen_w2_xy,
							PixelOriginX+ (int)(SecondWallY1[i]*view_size),
							PixelOriginY-(int)(w2_z1[i]*view_size),
							PixelOriginX+ (int)(SecondWallY2[i]*view_size),
							PixelOriginY- (int)(w2_z2[i]*view_size));
						g.DrawLine(pen_w2_xy,
							PixelOriginX+ (int)(SecondWallY2[i]*view_size),
							PixelOriginY-(int)(w2_z1[i]*view_size),
							PixelOriginX+ (int)(SecondWallY1[i]*view_size),
							PixelOriginY- (int)(w2_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[w2_ParmID[i]],fnt1,Brushes.Green,
								PixelOriginX+ 8 + (int)((SecondWallY1[i]+SecondWallY2[i]-1)/2.0*view_size),
								PixelOriginY+(float)(font_size*1.2)
								-(int)((w2_z1[i]+w2_z2[i])/2.0*view_size));
						}
					}
				}

				// Arc springs in this view take their angles, arc and stroke from y and a_z. A
				// connection with no y–z offset gives Atan2(0, 0) = 0.
				for(int i=1;i<=a_Inc;i++)
				{
					if (a_exist[i] && Math.Abs(AuxX1[i]-view_x) < 0.001 && Math.Abs(AuxX2[i]-view_x) < 0.001)
					{
						if (Math.Sqrt((AuxX2[i]-AuxX1[i])*(AuxX2[i]-AuxX1[i])
							+(AuxY2[i]-AuxY1[i])*(AuxY2[i]-AuxY1[i])
							+(a_z2[i]-a_z1[i])*(a_z2[i]-a_z1[i])) < 0.0001)
						{
							if(a_e1[i] > 0)
							{
								c_ang1 = (float)(Math.Atan2(a_z2[a_e1[i]]-a_z1[i],AuxY2[a_e1[i]]-AuxY1[i])
									/3.14*180);
							}
							else
							{
								c_ang1 = (float)(Math.Atan2(a_z1[-a_e1[i]]-a_z1[i],AuxY1[-a_e1[i]]-AuxY1[i])
									/3.14*180);
							}
							if(a_e2[i] > 0)
							{
								c_ang2 = (float)(Math.Atan2(a_z2[a_e2[i]]-a_z1[i],AuxY2[a_e2[i]]-AuxY1[i])
									/3.14*180);
							}
							else
							{
								c_ang2 = (float)(Math.Atan2(a_z1[-a_e2[i]]-a_z1[i],AuxY1[-a_e2[i]]-AuxY1[i])
									/3.14*180);
							}
							if (parm_type[a_ParmID[i]] == 3 ||
								(parm_type[a_ParmID[i]] >= 30 && parm_type[a_ParmID[i]] <= 39) 
								|| (parm_type[a_ParmID[i]] >= 300 && parm_type[a_ParmID[i]] <= 399))
							{
								g.DrawArc(pen_ac2,(float)(PixelOriginX+ (int)(AuxY1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(a_z1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								if(a_e1[i] > 0)
								{
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxY1[i]*view_size
										+ (AuxY2[a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z2[a_e1[i]]-a_z1[i])/Math.Sqrt((AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))),
										PixelOriginX+ (int)(AuxY1[i]*view_size
										+ (AuxY2[a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))*11),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z2[a_e1[i]]-a_z1[i])/Math.Sqrt((AuxY2[a_e1[i]]-AuxY1[i])*(AuxY2[a_e1[i]]-AuxY1[i])
										+(a_z2[a_e1[i]]-a_z1[i])*(a_z2[a_e1[i]]-a_z1[i]))*11));
								}
								else
								{
									g.DrawLine(pen_white,PixelOriginX+ (int)(AuxY1[i]*view_size
										+ (AuxY1[-a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z1[-a_e1[i]]-a_z1[i])/Math.Sqrt((AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))),
										PixelOriginX+ (int)(AuxY1[i]*view_size
										+ (AuxY1[-a_e1[i]]-AuxY1[i])/Math.Sqrt((AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))*11),
										PixelOriginY-(int)(a_z1[i]*view_size
										+ (a_z1[-a_e1[i]]-a_z1[i])/Math.Sqrt((AuxY1[-a_e1[i]]-AuxY1[i])*(AuxY1[-a_e1[i]]-AuxY1[i])
										+(a_z1[-a_e1[i]]-a_z1[i])*(a_z1[-a_e1[i]]-a_z1[i]))*11));
								}

								g.DrawEllipse(pen_ac2,PixelOriginX+ (int)(AuxY1[i]*view_size)-6,
									PixelOriginY-(int)(a_z1[i]*view_size)-6,12,12);
							}
							else	
							{
								g.DrawArc(pen_ac,(float)(PixelOriginX+ (int)(AuxY1[i]
									*view_size)-12),
									(float)(PixelOriginY-(int)(a_z1[i]*view_size)-12),
									24,24,-c_ang1,-c_ang2+c_ang1);
								g.DrawEllipse(pen_ac,PixelOriginX+ (int)(AuxY1[i]*view_size)-6,
									PixelOriginY-(int)(a_z1[i]*view_size)-6,12,12);
							}
						}
						else 
						{
							if (parm_type[a_ParmID[i]] == 2 ||
								(parm_type[a_ParmID[i]] >= 20 && parm_type[a_ParmID[i]] <= 29) 
								|| (parm_type[a_ParmID[i]] >= 200 && parm_type[a_ParmID[i]] <= 299))
							{
								g.DrawLine(pen_ac,
									PixelOriginX+ (int)(AuxY1[i]*view_size),
									PixelOriginY-(int)(a_z1[i]*view_size),
									PixelOriginX+ (int)(AuxY2[i]*view_size),
									PixelOriginY -(int)(a_z2[i]*view_size));
							}
							else
							{
								g.DrawLine(pen_a,
									PixelOriginX+ (int)(AuxY1[i]*view_size),
									PixelOriginY-(int)(a_z1[i]*view_size),
									PixelOriginX+ (int)(AuxY2[i]*view_size),
									PixelOriginY -(int)(a_z2[i]*view_size));
							}
						}
						if (any_show)
						{
							string_any(fnt1,parm_name[a_ParmID[i]],AuxY1[i],a_z1[i],AuxY2[i],a_z2[i],
								0,(float)(-1.2*font_size*a_gap[i]),Brushes.Red,g);
						}
					}
				}

				for(int i=1;i<=w3_Inc;i++)
				{
					if (w3_exist[i] && Math.Abs(ThirdWallX1[i]-view_x) < 0.001 && Math.Abs(ThirdWallX2[i]-view_x) < 0.001)
					{
						g.DrawLine(pen_w3_xy,
							PixelOriginX+ (int)(ThirdWallY1[i]*view_size),
							PixelOriginY-(int)(w3_z1[i]*view_size),
							PixelOriginX+ (int)(ThirdWallY2[i]*view_size),
							PixelOriginY- (int)(w3_z2[i]*view_size));
						g.DrawLine(pen_w3_xy,
							PixelOriginX+ (int)(ThirdWallY2[i]*view_size),
							PixelOriginY-(int)(w3_z1[i]*view_size),
							PixelOriginX+ (int)(ThirdWallY1[i]*view_size),
							PixelOriginY- (int)(w3_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[w3_ParmID[i]],fnt1,Brushes.Blue,
								PixelOriginX+ 8 + (int)((ThirdWallY1[i]+ThirdWallY2[i]-1)/2.0*view_size),
								PixelOriginY+(float)(font_size*2.4)-(int)((w3_z1[i]+w3_z2[i])/2.0*view_size));
						}

					}
				}

				for(int i=1;i<=f_Inc;i++)
				{
					// Frames in the plane x = view_x are drawn as y–z lines.
					if (f_exist[i] && Math.Abs(FrameX1[i]-view_x) < 0.001 && Math.Abs(FrameX2[i]-view_x) < 0.001)
					{
						if (FrameZ1[i] != FrameZ2[i])
						{
							g.DrawLine(pen_f,
								PixelOriginX+ (int)(FrameY1[i]*view_size),
								PixelOriginY-(int)(FrameZ1[i]*view_size),
								PixelOriginX+ (int)(FrameY2[i]*view_size),
								PixelOriginY- (int)(FrameZ2[i]*view_size));
							// Joint names follow the same placement rule as view 1, lower end's
							// name above and upper end's name below, but with fixed 10 px and 5 px
							// offsets instead of font-based ones.
							if (joint_show)
							{
								if (FrameZ1[i] < FrameZ2[i])
								{
									g.DrawString(parm_name[f_SParmID1[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameY1[i]*view_size),
										PixelOriginY- 10-(int)(FrameZ1[i]*view_size));
									g.DrawString(parm_name[f_SParmID2[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameY2[i]*view_size),
										PixelOriginY+5- (int)(FrameZ2[i]*view_size));
								}
								else
								{
									g.DrawString(parm_name[f_SParmID1[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameY1[i]*view_size),
										PixelOriginY +5-(int)(FrameZ1[i]*view_size));
									g.DrawString(parm_name[f_SParmID2[i]], fnt1,Brushes.Blue,
										PixelOriginX+8+ (int)(FrameY2[i]*view_size),
										PixelOriginY-10- (int)(FrameZ2[i]*view_size));
								}
							}
						}
						else
						{
							g.DrawLine(pen_f,
								PixelOriginX+ (int)(FrameY1[i]*view_size),
								PixelOriginY-(int)(FrameZ1[i]*view_size),
								PixelOriginX+ (int)(FrameY2[i]*view_size),
								PixelOriginY- (int)(FrameZ2[i]*view_size));
						}

					}
				}

				// Braces in this plane are single lines, with labels 2.4 font sizes above the
				// midpoint.
				for(int i=1;i<=b_Inc;i++)
				{
					if (b_exist[i] && Math.Abs(b_x1[i]-view_x) < 0.001 && Math.Abs(b_x2[i]-view_x) < 0.001)
					{
						g.DrawLine(pen_b_xy,
							PixelOriginX+ (int)(b_y1[i]*view_size),
							PixelOriginY-(int)(b_z1[i]*view_size),
							PixelOriginX+ (int)(b_y2[i]*view_size),
							PixelOriginY- (int)(b_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[b_ParmID[i]],fnt1,Brushes.Blue,
								PixelOriginX+ (int)((b_y1[i]+b_y2[i]-1)/2.0*view_size),
								PixelOriginY-(float)(font_size*2.4)-(int)((b_z1[i]+b_z2[i])/2.0*view_size));
						}
					}
				}

				// Dampers in this plane are crossed diagonals in y–z. Their names are green and
				// sit 1.2 font sizes below, unlike the red ones in view 1.
				for(int i=1;i<=d_Inc;i++)
				{
					if (d_exist[i] && Math.Abs(DoorX1[i]-view_x) < 0.001 && Math.Abs(DoorX2[i]-view_x) < 0.001)
					{
						g.DrawLine(pen_d_xy,
							PixelOriginX+ (int)(DoorY1[i]*view_size),
							PixelOriginY-(int)(d_z1[i]*view_size),
							PixelOriginX+ (int)(DoorY2[i]*view_size),
							PixelOriginY- (int)(d_z2[i]*view_size));
						g.DrawLine(pen_d_xy,
							PixelOriginX+ (int)(DoorY2[i]*view_size),
							PixelOriginY-(int)(d_z1[i]*view_size),
							PixelOriginX+ (int)(DoorY1[i]*view_size),
							PixelOriginY- (int)(d_z2[i]*view_size));
						if (wall_show)
						{
							g.DrawString(parm_name[d_ParmID[i]],fnt1,Brushes.Green,
								PixelOriginX+8+(int)((DoorY1[i]+DoorY2[i]-1)/2.0*view_size),
								PixelOriginY+(float)(font_size*1.2)-(int)((d_z1[i]+d_z2[i])/2.0*view_size));
						}

					}
				}
				// In the baseline preview of this view, the cursor's horizontal offset is measured
				// as y: MouseY and PointY hold the grid snap, and PointZ holds the height.
				if (make)
				{
					if (mouse_selected)
					{
						g.DrawEllipse(pen_selected,PixelOriginX + (int)(last_sx*view_size)-5
							,PixelOriginY - (int)(last_sy*view_size)-5,10,10);
						g.DrawLine(pen_selected,PixelOriginX + (int)(last_sx*view_size)
							,PixelOriginY - (int)(last_sy*view_size),now_x,now_y);
					}

					if (element == _BASELINE)
					{
						if (base_input)
						{
							if (base_direction == 1)
							{
								g.DrawLine(pen2_red,(int)(MouseY/1000*view_size)+PixelOriginX,
									stop_y+10,stop_x,stop_y+10);
								g.DrawLine(pen1_red,stop_x,-10000,stop_x,10000);
							}
							else
							{
								g.DrawLine(pen2_red,stop_x-10,PixelOriginY,stop_x-10,stop_y);
								g.DrawLine(pen1_red,-10000,stop_y,10000,stop_y);
							}
						}
						else
						{
							stop_x = now_x;
							stop_y = now_y;

							// MouseY uses the same floor-to-grid rule as MouseX in view 0. With
							// module 1, view_size 50 and the cursor 125 px right of the origin,
							// MouseY is 2000 and PointY is 500.
							MouseY = Math.Floor((now_x-PixelOriginX)/(module*view_size))*module*1000;
							PointY = (double)(now_x-PixelOriginX)/(double)(view_size)
								- Math.Floor((now_x-PixelOriginX)/(module*view_size))*module;
							MouseZ = 0;
							PointZ = (double)(PixelOriginY - now_y)/(double)(view_size);
						
							PointY = Math.Floor(1000*PointY);
							PointZ = Math.Floor(1000*PointZ);
							// A larger |ac_x| gives base_direction 1, a vertical guide for a y
							// baseline. Otherwise base_direction is 2, a z baseline.
							if (Math.Abs(ac_x) > Math.Abs(ac_y))
							{
								g.DrawLine(pen2_red,(int)(MouseY/1000*view_size)+PixelOriginX,now_y+10,now_x,now_y+10);
								base_direction = 1;
								g.DrawLine(pen1_red,now_x,-10000,now_x,10000);
							}
							else
							{
								g.DrawLine(pen2_red,now_x-10,PixelOriginY,now_x-10,now_y);
								base_direction = 2;
								g.DrawLine(pen1_red,-10000,now_y,10000,now_y);
							}
						}
					}
				}
				else if (mouse_range)
				{
					if (last_x > now_x)
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,now_x,now_y,last_x - now_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,now_x,last_y,last_x - now_x,now_y - last_y);
						}
					}
					else
					{
						if (last_y > now_y)
						{
							g.DrawRectangle(pen_selected_range,last_x,now_y,now_x - last_x,last_y - now_y);
						}
						else
						{
							g.DrawRectangle(pen_selected_range,last_x,last_y,now_x - last_x,now_y - last_y);
						}
					}

				}

			}

			// Disposing the Graphics and the per-call font releases their GDI handles.
			g.Dispose();
			fnt1.Dispose();
			// Invalidate makes pictureBox1 repaint from the updated bitmap. Without it the new
			// drawing stays off screen until something else triggers a repaint.
			pictureBox1.Invalidate();
		}
	}
}
