/*
 * Handles a mouse press on the model drawing, pictureBox1, for a multi-level member model. With
 * the left button it either places new members, when make is set, by snapping the click to
 * base-line, half-module or floor-level grid points, or it picks an existing member near the
 * click. There are three views, chosen by view_mode: 0 is an X–Y plan at level view_floor, 1 is an
 * X–Z section at Y = view_y, and 2 is a Y–Z section at X = view_x. Most members need two clicks:
 * the first snapped point waits in last_sx/last_sy while mouse_selected is set, and the second
 * click completes the member. A picked or new member is then shown in dialog1 and the drawing is
 * redrawn with model_show, while any other button cancels the selection and any pending first
 * point. Whenever the number of arbitrary springs changed, their overlap counts in a_gap are
 * rebuilt.
 */
using System;
using System.Windows.Forms;


namespace wallstat1
    {
	public partial class MainForm : System.Windows.Forms.Form
		{

				/// <summary>
				/// Works only through the form's shared fields. element picks the member kind and
				/// make picks input or selection. Each *_Inc counter holds the last used slot of
				/// its 1-based member arrays: adding a member means incrementing the counter and
				/// writing that slot, and dropping the newest means clearing its exist flag and
				/// stepping the counter back. selected_N indexes whichever arrays element names,
				/// and 0 means nothing is selected. The dialog step near the end reads selected_N,
				/// so every branch must leave it set before reaching that step.
				/// </summary>
				private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
				{

					// a and c are loop counters shared by all snapping and search loops. a is also
					// read after its loops end: as the top level found by the upper-level
					// searches, and as movingStartFloor in the section views.
					int a=0;
					int l=0;
					int c=0;
					// ai and bi are snap tolerances in screen pixels times 100, so 1500 accepts a
					// grid point up to 15 px away on each axis. Each accepted candidate shrinks
					// them to its own distances. A later candidate then wins only if it is no
					// farther on both axes, and ties go to the later one because the tests use <=.
					double ai=1500, bi=1500;
					// di and ei receive the model coordinates of the chosen snap point: plan X and
					// Y in the plan view, or a horizontal coordinate and a height in the section
					// views. When nothing snaps they stay 0, but check then stays false and they
					// are not used for input.
					double di=0, ei=0;

					// check is raised by any accepted snap candidate. Members are only created
					// when it is true, so a click more than 15 px from every grid point creates
					// nothing.
					bool check;

					check=false;

					// l keeps the spring count on entry. It is compared with a_Inc at the very
					// end, so a_gap is rebuilt only when this press left a different number of
					// arbitrary springs.
					l=a_Inc;

                    // lastPos is written before any branch, so it holds the location of every
                    // press, whichever button was used.
                    lastPos = e.Location;
                    // Ctrlキーが押されていたら 複数選択
                    if((Control.ModifierKeys & Keys.Control) == Keys.Control)
						ctrl=true;
					//Ctrlでないとき複数選択をキャンセル
					else
                    {
						// Without Ctrl, the previous selection and the range count are dropped
						// first, so a plain press starts a fresh pick. With Ctrl they survive, and
						// the selection branches below also skip their own reset of selected_N.
						selected_N=0;
						range_N=0;
					}

					//三点選択をリセット
					if (select_Inc>2) select_Inc=0;

					//マウス対象が範囲外の時は範囲選択
					mouse_range=false;


					// view_move starts at 1 on every press. Only the plan-view input branches set
					// it back to 0: after a successful snap, and when a first point is stored.
					view_move=1;

					//左ボタン押下時に処理

					if(e.Button == MouseButtons.Left)
					{

					//シフトキーで範囲選択に変更
					if((Control.ModifierKeys & Keys.Shift)==Keys.Shift)
						{
						// With Shift held, mouse_range stays false, and last_x/last_y are not
						// moved to this click.
						mouse_range=false;
						}
					//入力モード以外は、範囲選択
					else
						if(make==false)
						{
						// Outside input mode, a plain left press may start a range box:
						// mouse_range is raised and its corner is stored in last_x/last_y. The
						// flag is lowered again near the end if the click picks a member.
						mouse_range=true;

						last_x=e.X;
						last_y=e.Y;
						}

					//正面図でのクリック
					if(view_mode==0)
					{
					//入力モード時の入力座標(直交座標)を決める
					if(make)
						{
						// In input mode the earlier selection is dropped whether or not Ctrl is
						// held. A member created below sets selected_N again.
						selected_N=0;

						
						//拡大距離25mm以内でベースラインをキャッチ
						if(base_select)
						{
						// Every pairing of a base line baseX[a] with a base line baseY[c] is tried
						// as a snap point. Both arrays are read from index 1 to their counts.
						// Multiplying by 100 before the int cast keeps hundredths of a pixel.
						// Worked example: PixelOriginX 100, click X 205, baseX 1000 and view_size
						// 0.1 give (205-100+5)*100 = 11000 against 10000. The distance is 1000,
						// which is within 1500, so X snaps to 1000 and ai drops to 1000.
						for( a=1;a<=baseXCount;a=a+1)
							{
							for(c=1;c<=baseYCount;c=c+1)
							{
							// The +5 px offset shifts the click before it is measured against the
							// line. Screen Y grows downward, so it is negated against PixelOriginY.
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100)) <= ai
								& System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseY[c]*view_size*100)) <= bi
								)
								{
								// Narrowing ai and bi to this point's distances means the loops
								// end on the closest point seen within tolerance, not the first
								// one found.
								di = baseX[a];
								ei = baseY[c];
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseY[c]*view_size*100));
								check=true;
								}
							}
							// With module snapping, the current baseX line is also paired with the
							// half-module grid on Y. The remainder of the shifted pixel position,
							// divided by the half-module length in pixels, serves as the distance.
							// This measures only to the grid line at or below the click, and its
							// quotient gives that line.
							if(module_select)
							{
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100)) <= ai
								& ((-e.Y + PixelOriginY+10)*100 %  (int)(module/2*view_size*100)) <= bi
								)
								{
								di = baseX[a];
								// Worked example with integer pixel values: module 910 and
								// view_size 0.1 give a step of 4550. A shifted position of 100 px
								// is 10000, which leaves remainder 900 and quotient 2, so ei =
								// 2*910/2 = 910.
								ei =((-e.Y + PixelOriginY+10)*100 /  (int)(module/2*view_size*100))*module/2;
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100));
								bi = ((-e.Y + PixelOriginY+10)*100 %  (int)(module/2*view_size*100));
								check=true;
								}
							}
							}

							// Each baseY line is then paired with the half-module grid on X, using
							// the same remainder and quotient rule with a +10 px shift. This block
							// sits inside the base_select test, so it runs only when both options
							// are on.
							if(module_select)
							{
							for(a=1;a<=baseYCount;a=a+1)
							{

							if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
								& System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseY[a]*view_size*100)) <= bi
								)
								{
								// di becomes the half-module line at or left of the shifted click:
								// the quotient times module/2. The remainder becomes the new X
								// tolerance.
								di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
								ei = baseY[a];
								ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
								bi =System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseY[a]*view_size*100));
								check=true;
								}
							}


							}
							}
	
						// The pure half-module grid on both axes is tried last, whether or not
						// base_select is set, so with only module_select on, every snap comes from
						// here. It still has to beat any base-line candidate on both remainders to
						// replace it.
						if(module_select)
						{
						//センター選択
						if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
							& ((-e.Y + PixelOriginY+10)*100 %  (int)(module/2*view_size*100)) <= bi
							)
							{
							di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
							ei =((-e.Y + PixelOriginY+10)*100 /  (int)(module/2*view_size*100))*module/2;
							ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
							bi = ((-e.Y + PixelOriginY+10)*100 %  (int)(module/2*view_size*100));
							check=true;
							}
						}
						//入力するものによって入力座標を決める
						if(element==_BASELINE)
						{
							// A click with _BASELINE never places a member here. base_input is
							// raised and the base-line entry form is opened modally, so this
							// handler waits until it closes. The switch below has no _BASELINE
							// case.
							base_input=true;
							if(!input_baseline.Visible)
							{
								input_baseline.TopMost = true;
								input_baseline.ShowDialog(this);;
							}
						}

						// A snapped input click sets view_move to 0 and then dispatches on
						// element.
						if(check)
						{


							view_move=0;
						// _COLUMN is created in one click. The other kinds take two: the first
						// click stores the snapped point in last_sx/last_sy and raises
						// mouse_selected, and the second builds the member from that point to this
						// one and lowers the flag. Each kept member is selected and recorded in
						// past_maked_element and past_maked_N with undoState 2.
						switch(element)
						{
						case _COLUMN:
							// A column stands at the snapped plan point from the viewed level to
							// the next level up, with its section and ids taken from the last_c_*
							// values. With w_floor {0, 2900, 5800} and view_floor 1, it spans 2900
							// to 5800. On the top level, view_floor equal to floor_number, only a
							// message is shown.
							if(view_floor < floor_number)
                            {
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								frameElementType[f_Inc]=2;
								FrameX1[f_Inc]=di;
								FrameY1[f_Inc]=ei;
								FrameZ1[f_Inc]=w_floor[view_floor];
								FrameX2[f_Inc]=di;
								FrameY2[f_Inc]=ei;
								FrameZ2[f_Inc]=w_floor[view_floor+1];
								FrameWidth[f_Inc]=last_c_b;
								FrameHeight[f_Inc]=last_c_h;
								f_ParmID[f_Inc]=last_c_ParmID;
								f_SParmID1[f_Inc]=last_c_SParmID1;
								f_SParmID2[f_Inc]=last_c_SParmID2;
								selected_N=f_Inc;
								past_maked_element=_COLUMN;
								past_maked_N=f_Inc;
								undoState=2;
							}
							else if(view_floor==floor_number)
								MessageBox.Show("RF階に柱を追加できません");
							else
							{
								//view_floor階より上の階を探す
								for(a=0;a<=floor_number;a++)
								{
								// The levels are scanned from 0 for the first one higher than the
								// viewed level. Its index is left in a, and the column top is read
								// from that index.
								if(w_floor[a]>w_floor[view_floor])
									{
									break;
									}
								}
								// This is the same column record as in the first branch, except
								// that the top comes from the level search.
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								frameElementType[f_Inc]=2;
								FrameX1[f_Inc]=di;
								FrameY1[f_Inc]=ei;
								FrameZ1[f_Inc]=w_floor[view_floor];
								FrameX2[f_Inc]=di;
								FrameY2[f_Inc]=ei;
								FrameZ2[f_Inc]=w_floor[a];
								FrameWidth[f_Inc]=last_c_b;
								FrameHeight[f_Inc]=last_c_h;
								f_ParmID[f_Inc]=last_c_ParmID;
								f_SParmID1[f_Inc]=last_c_SParmID1;
								f_SParmID2[f_Inc]=last_c_SParmID2;
								selected_N=f_Inc;
								past_maked_element=_COLUMN;
								past_maked_N=f_Inc;
								undoState=2;
							}
							break;

						case _GIRDER:
							// On the second click, the girder runs from the stored first point to
							// this one, with both ends at the viewed level.
							if(mouse_selected)
							{
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								frameElementType[f_Inc]=1;
								FrameX1[f_Inc]=last_sx;
								FrameY1[f_Inc]=last_sy;
								FrameZ1[f_Inc]=w_floor[view_floor];
								FrameX2[f_Inc]=di;
								FrameY2[f_Inc]=ei;
								FrameZ2[f_Inc]=w_floor[view_floor];
								// The girder is kept only if its squared plan length exceeds
								// 0.0001, which means a length above 0.01. Clicking the same snap
								// point twice fails this test.
								if((FrameX1[f_Inc]-FrameX2[f_Inc])*(FrameX1[f_Inc]-FrameX2[f_Inc])
									+(FrameY1[f_Inc]-FrameY2[f_Inc])*(FrameY1[f_Inc]-FrameY2[f_Inc]) > 0.0001)
								{
									// On level 0 the girder takes the last_s_* section and
									// parameter id, and on other levels the last_f_* ones. The sub
									// ids come from last_f_* in both cases.
									if(view_floor==0)
									{
										f_ParmID[f_Inc]=last_s_ParmID;
										FrameWidth[f_Inc]=last_s_b;
										FrameHeight[f_Inc]=last_s_h;
									}
									else
									{
										f_ParmID[f_Inc]=last_f_ParmID;
										FrameWidth[f_Inc]=last_f_b;
										FrameHeight[f_Inc]=last_f_h;
									}
									f_SParmID1[f_Inc]=last_f_SParmID1;
									f_SParmID2[f_Inc]=last_f_SParmID2;
									selected_N=f_Inc;
									mouse_selected=false;
									past_maked_element=_GIRDER;
									past_maked_N=f_Inc;
									undoState=2;
								}
								else
								{
									// A too-short girder releases its slot, but mouse_selected
									// stays raised and last_sx/last_sy are kept. The next click
									// therefore ends a girder from the same first point.
									f_exist[f_Inc]=false;
									f_Inc=f_Inc-1;
								}
		
							}
							else
							{
								// On the first click, both the screen position and the snapped
								// model point are stored. The member is built from the model point
								// on the next snapped click.
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;
		
						case _PANEL:
							if(mouse_selected)
							{
								// Walls go into the w_* arrays, which floors share. A wall runs
								// from the first point to this one and from the viewed level up to
								// the next one.
								w_Inc=w_Inc+1;
								w_exist[w_Inc]=true;
								WallX1[w_Inc]=last_sx;
								WallY1[w_Inc]=last_sy;
								w_z1[w_Inc]=w_floor[view_floor];
								WallX2[w_Inc]=di;
								WallY2[w_Inc]=ei;
								// A wall spans from the viewed level to the next. On the top level
								// only a message is shown and no wall is made.
								if(view_floor < floor_number)
									w_z2[w_Inc]=w_floor[view_floor+1];
								else if(view_floor==floor_number)
								{
									MessageBox.Show("RF階に壁を追加できません");
									// On the top level, the slot just taken is released and the
									// pending first point is dropped. The break leaves the switch
									// before the length test.
									w_exist[w_Inc]=false;
									w_Inc=w_Inc-1;
									mouse_selected=false;
									break;
								}
								else
								{
									//view_floor階より上の階を探す
									for(a=0;a<=floor_number;a++)
									{
									if(w_floor[a]>w_floor[view_floor])
										{
										break;
										}
									}
									// The wall top is the first level found higher than the viewed
									// one.
									w_z2[w_Inc]=w_floor[a];
								}


								// As with girders, a wall shorter than 0.01 in plan releases its
								// slot and keeps the pending first point.
								if((WallX1[w_Inc]-WallX2[w_Inc])*(WallX1[w_Inc]-WallX2[w_Inc])
									+(WallY1[w_Inc]-WallY2[w_Inc])*(WallY1[w_Inc]-WallY2[w_Inc]) > 0.0001)
								{
									w_ParmID[w_Inc]=last_w_ParmID;
									selected_N=w_Inc;
									mouse_selected=false;
									past_maked_element=_PANEL;
									past_maked_N=w_Inc;
									undoState=2;
								}
								else
								{
									w_exist[w_Inc]=false;
									w_Inc=w_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;

						case _FLOOR:
							if(mouse_selected)
							{
								// Floors share the w_* arrays with walls. A floor has both heights
								// equal to the viewed level, which is how the selection code tells
								// the two apart. w_diag and w_zm start at 0 here.
								w_Inc=w_Inc+1;
								w_exist[w_Inc]=true;
								WallX1[w_Inc]=last_sx;
								WallY1[w_Inc]=last_sy;
								w_z1[w_Inc]=w_floor[view_floor];
								WallX2[w_Inc]=di;
								WallY2[w_Inc]=ei;
								w_z2[w_Inc]=w_floor[view_floor];
								w_diag[w_Inc]=0;
								w_zm[w_Inc]=0;

	
								// A floor needs extent on both axes: each squared difference must
								// exceed 0.0001 on its own, so the two clicks are opposite corners
								// of a rectangle. From (0,0) to (910,0) fails because the Y
								// difference is 0.
								if((WallX1[w_Inc]-WallX2[w_Inc])*(WallX1[w_Inc]-WallX2[w_Inc]) > 0.0001
									& (WallY1[w_Inc]-WallY2[w_Inc])*(WallY1[w_Inc]-WallY2[w_Inc]) > 0.0001)
		
								{
									w_ParmID[w_Inc]=last_fl_ParmID;
									selected_N=w_Inc;
									mouse_selected=false;
									past_maked_element=_FLOOR;
									past_maked_N=w_Inc;
									undoState=2;
								}
								else
								{
									// A flat or degenerate rectangle releases its slot, and
									// mouse_selected stays raised for another try.
									w_exist[w_Inc]=false;
									w_Inc=w_Inc-1;
								}
		
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;
		

						//=================================================================
						//床2
						//=================================================================
						case _FLOOR2:
							if(mouse_selected)
							{
								// _FLOOR2 uses the w2_* arrays it shares with _PANEL2. It follows
								// the same corner rule as _FLOOR and takes last_fl2_ParmID.
								w2_Inc=w2_Inc+1;
								w2_exist[w2_Inc]=true;
								SecondWallX1[w2_Inc]=last_sx;
								SecondWallY1[w2_Inc]=last_sy;
								w2_z1[w2_Inc]=w_floor[view_floor];
								SecondWallX2[w2_Inc]=di;
								SecondWallY2[w2_Inc]=ei;
								w2_z2[w2_Inc]=w_floor[view_floor];
								w2_diag[w2_Inc]=0;
								w2_zm[w2_Inc]=0;

	
								if((SecondWallX1[w2_Inc]-SecondWallX2[w2_Inc])*(SecondWallX1[w2_Inc]-SecondWallX2[w2_Inc]) > 0.0001
									& (SecondWallY1[w2_Inc]-SecondWallY2[w2_Inc])*(SecondWallY1[w2_Inc]-SecondWallY2[w2_Inc]) > 0.0001)
		
								{
									w2_ParmID[w2_Inc]=last_fl2_ParmID;
									selected_N=w2_Inc;
									mouse_selected=false;
									past_maked_element=_FLOOR2;
									past_maked_N=w2_Inc;
									undoState=2;
								}
								else
								{
									w2_exist[w2_Inc]=false;
									w2_Inc=w2_Inc-1;
								}
		
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;


						case _SPRING:
							if(mouse_selected)
							{
								// Braces use the b_* arrays. A brace goes from the first point on
								// the viewed level to the second point on the next level, and only
								// its plan length is tested.
								b_Inc=b_Inc+1;
								b_exist[b_Inc]=true;
								b_x1[b_Inc]=last_sx;
								b_y1[b_Inc]=last_sy;
								b_z1[b_Inc]=w_floor[view_floor];
								b_x2[b_Inc]=di;
								b_y2[b_Inc]=ei;
								b_z2[b_Inc]=w_floor[view_floor+1];
	
								// The test uses plan coordinates only, since the two heights
								// always differ by one level here.
								if((b_x1[b_Inc]-b_x2[b_Inc])*(b_x1[b_Inc]-b_x2[b_Inc])
									+(b_y1[b_Inc]-b_y2[b_Inc])*(b_y1[b_Inc]-b_y2[b_Inc]) > 0.0001)
		
								{
									b_ParmID[b_Inc]=last_b_ParmID;
									selected_N=b_Inc;
									mouse_selected=false;
									past_maked_element=_SPRING;
									past_maked_N=b_Inc;
									undoState=2;
								}
								else
								{
									b_exist[b_Inc]=false;
									b_Inc=b_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;

						//=================================================================
						//壁2
						//==================================================================
						case _PANEL2:
							if(mouse_selected)
							{
								// _PANEL2 repeats the wall steps on the w2_* arrays with
								// last_w2_ParmID. On the top level it shows its own message and
								// drops the pending point.
								w2_Inc=w2_Inc+1;
								w2_exist[w2_Inc]=true;
								SecondWallX1[w2_Inc]=last_sx;
								SecondWallY1[w2_Inc]=last_sy;
								w2_z1[w2_Inc]=w_floor[view_floor];
								SecondWallX2[w2_Inc]=di;
								SecondWallY2[w2_Inc]=ei;
								if(view_floor < floor_number)
									w2_z2[w2_Inc]=w_floor[view_floor+1];
								else if(view_floor==floor_number)
								{
									MessageBox.Show("RF階に壁2を追加できません");
									w2_exist[w2_Inc]=false;
									w2_Inc=w2_Inc-1;
									mouse_selected=false;
									break;
								}
								else
								{
									//view_floor階より上の階を探す
									for(a=0;a<=floor_number;a++)
									{
									if(w_floor[a]>w_floor[view_floor])
										{
										break;
										}
									}
									w2_z2[w2_Inc]=w_floor[a];
								}



								// A _PANEL2 member shorter than 0.01 in plan is released, and the
								// first point stays pending.
								if((SecondWallX1[w2_Inc]-SecondWallX2[w2_Inc])*(SecondWallX1[w2_Inc]-SecondWallX2[w2_Inc])
									+(SecondWallY1[w2_Inc]-SecondWallY2[w2_Inc])*(SecondWallY1[w2_Inc]-SecondWallY2[w2_Inc]) > 0.0001)
								{
									w2_ParmID[w2_Inc]=last_w2_ParmID;
									selected_N=w2_Inc;
									mouse_selected=false;
									past_maked_element=_PANEL2;
									past_maked_N=w2_Inc;
									undoState=2;
								}
								else
								{
									w2_exist[w2_Inc]=false;
									w2_Inc=w2_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;

						case _ARC_SPRING:
							if(mouse_selected)
							{
								// The new spring lies flat at the viewed level between the two
								// snapped points. It is recorded as made and selected before any
								// test, and a nonzero length keeps it as drawn.
								a_Inc=a_Inc+1;
								a_exist[a_Inc]=true;
								AuxX1[a_Inc]=last_sx;
								AuxY1[a_Inc]=last_sy;
								a_z1[a_Inc]=w_floor[view_floor];
								AuxX2[a_Inc]=di;
								AuxY2[a_Inc]=ei;
								a_z2[a_Inc]=w_floor[view_floor];
								
								a_ParmID[a_Inc]=last_a_ParmID;
								
								selected_N=a_Inc;
								mouse_selected=false;
								past_maked_element=_ARC_SPRING;
								past_maked_N=a_Inc;
								undoState=2;

								// When both clicks hit the same point, the spring becomes a point
								// spring that must link two existing springs meeting there. The
								// block below resets a_e1, a_e2 and select_Inc, then collects
								// every spring with an end at that point.
								if(Math.Sqrt((AuxX2[a_Inc]-AuxX1[a_Inc])*(AuxX2[a_Inc]-AuxX1[a_Inc])
								+(AuxY2[a_Inc]-AuxY1[a_Inc])*(AuxY2[a_Inc]-AuxY1[a_Inc])
								+(a_z2[a_Inc]-a_z1[a_Inc])*(a_z2[a_Inc]-a_z1[a_Inc]))<0.0001)
								{
								//始点・終点の要素を探す
								a_e1[a_Inc]=0;
								a_e2[a_Inc]=0;
								select_Inc=0;
								// Only springs before the new one are scanned, and zero-length
								// ones are skipped. Another point spring at the same place
								// therefore never counts as a match.
								for(a=1;a<a_Inc;a++)
								{
								if(a_exist[a])
                                {
									// In the coincidence tests that follow, each squared
									// difference appears twice, so a match needs twice the squared
									// distance to be under 0.00001. A gap of 0.002 gives 0.000008
									// and matches, while 0.003 gives 0.000018 and does not.
									if((AuxX2[a]-AuxX1[a])*(AuxX2[a]-AuxX1[a])
										+(AuxY2[a]-AuxY1[a])*(AuxY2[a]-AuxY1[a])
										+(a_z2[a]-a_z1[a])*(a_z2[a]-a_z1[a])>0.0001)
                                    {

									
									
									//a要素の始点が任意バネ始点と一致する時
									if(( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])<0.00001)
                                        {
										// The first match fills a_e1 and the second fills a_e2.
										// Any further match is only listed in select_Spr, and
										// select_Inc counts every match.
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
										}
									//a要素の終点が任意バネ始点と一致する時
									if(( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])<0.00001)
                                        {
										// End-point matches use the same slots with the index
										// negated, so the sign records which end meets the point:
										// -3 means the end of spring 3, and 3 means its start.
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
										}
                                    }
                                }
								}
								//片方取れない時
								if(a_e2[a_Inc]==0)
									{
									// With fewer than two matches, the point spring is discarded.
									// Its slot is released, which returns a_Inc to its value on
									// entry, so the a_gap rebuild at the end is skipped.
									a_exist[a_Inc]=false;
									a_Inc--;
									}
								
								//三点選択画面
								if(select_Inc>2)
									{
                                    // With more than two candidates, spr_select is shown modally
                                    // so the user can choose the pair. select_Inc is cleared at
                                    // the start of the next press once it exceeds 2.
                                    if (spr_select.Visible == false)
                                    {
                                        spr_select.ShowDialog(this);
                                        spr_select.BringToFront();
                                    }
								}
							}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}


							break;

						//露天壁
						case _FPANEL:

							if(mouse_selected)
							{
								// _FPANEL members go into the s_* arrays, from the viewed level to
								// the next. There is no length test, so two clicks on one point
								// still create a member. No parameter id is set.
								s_Inc=s_Inc+1;
								s_exist[s_Inc]=true;
								s_x1[s_Inc]=last_sx;
								s_y1[s_Inc]=last_sy;
								s_z1[s_Inc]=w_floor[view_floor];
								s_x2[s_Inc]=di;
								s_y2[s_Inc]=ei;
								s_z2[s_Inc]=w_floor[view_floor+1];
								
								selected_N=s_Inc;
								mouse_selected=false;
								past_maked_element=_FPANEL;
								past_maked_N=s_Inc;
								undoState=2;
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;

						//制振壁
						case _DAMPER:

							if(mouse_selected)
							{
								// Damper walls use the Door* and d_* arrays. They span from the
								// viewed level to the next with last_d_ParmID.
								d_Inc=d_Inc+1;
								d_exist[d_Inc]=true;
								DoorX1[d_Inc]=last_sx;
								DoorY1[d_Inc]=last_sy;
								d_z1[d_Inc]=w_floor[view_floor];
								DoorX2[d_Inc]=di;
								DoorY2[d_Inc]=ei;
								d_z2[d_Inc]=w_floor[view_floor+1];
	
								// A damper shorter than 0.01 in plan releases its slot and keeps
								// the pending first point.
								if((DoorX1[d_Inc]-DoorX2[d_Inc])*(DoorX1[d_Inc]-DoorX2[d_Inc])
									+(DoorY1[d_Inc]-DoorY2[d_Inc])*(DoorY1[d_Inc]-DoorY2[d_Inc]) > 0.0001)
		
								{
									d_ParmID[d_Inc]=last_d_ParmID;
									selected_N=d_Inc;
									mouse_selected=false;
									past_maked_element=_DAMPER;
									past_maked_N=d_Inc;
									undoState=2;
								}
								else
								{
									d_exist[d_Inc]=false;
									d_Inc=d_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;

						//=================================================================
						//壁3
						//==================================================================
						case _PANEL3:
							if(mouse_selected)
							{
								// _PANEL3 repeats the wall steps on the Third* and w3_* arrays
								// with last_w3_ParmID, including the top-level message and the
								// search for the next higher level.
								w3_Inc=w3_Inc+1;
								w3_exist[w3_Inc]=true;
								ThirdWallX1[w3_Inc]=last_sx;
								ThirdWallY1[w3_Inc]=last_sy;
								w3_z1[w3_Inc]=w_floor[view_floor];
								ThirdWallX2[w3_Inc]=di;
								ThirdWallY2[w3_Inc]=ei;
								if(view_floor < floor_number)
									w3_z2[w3_Inc]=w_floor[view_floor+1];
								else if(view_floor==floor_number)
								{
									MessageBox.Show("RF階に壁3を追加できません");
									w3_exist[w3_Inc]=false;
									w3_Inc=w3_Inc-1;
									mouse_selected=false;
									break;
								}
								else
								{
									//view_floor階より上の階を探す
									for(a=0;a<=floor_number;a++)
									{
									if(w_floor[a]>w_floor[view_floor])
										{
										break;
										}
									}
									w3_z2[w3_Inc]=w_floor[a];
								}



								// A _PANEL3 member shorter than 0.01 in plan is released, and the
								// first point stays pending.
								if((ThirdWallX1[w3_Inc]-ThirdWallX2[w3_Inc])*(ThirdWallX1[w3_Inc]-ThirdWallX2[w3_Inc])
									+(ThirdWallY1[w3_Inc]-ThirdWallY2[w3_Inc])*(ThirdWallY1[w3_Inc]-ThirdWallY2[w3_Inc]) > 0.0001)
								{
									w3_ParmID[w3_Inc]=last_w3_ParmID;
									selected_N=w3_Inc;
									mouse_selected=false;
									past_maked_element=_PANEL3;
									past_maked_N=w3_Inc;
									undoState=2;
									}
								else
								{
									w3_exist[w3_Inc]=false;
									w3_Inc=w3_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								view_move=0;
							}
							break;


						}
							}
						}
						else
						{
						//入力モード以外 マウスで選択する部材

						//この要素以外ならば、選択画像を消す。

						if((Control.ModifierKeys & Keys.Control)!=Keys.Control)
							selected_N=0;

						// Selection maps model coordinates to screen pixels as PixelOriginX +
						// X*view_size and PixelOriginY - Y*view_size, each cast to int. The first
						// match in index order goes to select_element and ends the loop, so where
						// members overlap the lowest index is picked.
						switch(element)
						{
						case _COLUMN:
							//柱の拡大距離20mm以内ならば、マウスをキャッチ

							for(a=1;a<=f_Inc;a=a+1)
							{
								// A column is hit when its first end lies within 20 px of the
								// click on both axes, a 39 px square. One end must be at the
								// viewed level and the other more than 0.1 above it, so only
								// columns rising from this level are found.
								if(f_exist[a] & System.Math.Abs(e.X - PixelOriginX - (int)(FrameX1[a]*view_size))< 20
									& System.Math.Abs(e.Y - PixelOriginY + (int)(FrameY1[a]*view_size))< 20)
								{
									if(FrameZ1[a]==w_floor[view_floor] & FrameZ2[a] > w_floor[view_floor]+0.1
										| FrameZ2[a]==w_floor[view_floor] & FrameZ1[a] > w_floor[view_floor]+0.1)
									{
										//画像の変更
										select_element(a);
										// This break leaves the for loop. The switch's own break
										// follows the loop.
										break;
									}
								}
							}
							break;

						case _GIRDER:
							for(a=1;a<=f_Inc;a=a+1)
							{
								// Only frames lying flat at the viewed level are girder
								// candidates.
								if(f_exist[a] & FrameZ1[a]==FrameZ2[a] & FrameZ1[a]==w_floor[view_floor])
								{
									// A girder along X is hit within 20 px of its screen line and
									// strictly between its ends. Both end orders are tested, so
									// the direction it was drawn in does not matter.
									if(FrameY1[a]==FrameY2[a])
									{
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(FrameY1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(FrameX1[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameX2[a]*view_size)) | (e.X > PixelOriginX + (int)(FrameX2[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameX1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
							
									}
									else if(FrameX1[a]==FrameX2[a])
									{
										// A girder along Y is hit within 20 px of its screen
										// column and strictly between the screen rows of its ends.
										if(System.Math.Abs(e.X - PixelOriginX - (int)(FrameX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(FrameY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(FrameY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									}
									else
									{
										// A slanted girder is hit anywhere inside the screen
										// rectangle spanned by its ends. The four terms cover the
										// four orderings of the ends on the two axes.
										if((e.X > PixelOriginX + (int)(FrameX1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY1[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameY1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
								}
							}
							break;

						case _ARC_SPRING:
							//任意バネ
							//柱の拡大距離20mm以内ならば、マウスをキャッチ

							for(a=1;a<=a_Inc;a++)
							{
								// A spring gets two tests. The first is a column-style test at its
								// start point when it rises from this level. The second applies
								// when it lies flat on this level, with the girder-style line and
								// rectangle tests. A hit in either ends the loop.
								if(a_exist[a])
								{
								//XY平面内
								if(System.Math.Abs(e.X - PixelOriginX - (int)(AuxX1[a]*view_size))< 20
									& System.Math.Abs(e.Y - PixelOriginY + (int)(AuxY1[a]*view_size))< 20)
								{
									// The start point must be within the 20 px square, with one
									// end at this level and the other more than 0.1 above.
									if(a_z1[a]==w_floor[view_floor] & a_z2[a] > w_floor[view_floor]+0.1
										| a_z2[a]==w_floor[view_floor] & a_z1[a] > w_floor[view_floor]+0.1)
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								// The flat case is tested even if the start-point test failed, so
								// a spring can be picked anywhere along its plan line.
								if(a_z1[a]== a_z2[a] &  a_z1[a]==w_floor[view_floor])
								{
								if(AuxY1[a]== AuxY2[a])
								{
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(AuxY1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(AuxX1[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxX2[a]*view_size)) | (e.X > PixelOriginX + (int)(AuxX2[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxX1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									
								}
								else if(AuxX1[a]==AuxX2[a])
								{
										if(System.Math.Abs(e.X - PixelOriginX - (int)(AuxX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(AuxY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(AuxY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
								}
								else
								{
										if((e.X > PixelOriginX + (int)(AuxX1[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX2[a]*view_size))&(e.Y > PixelOriginY - (int)(AuxY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX2[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX1[a]*view_size))&(e.Y > PixelOriginY - (int)(AuxY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY1[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX2[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX1[a]*view_size))&(e.Y > PixelOriginY - (int)(AuxY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX1[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX2[a]*view_size))&(e.Y > PixelOriginY - (int)(AuxY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(AuxY1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
                                    }
                                }
                            }
							}
							break;
		
						case _PANEL:
							for(a=1;a<=w_Inc;a=a+1)
							{
								if(w_exist[a])
								{
									// Walls are found when they touch the viewed level and reach
									// more than 0.1 above it. Floors in the same arrays have equal
									// heights and never pass this test.
									if(w_z1[a]==w_floor[view_floor] &  w_z2[a] > w_floor[view_floor]+0.1
										| w_z2[a]==w_floor[view_floor] &  w_z1[a] > w_floor[view_floor]+0.1)
									{

										// A wall is then tested like a plan girder: a 20 px band
										// along X or Y, or its bounding rectangle when slanted.
										if(WallY1[a]==WallY2[a])
										{
											if(System.Math.Abs(e.Y - PixelOriginY + (int)(WallY1[a]*view_size))< 20
												& ((e.X > PixelOriginX + (int)(WallX1[a]*view_size)) & (e.X < PixelOriginX + (int)(WallX2[a]*view_size)) | (e.X > PixelOriginX + (int)(WallX2[a]*view_size)) & (e.X < PixelOriginX + (int)(WallX1[a]*view_size))))
											{
											//画像の変更
											select_element(a);
											break;
											}
									
										}
										else if(WallX1[a]==WallX2[a])
										{
											if(System.Math.Abs(e.X - PixelOriginX - (int)(WallX1[a]*view_size))< 20
												& ((e.Y > PixelOriginY - (int)(WallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(WallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY1[a]*view_size))))
											{
												//画像の変更
												select_element(a);
												break;
											}
										}
										else
										{
											if((e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY2[a]*view_size))
											| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY1[a]*view_size))
											| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY2[a]*view_size))
											| (e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY1[a]*view_size)))
											{
											//画像の変更
											select_element(a);
											break;
											}
										}
						}
					}
							}
							break;

						case _FLOOR:
							for(a=1;a<=w_Inc;a=a+1)
							{
								// A floor must lie flat at the viewed level and is hit anywhere in
								// its plan rectangle. Walls in the same arrays differ in height
								// and are excluded.
								if(w_exist[a] & w_z1[a]==w_floor[view_floor] & w_z1[a]==w_z2[a])
								{
									
									if((e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY2[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY1[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY2[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(WallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(WallY1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
							}
							break;
		
						//=================================================================
						//床2
						//=================================================================
						case _FLOOR2:
							for(a=1;a<=w2_Inc;a=a+1)
							{
								// _FLOOR2 applies the floor test to the w2_* arrays. Flat-height
								// records separate it from _PANEL2 members stored there.
								if(w2_exist[a] & w2_z1[a]==w_floor[view_floor] & w2_z1[a]==w2_z2[a])
								{
									
									if((e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY2[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY1[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY2[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
							}
							break;


						case _SPRING:
							for(a=1;a<=b_Inc;a=a+1)
							{
								// A brace must run from this level exactly to the next one. Its
								// hit band is shifted 25 px: for a brace along X, |e.Y - 25 -
								// lineY| < 20 accepts clicks 5 to 45 px below the line on screen.
								if(b_exist[a] & b_z1[a]==w_floor[view_floor] & b_z2[a]==w_floor[view_floor+1])
								{
									if(b_y1[a]==b_y2[a])
									{
										if(System.Math.Abs(e.Y -25- PixelOriginY + (int)(b_y1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(b_x1[a]*view_size)) & (e.X < PixelOriginX + (int)(b_x2[a]*view_size)) | (e.X > PixelOriginX + (int)(b_x2[a]*view_size)) & (e.X < PixelOriginX + (int)(b_x1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									
									}
									else if(b_x1[a]==b_x2[a])
									{
										// For a brace along Y, the +25 shift accepts clicks 5 to
										// 45 px to the left of its screen line.
										if(System.Math.Abs(e.X+25 - PixelOriginX - (int)(b_x1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(b_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y2[a]*view_size)) | (e.Y > PixelOriginY - (int)(b_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									}
									else
									{
										if((e.X > PixelOriginX + (int)(b_x1[a]*view_size))&(e.X < PixelOriginX + (int)(b_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y2[a]*view_size))
										| (e.X > PixelOriginX + (int)(b_x2[a]*view_size))&(e.X < PixelOriginX + (int)(b_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y1[a]*view_size))
										| (e.X > PixelOriginX + (int)(b_x2[a]*view_size))&(e.X < PixelOriginX + (int)(b_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y2[a]*view_size))
										| (e.X > PixelOriginX + (int)(b_x1[a]*view_size))&(e.X < PixelOriginX + (int)(b_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_y1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
                                        }
                                    }
                                }
                            }
							break;
						//=================================================================
						//壁2
						//==================================================================
						case _PANEL2:
							for(a=1;a<=w2_Inc;a=a+1)
							{
								if(w2_exist[a])
								{
									// _PANEL2 members follow the wall test: they touch this level
									// and rise more than 0.1 above it. Flat _FLOOR2 records in the
									// same arrays are skipped.
									if(w2_z1[a]==w_floor[view_floor] &  w2_z2[a] > w_floor[view_floor]+0.1
										| w2_z2[a]==w_floor[view_floor] &  w2_z1[a] > w_floor[view_floor]+0.1)
									{

										if(SecondWallY1[a]==SecondWallY2[a])
										{
											if(System.Math.Abs(e.Y - PixelOriginY + (int)(SecondWallY1[a]*view_size))< 20
												& ((e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size)) & (e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size)) | (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size)) & (e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))))
											{
											//画像の変更
											select_element(a);
											break;
											}
									
										}
										else if(SecondWallX1[a]==SecondWallX2[a])
										{
											if(System.Math.Abs(e.X - PixelOriginX - (int)(SecondWallX1[a]*view_size))< 20
												& ((e.Y > PixelOriginY - (int)(SecondWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(SecondWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY1[a]*view_size))))
											{
												//画像の変更
												select_element(a);
												break;
											}
										}
										else
										{
											if((e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY2[a]*view_size))
											| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY1[a]*view_size))
											| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY2[a]*view_size))
											| (e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(SecondWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(SecondWallY1[a]*view_size)))
											{
											//画像の変更
											select_element(a);
											break;
											}
										}
						}
					}
							}
							break;

						case _FPANEL:
							for(a=1;a<=s_Inc;a=a+1)
							{
								// Open wall members must run from this level exactly to the next
								// one, and they use the unshifted 20 px bands.
								if(s_exist[a] &  s_z1[a]==w_floor[view_floor]& s_z2[a]==w_floor[view_floor+1])
								{
									if(s_y1[a]==s_y2[a])
									{
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(s_y1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(s_x1[a]*view_size)) & (e.X < PixelOriginX + (int)(s_x2[a]*view_size)) | (e.X > PixelOriginX + (int)(s_x2[a]*view_size)) & (e.X < PixelOriginX + (int)(s_x1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									
									}
									else if(s_x1[a]==s_x2[a])
									{
										if(System.Math.Abs(e.X - PixelOriginX - (int)(s_x1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(s_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y2[a]*view_size)) | (e.Y > PixelOriginY - (int)(s_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									else
									{
										if((e.X > PixelOriginX + (int)(s_x1[a]*view_size))&(e.X < PixelOriginX + (int)(s_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y2[a]*view_size))
										| (e.X > PixelOriginX + (int)(s_x2[a]*view_size))&(e.X < PixelOriginX + (int)(s_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y1[a]*view_size))
										| (e.X > PixelOriginX + (int)(s_x2[a]*view_size))&(e.X < PixelOriginX + (int)(s_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_y1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y2[a]*view_size))
										| (e.X > PixelOriginX + (int)(s_x1[a]*view_size))&(e.X < PixelOriginX + (int)(s_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_y2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_y1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
                                        }
                                    }
                                }
                            }
							break;

						case _DAMPER:
							for(a=1;a<=d_Inc;a=a+1)
							{
								if(d_exist[a] & d_z1[a]==w_floor[view_floor] & d_z2[a]==w_floor[view_floor+1])
								{
									if(DoorY1[a]==DoorY2[a])
									{
										// Dampers are shifted the opposite way to braces: clicks 5
										// to 45 px above a damper along X are accepted.
										if(System.Math.Abs(e.Y +25- PixelOriginY + (int)(DoorY1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(DoorX1[a]*view_size)) & (e.X < PixelOriginX + (int)(DoorX2[a]*view_size)) | (e.X > PixelOriginX + (int)(DoorX2[a]*view_size)) & (e.X < PixelOriginX + (int)(DoorX1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									
									}
									else if(DoorX1[a]==DoorX2[a])
									{
										// For a damper along Y, the -25 shift accepts clicks 5 to
										// 45 px to the right of its screen line.
										if(System.Math.Abs(e.X -25- PixelOriginX - (int)(DoorX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(DoorY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(DoorY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									else
									{
										if((e.X > PixelOriginX + (int)(DoorX1[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX2[a]*view_size))&(e.Y > PixelOriginY - (int)(DoorY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(DoorX2[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX1[a]*view_size))&(e.Y > PixelOriginY - (int)(DoorY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY1[a]*view_size))
										| (e.X > PixelOriginX + (int)(DoorX2[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX1[a]*view_size))&(e.Y > PixelOriginY - (int)(DoorY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(DoorX1[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX2[a]*view_size))&(e.Y > PixelOriginY - (int)(DoorY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(DoorY1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
								}
							}
							break;

						//ベースライン
						case _BASELINE:
							// Base lines are picked within 10 px. Lines from baseX set
							// base_direction 0 and lines from baseY set 1. selected_N here is a
							// base-line index, not a member index.
							for(a=1;a<=baseXCount;a=a+1)
							{
								if(System.Math.Abs(e.X - PixelOriginX - (int)(baseX[a]*view_size))<10)
								{
								selected_N=a;
								base_direction=0;
								break;
								}
							}
							// The baseY loop runs second, so near a crossing it overrides a baseX
							// hit.
							for(a=1;a<=baseYCount;a=a+1)
							{
								if(System.Math.Abs(PixelOriginY - e.Y - (int)(baseY[a]*view_size))<10)
								{
								selected_N=a;
								base_direction=1;
								break;
								}
							}

							break;

						//=================================================================
						//壁3
						//==================================================================
						case _PANEL3:
							for(a=1;a<=w3_Inc;a=a+1)
							{
								// _PANEL3 members must touch this level and rise more than 0.1
								// above it, with both conditions inside one test.
								if(w3_exist[a] & (w3_z1[a]==w_floor[view_floor] &  w3_z2[a]>w_floor[view_floor]+0.1
									| w3_z2[a]==w_floor[view_floor] &  w3_z1[a] > w_floor[view_floor]+0.1))
								{
									if(ThirdWallY1[a]==ThirdWallY2[a])
									{
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(ThirdWallY1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(ThirdWallX1[a]*view_size)) & (e.X < PixelOriginX + (int)(ThirdWallX2[a]*view_size)) | (e.X > PixelOriginX + (int)(ThirdWallX2[a]*view_size)) & (e.X < PixelOriginX + (int)(ThirdWallX1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									
									}
									else if(ThirdWallX1[a]==ThirdWallX2[a])
									{
										if(System.Math.Abs(e.X - PixelOriginX - (int)(ThirdWallX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(ThirdWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY2[a]*view_size)) | (e.Y > PixelOriginY - (int)(ThirdWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									else
									{
										if((e.X > PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(ThirdWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(ThirdWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY1[a]*view_size))
										| (e.X > PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(ThirdWallY1[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY2[a]*view_size))
										| (e.X > PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(ThirdWallY2[a]*view_size)) & (e.Y < PixelOriginY - (int)(ThirdWallY1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
								}
							}
							break;

						}
							}
					}
					//平面図でのクリック
					else if(view_mode==1)
					{
					//左クリックで位置を決めるとき
					if(make)
						{
						// In the X–Z section, candidates pair baseX lines with height lines baseZ.
						// With module snapping, each baseX line is also paired with every floor
						// level w_floor[0..floor_number]. The tolerance rule is the same as in the
						// plan view.
						if(base_select)
							{
							for(a=1;a<=baseXCount;a=a+1)
							{
							for(c=1;c<=baseZCount;c=c+1)
							{
							// The screen Y axis carries height here, so ei is a Z value and later
							// fills the Z fields.
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100)) <= ai &
								System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[c]*view_size*100)) <= bi
								)
								{
								di = baseX[a];
								ei = baseZ[c];
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[c]*view_size*100));
								check=true;
								}
							}
							// Floor levels are tried with a +10 px shift on Y, unlike the +5 used
							// for baseZ.
							if(module_select)
							{
							for(c=0;c<=floor_number;c++)
							{
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100)) <= ai &
								System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[c]*view_size*100)) <= bi
								)
								{
								di = baseX[a];
								ei = w_floor[c];
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseX[a]*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[c]*view_size*100));
								check=true;
								}
							}
							}
							}

							// Inside base_select, the half-module grid on X is paired with each
							// baseZ line.
							if(module_select)
							{
							for(a=1;a<=baseZCount;a=a+1)
							{
							if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
								& System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[a]*view_size*100)) <= bi
								)
								{
								di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
								ei=baseZ[a];
								ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[a]*view_size*100));
								check=true;
								}
							}
							}
							}

						// Whether or not base_select is set, the half-module grid on X is paired
						// with every floor level, so module snapping alone can still place points
						// on the levels.
						if(module_select)
						{
						for(a=0;a<=floor_number;a=a+1)
						{
							if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
								& System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[a]*view_size*100)) <= bi
								)
								{
								di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
								ei = w_floor[a];
								ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
								// bi becomes the distance to the floor level just matched, so later
								// candidates must be closer.
								bi = System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[a]*view_size*100));
								check=true;
								}
						}
						}

						// As in the plan view, _BASELINE input only opens the base-line form. The
						// switch below has no case for it.
						if (element==_BASELINE)
							{
								base_input=true;
								if(!input_baseline.Visible)
								{
									input_baseline.TopMost = true;
									input_baseline.ShowDialog(this);;
								}
							}
						// The selection is cleared before the switch, so a first click or a
						// rejected member leaves nothing selected.
						selected_N=0;

						
						if(check)
						{
						switch(element)
						{

						//=================================================================
						//柱
						//==================================================================
						case _COLUMN:
							// Both column ends come from snapped X–Z points, and Y is fixed at
							// view_y. last_sx holds the first X and last_sy the first height.
							if(mouse_selected)
							{
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								FrameX1[f_Inc]=last_sx;
								FrameZ1[f_Inc]=last_sy;
								FrameY1[f_Inc]=view_y;
								FrameX2[f_Inc]=di;
								FrameZ2[f_Inc]=ei;
								FrameY2[f_Inc]=view_y;
								//部材要素種別
								if(FrameZ1[f_Inc]==FrameZ2[f_Inc])
									frameElementType[f_Inc]=2;
								else
									frameElementType[f_Inc]=1;

								//始点座標＝終点座標はキャンセル
								if((FrameX1[f_Inc]-FrameX2[f_Inc])*(FrameX1[f_Inc]-FrameX2[f_Inc])+(FrameZ1[f_Inc]-FrameZ2[f_Inc])*(FrameZ1[f_Inc]-FrameZ2[f_Inc]) > 0.0001)
									{
									// A frame kept in the X–Z plane needs an X–Z length over 0.01,
									// that is, a squared length over 0.0001. It then takes the
									// column section and ids.
									FrameWidth[f_Inc]=last_c_b;
									FrameHeight[f_Inc]=last_c_h;
									f_ParmID[f_Inc]=last_c_ParmID;
									f_SParmID1[f_Inc]=last_c_SParmID1;
									f_SParmID2[f_Inc]=last_c_SParmID2;
									selected_N=f_Inc;
									mouse_selected=false;
									past_maked_element=_COLUMN;
									past_maked_N=f_Inc;
									undoState=2;
                                    }
								else
								{
									f_exist[f_Inc]=false;
									f_Inc=f_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								// movingStartFloor takes a as left by the last snapping loop that
								// ran. The section views do not reset view_move, unlike the plan
								// view.
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//横架材
						//==================================================================
						case _GIRDER:
							// Girders in this section follow the column steps but take the
							// last_f_* section and ids. Their type is set from the heights in the
							// same way.
							if(mouse_selected)
							{
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								FrameX1[f_Inc]=last_sx;
								FrameZ1[f_Inc]=last_sy;
								FrameY1[f_Inc]=view_y;
								FrameX2[f_Inc]=di;
								FrameZ2[f_Inc]=ei;
								FrameY2[f_Inc]=view_y;
								//部材要素種別
								if(FrameZ1[f_Inc]==FrameZ2[f_Inc])
									frameElementType[f_Inc]=2;
								else
									frameElementType[f_Inc]=1;

								//始点座標＝終点座標はキャンセル
								if((FrameX1[f_Inc]-FrameX2[f_Inc])*(FrameX1[f_Inc]-FrameX2[f_Inc])+(FrameZ1[f_Inc]-FrameZ2[f_Inc])*(FrameZ1[f_Inc]-FrameZ2[f_Inc]) > 0.0001)
                                {
									// For a kept girder, the section and sub ids come from the
									// last_f_* values, whatever the level.
									FrameWidth[f_Inc]=last_f_b;
									FrameHeight[f_Inc]=last_f_h;
									f_ParmID[f_Inc]=last_f_ParmID;
									f_SParmID1[f_Inc]=last_f_SParmID1;
									f_SParmID2[f_Inc]=last_f_SParmID2;
									selected_N=f_Inc;
									mouse_selected=false;
									past_maked_element=_GIRDER;
									past_maked_N=f_Inc;
									undoState=2;
								}
								else
                                {
									f_exist[f_Inc]=false;
									f_Inc=f_Inc-1;
								}
		
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//筋かい
						//==================================================================
						case _SPRING:
							// The brace is committed first, then rolled back if its two heights
							// differ by less than 0.001, so a brace here must span vertically. Its
							// X extent is not tested.
							if(mouse_selected)
							{
								b_Inc=b_Inc+1;
								b_exist[b_Inc]=true;
								b_x1[b_Inc]=last_sx;
								b_z1[b_Inc]=last_sy;
								b_y1[b_Inc]=view_y;
								b_x2[b_Inc]=di;
								b_z2[b_Inc]=ei;
								b_y2[b_Inc]=view_y;

								b_ParmID[b_Inc]=last_b_ParmID;
								selected_N=b_Inc;
								mouse_selected=false;

								// On rollback, the counter steps back and selected_N returns to 0.
								// Undo state is only recorded for a kept brace.
								if(Math.Abs(b_z1[b_Inc]-b_z2[b_Inc]) < 0.001)
								{
									b_Inc=b_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_SPRING;
									past_maked_N=b_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;

						//=================================================================
						//壁2
						//==================================================================
						case _PANEL2:
							// _PANEL2 in this section follows the brace rule: it is rejected when
							// flat in height.
							if(mouse_selected)
							{
								w2_Inc=w2_Inc+1;
								w2_exist[w2_Inc]=true;
								SecondWallX1[w2_Inc]=last_sx;
								w2_z1[w2_Inc]=last_sy;
								SecondWallY1[w2_Inc]=view_y;
								SecondWallX2[w2_Inc]=di;
								w2_z2[w2_Inc]=ei;
								SecondWallY2[w2_Inc]=view_y;

								w2_ParmID[w2_Inc]=last_w2_ParmID;
								selected_N=w2_Inc;
								mouse_selected=false;

	
								if(Math.Abs(w2_z1[w2_Inc]-w2_z2[w2_Inc]) < 0.001)
								{
									w2_Inc=w2_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL2;
									past_maked_N=w2_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;

						//=================================================================
						//露天壁
						//=================================================================
						case _FPANEL:
							// Open wall members have no check here either, so any two snapped
							// points make one.
							if(mouse_selected)
							{
								s_Inc++;
								s_exist[s_Inc]=true;
								s_x1[s_Inc]=last_sx;
								s_z1[s_Inc]=last_sy;
								s_y1[s_Inc]=view_y;
								s_x2[s_Inc]=di;
								s_z2[s_Inc]=ei;
								s_y2[s_Inc]=view_y;
	
								selected_N=s_Inc;
								mouse_selected=false;

								past_maked_element=_FPANEL;
								past_maked_N=s_Inc;
								undoState=2;
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;
			
						//=================================================================
						//任意バネ
						//=================================================================
						case _ARC_SPRING:
							// This is the plan-view point-spring linking, with one difference
							// below: at height 0 a point spring is kept even with fewer than two
							// matches.
							if(mouse_selected)
							{
								a_Inc=a_Inc+1;
								a_exist[a_Inc]=true;
								AuxX1[a_Inc]=last_sx;
								a_z1[a_Inc]=last_sy;
								AuxY1[a_Inc]=view_y;
								AuxX2[a_Inc]=di;
								a_z2[a_Inc]=ei;
								AuxY2[a_Inc]=view_y;

								a_ParmID[a_Inc]=last_a_ParmID;

								selected_N=a_Inc;
								mouse_selected=false;

								past_maked_element=_ARC_SPRING;
								past_maked_N=a_Inc;
								undoState=2;

								if(Math.Sqrt((AuxX2[a_Inc]-AuxX1[a_Inc])*(AuxX2[a_Inc]-AuxX1[a_Inc])
								+(AuxY2[a_Inc]-AuxY1[a_Inc])*(AuxY2[a_Inc]-AuxY1[a_Inc])
								+(a_z2[a_Inc]-a_z1[a_Inc])*(a_z2[a_Inc]-a_z1[a_Inc]))<0.0001)
								{
								//始点・終点の要素を探す
								a_e1[a_Inc]=0;
								a_e2[a_Inc]=0;
								select_Inc=0;
								for(a=1;a<a_Inc;a++)
                                {
									// The filter is the same as in the plan view: only existing
									// springs of nonzero length are compared with the new point.
									if(a_exist[a])
										if((AuxX2[a]-AuxX1[a])*(AuxX2[a]-AuxX1[a])
										+(AuxY2[a]-AuxY1[a])*(AuxY2[a]-AuxY1[a])
										+(a_z2[a]-a_z1[a])*(a_z2[a]-a_z1[a])>0.0001)
									{

									
									
									//a要素の始点が任意バネ始点と一致する時
									if(( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])<0.00001)
                                        {
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
										}
									//a要素の終点が任意バネ始点と一致する時
									if(( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])<0.00001)
                                        {
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
										}
								
							}
							}
								//片方取れない時
								if(a_e2[a_Inc]==0)
									{
									// A point spring at height 0, within 0.00001, is kept with
									// a_e2 0, and a 0 entry is appended to select_Spr, raising
									// select_Inc. At any other height it is discarded.
									if(Math.Abs(a_z1[a_Inc])< 0.00001)
										{
											a_e2[a_Inc]=0;
											select_Inc++;
											select_Spr[select_Inc]=0;
										}
									else 
										{
										 a_exist[a_Inc]=false;
                                         a_Inc--;
										}
                                    }
								
								//三点選択画面
								if(select_Inc>2)
									{
                                    if (spr_select.Visible == false)
                                    {
                                        spr_select.ShowDialog(this);
                                        spr_select.BringToFront();
                                    }
								}
							}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//壁
						//=================================================================
						case _PANEL:
							// Walls here follow the brace rule: the record is committed, then
							// removed if both heights are within 0.001.
							if(mouse_selected)
							{
								w_Inc=w_Inc+1;
								w_exist[w_Inc]=true;
								WallX1[w_Inc]=last_sx;
								w_z1[w_Inc]=last_sy;
								WallY1[w_Inc]=view_y;
								WallX2[w_Inc]=di;
								w_z2[w_Inc]=ei;
								WallY2[w_Inc]=view_y;
								w_ParmID[w_Inc]=last_w_ParmID;
								selected_N=w_Inc;
								mouse_selected=false;
								if(Math.Abs(w_z1[w_Inc]-w_z2[w_Inc]) < 0.001)
								{
									w_Inc=w_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL;
									past_maked_N=w_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;

						//=================================================================
						//制振壁
						//=================================================================
						case _DAMPER:
							// Dampers use the same vertical-span rule as braces and walls in this
							// section.
							if(mouse_selected)
							{
								d_Inc=d_Inc+1;
								d_exist[d_Inc]=true;
								DoorX1[d_Inc]=last_sx;
								d_z1[d_Inc]=last_sy;
								DoorY1[d_Inc]=view_y;
								DoorX2[d_Inc]=di;
								d_z2[d_Inc]=ei;
								DoorY2[d_Inc]=view_y;
	
								d_ParmID[d_Inc]=last_d_ParmID;
								selected_N=d_Inc;
								mouse_selected=false;
								if(Math.Abs(d_z1[d_Inc]-d_z2[d_Inc]) < 0.001)
								{
									d_Inc=d_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_DAMPER;
									past_maked_N=d_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;

						//=================================================================
						//壁3
						//=================================================================
						case _PANEL3:
							// _PANEL3 uses the same vertical-span rule, on the Third* and w3_*
							// arrays.
							if(mouse_selected)
							{
								w3_Inc=w3_Inc+1;
								w3_exist[w3_Inc]=true;
								ThirdWallX1[w3_Inc]=last_sx;
								w3_z1[w3_Inc]=last_sy;
								ThirdWallY1[w3_Inc]=view_y;
								ThirdWallX2[w3_Inc]=di;
								w3_z2[w3_Inc]=ei;
								ThirdWallY2[w3_Inc]=view_y;
								w3_ParmID[w3_Inc]=last_w3_ParmID;
								selected_N=w3_Inc;
								mouse_selected=false;
								if(Math.Abs(w3_z1[w3_Inc]-w3_z2[w3_Inc]) < 0.001)
								{
									w3_Inc=w3_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL3;
									past_maked_N=w3_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;
							}
							break;
						

		
						}
						}
							}
						else
						{
						// Without Ctrl the pick starts empty. With Ctrl, a miss keeps the previous
						// selected_N.
						if((Control.ModifierKeys & Keys.Control)!=Keys.Control)
							selected_N=0;
						//入力モード以外 マウスで選択する部材

						//この要素以外ならば、選択画像を消す。



						switch(element)
						{
						
						//=================================================================
						//柱・横架材
						//==================================================================
						case _COLUMN:
						case _GIRDER:
							// Columns and girders share this test, since both show as lines in a
							// section. Only frames in the section plane count, with both ends
							// within 0.001 of view_y.
							for(a=1;a<=f_Inc;a=a+1)
							{
								if(f_exist[a] & System.Math.Abs(FrameY1[a]-view_y)<0.001
									& System.Math.Abs(FrameY2[a]-view_y)<0.001)
								{
									// A frame flat in height is hit along its line, with height
									// taking the place of plan Y on screen.
									if(FrameZ1[a]==FrameZ2[a])
									{
										//柱の幅と同じの時
										
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(FrameZ1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(FrameX1[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameX2[a]*view_size)) | (e.X > PixelOriginX + (int)(FrameX2[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameX1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									else if(FrameX1[a]==FrameX2[a])
									{
										// A vertical frame, with both ends at one X, is hit within
										// 20 px of its screen column and between its two heights.
										if(System.Math.Abs(e.X - PixelOriginX - (int)(FrameX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size)) | (e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									}
									else
									{
										// A frame slanted in X–Z is hit anywhere in its screen
										// rectangle.
										if((e.X > PixelOriginX + (int)(FrameX1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size))
										| (e.X > PixelOriginX + (int)(FrameX1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameX2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
					}
							}
							break;

						//=================================================================
						//任意バネ
						//==================================================================
						case _ARC_SPRING:
							// Springs use the frame tests, limited to those lying in the section
							// plane at view_y.
							for(a=1;a<=a_Inc;a=a+1)
							{
								if(a_exist[a] & System.Math.Abs(AuxY1[a]-view_y)<0.001
									& System.Math.Abs(AuxY2[a]-view_y)<0.001)
								{
									if(a_z1[a]== a_z2[a])
									{
										//柱の幅と同じの時
										
										if(System.Math.Abs(e.Y - PixelOriginY + (int)(a_z1[a]*view_size))< 20
											& ((e.X > PixelOriginX + (int)(AuxX1[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxX2[a]*view_size)) | (e.X > PixelOriginX + (int)(AuxX2[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxX1[a]*view_size))))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									else if(AuxX1[a]==AuxX2[a])
									{
										if(System.Math.Abs(e.X - PixelOriginX - (int)(AuxX1[a]*view_size))< 20
											& ((e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size)) | (e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size))))
										{
											//画像の変更
											select_element(a);
											break;
										}
									}
									else
									{
										if((e.X > PixelOriginX + (int)(AuxX1[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX2[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX2[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX1[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX2[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX1[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size))
										| (e.X > PixelOriginX + (int)(AuxX1[a]*view_size))&(e.X < PixelOriginX + (int)(AuxX2[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size)))
										{
										//画像の変更
										select_element(a);
										break;
										}
									}
									}
							}
							break;
						//=================================================================
						//壁
						//==================================================================
						
						case _PANEL:
							// Walls in the section plane are hit anywhere inside the rectangle of
							// their X and height extents.
							for(a=1;a<=w_Inc;a=a+1)
							{
								if(w_exist[a] & System.Math.Abs(WallY1[a]-view_y)<0.001
									& System.Math.Abs(WallY2[a]-view_y)<0.001)
								{
									if((e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX2[a]*view_size))&(e.X < PixelOriginX + (int)(WallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(WallX1[a]*view_size))&(e.X < PixelOriginX + (int)(WallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
						}
							break;

						//=================================================================
						//筋かい
						//==================================================================
						case _SPRING:
							// Braces in the section plane are hit by rectangle only, so a brace
							// with equal ends on one axis spans no area and cannot be hit.
							for(a=1;a<=b_Inc;a=a+1)
							{
								if(b_exist[a] & System.Math.Abs(b_y1[a]-view_y)<0.001
									& System.Math.Abs(b_y2[a]-view_y)<0.001)
								{
									if((e.X > PixelOriginX + (int)(b_x1[a]*view_size))&(e.X < PixelOriginX + (int)(b_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(b_x2[a]*view_size))&(e.X < PixelOriginX + (int)(b_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(b_x2[a]*view_size))&(e.X < PixelOriginX + (int)(b_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(b_x1[a]*view_size))&(e.X < PixelOriginX + (int)(b_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
						}
							break;

						//=================================================================
						//壁2
						//==================================================================
						
						case _PANEL2:
							// _PANEL2 members in the section plane use the same rectangle test as
							// walls.
							for(a=1;a<=w2_Inc;a=a+1)
							{
								if(w2_exist[a] & System.Math.Abs(SecondWallY1[a]-view_y)<0.001
									& System.Math.Abs(SecondWallY2[a]-view_y)<0.001)
								{

									if((e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(SecondWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
						}
							break;

						//=================================================================
						//露天壁
						//==================================================================
						case _FPANEL:
							// Open wall members in the section plane use the rectangle test.
							for(a=1;a<=s_Inc;a=a+1)
							{
								if(s_exist[a] & System.Math.Abs(s_y1[a]-view_y)<0.001
									& System.Math.Abs(s_y2[a]-view_y)<0.001)
								{
									if((e.X > PixelOriginX + (int)(s_x1[a]*view_size))&(e.X < PixelOriginX + (int)(s_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(s_x2[a]*view_size))&(e.X < PixelOriginX + (int)(s_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(s_x2[a]*view_size))&(e.X < PixelOriginX + (int)(s_x1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(s_x1[a]*view_size))&(e.X < PixelOriginX + (int)(s_x2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
							}
						}
							break;

						//=================================================================
						//ベースライン
						//==================================================================
						case _BASELINE:
							// In this section, baseX lines give base_direction 0 and baseZ lines
							// give 2.
							for(a=1;a<=baseXCount;a=a+1)
							{
								if(System.Math.Abs(e.X - PixelOriginX - (int)(baseX[a]*view_size))<10)
								{
								selected_N=a;
								base_direction=0;
								break;
								}
							}
							// Height lines are tested second and override an X-line hit near a
							// crossing.
							for(a=1;a<=baseZCount;a=a+1)
							{
								if(System.Math.Abs(PixelOriginY - e.Y - (int)(baseZ[a]*view_size))<10)
								{
								selected_N=a;
								base_direction=2;
								break;
								}
							}
							break;

						//=================================================================
						//制振壁
						//==================================================================
						case _DAMPER:
							// Dampers in the section plane use the rectangle test, without the 25
							// px shifts of the plan view.
							for(a=1;a<=d_Inc;a=a+1)
							{
								if(d_exist[a] & System.Math.Abs(DoorY1[a]-view_y)<0.001
									& System.Math.Abs(DoorY2[a]-view_y)<0.001)
								{
									if((e.X > PixelOriginX + (int)(DoorX1[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX2[a]*view_size))&(e.Y > PixelOriginY - (int)(d_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(d_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(DoorX2[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX1[a]*view_size))&(e.Y > PixelOriginY - (int)(d_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(d_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(DoorX2[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX1[a]*view_size))&(e.Y > PixelOriginY - (int)(d_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(d_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(DoorX1[a]*view_size))&(e.X < PixelOriginX + (int)(DoorX2[a]*view_size))&(e.Y > PixelOriginY - (int)(d_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(d_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
							}
							break;

						//=================================================================
						//壁3
						//==================================================================
						case _PANEL3:
							// _PANEL3 members in the section plane use the rectangle test.
							for(a=1;a<=w3_Inc;a=a+1)
							{
								if(w3_exist[a] & System.Math.Abs(ThirdWallY1[a]-view_y)<0.001
									& System.Math.Abs(ThirdWallY2[a]-view_y)<0.001)
								{
									if((e.X > PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(ThirdWallX1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallX2[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
							}
							break;

						}
					}
					}
					//側面図でのマウスクリック
					else if(view_mode==2)
					{
					//左クリックで位置を決めるとき
					if(make)
					{
					// In the Y–Z section the screen X axis carries model Y. Candidates pair baseY
					// with baseZ and, with module snapping, baseY with the floor levels.
					if(base_select)
							{
							
							for(a=1;a<=baseYCount;a=a+1)
							{
							for(c=1;c<=baseZCount;c=c+1)
							{
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseY[a]*view_size*100)) <= ai &
								System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[c]*view_size*100)) <= bi
								)
								{
								di = baseY[a];
								ei = baseZ[c];
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseY[a]*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[c]*view_size*100));
								check=true;
								}
							}
							if(module_select)
							{
							// Floor levels 0 to floor_number are tried against the current baseY
							// line.
							for(c=0;c<=floor_number;c++)
							{
							if(System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseY[a]*view_size*100)) <= ai &
								System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[c]*view_size*100)) <= bi
								)
								{
								di = baseY[a];
								ei = w_floor[c];
								ai = System.Math.Abs((e.X - PixelOriginX+5)*100 - (int)(baseY[a]*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[c]*view_size*100));
								check=true;
								}
							}
							}
							}

							// Inside base_select, the half-module grid on Y is paired with each
							// baseZ line.
							if(module_select)
							{
							for(a=1;a<=baseZCount;a=a+1)
							{

							if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
								& System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[a]*view_size*100)) <= bi
								)
								{
								di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
								ei=baseZ[a];
								ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
								bi = System.Math.Abs((-e.Y + PixelOriginY+5) *100- (int)(baseZ[a]*view_size*100));
								check=true;
								}
							}
							}
							}

							// The half-module grid on Y is paired with every floor level, whatever
							// base_select is.
							if(module_select)
							{
							for(a=0;a<=floor_number;a=a+1)
							{
								if(((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100)) <= ai
									& System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[a]*view_size*100)) <= bi
									)
									{
									di =((e.X - PixelOriginX+10)*100 /  (int)(module/2*view_size*100))*module/2;
									ei = w_floor[a];
									ai = ((e.X - PixelOriginX+10)*100 %  (int)(module/2*view_size*100));
									bi = System.Math.Abs((-e.Y + PixelOriginY+10) *100- (int)(w_floor[a]*view_size*100));
									check=true;
									}
							}
							}
							// _BASELINE input only opens the base-line form here as well.
							if(element==_BASELINE)
							{
								base_input=true;
								if(!input_baseline.Visible)
								{
									input_baseline.TopMost = true;
									input_baseline.ShowDialog(this);;
								}
							}
						//キャッチ可能のとき
						selected_N=0;

						// A member is built only from a snapped point. The switch mirrors the X–Z
						// section with the Y and X roles swapped.
						if(check)
						{
						switch(element)
						{
					
						//=================================================================
						//柱
						//==================================================================
						case _COLUMN:
							if(mouse_selected)
							{
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								// last_sx and di are model Y values in this view and go into the Y
								// fields. X is fixed at view_x for both ends.
								FrameY1[f_Inc]=last_sx;
								FrameZ1[f_Inc]=last_sy;
								FrameX1[f_Inc]=view_x;
								FrameY2[f_Inc]=di;
								FrameZ2[f_Inc]=ei;
								FrameX2[f_Inc]=view_x;
								//部材要素種別
								if(FrameZ1[f_Inc]==FrameZ2[f_Inc])
									frameElementType[f_Inc]=2;
								else
									frameElementType[f_Inc]=1;

								//始点座標＝終点座標はキャンセル
								if((FrameY1[f_Inc]-FrameY2[f_Inc])*(FrameY1[f_Inc]-FrameY2[f_Inc])+(FrameZ1[f_Inc]-FrameZ2[f_Inc])*(FrameZ1[f_Inc]-FrameZ2[f_Inc]) > 0.0001)
									{
									FrameWidth[f_Inc]=last_c_b;
									FrameHeight[f_Inc]=last_c_h;
									f_ParmID[f_Inc]=last_c_ParmID;
									f_SParmID1[f_Inc]=last_c_SParmID1;
									f_SParmID2[f_Inc]=last_c_SParmID2;
									selected_N=f_Inc;
									mouse_selected=false;
									past_maked_element=_COLUMN;
									past_maked_N=f_Inc;
									undoState=2;
                                    }
								else
								{
									f_exist[f_Inc]=false;
									f_Inc=f_Inc-1;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//横架材
						//==================================================================
						case _GIRDER:
							// Girders follow the column steps with the last_f_* section and ids,
							// and their length is measured on Y and Z.
							if(mouse_selected)
							{
								f_Inc=f_Inc+1;
								f_exist[f_Inc]=true;
								FrameY1[f_Inc]=last_sx;
								FrameZ1[f_Inc]=last_sy;
								FrameX1[f_Inc]=view_x;
								FrameY2[f_Inc]=di;
								FrameZ2[f_Inc]=ei;
								FrameX2[f_Inc]=view_x;
								//部材要素種別
								if(FrameZ1[f_Inc]==FrameZ2[f_Inc])
									frameElementType[f_Inc]=2;
								else
									frameElementType[f_Inc]=1;

								//始点座標＝終点座標はキャンセル
								if((FrameY1[f_Inc]-FrameY2[f_Inc])*(FrameY1[f_Inc]-FrameY2[f_Inc])+(FrameZ1[f_Inc]-FrameZ2[f_Inc])*(FrameZ1[f_Inc]-FrameZ2[f_Inc]) > 0.0001)
                                {
									FrameWidth[f_Inc]=last_f_b;
									FrameHeight[f_Inc]=last_f_h;
									f_ParmID[f_Inc]=last_f_ParmID;
									f_SParmID1[f_Inc]=last_f_SParmID1;
									f_SParmID2[f_Inc]=last_f_SParmID2;
									selected_N=f_Inc;
									mouse_selected=false;
									past_maked_element=_GIRDER;
									past_maked_N=f_Inc;
									undoState=2;
								}
								else
                                {
									f_exist[f_Inc]=false;
									f_Inc=f_Inc-1;
								}
		
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;
		
						//=================================================================
						//任意バネ
						//==================================================================
						case _ARC_SPRING:
							// This follows the plan-view point-spring rule, with the same height-0
							// exception as the X–Z section.
							if(mouse_selected)
							{
								a_Inc=a_Inc+1;
								a_exist[a_Inc]=true;
								AuxY1[a_Inc]=last_sx;
								a_z1[a_Inc]=last_sy;
								AuxX1[a_Inc]=view_x;
								AuxY2[a_Inc]=di;
								a_z2[a_Inc]=ei;
								AuxX2[a_Inc]=view_x;

								a_ParmID[a_Inc]=last_a_ParmID;

								selected_N=a_Inc;
								mouse_selected=false;

								past_maked_element=_ARC_SPRING;
								past_maked_N=a_Inc;
								undoState=2;

								// The new spring is a point when both clicks snapped to the same
								// Y–Z point, since X is view_x at both ends.
								if(Math.Sqrt((AuxX2[a_Inc]-AuxX1[a_Inc])*(AuxX2[a_Inc]-AuxX1[a_Inc])
								+(AuxY2[a_Inc]-AuxY1[a_Inc])*(AuxY2[a_Inc]-AuxY1[a_Inc])
								+(a_z2[a_Inc]-a_z1[a_Inc])*(a_z2[a_Inc]-a_z1[a_Inc]))<0.0001)
								{
								//始点・終点の要素を探す
								a_e1[a_Inc]=0;
								a_e2[a_Inc]=0;
								select_Inc=0;
								for(a=1;a<a_Inc;a++)
                                {
									if(a_exist[a])
										if((AuxX2[a]-AuxX1[a])*(AuxX2[a]-AuxX1[a])
										+(AuxY2[a]-AuxY1[a])*(AuxY2[a]-AuxY1[a])
										+(a_z2[a]-a_z1[a])*(a_z2[a]-a_z1[a])>0.0001)
									{

									
									
									//a要素の始点が任意バネ始点と一致する時
									if(( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxX1[a]-AuxX1[a_Inc])*( AuxX1[a]-AuxX1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( AuxY1[a]-AuxY1[a_Inc])*( AuxY1[a]-AuxY1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])
										+( a_z1[a]-a_z1[a_Inc])*( a_z1[a]-a_z1[a_Inc])<0.00001)
                                        {
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=a;
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=a;
											}
										}
									//a要素の終点が任意バネ始点と一致する時
									if(( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxX2[a]-AuxX1[a_Inc])*( AuxX2[a]-AuxX1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( AuxY2[a]-AuxY1[a_Inc])*( AuxY2[a]-AuxY1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])
										+( a_z2[a]-a_z1[a_Inc])*( a_z2[a]-a_z1[a_Inc])<0.00001)
                                        {
										if(a_e1[a_Inc]==0)
											{
											a_e1[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else if(a_e2[a_Inc]==0)
											{
											a_e2[a_Inc]=-a;
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
											else
											{
											select_Inc++;
											select_Spr[select_Inc]=-a;
											}
										}
								
							                    }
							}
								//片方取れない時
								if(a_e2[a_Inc]==0)
									{
									// At height 0 a single-match point spring is kept with a 0
									// entry. Elsewhere it is removed.
									if(Math.Abs(a_z1[a_Inc])< 0.00001)
										{
											a_e2[a_Inc]=0;
											select_Inc++;
											select_Spr[select_Inc]=0;
										}
									else 
										{
										 a_exist[a_Inc]=false;
                                         a_Inc--;
										}
                                    }
								
								//三点選択画面
								if(select_Inc>2)
									{
                                    if (spr_select.Visible == false)
                                    {
                                        spr_select.ShowDialog(this);
                                        spr_select.BringToFront();
                                    }
								}
							}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//壁
						//==================================================================
						case _PANEL:
							// Walls in the Y–Z section are committed, then removed when both
							// heights match within 0.001.
							if(mouse_selected)
							{
								w_Inc=w_Inc+1;
								w_exist[w_Inc]=true;
								WallY1[w_Inc]=last_sx;
								w_z1[w_Inc]=last_sy;
								WallX1[w_Inc]=view_x;
								WallY2[w_Inc]=di;
								w_z2[w_Inc]=ei;
								WallX2[w_Inc]=view_x;

								w_ParmID[w_Inc]=last_w_ParmID;
								selected_N=w_Inc;
								mouse_selected=false;
								if(Math.Abs(w_z1[w_Inc]-w_z2[w_Inc]) < 0.001)
								{
									w_Inc=w_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL;
									past_maked_N=w_Inc;
									undoState=2;
								}
								
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//筋かい
						//=================================================================
						case _SPRING:
							// Braces in the Y–Z section must differ in height by at least 0.001 to
							// be kept.
							if(mouse_selected)
							{
								b_Inc=b_Inc+1;
								b_exist[b_Inc]=true;
								b_y1[b_Inc]=last_sx;
								b_z1[b_Inc]=last_sy;
								b_x1[b_Inc]=view_x;
								b_y2[b_Inc]=di;
								b_z2[b_Inc]=ei;
								b_x2[b_Inc]=view_x;
	
								b_ParmID[b_Inc]=last_b_ParmID;
								selected_N=b_Inc;
								mouse_selected=false;
								if(Math.Abs(b_z1[b_Inc]-b_z2[b_Inc]) < 0.001)
								{
									b_Inc=b_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_SPRING;
									past_maked_N=b_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//壁2
						//==================================================================
						case _PANEL2:
							// _PANEL2 members here use the same vertical-span rule.
							if(mouse_selected)
							{
								w2_Inc=w2_Inc+1;
								w2_exist[w2_Inc]=true;
								SecondWallY1[w2_Inc]=last_sx;
								w2_z1[w2_Inc]=last_sy;
								SecondWallX1[w2_Inc]=view_x;
								SecondWallY2[w2_Inc]=di;
								w2_z2[w2_Inc]=ei;
								SecondWallX2[w2_Inc]=view_x;

								w2_ParmID[w2_Inc]=last_w2_ParmID;
								selected_N=w2_Inc;
								mouse_selected=false;
								if(Math.Abs(w2_z1[w2_Inc]-w2_z2[w2_Inc]) < 0.001)
								{
									w2_Inc=w2_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL2;
									past_maked_N=w2_Inc;
									undoState=2;
								}
								
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//露天壁
						//=================================================================
						case _FPANEL:
							// Open wall members are kept unconditionally, as in the other views.
							if(mouse_selected)
							{
								s_Inc++;
								s_exist[s_Inc]=true;
								s_y1[s_Inc]=last_sx;
								s_z1[s_Inc]=last_sy;
								s_x1[s_Inc]=view_x;
								s_y2[s_Inc]=di;
								s_z2[s_Inc]=ei;
								s_x2[s_Inc]=view_x;
	
								selected_N=s_Inc;
								mouse_selected=false;


								past_maked_element=_FPANEL;
								past_maked_N=s_Inc;
								undoState=2;
							
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;

						//=================================================================
						//制振壁
						//=================================================================
						case _DAMPER:
							// Dampers here follow the vertical-span rule.
							if(mouse_selected)
							{
								d_Inc=d_Inc+1;
								d_exist[d_Inc]=true;
								DoorY1[d_Inc]=last_sx;
								d_z1[d_Inc]=last_sy;
								DoorX1[d_Inc]=view_x;
								DoorY2[d_Inc]=di;
								d_z2[d_Inc]=ei;
								DoorX2[d_Inc]=view_x;
	
								d_ParmID[d_Inc]=last_d_ParmID;
								selected_N=d_Inc;
								mouse_selected=false;
								if(Math.Abs(d_z1[d_Inc]-d_z2[d_Inc]) < 0.001)
								{
									d_Inc=d_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_DAMPER;
									past_maked_N=d_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;
		
						//=================================================================
						//壁3
						//==================================================================
						case _PANEL3:
							// _PANEL3 members here follow the vertical-span rule.
							if(mouse_selected)
							{
								w3_Inc=w3_Inc+1;
								w3_exist[w3_Inc]=true;
								ThirdWallY1[w3_Inc]=last_sx;
								w3_z1[w3_Inc]=last_sy;
								ThirdWallX1[w3_Inc]=view_x;
								ThirdWallY2[w3_Inc]=di;
								w3_z2[w3_Inc]=ei;
								ThirdWallX2[w3_Inc]=view_x;

								w3_ParmID[w3_Inc]=last_w3_ParmID;
								selected_N=w3_Inc;
								mouse_selected=false;
								if(Math.Abs(w3_z1[w3_Inc]-w3_z2[w3_Inc]) < 0.001)
								{
									w3_Inc=w3_Inc-1;
									selected_N=0;
								}
								else
								{
									past_maked_element=_PANEL3;
									past_maked_N=w3_Inc;
									undoState=2;
								}
							}
							else
							{
								mouse_selected=true;
								last_x=e.X;
								last_y=e.Y;
								last_sx=di;
								last_sy=ei;
								movingStartFloor=a;

							}
							break;
						
						}
						}
					}
					else
					{
					//=========================================================================
					//選択モード
					//=========================================================================

						//この要素以外は非表示
						if((Control.ModifierKeys & Keys.Control)!=Keys.Control)
							selected_N=0;

					// Selection in the Y–Z section mirrors the X–Z section, with model Y on the
					// screen X axis.
					switch(element)
					{
					//=================================================================
					//柱・横架材
					//==================================================================
					case _COLUMN:
					case _GIRDER:
						for(a=1;a<=f_Inc;a=a+1)
						{
							// Only frames in the plane X = view_x count, with both ends within
							// 0.001.
							if(f_exist[a] & System.Math.Abs(FrameX1[a]-view_x)<0.001
								& System.Math.Abs(FrameX2[a]-view_x)<0.001)
							{
								// A frame flat in height is hit within 20 px of its height row and
								// strictly between its Y ends.
								if(FrameZ1[a]==FrameZ2[a])
								{
									//柱の幅と同じの時
									
									if(System.Math.Abs(e.Y - PixelOriginY + (int)(FrameZ1[a]*view_size))< 20
										& ((e.X > PixelOriginX + (int)(FrameY1[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameY2[a]*view_size)) | (e.X > PixelOriginX + (int)(FrameY2[a]*view_size)) & (e.X < PixelOriginX + (int)(FrameY1[a]*view_size))))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								else if(FrameY1[a]==FrameY2[a])
								{
									// A vertical frame is hit within 20 px of its Y column and
									// between its heights.
									if(System.Math.Abs(e.X - PixelOriginX - (int)(FrameY1[a]*view_size))< 20
										& ((e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size)) | (e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size))))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								else
								{
									// A slanted frame is hit inside its Y–Z screen rectangle.
									if((e.X > PixelOriginX + (int)(FrameY1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameY2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size))
									| (e.X > PixelOriginX + (int)(FrameY2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameY1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size))
									| (e.X > PixelOriginX + (int)(FrameY2[a]*view_size))&(e.X < PixelOriginX + (int)(FrameY1[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ1[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ2[a]*view_size))
									| (e.X > PixelOriginX + (int)(FrameY1[a]*view_size))&(e.X < PixelOriginX + (int)(FrameY2[a]*view_size))&(e.Y > PixelOriginY - (int)(FrameZ2[a]*view_size)) & (e.Y < PixelOriginY - (int)(FrameZ1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
							}
						}
						break;

					//=================================================================
					//任意バネ
					//==================================================================
					case _ARC_SPRING:
						// Springs lying in the plane X = view_x use the frame tests.
						for(a=1;a<=a_Inc;a=a+1)
						{
							if(a_exist[a] & System.Math.Abs(AuxX1[a]-view_x)<0.001
								& System.Math.Abs(AuxX2[a]-view_x)<0.001)
							{
								if(a_z1[a]== a_z2[a] )
								{
									//柱の幅と同じの時
									
									if(System.Math.Abs(e.Y - PixelOriginY + (int)(a_z1[a]*view_size))< 20
										& ((e.X > PixelOriginX + (int)(AuxY1[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxY2[a]*view_size)) | (e.X > PixelOriginX + (int)(AuxY2[a]*view_size)) & (e.X < PixelOriginX + (int)(AuxY1[a]*view_size))))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								else if(AuxY1[a]==AuxY2[a])
								{
									if(System.Math.Abs(e.X - PixelOriginX - (int)(AuxY1[a]*view_size))< 20
										& ((e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size)) | (e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size))))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								else
								{
									if((e.X > PixelOriginX + (int)((AuxY1[a])*view_size))&(e.X < PixelOriginX + (int)(AuxY2[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)((AuxY2[a])*view_size))&(e.X < PixelOriginX + (int)(AuxY1[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size))
									| (e.X > PixelOriginX + (int)((AuxY2[a])*view_size))&(e.X < PixelOriginX + (int)(AuxY1[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z2[a]*view_size))
									| (e.X > PixelOriginX + (int)(AuxY1[a]*view_size))&(e.X < PixelOriginX + (int)(AuxY2[a]*view_size))&(e.Y > PixelOriginY - (int)(a_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(a_z1[a]*view_size)))
									{
										//画像の変更
										select_element(a);
										break;
									}
								}
								}
						}
						break;
					//=================================================================
					//壁
					//==================================================================
					
					case _PANEL:
						// Walls are hit anywhere inside their Y–Z rectangle.
						for(a=1;a<=w_Inc;a=a+1)
						{
							if(w_exist[a] & System.Math.Abs(WallX1[a]-view_x)<0.001
								& System.Math.Abs(WallX2[a]-view_x)<0.001)
							{
								if((e.X > PixelOriginX + (int)(WallY1[a]*view_size))&(e.X < PixelOriginX + (int)(WallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(WallY2[a]*view_size))&(e.X < PixelOriginX + (int)(WallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z1[a]*view_size))
								| (e.X > PixelOriginX + (int)(WallY2[a]*view_size))&(e.X < PixelOriginX + (int)(WallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(WallY1[a]*view_size))&(e.X < PixelOriginX + (int)(WallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w_z1[a]*view_size)))
								{
									//画像の変更
									select_element(a);
									break;
								}
							}
						}
						break;

					//=================================================================
					//筋かい
					//==================================================================
					case _SPRING:
						// Braces in this plane are hit by rectangle only.
						for(a=1;a<=b_Inc;a=a+1)
						{
							if(b_exist[a] & System.Math.Abs(b_x1[a]-view_x)<0.001
								& System.Math.Abs(b_x2[a]-view_x)<0.001)
							{
								if((e.X > PixelOriginX + (int)(b_y1[a]*view_size))&(e.X < PixelOriginX + (int)(b_y2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(b_y2[a]*view_size))&(e.X < PixelOriginX + (int)(b_y1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z1[a]*view_size))
								| (e.X > PixelOriginX + (int)(b_y2[a]*view_size))&(e.X < PixelOriginX + (int)(b_y1[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(b_y1[a]*view_size))&(e.X < PixelOriginX + (int)(b_y2[a]*view_size))&(e.Y > PixelOriginY - (int)(b_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(b_z1[a]*view_size)))
								{
									//画像の変更
									select_element(a);
									break;
								}
							}
						}
						break;

					//=================================================================
					//壁2
					//==================================================================
					
					case _PANEL2:
						for(a=1;a<=w2_Inc;a=a+1)
						{
							if(w2_exist[a] & System.Math.Abs(SecondWallX1[a]-view_x)<0.001
								& System.Math.Abs(SecondWallX2[a]-view_x)<0.001)
							{

								if((e.X > PixelOriginX + (int)(SecondWallY1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(SecondWallY2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z1[a]*view_size))
								| (e.X > PixelOriginX + (int)(SecondWallY2[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(SecondWallY1[a]*view_size))&(e.X < PixelOriginX + (int)(SecondWallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w2_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w2_z1[a]*view_size)))
								{
									//画像の変更
									select_element(a);
									break;
								}
							}
						}
						break;

					//=================================================================
					//露天壁
					//==================================================================
					case _FPANEL:
						for(a=1;a<=s_Inc;a=a+1)
						{
							if(s_exist[a] & System.Math.Abs(s_x1[a]-view_x)<0.001
								& System.Math.Abs(s_x2[a]-view_x)<0.001)
							{
								if((e.X > PixelOriginX + (int)(s_y1[a]*view_size))&(e.X < PixelOriginX + (int)(s_y2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(s_y2[a]*view_size))&(e.X < PixelOriginX + (int)(s_y1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z1[a]*view_size))
								| (e.X > PixelOriginX + (int)(s_y2[a]*view_size))&(e.X < PixelOriginX + (int)(s_y1[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(s_y1[a]*view_size))&(e.X < PixelOriginX + (int)(s_y2[a]*view_size))&(e.Y > PixelOriginY - (int)(s_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(s_z1[a]*view_size)))
								{
									//画像の変更
									select_element(a);
									break;
								}
							}
						}
						break;

					//=================================================================
					//ベースライン
					//==================================================================
					case _BASELINE:
						// In this section, baseY lines give base_direction 1.
						for(a=1;a<=baseYCount;a=a+1)
						{
							if(System.Math.Abs(e.X - PixelOriginX - (int)(baseY[a]*view_size))<10)
							{
							selected_N=a;
							base_direction=1;
							break;
							}
						}
						// baseZ lines give base_direction 2 and override a baseY hit near a
						// crossing.
						for(a=1;a<=baseZCount;a=a+1)
						{
							if(System.Math.Abs(PixelOriginY - e.Y - (int)(baseZ[a]*view_size))<10)
							{
							selected_N=a;
							base_direction=2;
							break;
							}
						}
						break;

					//=================================================================
					//壁3
					//==================================================================
					case _PANEL3:
						// _PANEL3 members in the plane X = view_x use the rectangle test.
						for(a=1;a<=w3_Inc;a=a+1)
						{
							if(w3_exist[a] & System.Math.Abs(ThirdWallX1[a]-view_x)<0.001
								& System.Math.Abs(ThirdWallX2[a]-view_x)<0.001)
							{
								if((e.X > PixelOriginX + (int)(ThirdWallY1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(ThirdWallY2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z1[a]*view_size))
								| (e.X > PixelOriginX + (int)(ThirdWallY2[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallY1[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z1[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z2[a]*view_size))
								| (e.X > PixelOriginX + (int)(ThirdWallY1[a]*view_size))&(e.X < PixelOriginX + (int)(ThirdWallY2[a]*view_size))&(e.Y > PixelOriginY - (int)(w3_z2[a]*view_size)) & (e.Y < PixelOriginY - (int)(w3_z1[a]*view_size)))
								{
									//画像の変更
									select_element(a);
									break;
								}
							}
						}
						break;

					}
						
						}
						
					}
//------------------------
					//マウスで部材選択時のフォーム
					//--------------
				if(selected_N>0)
				{
					// dialog1 is shown modelessly only while first is set and the element is not a
					// base line. Afterwards first is lowered, so later selections just refill its
					// fields.
					if(first & element!=_BASELINE)
					{
						dialog1.Show(this);

						first=false;
					}
					// Each case fills the same dialog1ins properties from the arrays of the
					// selected kind, guarded by that kind's exist flag. A base-line selection
					// matches no case and leaves the dialog as it was.
					switch(element)
					{
					case _COLUMN:
					//柱ならば
					if(f_exist[selected_N])
					{
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="柱";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j1_labelText="柱脚接合部";
						dialog1.dialog1ins.j2_labelText="柱頭接合部";
						dialog1.dialog1ins.label2Text="※ダブルクリックで変更";
						dialog1.dialog1ins.e1_nameText="柱脚";
						dialog1.dialog1ins.e2_nameText="柱頭";
						dialog1.dialog1ins.e1_gBVisible=true;
						dialog1.dialog1ins.e2_gBVisible=true;
						dialog1.dialog1ins.dataGridView2Visible=true;
						dialog1.dialog1ins.dataGridView3Visible=true;
						// End 1 and end 2 are shown as the stored X, Y and Z of each end,
						// formatted by double.ToString.
						dialog1.dialog1ins.j1_xText=FrameX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=FrameY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=FrameZ1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=FrameX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=FrameY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=FrameZ2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="幅";
						dialog1.dialog1ins.h_labelText="高さ";
						dialog1.dialog1ins.bVisible=true;
						dialog1.dialog1ins.hVisible=true;
						dialog1.dialog1ins.bText=FrameWidth[selected_N].ToString();
						dialog1.dialog1ins.hText=FrameHeight[selected_N].ToString();
						// An f_e1 or f_e2 value of 1 ticks the _1 option for that end. Any other
						// value ticks the _0 option.
						if(f_e1[selected_N]==1)
							dialog1.dialog1ins.e1_1Checked=true;
						else
							dialog1.dialog1ins.e1_0Checked=true;
						if(f_e2[selected_N]==1)
							dialog1.dialog1ins.e2_1Checked=true;
						else
							dialog1.dialog1ins.e2_0Checked=true;
						// The cc option is offered only when the viewed level is 0.
						if(view_floor==0)
							dialog1.dialog1ins.ccVisible=true;
						else
							dialog1.dialog1ins.ccVisible=false;
						// cc is ticked when the column reaches two levels above the viewed one and
						// cleared when it reaches one. For any other span it keeps its previous
						// state.
						if(FrameZ1[selected_N]==w_floor[view_floor] & FrameZ2[selected_N]==w_floor[view_floor+2])
							dialog1.dialog1ins.ccChecked=true;
						else if(FrameZ1[selected_N]==w_floor[view_floor] & FrameZ2[selected_N]==w_floor[view_floor+1])
							dialog1.dialog1ins.ccChecked=false;
						// The direction row and the ratio controls are hidden for columns.
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=false;
						dialog1.dialog1ins.ratioVisible=false;
						
					}
					break;

					case _GIRDER:
						//横架材ならば
					if(f_exist[selected_N])
					{
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="横架材";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j1_labelText="1端接合部";
						dialog1.dialog1ins.j2_labelText="2端接合部";
						dialog1.dialog1ins.label2Text="※ダブルクリックで変更";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.dataGridView2Visible=true;
						dialog1.dialog1ins.dataGridView3Visible=true;
						dialog1.dialog1ins.e1_gBVisible=true;
						dialog1.dialog1ins.e2_gBVisible=true;
						dialog1.dialog1ins.j1_xText=FrameX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=FrameY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=FrameZ1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=FrameX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=FrameY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=FrameZ2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="幅";
						dialog1.dialog1ins.h_labelText="高さ";
						dialog1.dialog1ins.bVisible=true;
						dialog1.dialog1ins.hVisible=true;
						dialog1.dialog1ins.bText=FrameWidth[selected_N].ToString();
						dialog1.dialog1ins.hText=FrameHeight[selected_N].ToString();
						if(f_e1[selected_N]==1)
							dialog1.dialog1ins.e1_1Checked=true;
						else
							dialog1.dialog1ins.e1_0Checked=true;
						if(f_e2[selected_N]==1)
							dialog1.dialog1ins.e2_1Checked=true;
						else
							dialog1.dialog1ins.e2_0Checked=true;

						// Girders hide the cc option as well as the direction and ratio controls.
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=false;
						dialog1.dialog1ins.ratioVisible=false;

					}
					break;

					// Walls hide the joint and section controls and show the ratio field.
					case _PANEL:
					//壁ならば
					if(w_exist[selected_N])
					{
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="壁";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=WallX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=WallY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=w_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=WallX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=WallY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=w_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						// The ratio controls are shown for walls.
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;
					}

					break;

					// Floors share the w_* arrays with walls and show the same fields, plus the
					// direction row.
					case _FLOOR:
					//床ならば
					if(w_exist[selected_N])
					{
						
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="床";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=WallX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=WallY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=w_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=WallX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=WallY2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;

						// direction_change is held false while the direction fields are written
						// and raised again once they are set.
						dialog1.direction_change=false;
						//DIAGONAL対応
						if(w_diag[selected_N]>1)
						{
						// For a w_diag value above 1, the direction row is shown and the end-2
						// height adds w_zm. A value of 3 reads as the X direction, and any other
						// value above 1 as Y.
						dialog1.dialog1ins.label3Visible=true;
						dialog1.dialog1ins.directionVisible=true;
						// Example: w_z2 2800 with a midpoint of 300 shows 3100.
						dialog1.dialog1ins.j2_zText=(w_z2[selected_N]+w_zm[selected_N]).ToString();
						if(w_diag[selected_N]==3)
							dialog1.dialog1ins.directionText="X方向";
						else
							dialog1.dialog1ins.directionText="Y方向";
						}
						else
						{
						// Otherwise the direction row is hidden and the plain end-2 height is
						// shown.
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.j2_zText=w_z2[selected_N].ToString();
						}
						
						dialog1.direction_change=true;
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;

					}

					break;

					//=================================================================
					//床2
					//=================================================================
					case _FLOOR2:
					//床ならば
					if(w2_exist[selected_N])
					{
						// This case matches the floor case on the w2_* arrays, but without the
						// direction_change toggling.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="床2";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=SecondWallX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=SecondWallY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=w2_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=SecondWallX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=SecondWallY2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;

						//DIAGONAL対応
						if(w2_diag[selected_N]>1)
						{
						dialog1.dialog1ins.label3Visible=true;
						dialog1.dialog1ins.directionVisible=true;
						dialog1.dialog1ins.j2_zText=(w2_z2[selected_N]+w2_zm[selected_N]).ToString();
						if(w2_diag[selected_N]==3)
							dialog1.dialog1ins.directionText="X方向";
						else
							dialog1.dialog1ins.directionText="Y方向";
						}
						else
						{
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.j2_zText=w2_z2[selected_N].ToString();
						}
						
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;

					}

					break;


						case _SPRING:
						//筋かいならば
					if(b_exist[selected_N])
					{
						// Braces show their two end points and the ratio field, with joint and
						// section controls hidden.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="筋かい";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=b_x1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=b_y1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=b_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=b_x2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=b_y2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=b_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;

					}

					break;

					case _PANEL2:
					//壁2ならば
					if(w2_exist[selected_N])
					{
						// _PANEL2 members show the same fields as walls, read from the w2_*
						// arrays.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="壁2";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=SecondWallX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=SecondWallY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=w2_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=SecondWallX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=SecondWallY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=w2_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;

					}

					break;

						case _DAMPER:
						//制振壁ならば
					if(d_exist[selected_N])
					{
						// Dampers show their ends with joint and section controls hidden.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="制振壁";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=DoorX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=DoorY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=d_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=DoorX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=DoorY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=d_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						// The ratio controls are not set in this case, so they keep the state left
						// by the element shown before.
						dialog1.dialog1ins.directionVisible=false;

					}

					break;

					//=================================================================
					//壁3
					//=================================================================
					case _PANEL3:
					//壁3ならば
					if(w3_exist[selected_N])
					{
						// _PANEL3 members show the same fields as walls, read from the w3_*
						// arrays.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="壁3";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=ThirdWallX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=ThirdWallY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=w3_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=ThirdWallX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=ThirdWallY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=w3_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;

					}

					break;

					case _ARC_SPRING:
						//任意バネならば
					if(a_exist[selected_N])
					{
						// Springs show their two ends and the ratio field, with joint and section
						// controls hidden.
						dialog1.dialog1ins.nameText="";
						dialog1.dialog1ins.nameText="任意バネ";
						dialog1.dialog1ins.j1_labelText="";
						dialog1.dialog1ins.j2_labelText="";
						dialog1.dialog1ins.e1_nameText="1端";
						dialog1.dialog1ins.e2_nameText="2端";
						dialog1.dialog1ins.label2Text="";
						dialog1.dialog1ins.dataGridView2Visible=false;
						dialog1.dialog1ins.dataGridView3Visible=false;
						dialog1.dialog1ins.e1_gBVisible=false;
						dialog1.dialog1ins.e2_gBVisible=false;
						dialog1.dialog1ins.j1_xText=AuxX1[selected_N].ToString();
						dialog1.dialog1ins.j1_yText=AuxY1[selected_N].ToString();
						dialog1.dialog1ins.j1_zText=a_z1[selected_N].ToString();
						dialog1.dialog1ins.j2_xText=AuxX2[selected_N].ToString();
						dialog1.dialog1ins.j2_yText=AuxY2[selected_N].ToString();
						dialog1.dialog1ins.j2_zText=a_z2[selected_N].ToString();
						dialog1.dialog1ins.b_labelText="";
						dialog1.dialog1ins.h_labelText="";
						dialog1.dialog1ins.bVisible=false;
						dialog1.dialog1ins.hVisible=false;
						dialog1.dialog1ins.ccVisible=false;
						dialog1.dialog1ins.label3Visible=false;
						dialog1.dialog1ins.directionVisible=false;
						dialog1.dialog1ins.ratio_labelVisible=true;
						dialog1.dialog1ins.ratioVisible=true;
					}

					break;
					}			
				}
//-----------------------
				if(selected_N>0)
					mouse_range=false;
				
				// A hit also cancels any range box started earlier. The drawing is then redrawn
				// with the current selection.
				model_show();
				// Focus is put back on the drawing after the dialog work above.
				pictureBox1.Focus();
				}
				else
				{
					// Any button other than the left one cancels everything pending: the
					// selection, a stored first point of a two-click member, and any range box.
					// The drawing is then redrawn.
					selected_N=0;
					mouse_selected=false;
					model_show();
					mouse_range=false;
					range_N=0;
				}


//重なり部材（柱側）の数を決める
        if(l!=a_Inc)
        {
            // a_gap[a] counts later existing springs c > a that have the same two ends in either
            // order. For example, three identical springs 4, 7 and 9 get a_gap values 2, 1 and 0.
            // Removed springs get 0.
            for(a=1;a<=a_Inc;a++)
            {
                a_gap[a]=0;
                if(a_exist[a])
                {
                    for(c=a+1;c<=a_Inc;c++)
                    {
                        if(a_exist[c])
                        {
                            // The first test matches c drawn in the same direction and the second
                            // matches it reversed. The root of the six squared differences must be
                            // under 0.0001.
                            if(Math.Sqrt(System.Math.Pow(AuxX1[a]-AuxX1[c],2)+System.Math.Pow(AuxY1[a]-AuxY1[c],2)+System.Math.Pow(a_z1[a]-a_z1[c],2)+System.Math.Pow(AuxX2[a]-AuxX2[c],2)+System.Math.Pow(AuxY2[a]-AuxY2[c],2)+System.Math.Pow(a_z2[a]-a_z2[c],2))<0.0001
                            ||Math.Sqrt(System.Math.Pow(AuxX1[a]-AuxX2[c],2)+System.Math.Pow(AuxY1[a]-AuxY2[c],2)+System.Math.Pow(a_z1[a]-a_z2[c],2)+System.Math.Pow(AuxX2[a]-AuxX1[c],2)+System.Math.Pow(AuxY2[a]-AuxY1[c],2)+System.Math.Pow(a_z2[a]-a_z1[c],2))<0.0001)
                            {
                                // Each duplicate is counted once, on the lower-indexed spring
                                // only.
                                a_gap[a]=a_gap[a]+1;
                            }
                        }
                    }
                }
            }
        }

				}
		}
	}
