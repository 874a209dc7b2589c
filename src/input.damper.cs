/*
 * Reads a comma-separated damper list and turns each record into one or two spring members between
 * model nodes, all held in static arrays on MainForm. Each data line gives two corner points
 * (x1,y1,z1) and (x2,y2,z2) and a parameter ID. The corners are stored under the damper counter
 * d_Inc. Nodes are then matched by position against NodeX/NodeY/NodeZ, and the matches fill
 * StartNode, EndNode, ParmID and MemberType at the spring counter SprInc. Node coordinates, EleInc
 * and parm_type must therefore be loaded before damper is called, and d_Inc and SprInc carry on
 * from their values at the call.
 */
namespace wallstat1
{ 
  using System;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;
  using System.Security.Permissions;
  

	public partial class input 
	{

		/// <summary>
		/// Reads the file in the system default encoding; records handled before a throwing line
		/// stay stored in the shared arrays.
		/// </summary>
		public static void damper(String damper_file)
		{
		
		using StreamReader str_reader2 = new StreamReader(damper_file, System.Text.Encoding.Default);
		// One-based line number for the error message, counted before the comment check so it
		// matches the file's own lines.
		int temp_count=0;
		// Peek returns -1 at end of stream, so the loop runs until no characters remain.
		while(str_reader2.Peek() >- 1)
		{
		temp_count++;
		// Fields are split on commas only; Double.Parse accepts surrounding spaces and reads
		// numbers in the current culture.
		String[] parm2 = str_reader2.ReadLine().Split(',');
		// A comment line is skipped; the line counter still counts it.
		if (parm2[0].Length > 0 && parm2[0].ToCharArray()[0] == '#'){continue;}
		// Lines with fewer than seven fields, blank lines included, are reported and skipped.
		// Fields that fail to parse throw instead, which ends the read.
		if (parm2.Length<7) {MessageBox.Show("[damper] File Read Error Line:"+temp_count.ToString());}
		else{
		// The damper counter advances before any field is parsed, so the first record of a call
		// goes one past the previous count.
		MainForm.d_Inc = MainForm.d_Inc + 1;
		// Local copies of the two corners used by the node matching below; the Door and d_z arrays
		// receive the same values parsed again.
		double d_x_1 = Double.Parse(parm2[0]) ; double d_y_1 = Double.Parse(parm2[1]) ; double d_z_1 = Double.Parse(parm2[2]) ;
		double d_x_2 = Double.Parse(parm2[3]) ; double d_y_2 = Double.Parse(parm2[4]) ; double d_z_2 = Double.Parse(parm2[5]) ;
		
		// Stored under the damper index d_Inc, which is kept apart from the spring index SprInc
		// used for the members below.
		MainForm.DoorX1[MainForm.d_Inc] = Double.Parse(parm2[0]) ;
		MainForm.DoorY1[MainForm.d_Inc] = Double.Parse(parm2[1]) ;
		MainForm.d_z1[MainForm.d_Inc] = Double.Parse(parm2[2]) ;
		
		MainForm.DoorX2[MainForm.d_Inc] = Double.Parse(parm2[3]) ;
		MainForm.DoorY2[MainForm.d_Inc] = Double.Parse(parm2[4]) ;
		MainForm.d_z2[MainForm.d_Inc] = Double.Parse(parm2[5]) ;
		
		// Column seven is both stored and used as an index into parm_type, so it must lie within
		// that array's bounds.
		MainForm.d_ParmID[MainForm.d_Inc] = Int32.Parse(parm2[6]) ;
		
// Types 501, 503 and 517 take the two-spring path; every other type takes the single-spring path
// further down.
if (MainForm.parm_type[Int32.Parse(parm2[6])] ==501 || MainForm.parm_type[Int32.Parse(parm2[6])]==503 || MainForm.parm_type[Int32.Parse(parm2[6])]==517)
{
    // A two-spring damper type reserves two slots the first time any node matches, so SprInc
    // advances by 2, or by 0 when no node matches; the springs filled are SprInc-1 and SprInc.
    int fjInc=0;
    // Nodes are scanned from index 1 to EleInc inclusive; each match overwrites the same slot, so
    // the last matching node wins.
    for(int inc=1;inc<MainForm.EleInc+1;inc++)
	{
		  // A start node either sits over corner 1 in plan, within a squared distance of 0.001
		  // (about 0.032 units), and between 0.001 and 0.2 above z1, or, when the corners differ
		  // in x or in y, coincides with corner 1 in 3D. For example, corner 1 at (0,0,0) matches
		  // a node at (0,0,0.1) but not one at (0,0,0.3).
		  if((d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001 && MainForm.NodeZ[inc]-d_z_1 >0.001 && MainForm.NodeZ[inc]-d_z_1 <0.2)
					{if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex1[MainForm.SprInc-1]  = 0;
					 MainForm.ParmID[MainForm.SprInc-1] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc-1] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex1[MainForm.SprInc-1]  = 0;
					 MainForm.ParmID[MainForm.SprInc-1] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc-1] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex1[MainForm.SprInc-1]  = 0;
					 MainForm.ParmID[MainForm.SprInc-1] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc-1] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  
		
		  // The end of spring SprInc-1 is a node over (x2,y2) between 0.001 and 0.2 below z2, or
		  // one coinciding with corner 2. This branch sets only EndNode and PointIndex2; ParmID
		  // and MemberType come from the start match.
		  if((d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001 && d_z_2-MainForm.NodeZ[inc] >0.001 && d_z_2-MainForm.NodeZ[inc] <0.2)
					{if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex2[MainForm.SprInc-1]  = 0;
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex2[MainForm.SprInc-1]  = 0;
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc-1] = inc;
					 MainForm.PointIndex2[MainForm.SprInc-1]  = 0;
					}
		  
		  
		  // The second spring runs the other diagonal: its start is a node over (x2,y2) just above
		  // z1, or one at (x2,y2,z1), so the two springs cross between the corners.
		  if((d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001 && MainForm.NodeZ[inc]-d_z_1 >0.001 && MainForm.NodeZ[inc]-d_z_1 <0.2)
					{if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  
		
		  // Its end is a node over (x1,y1) just below z2, or one at (x1,y1,z2). With corners
		  // (0,0,0) and (2,0,3), spring one joins nodes near (0,0,0) and (2,0,3), and spring two
		  // joins nodes near (2,0,0) and (0,0,3).
		  if((d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001 && d_z_2-MainForm.NodeZ[inc] >0.001 && d_z_2-MainForm.NodeZ[inc] <0.2)
					{if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{ if(fjInc==0){MainForm.SprInc=MainForm.SprInc+2;}fjInc=1;
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
		 
    } 
	
}
else
{
 // Other damper types become a single spring at the next index, which is reserved even if no node
 // matches, leaving StartNode and EndNode as they were.
 MainForm.SprInc = MainForm.SprInc + 1;
for(int inc=1;inc<MainForm.EleInc+1;inc++)
	{
		  // Same start test as the first spring of the two-spring path, writing to the single slot
		  // SprInc.
		  if((d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001 && MainForm.NodeZ[inc]-d_z_1 >0.001 && MainForm.NodeZ[inc]-d_z_1 <0.2)
					{
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_1-MainForm.NodeX[inc])*(d_x_1-MainForm.NodeX[inc])+(d_z_1-MainForm.NodeZ[inc])*(d_z_1-MainForm.NodeZ[inc])+(d_y_1-MainForm.NodeY[inc])*(d_y_1-MainForm.NodeY[inc])<0.001)
					{
					 MainForm.StartNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex1[MainForm.SprInc]  = 0;
					 MainForm.ParmID[MainForm.SprInc] = Int32.Parse(parm2[6]) ;
					 MainForm.MemberType[MainForm.SprInc] = MainForm.parm_type[Int32.Parse(parm2[6])];
					}
		  
		
		  // The end node is over (x2,y2) just below z2 or, for corners differing in x or y, at
		  // corner 2; ParmID and MemberType keep whatever the start match set, or their earlier
		  // values if no start matched.
		  if((d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001 && d_z_2-MainForm.NodeZ[inc] >0.001 && d_z_2-MainForm.NodeZ[inc] <0.2)
					{
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
		  else if(Math.Abs(d_x_1-d_x_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
		  else if(Math.Abs(d_y_1-d_y_2)>0.001&&(d_x_2-MainForm.NodeX[inc])*(d_x_2-MainForm.NodeX[inc])+(d_z_2-MainForm.NodeZ[inc])*(d_z_2-MainForm.NodeZ[inc])+(d_y_2-MainForm.NodeY[inc])*(d_y_2-MainForm.NodeY[inc])<0.001)
					{
					 MainForm.EndNode[MainForm.SprInc] = inc;
					 MainForm.PointIndex2[MainForm.SprInc]  = 0;
					}
	} 
}
		}
		}
		str_reader2.Close();
		}
	}
}
