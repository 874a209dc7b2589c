/*
 * On mouse release after a rubber-band drag, collects into the shared range list (count in
 * range_N, entries from index 1) every existing member of the currently chosen kind whose two
 * endpoints both project strictly inside the dragged screen rectangle. The test runs in the plan
 * view or in one of two elevation views, according to view_mode. It then fills the property
 * dialog: one hit shows that member's coordinates and settings, and several hits show the same
 * layout with blank values. The handler relies on mouse_range, the corner pixels last_x/last_y and
 * now_x/now_y, and the zoom and origin fields being set before release, and it clears mouse_range
 * at the end. Each member kind keeps its own parallel arrays indexed from 1 up to its _Inc count,
 * with an _exist flag marking live slots.
 */
using System;
using System.Windows.Forms;

namespace wallstat1
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works in two stages that share range and range_N. The first stage appends matching
        /// member indices for the current view_mode and element. A dedup pass removes repeats and
        /// fixes the final count. The second stage chooses between the single-member and
        /// multi-member dialog fill from that count. A plain click with mouse_range false skips
        /// both stages and only resets the flag.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // One index variable serves every scan loop and the dedup loop. Every member table is
            // walked from 1 to its _Inc count inclusive, so slot 0 is never tested or stored.
            int c=0;
                    // Nothing is selected unless a drag was recorded. With mouse_range false,
                    // range, range_N, selected_N and the dialog keep their previous contents, and
                    // control falls through to the reset at the bottom.
                    if ( mouse_range )	//　マウス左ドラッグだったら
                    {
                                            // 要素か線材の選択処理

                        if ( ctrl == false )
                        {
                            // Without Ctrl the previous selection is discarded. With Ctrl, new
                            // hits are appended after the existing range_N entries (a member
                            // already there is dropped again below), so the count and the
                            // single/multiple decision below cover both drags together.
                            range_N = 0 ;	// 新規にrange[]の中身作成しまーす
                        }

                        // The plan projection maps a model point to screen pixels as sx =
                        // X*view_size + PixelOriginX and sy = PixelOriginY - Y*view_size. Y is
                        // subtracted because screen y grows downward. Heights are compared with
                        // w_floor[view_floor] by exact equality, so a member stored a tiny amount
                        // off a floor level is not found on that floor.
                        if ( view_mode == 0 )	// 平面図
                        {
                            // element picks the single member table that is scanned. Each case
                            // only appends to range, so a kind with no case in this switch adds
                            // nothing, and without Ctrl range_N stays 0.
                            switch ( element )
                            {
                                // A Frame member counts as a column in plan when it rises from the
                                // current floor level. The hit test then uses both of its X/Y
                                // ends, which coincide on screen when the member is vertical.
                                case _COLUMN:	// 柱選択処理

                                    // f_Inc is the highest Frame slot used, inclusive. Deleted
                                    // slots inside that span are filtered by f_exist on the next
                                    // line rather than by the bound.
                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // Slots whose exist flag is false are ignored, so removed
                                        // members can never enter range.
                                        if ( f_exist[c] )
                                        {
                        // One end must sit exactly on the current level and the other more than
                        // 0.1 above it, with either end order allowed. Example with
                        // w_floor[view_floor] = 3.0: Z1 = 3.0 and Z2 = 6.0 passes, because 6.0 >
                        // 3.1. Z1 = 3.0 and Z2 = 3.05 fails. Z1 = 0 and Z2 = 3.0 also fails,
                        // because the lower end is below the level.
                        if ( ( FrameZ1[c] == w_floor[view_floor] && FrameZ2[c] > w_floor[view_floor] + 0.1 ) || ( FrameZ2[c] == w_floor[view_floor] && FrameZ1[c] > w_floor[view_floor] + 0.1 ) )
                        {   // 片方が現画面階の基礎伏図
                            // Each factor pair (p - last)*(now - p) is positive only when the
                            // projected coordinate p lies strictly between the drag start and the
                            // drag end, whichever way the drag went. Example: last_x = 100, now_x
                            // = 300, p = 200 gives 100*100 > 0, a hit. p = 350 gives 250*(-50) <
                            // 0, a miss. p = 100 gives 0, so points on the edge are excluded. All
                            // four factors must pass, so both endpoints must be inside the
                            // rectangle.
                            if ( ( FrameX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX1[c] * view_size - PixelOriginX ) > 0 && ( FrameX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX2[c] * view_size - PixelOriginX ) > 0 && ( - FrameY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameY1[c] * view_size - PixelOriginY ) > 0 && ( - FrameY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameY2[c] * view_size - PixelOriginY ) > 0 )
                            {
                                // The count is raised before the store, so the first hit lands in
                                // range[1] and range[0] is never written. With Ctrl held, new hits
                                // continue after the kept entries.
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                        }
                                        }
                                    }

                                    break;

                                // In plan view a Frame member counts as a girder only when it is
                                // level (Z1 == Z2) and lies exactly at the current floor height.
                                // Sloping Frame members and those on other floors are skipped.
                                case _GIRDER:	// 横架材選択処理

                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // The exist flag is tested first, and both height
                                        // equalities must hold. A girder stored at 3.0 is found on
                                        // a floor whose level is 3.0, but not if the level holds
                                        // 2.9999.
                                        if ( f_exist[c] && FrameZ1[c] == FrameZ2[c] && FrameZ1[c] == w_floor[view_floor] )
                                        {
                            // This uses the same strict between-the-corners test as columns. For a
                            // level girder the two ends usually differ on screen, so the whole
                            // span must be enclosed, not just one end.
                            if ( ( FrameX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX1[c] * view_size - PixelOriginX ) > 0 && ( FrameX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX2[c] * view_size - PixelOriginX ) > 0 && ( - FrameY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameY1[c] * view_size - PixelOriginY ) > 0 && ( - FrameY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Springs use the Aux coordinate tables for X/Y and the a_ tables
                                // for height and existence. In plan only level springs at the
                                // current floor height qualify.
                                case _ARC_SPRING:	// バネ選択処理

                                    // The spring table is bounded by a_Inc, independently of the
                                    // Frame table's f_Inc.
                                    for ( c = 1 ; c <= a_Inc ; c ++ )
                                    {
                                        // The rule is the same as for girders: exists, level (a_z1
                                        // == a_z2), and at w_floor[view_floor].
                                        if ( a_exist[c] && a_z1[c] == a_z2[c] && a_z1[c] == w_floor[view_floor] )
                                        {
                            if ( ( AuxX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxX1[c] * view_size - PixelOriginX ) > 0 && ( AuxX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxX2[c] * view_size - PixelOriginX ) > 0 && ( - AuxY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + AuxY1[c] * view_size - PixelOriginY ) > 0 && ( - AuxY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + AuxY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Panels come from the w_ tables and use the same
                                // rising-from-this-floor rule as columns. The same w_ slots also
                                // hold floors, which the _FLOOR case tells apart by their flat
                                // heights.
                                case _PANEL:	// 壁選択処理

                                    for ( c = 1 ; c <= w_Inc ; c ++ )
                                    {
                                        // Only live w_ slots go on to the height test.
                                        if ( w_exist[c] )
                                        {
                        // Example with w_floor[view_floor] = 0: w_z1 = 0 and w_z2 = 3.0 qualifies.
                        // A flat w_ slot with both ends at 0 fails here, because neither end is
                        // more than 0.1 above the level, so floors are never picked as panels in
                        // plan.
                        if ( ( w_z1[c] == w_floor[view_floor] && w_z2[c] > w_floor[view_floor] + 0.1 ) || ( w_z2[c] == w_floor[view_floor] && w_z1[c] > w_floor[view_floor] + 0.1 ) )
                        {   // 片方が現画面階の床梁
                            // The wall's two plan ends, WallX/WallY 1 and 2, must both fall
                            // strictly inside the dragged rectangle.
                            if ( ( WallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX1[c] * view_size - PixelOriginX ) > 0 && ( WallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX2[c] * view_size - PixelOriginX ) > 0 && ( - WallY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + WallY1[c] * view_size - PixelOriginY ) > 0 && ( - WallY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + WallY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                        }
                                        }
                                    }

                                    break;

                                // Floors share the w_ tables with panels. A slot counts as a floor
                                // here when it is flat and sits at the current level, which is the
                                // exact complement of the panel rule's vertical extent.
                                case _FLOOR:	// 床選択処理

                                    for ( c = 1 ; c <= w_Inc ; c ++ )
                                    {
                                        // w_z1 must equal the level and also equal w_z2. A sloped
                                        // entry whose stored end heights differ is therefore not
                                        // found by this scan.
                                        if ( w_exist[c] && w_z1[c] == w_floor[view_floor] && w_z1[c] == w_z2[c] )
                                        {
                            // The floor's two stored corner points, WallX/WallY 1 and 2, must both
                            // lie strictly inside the drag rectangle.
                            if ( ( WallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX1[c] * view_size - PixelOriginX ) > 0 && ( WallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX2[c] * view_size - PixelOriginX ) > 0 && ( - WallY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + WallY1[c] * view_size - PixelOriginY ) > 0 && ( - WallY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + WallY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // The second floor kind reads the w2_ existence and height tables
                                // with SecondWall coordinates. Its flat-at-this-level rule is the
                                // same as _FLOOR's.
                                case _FLOOR2:	// 床2選択処理

                                    // The w2_ tables are bounded by w2_Inc, and the _PANEL2 case
                                    // walks the same range.
                                    for ( c = 1 ; c <= w2_Inc ; c ++ )
                                    {
                                        // w2_ slots that are flat at the current level count as
                                        // floor2. The same table serves _PANEL2 for the rising
                                        // ones.
                                        if ( w2_exist[c] && w2_z1[c] == w_floor[view_floor] && w2_z1[c] == w2_z2[c] )
                                        {
                            if ( ( SecondWallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX1[c] * view_size - PixelOriginX ) > 0 && ( SecondWallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX2[c] * view_size - PixelOriginX ) > 0 && ( - SecondWallY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + SecondWallY1[c] * view_size - PixelOriginY ) > 0 && ( - SecondWallY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + SecondWallY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Braces (b_ tables) qualify in plan only when they start exactly
                                // at this floor's level and end exactly at the next floor's level.
                                // This reads w_floor[view_floor+1], so the floor table must have
                                // an entry above the viewed floor.
                                case _SPRING:	// 筋かい選択処理

                                    for ( c = 1 ; c <= b_Inc ; c ++ )
                                    {
                                        // Example with w_floor[1] = 3.0 and w_floor[2] = 6.0,
                                        // viewing floor 1: b_z1 = 3.0 and b_z2 = 6.0 passes. b_z1
                                        // = 6.0 and b_z2 = 3.0 fails, because the order of the
                                        // ends matters here, unlike the column and panel rules.
                                        if ( b_exist[c] && b_z1[c] == w_floor[view_floor] && b_z2[c] == w_floor[view_floor+1] )
                                        {
                            // b_x/b_y are the brace's plan ends, and both must be strictly inside
                            // the rectangle.
                            if ( ( b_x1[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_x1[c] * view_size - PixelOriginX ) > 0 && ( b_x2[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_x2[c] * view_size - PixelOriginX ) > 0 && ( - b_y1[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_y1[c] * view_size - PixelOriginY ) > 0 && ( - b_y2[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_y2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // The second panel kind applies the rising-from-this-floor rule to
                                // the w2_ tables. Flat w2_ slots are left to _FLOOR2.
                                case _PANEL2:	// 壁2選択処理

                                    for ( c = 1 ; c <= w2_Inc ; c ++ )
                                    {
                                        if ( w2_exist[c] )
                                        {
                        // The either-end-order rule is the same as for _PANEL. One end equals the
                        // level and the other is more than 0.1 above.
                        if ( ( w2_z1[c] == w_floor[view_floor] && w2_z2[c] > w_floor[view_floor] + 0.1 ) || ( w2_z2[c] == w_floor[view_floor] && w2_z1[c] > w_floor[view_floor] + 0.1 ) )
                        {   // 片方が現画面階の床梁
                            // Both SecondWall plan endpoints must project strictly between the
                            // drag corners.
                            if ( ( SecondWallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX1[c] * view_size - PixelOriginX ) > 0 && ( SecondWallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX2[c] * view_size - PixelOriginX ) > 0 && ( - SecondWallY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + SecondWallY1[c] * view_size - PixelOriginY ) > 0 && ( - SecondWallY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + SecondWallY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                        }
                                        }
                                    }

                                    break;

                                // The s_ tables are scanned with the same one-story span rule as
                                // braces: s_z1 on this level and s_z2 on the next. Only the plan
                                // view has a case for this kind, so it cannot be picked in either
                                // elevation.
                                case _FPANEL:	// 制振筋かい

                                    for ( c = 1 ; c <= s_Inc ; c ++ )
                                    {
                                        // This also reads w_floor[view_floor+1], so viewing the
                                        // top entry of w_floor has the same requirement as the
                                        // brace case.
                                        if ( s_exist[c] && s_z1[c] == w_floor[view_floor] && s_z2[c] == w_floor[view_floor+1] )
                                        {
                            // The s_x/s_y ends are tested against the rectangle in the same way as
                            // the other kinds.
                            if ( ( s_x1[c] * view_size + PixelOriginX - last_x ) * ( now_x - s_x1[c] * view_size - PixelOriginX ) > 0 && ( s_x2[c] * view_size + PixelOriginX - last_x ) * ( now_x - s_x2[c] * view_size - PixelOriginX ) > 0 && ( - s_y1[c] * view_size + PixelOriginY - last_y ) * ( now_y + s_y1[c] * view_size - PixelOriginY ) > 0 && ( - s_y2[c] * view_size + PixelOriginY - last_y ) * ( now_y + s_y2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // The d_ tables supply existence and heights, while the Door
                                // arrays supply the plan coordinates for this kind. The one-story
                                // span rule is the same as for braces.
                                case _DAMPER:	// 制振壁

                                    for ( c = 1 ; c <= d_Inc ; c ++ )
                                    {
                                        // d_z1 must equal this floor's level and d_z2 the next
                                        // floor's level, in that order.
                                        if ( d_exist[c] && d_z1[c] == w_floor[view_floor] && d_z2[c] == w_floor[view_floor+1] )
                                        {
                            // Both Door endpoints must project strictly inside the drag rectangle.
                            if ( ( DoorX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - DoorX1[c] * view_size - PixelOriginX ) > 0 && ( DoorX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - DoorX2[c] * view_size - PixelOriginX ) > 0 && ( - DoorY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + DoorY1[c] * view_size - PixelOriginY ) > 0 && ( - DoorY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + DoorY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // The third panel kind applies the panel height rule to the w3_
                                // tables with ThirdWall coordinates. No flat-floor kind reads the
                                // w3_ tables in this switch.
                                case _PANEL3:	// 壁３選択処理

                                    for ( c = 1 ; c <= w3_Inc ; c ++ )
                                    {
                                        if ( w3_exist[c] )
                                        {
                        // One end must be at the current level and the other more than 0.1 above
                        // it, in either order.
                        if ( ( w3_z1[c] == w_floor[view_floor] && w3_z2[c] > w_floor[view_floor] + 0.1 ) || ( w3_z2[c] == w_floor[view_floor] && w3_z1[c] > w_floor[view_floor] + 0.1 ) )
                        {   // 片方が現画面階の床梁
                            // Both ThirdWall plan endpoints must be strictly inside the rectangle.
                            if ( ( ThirdWallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallX1[c] * view_size - PixelOriginX ) > 0 && ( ThirdWallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallX2[c] * view_size - PixelOriginX ) > 0 && ( - ThirdWallY1[c] * view_size + PixelOriginY - last_y ) * ( now_y + ThirdWallY1[c] * view_size - PixelOriginY ) > 0 && ( - ThirdWallY2[c] * view_size + PixelOriginY - last_y ) * ( now_y + ThirdWallY2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                        }
                                        }
                                    }


                                    // The view_mode tests below are separate ifs rather than
                                    // else-ifs. Since view_mode holds one value per call, at most
                                    // one of the three blocks runs.
                                    break;
                            }
                        }

                        // In this elevation the screen horizontal is model X and the vertical is
                        // model Z: sx = X*view_size + PixelOriginX and sy = PixelOriginY -
                        // Z*view_size. Only members whose two Y values are within 0.001 of view_y,
                        // the drawn plane, are tested. _FLOOR, _FLOOR2, _FPANEL and _DAMPER have
                        // no case here.
                        if ( view_mode == 1 )	// 軸組図(1)
                        {
                            switch ( element )
                            {
                                // Column and girder split the Frame members lying in the plane by
                                // whether their heights differ. Together the two cases cover every
                                // such member, and each member falls into exactly one of them.
                                case _COLUMN:	// 柱選択処理

                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // The 0.001 tolerance absorbs rounding in stored
                                        // coordinates. Example with view_y = 910: Y = 910.0004 is
                                        // in the plane and Y = 910.002 is not. Both ends must
                                        // pass, so a member crossing the plane at an angle is
                                        // excluded.
                                        if ( f_exist[c] && System.Math.Abs ( FrameY1[c] - view_y ) < 0.001 && System.Math.Abs ( FrameY2[c] - view_y ) < 0.001 && FrameZ1[c] != FrameZ2[c] )
                                        {
                            // The vertical factors use FrameZ in place of FrameY, because this
                            // view plots height upward on screen.
                            if ( ( FrameX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX1[c] * view_size - PixelOriginX ) > 0 && ( FrameX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX2[c] * view_size - PixelOriginX ) > 0 && ( - FrameZ1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ1[c] * view_size - PixelOriginY ) > 0 && ( - FrameZ2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // This is the level half of the Frame split in this plane (Z1 ==
                                // Z2). No floor level is compared, so girders at every height in
                                // the plane can be enclosed.
                                case _GIRDER:	// 横架材選択処理

                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // Apart from the final height test, the condition matches
                                        // the column case's in-plane test.
                                        if ( f_exist[c] && System.Math.Abs ( FrameY1[c] - view_y ) < 0.001 && System.Math.Abs ( FrameY2[c] - view_y ) < 0.001 && FrameZ1[c] == FrameZ2[c] )
                                        {
                            if ( ( FrameX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX1[c] * view_size - PixelOriginX ) > 0 && ( FrameX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameX2[c] * view_size - PixelOriginX ) > 0 && ( - FrameZ1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ1[c] * view_size - PixelOriginY ) > 0 && ( - FrameZ2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Springs lying in the plane are accepted at any orientation. No
                                // height or levelness test applies here, unlike in plan view.
                                case _ARC_SPRING:	// バネ選択処理

                                    for ( c = 1 ; c <= a_Inc ; c ++ )
                                    {
                                        // Both Aux Y ends must be within 0.001 of view_y.
                                        if ( a_exist[c] && System.Math.Abs ( AuxY1[c] - view_y ) < 0.001 && System.Math.Abs ( AuxY2[c] - view_y ) < 0.001 )
                                        {
                            // The vertical placement uses a_z1/a_z2, and the horizontal placement
                            // uses AuxX1/AuxX2.
                            if ( ( AuxX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxX1[c] * view_size - PixelOriginX ) > 0 && ( AuxX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxX2[c] * view_size - PixelOriginX ) > 0 && ( - a_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + a_z1[c] * view_size - PixelOriginY ) > 0 && ( - a_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + a_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // There is no height test here, so any live w_ slot whose two Y
                                // ends lie in the plane qualifies, including flat slots that plan
                                // view treats as floors.
                                case _PANEL:	// 壁選択処理

                                    for ( c = 1 ; c <= w_Inc ; c ++ )
                                    {
                                        // Both WallY values must be within 0.001 of view_y.
                                        if ( w_exist[c] && System.Math.Abs ( WallY1[c] - view_y ) < 0.001 && System.Math.Abs ( WallY2[c] - view_y ) < 0.001 )
                                        {
                            // The elevation endpoints are (WallX, w_z) for each end, and both must
                            // be inside the drag rectangle.
                            if ( ( WallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX1[c] * view_size - PixelOriginX ) > 0 && ( WallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallX2[c] * view_size - PixelOriginX ) > 0 && ( - w_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w_z1[c] * view_size - PixelOriginY ) > 0 && ( - w_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;
 
                                // Braces in the plane qualify whatever story they span. The
                                // one-story rule of plan view does not apply in elevations.
                                case _SPRING:	// 筋かい選択処理

                                    for ( c = 1 ; c <= b_Inc ; c ++ )
                                    {
                                        // The in-plane check uses b_y1/b_y2 against view_y.
                                        if ( b_exist[c] && System.Math.Abs ( b_y1[c] - view_y ) < 0.001 && System.Math.Abs ( b_y2[c] - view_y ) < 0.001 )
                                        {
                            // The projected points are (b_x, b_z) for each end.
                            if ( ( b_x1[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_x1[c] * view_size - PixelOriginX ) > 0 && ( b_x2[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_x2[c] * view_size - PixelOriginX ) > 0 && ( - b_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_z1[c] * view_size - PixelOriginY ) > 0 && ( - b_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Panel2 slots lying in the plane are selected without a height
                                // filter, in the same way as _PANEL here.
                                case _PANEL2:	// 壁2選択処理

                                    for ( c = 1 ; c <= w2_Inc ; c ++ )
                                    {
                                        // Both SecondWall Y ends must be within 0.001 of view_y.
                                        if ( w2_exist[c] && System.Math.Abs ( SecondWallY1[c] - view_y ) < 0.001 && System.Math.Abs ( SecondWallY2[c] - view_y ) < 0.001)
                                        {
                            // The vertical positions come from w2_z1/w2_z2.
                            if ( ( SecondWallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX1[c] * view_size - PixelOriginX ) > 0 && ( SecondWallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallX2[c] * view_size - PixelOriginX ) > 0 && ( - w2_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w2_z1[c] * view_size - PixelOriginY ) > 0 && ( - w2_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w2_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;
 
                                // Panel3 slots lying in the plane are selected, with no height
                                // filter.
                                case _PANEL3:	// 壁３選択処理

                                    for ( c = 1 ; c <= w3_Inc ; c ++ )
                                    {
                                        // Both ThirdWall Y ends must be within 0.001 of view_y.
                                        if ( w3_exist[c] && System.Math.Abs ( ThirdWallY1[c] - view_y ) < 0.001 && System.Math.Abs ( ThirdWallY2[c] - view_y ) < 0.001 )
                                        {
                            // The projected ends are (ThirdWallX, w3_z).
                            if ( ( ThirdWallX1[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallX1[c] * view_size - PixelOriginX ) > 0 && ( ThirdWallX2[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallX2[c] * view_size - PixelOriginX ) > 0 && ( - w3_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w3_z1[c] * view_size - PixelOriginY ) > 0 && ( - w3_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w3_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;
                            }
                        }

                        // This second elevation swaps the horizontal axis to model Y: sx =
                        // Y*view_size + PixelOriginX and sy = PixelOriginY - Z*view_size. The
                        // plane filter becomes X within 0.001 of view_x. The set of kinds is the
                        // same as in view_mode 1.
                        if ( view_mode == 2 )	// 軸組図(2)
                        {
                            switch ( element )
                            {
                                // This is the same vertical-versus-level split of Frame members as
                                // the other elevation, now for members in the X = view_x plane.
                                case _COLUMN:	// 柱選択処理

                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // Both FrameX ends must be within 0.001 of view_x, and the
                                        // heights must differ.
                                        if ( f_exist[c] && System.Math.Abs ( FrameX1[c] - view_x ) < 0.001 && System.Math.Abs ( FrameX2[c] - view_x ) < 0.001 && FrameZ1[c] != FrameZ2[c] )
                                        {
                            // FrameY values are placed with PixelOriginX here, because model Y
                            // runs across the screen in this view.
                            if ( ( FrameY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameY1[c] * view_size - PixelOriginX ) > 0 && ( FrameY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameY2[c] * view_size - PixelOriginX ) > 0 && ( - FrameZ1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ1[c] * view_size - PixelOriginY ) > 0 && ( - FrameZ2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // This is the level half of the Frame split in the X = view_x
                                // plane.
                                case _GIRDER:	// 横架材選択処理

                                    for ( c = 1 ; c <= f_Inc ; c ++ )
                                    {
                                        // The plane test is the same as the column case's, with Z1
                                        // == Z2 instead of Z1 != Z2.
                                        if ( f_exist[c] && System.Math.Abs ( FrameX1[c] - view_x ) < 0.001 && System.Math.Abs ( FrameX2[c] - view_x ) < 0.001 && FrameZ1[c] == FrameZ2[c] )
                                        {
                            // The horizontal factors again take FrameY with the X origin, and the
                            // vertical factors take FrameZ.
                            if ( ( FrameY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameY1[c] * view_size - PixelOriginX ) > 0 && ( FrameY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - FrameY2[c] * view_size - PixelOriginX ) > 0 && ( - FrameZ1[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ1[c] * view_size - PixelOriginY ) > 0 && ( - FrameZ2[c] * view_size + PixelOriginY - last_y ) * ( now_y + FrameZ2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Springs in the X = view_x plane are accepted at any orientation.
                                case _ARC_SPRING:	// バネ選択処理

                                    for ( c = 1 ; c <= a_Inc ; c ++ )
                                    {
                                        // Both AuxX ends must be within 0.001 of view_x.
                                        if ( a_exist[c] && System.Math.Abs ( AuxX1[c] - view_x ) < 0.001 && System.Math.Abs ( AuxX2[c] - view_x ) < 0.001 )
                                        {
                            // The projected ends are (AuxY, a_z) for each end.
                            if ( ( AuxY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxY1[c] * view_size - PixelOriginX ) > 0 && ( AuxY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - AuxY2[c] * view_size - PixelOriginX ) > 0 && ( - a_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + a_z1[c] * view_size - PixelOriginY ) > 0 && ( - a_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + a_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // w_ slots in this plane are taken without a height filter, flat
                                // ones included.
                                case _PANEL:	// 壁選択処理

                                    for ( c = 1 ; c <= w_Inc ; c ++ )
                                    {
                                        // Both WallX ends must be within 0.001 of view_x.
                                        if ( w_exist[c] && System.Math.Abs ( WallX1[c] - view_x ) < 0.001 && System.Math.Abs ( WallX2[c] - view_x ) < 0.001 )
                                        {
                            // The horizontal placement uses WallY and the vertical placement uses
                            // w_z.
                            if ( ( WallY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallY1[c] * view_size - PixelOriginX ) > 0 && ( WallY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - WallY2[c] * view_size - PixelOriginX ) > 0 && ( - w_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w_z1[c] * view_size - PixelOriginY ) > 0 && ( - w_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Braces in the X = view_x plane are selected regardless of which
                                // story they span.
                                case _SPRING:	// 筋かい選択処理

                                    // The brace count b_Inc bounds this loop, in the same way as
                                    // in the other two views.
                                    for ( c = 1 ; c <=b_Inc ; c ++ )
                                    {
                                        // The in-plane check compares b_x1/b_x2 with view_x.
                                        if ( b_exist[c] && System.Math.Abs ( b_x1[c] - view_x ) < 0.001 && System.Math.Abs ( b_x2[c] - view_x ) < 0.001 )
                                        {
                            // The projected ends are (b_y, b_z).
                            if ( ( b_y1[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_y1[c] * view_size - PixelOriginX ) > 0 && ( b_y2[c] * view_size + PixelOriginX - last_x ) * ( now_x - b_y2[c] * view_size - PixelOriginX ) > 0 && ( - b_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_z1[c] * view_size - PixelOriginY ) > 0 && ( - b_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + b_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Panel2 slots in the X = view_x plane are taken without a height
                                // filter.
                                case _PANEL2:	// 壁2選択処理

                                    for ( c = 1 ; c <= w2_Inc ; c ++ )
                                    {
                                        // Both SecondWall X ends must be within 0.001 of view_x.
                                        if ( w2_exist[c] && System.Math.Abs ( SecondWallX1[c] - view_x ) < 0.001 && System.Math.Abs ( SecondWallX2[c] - view_x ) < 0.001 )
                                        {
                            // The horizontal placement uses SecondWallY and the vertical placement
                            // uses w2_z.
                            if ( ( SecondWallY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallY1[c] * view_size - PixelOriginX ) > 0 && ( SecondWallY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - SecondWallY2[c] * view_size - PixelOriginX ) > 0 && ( - w2_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w2_z1[c] * view_size - PixelOriginY ) > 0 && ( - w2_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w2_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;
                            }
                                        }
                                    }

                                    break;

                                // Panel3 slots in the X = view_x plane are taken without a height
                                // filter.
                                case _PANEL3:	// 壁３選択処理

                                    for ( c = 1 ; c <= w3_Inc ; c ++ )
                                    {
                                        // Both ThirdWall X ends must be within 0.001 of view_x.
                                        if ( w3_exist[c] && System.Math.Abs ( ThirdWallX1[c] - view_x ) < 0.001 && System.Math.Abs ( ThirdWallX2[c] - view_x ) < 0.001 )
                                        {
                            // The projected ends are (ThirdWallY, w3_z) for each end.
                            if ( ( ThirdWallY1[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallY1[c] * view_size - PixelOriginX ) > 0 && ( ThirdWallY2[c] * view_size + PixelOriginX - last_x ) * ( now_x - ThirdWallY2[c] * view_size - PixelOriginX ) > 0 && ( - w3_z1[c] * view_size + PixelOriginY - last_y ) * ( now_y + w3_z1[c] * view_size - PixelOriginY ) > 0 && ( - w3_z2[c] * view_size + PixelOriginY - last_y ) * ( now_y + w3_z2[c] * view_size - PixelOriginY ) > 0 )
                            {	// 画面上長方形で囲まれた中に端面が存在
                                range_N ++ ;
                                range[range_N] = c ;                            }
                                        }
                                    }

                                    break;
                            }
                        }

                        // A Ctrl drag over a member already in range keeps that member once.
                        for ( c = range_N ; c > 1 ; c -- )
                            if ( System.Array.IndexOf ( range , range[c] , 1 , c - 1 ) > 0 ) { System.Array.Copy ( range , c + 1 , range , c , range_N - c ) ; range_N -- ; }
                    }



                    // After the dedup pass, exactly one remaining entry gives the single-member
                    // fill with real values. Two or more give the blanked multi-member fill below.
                    // Zero gives neither, so the dialog keeps whatever it showed before.
                    if ( mouse_range && range_N == 1 )
                    {
                        // first gates the one-time Show, so the dialog window is created and
                        // opened once with this form as its owner. Later selections only rewrite
                        // its fields.
                        if ( first == true )
                        {
                            dialog1.Show ( this ) ;
                            first = false ;
                        }

                        // selected_N is a form field, so the chosen index stays available after
                        // this handler returns. It holds the index even when the kind's case below
                        // returns early.
                        selected_N = range[1] ;

                        // The dialog layout is chosen by element again, not by where the hit came
                        // from. A kind with no case here, such as _FPANEL, leaves every dialog
                        // field as the previous fill left it.
                        switch ( element )
                        {
                            // The column layout shows the joint labels, both end groups and both
                            // grids, and fills coordinates, width/height and end options from the
                            // Frame tables.
                            case _COLUMN:
                                // If the slot no longer exists, the case stops before any field is
                                // written, and the dialog keeps its previous contents.
                                if ( f_exist[selected_N] == false ) break ;

                                // The name label ends holding the kind name assigned on the next
                                // line. The same blank-then-set pair appears for every kind.
                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "柱" ;

                                dialog1.dialog1ins.j1_labelText = "" ;
                                dialog1.dialog1ins.j1_labelText = "柱脚接合部" ;
                                dialog1.dialog1ins.j2_labelText = "柱頭接合部" ;

                                // This instruction text is filled only in the column and girder
                                // layouts, the two that also show the grids. The other kinds blank
                                // it.
                                dialog1.dialog1ins.label2Text = "※ダブルクリックで変更";

                                dialog1.dialog1ins.e1_nameText = "柱脚" ;
                                dialog1.dialog1ins.e2_nameText = "柱頭" ;

                                // Column and girder are the kinds that show both end-option
                                // groups. The spring, wall, floor and damper layouts hide them.
                                dialog1.dialog1ins.e1_gBVisible = true;
                                dialog1.dialog1ins.e2_gBVisible = true;

                                dialog1.dialog1ins.dataGridView2Visible = true;
                                dialog1.dialog1ins.dataGridView3Visible = true;

                                // The numbers are formatted with the default ToString of their
                                // type, under the current culture. End 1 is the column base and
                                // end 2 the head.
                                dialog1.dialog1ins.j1_xText = FrameX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = FrameY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = FrameZ1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = FrameX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = FrameY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = FrameZ2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "幅" ;
                                dialog1.dialog1ins.h_labelText = "高さ" ;

                                dialog1.dialog1ins.bVisible = true ;
                                dialog1.dialog1ins.hVisible = true ;

                                // FrameWidth and FrameHeight fill the two size boxes, which are
                                // labelled and made visible just above.
                                dialog1.dialog1ins.bText = FrameWidth[selected_N].ToString();
                                dialog1.dialog1ins.hText = FrameHeight[selected_N].ToString();

                                // A stored value of exactly 1 checks the "1" option. Any other
                                // value, 0 or otherwise, checks the "0" option. Only one of the
                                // two setters is called, so the other keeps whatever state the
                                // dialog gives it.
                                if(f_e1[selected_N]==1)
                                {
                                    dialog1.dialog1ins.e1_1Checked = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.e1_0Checked = true;
                                }

                                // End 2 uses the same mapping as end 1, applied to f_e2: 1 checks
                                // the "1" option and every other value checks the "0" option.
                                if(f_e2[selected_N]==1)
                                {
                                    dialog1.dialog1ins.e2_1Checked = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.e2_0Checked = true;
                                }

                                // The cc checkbox is offered only while the ground floor,
                                // view_floor 0, is viewed. On other floors it is hidden, but its
                                // checked state is still set below.
                                if ( view_floor == 0 )
                                {
                                    dialog1.dialog1ins.ccVisible = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.ccVisible = false;
                                }

                                // This reads w_floor[view_floor+2], which must exist. Example with
                                // w_floor = 0, 3.0, 6.0 and floor 0 viewed: Z1 = 0 and Z2 = 6.0
                                // checks cc, Z2 = 3.0 unchecks it. Any other span matches neither
                                // branch and leaves ccChecked as it was.
                                if ( FrameZ1[selected_N] == w_floor[view_floor] && FrameZ2[selected_N] == w_floor[view_floor+2] )
                                {	// 通し柱
                                    dialog1.dialog1ins.ccChecked = true;
                                }
                                else if ( FrameZ1[selected_N] == w_floor[view_floor] && FrameZ2[selected_N] == w_floor[view_floor+1] )
                                {	// 管柱
                                    dialog1.dialog1ins.ccChecked = false;
                                }	
                                		
                                // The slope-direction and ratio controls are hidden for columns.
                                // They appear only in the floor and spring/wall layouts.
                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false;
                                dialog1.dialog1ins.ratio_labelVisible = false;
                                dialog1.dialog1ins.ratioVisible = false;
                                break;

                            // The girder layout matches the column layout except for the end
                            // labels and the hidden cc checkbox.
                            case _GIRDER:
                                // A deleted girder slot leaves the dialog untouched.
                                if ( f_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "横架材" ;

                                dialog1.dialog1ins.j1_labelText = "" ;
                                dialog1.dialog1ins.j1_labelText = "1端接合部" ;
                                dialog1.dialog1ins.j2_labelText = "2端接合部" ;

                                dialog1.dialog1ins.label2Text = "※ダブルクリックで変更";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.dataGridView2Visible = true;
                                dialog1.dialog1ins.dataGridView3Visible = true;

                                dialog1.dialog1ins.e1_gBVisible = true;
                                dialog1.dialog1ins.e2_gBVisible = true;

                                dialog1.dialog1ins.j1_xText = FrameX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = FrameY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = FrameZ1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = FrameX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = FrameY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = FrameZ2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "幅" ;
                                dialog1.dialog1ins.h_labelText = "高さ" ;

                                dialog1.dialog1ins.bVisible = true ;
                                dialog1.dialog1ins.hVisible = true ;

                                dialog1.dialog1ins.bText = FrameWidth[selected_N].ToString();
                                dialog1.dialog1ins.hText = FrameHeight[selected_N].ToString();

                                // The end-1 option uses the same "exactly 1 or not" mapping as for
                                // columns.
                                if(f_e1[selected_N]==1)
                                {
                                    dialog1.dialog1ins.e1_1Checked = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.e1_0Checked = true;
                                }

                                // The end-2 option uses the same mapping from f_e2.
                                if(f_e2[selected_N]==1)
                                {
                                    dialog1.dialog1ins.e2_1Checked = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.e2_0Checked = true;
                                }

                                // The cc checkbox is column-only, so it is hidden for girders
                                // whatever floor is viewed.
                                dialog1.dialog1ins.ccVisible = false ;

                                dialog1.dialog1ins.label3Visible = false ;
                                dialog1.dialog1ins.directionVisible = false ;
                                dialog1.dialog1ins.ratio_labelVisible = false;
                                dialog1.dialog1ins.ratioVisible = false;

                                break;	

                            // The spring layout clears the joint labels and instruction text,
                            // hides grids, end groups and size boxes, and shows the ratio
                            // controls.
                            case _ARC_SPRING:
                                // A deleted spring slot stops the fill before any field changes.
                                if ( a_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "任意バネ" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The spring coordinates come from the Aux tables for X/Y and the
                                // a_ tables for Z.
                                dialog1.dialog1ins.j1_xText = AuxX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = AuxY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = a_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = AuxX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = AuxY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = a_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                // The spring layout hides cc, the direction controls, the size
                                // boxes and both end groups. Only coordinates and the ratio
                                // remain.
                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The wall layout is the same as the spring layout, with the
                            // coordinates taken from the w_ and Wall tables.
                            case _PANEL:
                                // A deleted w_ slot stops the fill here.
                                if ( w_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // All six coordinates come straight from the stored wall ends.
                                // There is no slope adjustment, unlike the floor case.
                                dialog1.dialog1ins.j1_xText = WallX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = WallY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = w_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = WallX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = WallY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = w_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The floor layout is like the wall layout, but the second Z value is
                            // chosen below according to whether the floor is sloped.
                            case _FLOOR:
                                // A deleted w_ slot leaves the dialog as it was.
                                if ( w_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "床" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // Only five coordinates are written here. j2_zText is written in
                                // the slope branch further down.
                                dialog1.dialog1ins.j1_xText = WallX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = WallY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = w_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = WallX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = WallY2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                // direction_change is held false while the direction label, box
                                // and j2_z are rewritten, and set back to true afterwards.
                                // Anything in dialog1 that reads the flag during these writes sees
                                // false.
                                dialog1.direction_change = false;

                                // A w_diag value above 1 marks a sloped floor. In that case the
                                // direction controls are shown and the second height includes the
                                // extra rise w_zm.
                                if(w_diag[selected_N] > 1)
                                {//斜め梁の場合はラベル３．Ｚ座標２行目＆＃２の処理

                                    dialog1.dialog1ins.label3Visible = true;
                                    dialog1.dialog1ins.directionVisible = true;
                                    // Example: w_z2 = 3.0 and w_zm = 0.5 show "3.5" as the second
                                    // Z. A flat floor shows w_z2 alone in the else branch.
                                    dialog1.dialog1ins.j2_zText = (w_z2[selected_N] + w_zm[selected_N]).ToString();				

                                    // Exactly 3 shows the X direction. Every other value above 1
                                    // shows the Y direction.
                                    if(w_diag[selected_N] == 3)
                                    {
                                        dialog1.dialog1ins.directionText = "X方向";
                                    }
                                    else
                                    {
                                        dialog1.dialog1ins.directionText = "Y方向";
                                    }	

                                }
                                else
                                {
                                    // A flat floor, w_diag of 1 or less, hides the direction
                                    // controls and shows the stored second height unchanged.
                                    dialog1.dialog1ins.label3Visible = false;
                                    dialog1.dialog1ins.directionVisible = false;	
                                    dialog1.dialog1ins.j2_zText = w_z2[selected_N].ToString();
                                }

                                // The flag is restored only after every direction-related field
                                // has its final value.
                                dialog1.direction_change = true;


                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // Floor2 follows the floor layout on the w2_ and SecondWall tables. It
                            // does not touch direction_change.
                            case _FLOOR2:
                                // A deleted w2_ slot stops the fill before any write.
                                if ( w2_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "床2" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // As for _FLOOR, the second Z is left to the slope branch below.
                                dialog1.dialog1ins.j1_xText = SecondWallX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = SecondWallY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = w2_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = SecondWallX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = SecondWallY2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                // w2_diag above 1 marks a sloped floor2 and shows the direction
                                // controls.
                                if(w2_diag[selected_N] > 1)
                                {//斜め梁の場合はラベル３．Ｚ座標２行目＆＃２の処理

                                    dialog1.dialog1ins.label3Visible = true;
                                    dialog1.dialog1ins.directionVisible = true;
                                    // The second height is w2_z2 plus w2_zm. For example, 2.8 and
                                    // 0.4 show "3.2".
                                    dialog1.dialog1ins.j2_zText = (w2_z2[selected_N] + w2_zm[selected_N]).ToString();				

                                    // Exactly 3 shows the X direction, and any other value above 1
                                    // shows Y.
                                    if(w2_diag[selected_N] == 3)
                                    {
                                        dialog1.dialog1ins.directionText = "X方向";
                                    }
                                    else
                                    {
                                        dialog1.dialog1ins.directionText = "Y方向";
                                    }	
                                }
                                else
                                {
                                    // For a flat floor2, the direction controls are hidden and the
                                    // raw w2_z2 is shown.
                                    dialog1.dialog1ins.label3Visible = false;
                                    dialog1.dialog1ins.directionVisible = false ;
                                    dialog1.dialog1ins.j2_zText = w2_z2[selected_N].ToString();
                                }
                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The brace layout is the same plain layout as walls, filled from the
                            // b_ coordinate tables.
                            case _SPRING:
                                // A deleted brace slot leaves the dialog unchanged.
                                if ( b_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "筋かい" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The brace coordinates come straight from b_x, b_y and b_z for
                                // both ends.
                                dialog1.dialog1ins.j1_xText = b_x1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = b_y1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = b_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = b_x2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = b_y2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = b_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;
                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The panel2 layout uses the same plain layout as walls, filled from
                            // the w2_ and SecondWall tables.
                            case _PANEL2:
                                // A deleted w2_ slot stops the fill.
                                if ( w2_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁2" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // All six coordinates are taken as stored. No slope term is added
                                // for panels.
                                dialog1.dialog1ins.j1_xText = SecondWallX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = SecondWallY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = w2_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = SecondWallX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = SecondWallY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = w2_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The damper layout takes its X/Y from the Door arrays and its Z from
                            // the d_ tables. It does not write the ratio controls, which keep the
                            // state of the previous fill.
                            case _DAMPER:
                                // A deleted d_ slot leaves the dialog as it was.
                                if ( d_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "制振壁" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // End 1 of the damper is (DoorX1, DoorY1, d_z1), and end 2 is
                                // built the same way.
                                dialog1.dialog1ins.j1_xText = DoorX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = DoorY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = d_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = DoorX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = DoorY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = d_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;
                                break;

                            // The panel3 layout is the plain wall layout, filled from the w3_ and
                            // ThirdWall tables.
                            case _PANEL3:
                                // A deleted w3_ slot stops the fill.
                                if ( w3_exist[selected_N] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁3" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The ThirdWall X/Y and w3_z values are shown as stored for both
                                // ends.
                                dialog1.dialog1ins.j1_xText = ThirdWallX1[selected_N].ToString();
                                dialog1.dialog1ins.j1_yText = ThirdWallY1[selected_N].ToString();
                                dialog1.dialog1ins.j1_zText = w3_z1[selected_N].ToString();
                                dialog1.dialog1ins.j2_xText = ThirdWallX2[selected_N].ToString();
                                dialog1.dialog1ins.j2_yText = ThirdWallY2[selected_N].ToString();
                                dialog1.dialog1ins.j2_zText = w3_z2[selected_N].ToString();

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;
                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;
                        }
                    }

                                        

                    else if ( mouse_range && range_N > 0 )
                    {	// 複数選択
                        // This uses the same one-time Show as the single branch, because the first
                        // multi-selection may also be the first selection of the session.
                        if ( first == true )
                        {
                            dialog1.Show ( this ) ;
                            first = false ;
                        }

                        // The multi layouts keep each kind's visibility pattern but blank every
                        // per-member value, so no single member's numbers appear as if they
                        // applied to all. selected_N is not updated in this branch.
                        switch ( element )
                        {
                            // The column layout matches the single case, except that the
                            // coordinates, sizes, end options and cc are cleared instead of
                            // filled.
                            case _COLUMN:
                                // Only the first collected index is checked for existence. The
                                // remaining entries are not examined here.
                                if ( f_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "柱" ;

                                dialog1.dialog1ins.j1_labelText = "" ;
                                dialog1.dialog1ins.j1_labelText = "柱脚接合部" ;
                                dialog1.dialog1ins.j2_labelText = "柱頭接合部" ;

                                dialog1.dialog1ins.label2Text = "※ダブルクリックで変更";

                                dialog1.dialog1ins.e1_nameText = "柱脚" ;
                                dialog1.dialog1ins.e2_nameText = "柱頭" ;

                                dialog1.dialog1ins.e1_gBVisible = true;
                                dialog1.dialog1ins.e2_gBVisible = true;

                                dialog1.dialog1ins.dataGridView2Visible = true;
                                dialog1.dialog1ins.dataGridView3Visible = true;

                                // The coordinates are blanked because the selected columns
                                // generally have different ends.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "幅" ;
                                dialog1.dialog1ins.h_labelText = "高さ" ;

                                dialog1.dialog1ins.bVisible = true ;
                                dialog1.dialog1ins.hVisible = true ;

                                // The size boxes are emptied rather than showing one member's
                                // width and height.
                                dialog1.dialog1ins.bText = "";
                                dialog1.dialog1ins.hText = "";

                                // Both options of each end are unchecked, so neither end state is
                                // presented as shared by the whole selection.
                                dialog1.dialog1ins.e1_1Checked = false;
                                dialog1.dialog1ins.e1_0Checked = false;

                                dialog1.dialog1ins.e2_1Checked = false;
                                dialog1.dialog1ins.e2_0Checked = false;

                                // The cc checkbox is visible on floor 0 only, as in the single
                                // case.
                                if ( view_floor == 0 )
                                {
                                    dialog1.dialog1ins.ccVisible = true;
                                }
                                else
                                {
                                    dialog1.dialog1ins.ccVisible = false;
                                }

                                // cc starts unchecked, since no span comparison is made for a
                                // group.
                                dialog1.dialog1ins.ccChecked = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false;

                                dialog1.dialog1ins.ratio_labelVisible = false;
                                dialog1.dialog1ins.ratioVisible = false;

                                break;

                            // The girder multi layout is the girder single layout with every value
                            // blanked.
                            case _GIRDER:
                                // Existence is tested on range[1] only.
                                if ( f_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "横架材" ;

                                dialog1.dialog1ins.j1_labelText = "" ;
                                dialog1.dialog1ins.j1_labelText = "1端接合部" ;
                                dialog1.dialog1ins.j2_labelText = "2端接合部" ;

                                dialog1.dialog1ins.label2Text = "※ダブルクリックで変更";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.dataGridView2Visible = true;
                                dialog1.dialog1ins.dataGridView3Visible = true;

                                dialog1.dialog1ins.e1_gBVisible = true;
                                dialog1.dialog1ins.e2_gBVisible = true;

                                // All six coordinate boxes are cleared.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "幅" ;
                                dialog1.dialog1ins.h_labelText = "高さ" ;

                                dialog1.dialog1ins.bVisible = true ;
                                dialog1.dialog1ins.hVisible = true ;

                                dialog1.dialog1ins.bText = "";
                                dialog1.dialog1ins.hText = "";

                                // Both end-option pairs are unchecked, for the same reason as for
                                // columns.
                                dialog1.dialog1ins.e1_1Checked = false;
                                dialog1.dialog1ins.e1_0Checked = false;

                                dialog1.dialog1ins.e2_1Checked = false;
                                dialog1.dialog1ins.e2_0Checked = false;

                                dialog1.dialog1ins.ccVisible = false ;

                                dialog1.dialog1ins.label3Visible = false ;
                                dialog1.dialog1ins.directionVisible = false ;
                                dialog1.dialog1ins.ratio_labelVisible = false;
                                dialog1.dialog1ins.ratioVisible = false;

                                break;

                            // The wall multi layout is the plain layout with the coordinates
                            // cleared and the ratio shown.
                            case _PANEL:
                                // Existence is checked on the first collected w_ slot.
                                if ( w_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The six coordinate boxes are blanked.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The floor multi layout hides the direction controls whatever the
                            // members' w_diag, and clears the second Z after them.
                            case _FLOOR:
                                // Only range[1] is checked against w_exist.
                                if ( w_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "床" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // Five coordinates are cleared here, and j2_zText is cleared
                                // further down inside the direction_change window.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                // The flag is held false around the direction and j2_z writes, as
                                // in the single floor case, and set true again afterwards.
                                dialog1.direction_change = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false;

                                // The blank second Z replaces any slope-adjusted height left from
                                // an earlier single selection.
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.direction_change = true;


                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The floor2 multi layout is like the floor multi layout but leaves
                            // direction_change unchanged.
                            case _FLOOR2:
                                // Existence is tested on the first collected w2_ slot.
                                if ( w2_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "床2" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // Five coordinate boxes are cleared here, and the sixth after the
                                // direction controls are hidden.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false;
                                // This clears any slope-adjusted height shown for an earlier
                                // floor2.
                                dialog1.dialog1ins.j2_zText = "";
                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The brace multi layout is the plain layout with every coordinate
                            // blank.
                            case _SPRING:
                                // Only range[1] is checked against b_exist.
                                if ( b_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "筋かい" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // All six coordinate boxes are emptied.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;
                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The panel2 multi layout is the plain layout with blank coordinates
                            // and the ratio shown.
                            case _PANEL2:
                                // The w2_exist check is made on the first entry only.
                                if ( w2_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁2" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The six coordinate boxes are emptied.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The damper multi layout blanks the coordinates and, as in the single
                            // damper case, leaves the ratio controls as they were.
                            case _DAMPER:
                                // Only range[1] is checked against d_exist.
                                if ( d_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "制振壁" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // All six coordinate boxes are emptied.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;
                                break;

                            // The panel3 multi layout is the plain layout with blank coordinates.
                            case _PANEL3:
                                // The w3_exist check is made on the first entry only.
                                if ( w3_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "壁3" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The six coordinate boxes are emptied.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;

                            // The spring multi layout is the plain layout with blank coordinates
                            // and the ratio shown.
                            case _ARC_SPRING:
                                // Only range[1] is checked against a_exist.
                                if ( a_exist[range[1]] == false ) break ;

                                dialog1.dialog1ins.nameText = "";
                                dialog1.dialog1ins.nameText = "任意バネ" ;

                                dialog1.dialog1ins.j1_labelText = "";
                                dialog1.dialog1ins.j2_labelText = "";

                                dialog1.dialog1ins.e1_nameText = "1端" ;
                                dialog1.dialog1ins.e2_nameText = "2端" ;

                                dialog1.dialog1ins.label2Text = "";

                                dialog1.dialog1ins.dataGridView2Visible = false ;
                                dialog1.dialog1ins.dataGridView3Visible = false ;

                                dialog1.dialog1ins.e1_gBVisible = false ;
                                dialog1.dialog1ins.e2_gBVisible = false ;

                                // The six coordinate boxes are emptied.
                                dialog1.dialog1ins.j1_xText = "";
                                dialog1.dialog1ins.j1_yText = "";
                                dialog1.dialog1ins.j1_zText = "";
                                dialog1.dialog1ins.j2_xText = "";
                                dialog1.dialog1ins.j2_yText = "";
                                dialog1.dialog1ins.j2_zText = "";

                                dialog1.dialog1ins.b_labelText = "" ;
                                dialog1.dialog1ins.h_labelText = "" ;

                                dialog1.dialog1ins.bVisible = false ;
                                dialog1.dialog1ins.hVisible = false ;

                                dialog1.dialog1ins.ccVisible = false;

                                dialog1.dialog1ins.label3Visible = false;
                                dialog1.dialog1ins.directionVisible = false ;

                                dialog1.dialog1ins.ratio_labelVisible = true;
                                dialog1.dialog1ins.ratioVisible = true;
                                break;
                        }
                    }

                    // Clearing the drag flag on every release means a following plain click cannot
                    // rerun the selection with stale corner values. Only a new drag sets the flag
                    // again.
                    mouse_range = false ;	// 戻しときー
        }
    }
}
