/*
 * Draws a structural model with immediate-mode OpenGL inside a GLSharp scene. Node coordinates,
 * member tables and display flags come from the static classes MainForm, on_off, func and result.
 * RenderScene clears the frame, lets InitGL rebuild the frustum and aim cam from func's angles,
 * then runs Draw for the 3D model. When on_off.Wave is set, Draw2D adds a time-series strip on
 * top. Draw leaves GL material, polygon mode and line width set for whatever it draws next. Mouse
 * handlers change func's angles, clip planes or the static eye position, then invalidate the
 * control to request another frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GLSharp;
using OpenTK.Graphics.OpenGL;

namespace wallstat1
{
    /// <summary>
    /// The host attaches this scene and then calls OnSetToRenderingControl once and RenderScene for
    /// every frame. All per-frame geometry is sent again on each call, and nothing is kept in
    /// buffers.
    /// </summary>
    public class model_view : Scene
    {
        /// <summary>
        /// Camera shared by SetProjection, InitGL (LookAt each frame) and Draw (ApplyView each
        /// frame). Its view therefore follows func's angles only after InitGL has run in the same
        /// frame.
        /// </summary>
        private Camera cam;
        private Light light0;
        /// <summary>
        /// Created in Draw from Context.HDC the first time a label is needed. Every BitmapTextLabel
        /// built afterwards takes this same dictionary.
        /// </summary>
        private BitmapGlyphDictionary bitmapGlyphDictionary;
        /// <summary>
        /// Replaced by a fresh label for each number drawn. Only the last one built in a frame
        /// stays referenced here.
        /// </summary>
        private BitmapTextLabel bitmapTextLabel;
        private BitmapGlyphFont bitmapFont;
        /// <summary>
        /// Each font is built the first time its label kind is drawn and is then reused through the
        /// ?? assignments in Draw. bitmapFont points at whichever of them was picked last.
        /// </summary>
        private BitmapGlyphFont labelFont, angleFont, dispFont;
        private EmptyRenderingParams renderingParams;
        private float[] clearColor;
        /// <summary>
        /// Set to 1 when the scene is attached. While it is 1, Draw resets wall_begin and
        /// roof_begin to 0 at the start of each frame, so panel pairing restarts from the first
        /// wall or roof member seen.
        /// </summary>
        private int initial;
        private Bitmap bmp;

        /// <summary>
        /// Fixed size used by InitGL for the viewport, the scissor box and the aspect ratio. It
        /// does not track the control's client size: 1024 by 768 gives an aspect value of 768 /
        /// 1024 = 0.75.
        /// </summary>
        public static int w_width = 1024, w_height = 768;
        /// <summary>
        /// Both are rewritten by InitGL every frame. norm is the length of the up vector before it
        /// is scaled to unit length, and aspectRatio is the half-height of the frustum at the near
        /// plane.
        /// </summary>
        public static double norm, aspectRatio;
        /// <summary>
        /// Index of the member from which wall and roof panels are paired. Panels are drawn only
        /// for members at an even offset from these values. They are static, so they keep their
        /// values from one frame to the next unless initial is 1.
        /// </summary>
        public static int wall_begin, roof_begin;
        /// <summary>
        /// No code in this class reads or writes start.
        /// </summary>
        public static int start;
        /// <summary>
        /// Declared but not assigned in this class. Every on_off access here goes through the class
        /// name, which C# resolves as the type in static member access.
        /// </summary>
        private wallstat1.on_off on_off;


        /// <summary>
        /// view is the eye position and up the unit up vector passed to cam.LookAt. In walk mode
        /// view is the fixed point that the mouse moves, and cnt is derived from it. In orbit mode
        /// view is derived from cnt each frame.
        /// </summary>
        public static double[] view = new double[3], up = new double[3];

        /// <summary>
        /// Specular colour and shininess that almost every draw step sends with GL.Material before
        /// its diffuse colour. Changing them changes highlights on every lit surface.
        /// </summary>
        private float[] mat_specular;
        private float[] mat_shininess;
        private float[] light_position;
        private float[] mat_diffuse_line;
        private float[] mat_diffuse_gray;
        private float[] mat_diffuse_blue;
        private float[] mat_diffuse_green;
        private float[] mat_diffuse_yellow;
        private float[] mat_diffuse_red;
        private float[] mat_diffuse_orange;
        /// <summary>
        /// Magenta, opaque. It is used for the failure spheres, the measurement lines and the
        /// measurement spheres.
        /// </summary>
        private float[] mat_diffuse_broken;
        private float[] mat_diffuse;
        /// <summary>
        /// Both translucent variants take their alpha from on_off.trans as it stood when the
        /// constructor ran.
        /// </summary>
        private float[] mat_diffuse_trans;
        private float[] mat_diffuse_trans2;
        private float[] mat_diffuse_wall;
        private float[] mat_diffuse_roof;

        /// <summary>
        /// Static colour steps for the panel rotation ramp, gray, yellow, orange and red. Their
        /// alpha is read from on_off.trans when the type is first used. Draw writes new RGB values
        /// into d0, d1 and d2 in Smooth mode and into d0 when Plastic is off, and these values
        /// persist across frames and feed the other colour modes.
        /// </summary>
        public static float[] mat_diffuse_d0 = { 170.0f / 255.0f, 170.0f / 255.0f, 170.0f / 255.0f, (float)on_off.trans };
        public static float[] mat_diffuse_d1 = { 255.0f / 255.0f, 255.0f / 255.0f, 0.0f / 255.0f, (float)on_off.trans };
        public static float[] mat_diffuse_d2 = { 255.0f / 255.0f, 122.0f / 255.0f, 25.0f / 255.0f, (float)on_off.trans };
        public static float[] mat_diffuse_d3 = { 255.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f, (float)on_off.trans };

        /// <summary>
        /// Ramp endpoints as 0 to 255 integers, one per band edge. Smooth mode divides the
        /// interpolated value by 255. Ramp0 matches the initial d0 colour (170 / 255 gray) and
        /// Ramp3 matches d3 (pure red).
        /// </summary>
        public static int Ramp0Red = 170;
        public static int Ramp0Green = 170;
        public static int Ramp0Blue = 170;
        public static int Ramp1Red = 255;
        public static int Ramp1Green = 255;
        public static int Ramp1Blue = 0;
        public static int Ramp2Red = 255;
        public static int Ramp2Green = 122;
        public static int Ramp2Blue = 25;
        public static int Ramp3Red = 255;
        public static int Ramp3Green = 0;
        public static int Ramp3Blue = 0;

        /// <summary>
        /// Light colours re-sent to Light0 at the start of every Draw, after the light position.
        /// </summary>
        private float[] lightDiffuse0;
        private float[] lightSpecular0;
        private float[] lightAmbient0;
        /// <summary>
        /// These are fields rather than locals because the panel and roof branches assign only some
        /// cases. If none of their axis tests match, the normal keeps the values that the previous
        /// member left.
        /// </summary>
        double lx, mx, nx;//要素ベクトル用法線ベクトル
        double ly, my, ny;//要素ベクトル用法線ベクトル
        double lz, mz, nz;//要素ベクトル用法線ベクトル
        /// <summary>
        /// Half the section width and half the section height. The brace box places its corners at
        /// ±b along the local y axis and ±h along the local z axis. The jump-up blocks reuse them
        /// as half-sizes in X and Y.
        /// </summary>
        double b, h;//要素断面
        /// <summary>
        /// Created in the constructor and disposed when the scene is removed. It is not drawn by
        /// any method here.
        /// </summary>
        Mesh quad;

        Material[] testMaterial;

        /// <summary>
        /// Sets the camera, the mesh and the colours (RGBA, 0..1) that the drawing code reads but
        /// never assigns. Translucent colours take their alpha from on_off.trans.
        /// </summary>
        public model_view()
        {
            cam = new Camera(45f, 0.1f, 1000f);
            quad = new Mesh();
            clearColor = new float[] { 1f, 1f, 1f, 1f };

            // Four-component RGBA values, as glMaterial expects for the specular parameter. The
            // shininess array holds a single exponent.
            mat_specular = new float[] { 0.3f, 0.3f, 0.3f, 1f };
            mat_shininess = new float[] { 20f };
            light_position = new float[] { 0f, 0f, 7f, 0f };

            // trans is read once here, so later changes to on_off.trans do not reach these fields.
            // Draw builds its own local copies each frame, and those use the current value.
            float trans = (float)on_off.trans;
            mat_diffuse_line = new float[] { 0f, 0f, 0f, 1f };
            mat_diffuse_gray = new float[] { 0.6f, 0.6f, 0.6f, 1f };
            mat_diffuse_blue = new float[] { 0f, 0f, 1f, 1f };
            mat_diffuse_green = new float[] { 0f, 1f, 0f, 1f };
            mat_diffuse_yellow = new float[] { 1f, 1f, 0f, trans };
            mat_diffuse_red = new float[] { 1f, 0f, 0f, trans };
            mat_diffuse_orange = new float[] { 1f, 0.5f, 0.1f, trans };
            mat_diffuse_broken = new float[] { 1f, 0f, 1f, 1f };
            mat_diffuse = new float[] { 0.8f, 0.7f, 0.5f, 1f };
            mat_diffuse_trans = new float[] { 0.8f, 0.8f, 0.8f, trans };
            mat_diffuse_trans2 = new float[] { 0.6f, 0.8f, 1f, trans };
            mat_diffuse_wall = new float[] { 200f / 255f, 164f / 255f, 110f / 255f, trans };
            mat_diffuse_roof = new float[] { 100f / 255f, 100f / 255f, 100f / 255f, trans };

            // Ambient 0.3, diffuse 0.8 and specular 0.5, all gray. Draw sends them to Light0 every
            // frame.
            lightAmbient0 = new float[] { 0.3f, 0.3f, 0.3f, 1f };
            lightDiffuse0 = new float[] { 0.8f, 0.8f, 0.8f, 1f };
            lightSpecular0 = new float[] { 0.5f, 0.5f, 0.5f, 1f };
        }

        /// <summary>
        /// Runs once when the scene joins a control. It resets the trajectory flag, makes the GL
        /// context current, creates light0 and sets depth testing before the first frame is drawn.
        /// </summary>
        protected override void OnSetToRenderingControl(EventArgs e)
        {
            cam.ProjectionMode = ProjectionMode.Perspective;
            bmp = new Bitmap(640, 480);
            // With traj at 0, Draw computes brace axes from the node coordinates instead of the
            // stored lx0/ly0/lz0 tables. It also skips the jump-up blocks and the measurement
            // display until another part of the program changes traj.
            MainForm.traj = 0;
            initial = 1;

            // The context must be current before the Light constructor and any GL call below,
            // otherwise the state would go to whichever context was current.
            Context.MakeCurrent();
            light0 = new Light(LightName.Light0, LightType.DirectionalLight, 0f, 0f, 7f, -0.3f, -0.3f, -1f);

            renderingParams = new EmptyRenderingParams();
            GL.ClearColor(clearColor[0], clearColor[1], clearColor[2], clearColor[3]);
            GL.Enable(EnableCap.DepthTest);
            // Lequal lets a fragment at exactly the stored depth pass. The outlines drawn over
            // filled faces with the same vertices rely on this, together with the polygon offset
            // enabled in RenderScene.
            GL.DepthFunc(DepthFunction.Lequal);
        }

        protected override void OnPreRemovedFromRenderingControl(EventArgs e)
        {
            // Frees the mesh's GL resources while the context still belongs to this control.
            quad.Dispose();
        }

        /// <summary>
        /// Sizes the viewport to the control's client rectangle and lets cam build its own
        /// projection. InitGL later replaces both the viewport and the projection matrix in every
        /// RenderScene, so this setting lasts only until the next frame.
        /// </summary>
        public void SetProjection()
        {
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.Viewport(0, 0, RenderingControl.ClientRectangle.Width, RenderingControl.ClientRectangle.Height);
            cam.SetAspect(RenderingControl.ClientSize);
            cam.ApplyProjection();
        }

        /// <summary>
        /// Each frame runs in this order: enable lighting, clear, set projection and camera in
        /// InitGL, enable smoothing and blending, draw the model, optionally draw the 2D strip,
        /// then flush and wait.
        /// </summary>
        protected override void RenderScene()
        {
            GL.Enable(EnableCap.Lighting);
            light0.ON();
            GL.ClearColor(1.0f, 1.0f, 1.0f, 1.0f);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            // InitGL must come before Draw because it calls cam.LookAt with this frame's func
            // angles, and Draw then calls cam.ApplyView.
            InitGL();

            GL.Enable(EnableCap.PolygonSmooth);
            // With the PolygonOffset(1, 1) set in the brace branch, filled faces are pushed
            // slightly deeper. Outlines drawn at the same coordinates then win the Lequal depth
            // test and are not hidden by stitching.
            GL.Enable(EnableCap.PolygonOffsetFill);
            GL.Enable(EnableCap.Blend);
            // Source alpha blending makes every colour whose alpha is below 1 (the on_off.trans
            // colours) translucent. Nothing is sorted by depth, so the result depends on the order
            // in which Draw emits members.
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            this.Draw();
            // The 2D strip is drawn after the model so that it lies on top. It shares the depth
            // buffer state that Draw leaves.
            if (on_off.Wave)
            {
                this.Draw2D();
            }
            GL.Flush();
            // Finish blocks until GL has executed every command, so the frame is complete before
            // control returns to the host.
            GL.Finish();
        }

        /// <summary>
        /// Draws one frame of the model. It places labels, loops over members 1..SprInc choosing a
        /// shape per MemberType and on_off flag, then adds jump-up blocks, measurement marks, the
        /// ground mesh, force lines, displacement labels, roof polygons and the WallError quads.
        /// Polygon mode, material and line width are global GL state, so each branch sets what it
        /// needs.
        /// </summary>
        private void Draw()
        {

            // The bounding-box centre is recomputed every frame. The panel branch compares node
            // positions against Center_x and Center_y to decide which way a wall normal points.
            MainForm.Center_x = (MainForm.Max_x + MainForm.Min_x) / 2.0f;
            MainForm.Center_y = (MainForm.Max_y + MainForm.Min_y) / 2.0f;
            MainForm.Center_z = (MainForm.Max_z + MainForm.Min_z) / 2.0f;
            cam.ApplyView();

            // The light position is re-sent after ApplyView, so it is placed in the current eye
            // frame each frame. GL reads four floats; w = 0 keeps light0 directional.
            float[] light_position = { on_off.light_x, on_off.light_y, on_off.light_z, 0f };
            GL.Light(LightName.Light0, LightParameter.Position, light_position);
            GL.Light(LightName.Light0, LightParameter.Ambient, this.lightAmbient0);
            GL.Light(LightName.Light0, LightParameter.Diffuse, this.lightDiffuse0);
            GL.Light(LightName.Light0, LightParameter.Specular, this.lightSpecular0);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            // RenderScene has already cleared, and nothing has been drawn since, so this second
            // clear leaves the same empty frame for the geometry below.
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
            GL.Enable(EnableCap.DepthTest);
            GL.ShadeModel(ShadingModel.Smooth);

            // These locals have the same names as the fields and hide them for the rest of Draw.
            // They are rebuilt each frame, so their alpha follows on_off.trans. The calls that
            // write this.mat_diffuse_red and this.mat_diffuse_blue below deliberately reach the
            // fields, whose alpha was fixed at construction.
            float[] mat_diffuse_blue = { 0f, 0f, 1f, 1f };
            float[] mat_diffuse_green = { 0f, 1f, 0f, 1f };
            float[] mat_diffuse_yellow = { 1f, 1f, 0f, (float)on_off.trans };
            float[] mat_diffuse_red = { 1f, 0f, 0f, (float)on_off.trans };
            float[] mat_diffuse_orange = { 1f, 0.5f, 0.1f, (float)on_off.trans };
            float[] mat_diffuse_wall = { 200.0f / 255.0f, 164.0f / 255.0f, 110.0f / 255.0f, 0.0f };
            // Wall and roof alpha are filled in after construction. The result equals writing
            // on_off.trans directly into the initialiser.
            mat_diffuse_wall[3] = (float)on_off.trans;
            float[] mat_diffuse_roof = { 100.0f / 255.0f, 100.0f / 255.0f, 100.0f / 255.0f, 0.0f };
            mat_diffuse_roof[3] = (float)on_off.trans;
            // Opaque green in colour but translucent. Only the ParmID truss branch uses it.
            float[] mat_diffuse_green_trans = { 0f, 1f, 0f, (float)on_off.trans };

            // The glyph dictionary and the label fonts are created once and then reused, and
            // labels below replace bitmapFont again. The font in use at any moment is whichever
            // was assigned last.
            if (bitmapGlyphDictionary == null) bitmapGlyphDictionary = new BitmapGlyphDictionary(Context.HDC);
            bitmapFont = labelFont ?? (labelFont = new BitmapGlyphFont( new Font("Times New Roman", 8f), AntiAliasFormat.None, Color.Black));
            int k;
            // Member numbers are placed one third of the way from the start node toward the end
            // node, at (2·start + end) / 3. For example, start x = 0 and end x = 3 put the label
            // at x = 1, which keeps two labels that share a node apart.
            if (on_off.SprNo)
            {
                for (k = 1; k <= MainForm.SprInc; k++)
                {
                    bitmapTextLabel = new BitmapTextLabel(k.ToString(), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                    GL.RasterPos3((MainForm.NodeX[MainForm.StartNode[k]] * 2.0f + MainForm.NodeX[MainForm.EndNode[k]]) / 3.0f, (MainForm.NodeY[MainForm.StartNode[k]] * 2.0f + MainForm.NodeY[MainForm.EndNode[k]]) / 3.0f, (MainForm.NodeZ[MainForm.StartNode[k]] * 2.0f + MainForm.NodeZ[MainForm.EndNode[k]]) / 3.0f);
                    bitmapTextLabel.Draw();
                }
            }
            // Here k is a node index, not a member index. Nodes 1..EleInc are labelled at their
            // own coordinates.
            if (on_off.EleNo)
            {
                for (k = 1; k <= MainForm.EleInc; k++)
                {
                    bitmapTextLabel = new BitmapTextLabel(k.ToString(), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                    GL.RasterPos3(MainForm.NodeX[k], MainForm.NodeY[k], MainForm.NodeZ[k]);
                    bitmapTextLabel.Draw();
                }
            }

            // When initial is 0 these counters carry over from the previous frame. Pairing then
            // keeps the start that the first frame found.
            if (initial == 1)
            {
                wall_begin = 0;
                roof_begin = 0;
            }
            // Counts failure markers in this frame. Both ends of one member count separately, and
            // markers stop appearing after 30.
            int broken_num = 0;
            // Members are numbered from 1. The panel branch also reads members k+1, k+2 and k+3,
            // so the member tables must extend past SprInc by at least three entries.
            for (k = 1; k <= MainForm.SprInc; k++)
            {
                if (MainForm.MemberType[k] == 1 || MainForm.MemberType[k] == 10 ||
                    MainForm.MemberType[k] == 12 || MainForm.MemberType[k] == 13)
                {   //---ブレース---
                    // Local axes for the box: x runs along the member, and y and z span its
                    // cross-section. They come from node geometry when traj is 0, and otherwise
                    // from the stored per-member vectors.
                    if (MainForm.traj == 0)
                    {
                        double xx, yy, zz, d, ell;
                        xx = MainForm.NodeX[MainForm.EndNode[k]] - MainForm.NodeX[MainForm.StartNode[k]];
                        yy = MainForm.NodeY[MainForm.EndNode[k]] - MainForm.NodeY[MainForm.StartNode[k]];
                        zz = MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]];
                        // d is the member length. Dividing by it makes (lx, mx, nx) a unit vector
                        // from the start node to the end node.
                        d = Math.Sqrt(xx * xx + yy * yy + zz * zz);
                        lx = xx / d;
                        mx = yy / d;
                        nx = zz / d;
                        // ell is the length of the axis's horizontal part. It is 0 only when the
                        // member is exactly vertical, where the general formula would divide by
                        // zero.
                        ell = Math.Sqrt(lx * lx + mx * mx);
                        if (ell == 0.0)
                        {
                            // For a vertical member the local y axis becomes (nx, 0, 0), which is
                            // ±X, and local z is fixed at +Y. For example, a member pointing
                            // straight up (nx = 1) gets y = (1, 0, 0) and z = (0, 1, 0).
                            ly = nx;
                            my = 0.0;
                            ny = 0.0;
                            lz = 0.0;
                            mz = 1.0;
                            nz = 0.0;
                        }
                        else
                        {
                            // This is the general formula with a roll angle of 0.0, so Cos is 1
                            // and Sin is 0. y becomes (−mx, lx, 0) / ell, horizontal and square to
                            // the member, and z becomes (−nx·lx, −mx·nx, ell·ell) / ell. For
                            // example, a member along +X (lx = 1, ell = 1) gets y = (0, 1, 0) and
                            // z = (0, 0, 1).
                            ly = -mx * Math.Cos(0.0) / ell - nx * lx * Math.Sin(0.0) / ell;
                            my = lx * Math.Cos(0.0) / ell - mx * nx * Math.Sin(0.0) / ell;
                            ny = ell * Math.Sin(0.0);
                            lz = mx * Math.Sin(0.0) / ell - nx * lx * Math.Cos(0.0) / ell;
                            mz = -lx * Math.Sin(0.0) / ell - mx * nx * Math.Cos(0.0) / ell;
                            nz = ell * Math.Cos(0.0);
                        }
                        // Section half-sizes are looked up by the start node's index,
                        // StartNode[k], not by the member index k.
                        b = MainForm.BeamWidth[MainForm.StartNode[k]] / 2.0;
                        h = MainForm.SectionHeight[MainForm.StartNode[k]] / 2.0;
                    }
                    else
                    {
                        double xx, yy, zz;
                        // Each stored axis is divided by its own length, so the tables may hold
                        // unnormalised vectors. xx, yy and zz are reused here as those lengths.
                        xx = Math.Sqrt(MainForm.lx0[k] * MainForm.lx0[k] + MainForm.mx0[k] * MainForm.mx0[k] + MainForm.nx0[k] * MainForm.nx0[k]);
                        yy = Math.Sqrt(MainForm.ly0[k] * MainForm.ly0[k] + MainForm.my0[k] * MainForm.my0[k] + MainForm.ny0[k] * MainForm.ny0[k]);
                        zz = Math.Sqrt(MainForm.lz0[k] * MainForm.lz0[k] + MainForm.mz0[k] * MainForm.mz0[k] + MainForm.nz0[k] * MainForm.nz0[k]);
                        lx = MainForm.lx0[k] / xx; mx = MainForm.mx0[k] / xx; nx = MainForm.nx0[k] / xx;
                        ly = MainForm.ly0[k] / yy; my = MainForm.my0[k] / yy; ny = MainForm.ny0[k] / yy;
                        lz = MainForm.lz0[k] / zz; mz = MainForm.mz0[k] / zz; nz = MainForm.nz0[k] / zz;
                        b = MainForm.BeamWidth[MainForm.StartNode[k]] / 2.0; h = MainForm.SectionHeight[MainForm.StartNode[k]] / 2.0;
                    }
                    // Draws the member as a closed box of six quads whose corners are each end
                    // node ± b·y ± h·z. Every face gets one flat normal: ±x on the end caps, ±y
                    // and ±z on the long sides.
                    if (on_off.Surface)
                    {
                        GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                        GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                        // The offset applies to the filled faces only, because PolygonOffsetFill
                        // is enabled in RenderScene. It separates them from the outline edges that
                        // the Line option draws at the same coordinates.
                        GL.PolygonOffset(1.0f, 1.0f);
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                        GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                        // material_trans picks the translucent wall colour. Otherwise the box uses
                        // the opaque tan field mat_diffuse.
                        if (on_off.material_trans)
                        {
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_wall);
                        }
                        else
                        {
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse);
                        }

                        // The faces are emitted in this order: end cap, start cap, +y side, −y
                        // side, +z side, −z side. Each quad is bracketed by its own Normal3 call.
                        GL.Begin(BeginMode.Quads);

                        GL.Normal3(lx, mx, nx);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny + h * nz);//j+
                        GL.Normal3(-lx, -mx, -nx);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny + h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny + h * nz);//i-
                        GL.Normal3(ly, my, ny);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny + h * nz);//i-
                        GL.Normal3(-ly, -my, -ny);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny + h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny - h * nz);//i-
                        GL.Normal3(lz, mz, nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny + h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny + h * nz);//i-
                        GL.Normal3(-lz, -mz, -nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny - h * nz);//i-
                        GL.End();
                    }
                    // Draws the box's twelve edges. A closed loop goes around the end section and
                    // another around the start section, and four separate segments join matching
                    // corners along the member.
                    if (on_off.Line)
                    {
                        //Loop Clasic
                        GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                        GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                        GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_line);
                        // Applies to these loops and segments. Later line branches set their own
                        // width.
                        GL.LineWidth(0.5f);

                        GL.Begin(BeginMode.LineLoop);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny + h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny - h * nz);//j+
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny + h * nz);//j+
                        GL.End();

                        GL.Begin(BeginMode.LineLoop);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny + h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny - h * nz);//i-
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny + h * nz);//i-
                        GL.End();

                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny - h * nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny - h * nz);

                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny + h * nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny + h * nz);

                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.EndNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.EndNode[k]] + b * ny + h * nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] + b * ly + h * lz, MainForm.NodeY[MainForm.StartNode[k]] + b * my + h * mz, MainForm.NodeZ[MainForm.StartNode[k]] + b * ny + h * nz);

                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.EndNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.EndNode[k]] - b * ny - h * nz);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]] - b * ly - h * lz, MainForm.NodeY[MainForm.StartNode[k]] - b * my - h * mz, MainForm.NodeZ[MainForm.StartNode[k]] - b * ny - h * nz);
                        GL.End();
                        //End Loop
                    }
                    // A member end is marked when any of its four values exceeds 1 (pf_y1, mf_y1,
                    // pf_z1, mf_z1 for the start end; the "2" set for the other end). The marker
                    // is a sphere one tenth of the way in from that end. For example, with start x
                    // = 0 and end x = 10, the first marker sits at x = (10 + 0) / 10 = 1.
                    if (on_off.Broken)
                    {
                        if (MainForm.pf_y1[k] > 1 || MainForm.mf_y1[k] > 1 || MainForm.pf_z1[k] > 1 || MainForm.mf_z1[k] > 1)
                        {
                            if (broken_num < 30)
                            {
                                broken_num++;
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                                // A single red point at the marker position, drawn before the
                                // sphere. Only the start-end marker gets this point.
                                GL.Begin(BeginMode.Points);
                                GL.Vertex3((MainForm.NodeX[MainForm.EndNode[k]] + 9 * MainForm.NodeX[MainForm.StartNode[k]]) / 10, (MainForm.NodeY[MainForm.EndNode[k]] + 9 * MainForm.NodeY[MainForm.StartNode[k]]) / 10, (MainForm.NodeZ[MainForm.EndNode[k]] + 9 * MainForm.NodeZ[MainForm.StartNode[k]]) / 10);
                                GL.End();

                                // The sphere routine draws line loops, so this width also sets how
                                // thick the sphere's wireframe looks.
                                GL.LineWidth(4);
                                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_broken);
                                GL.PushMatrix();
                                GL.Translate((MainForm.NodeX[MainForm.EndNode[k]] + 9 * MainForm.NodeX[MainForm.StartNode[k]]) / 10, (MainForm.NodeY[MainForm.EndNode[k]] + 9 * MainForm.NodeY[MainForm.StartNode[k]]) / 10, (MainForm.NodeZ[MainForm.EndNode[k]] + 9 * MainForm.NodeZ[MainForm.StartNode[k]]) / 10);
                                // The unit sphere routine has radius 0.5, so a 0.4 scale gives a
                                // marker of radius 0.2 in model units.
                                GL.Scale(0.4, 0.4, 0.4);
                                myglSolidSphere(16);
                                GL.PopMatrix();
                            }
                        }
                        if (MainForm.pf_y2[k] > 1 || MainForm.mf_y2[k] > 1 || MainForm.pf_z2[k] > 1 || MainForm.mf_z2[k] > 1)
                        {
                            if (broken_num < 30)
                            {
                                broken_num++;
                                GL.LineWidth(4);
                                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);

                                GL.PushMatrix();
                                // The second-end marker mirrors the first. It sits at (start +
                                // 9·end) / 10, one tenth of the way in from the end node, and is
                                // drawn in red instead of magenta.
                                GL.Translate((MainForm.NodeX[MainForm.StartNode[k]] + 9 * MainForm.NodeX[MainForm.EndNode[k]]) / 10, (MainForm.NodeY[MainForm.StartNode[k]] + 9 * MainForm.NodeY[MainForm.EndNode[k]]) / 10, (MainForm.NodeZ[MainForm.StartNode[k]] + 9 * MainForm.NodeZ[MainForm.EndNode[k]]) / 10);
                                GL.Scale(0.4, 0.4, 0.4);
                                myglSolidSphere(16);
                                GL.PopMatrix();
                            }
                        }
                    }
                    // A single black centreline from the start node to the end node, drawn
                    // whenever LineFrame is on, in addition to any box drawn above.
                    if (on_off.LineFrame)
                    {//線のみの描写
                        GL.Enable(EnableCap.LineSmooth);
                        GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                        GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                        GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_line);
                        GL.LineWidth(1.2f);
                        GL.Begin(BeginMode.LineLoop);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.End();
                    }
                }
                else if ((MainForm.MemberType[k] == 2 || MainForm.MemberType[k] == 20 ||
                          MainForm.MemberType[k] == 21 || MainForm.MemberType[k] == 22 ||
                          MainForm.MemberType[k] == 210 || MainForm.MemberType[k] == 211 ||
                          MainForm.MemberType[k] == 215 || MainForm.MemberType[k] == 216 ||
                          MainForm.MemberType[k] == 220 || MainForm.MemberType[k] == 221) && on_off.LineFrame)
                {   //---バネ・ダンパ・スライド支承---
                    //本体
                    GL.Enable(EnableCap.LineSmooth);
                    // Spring and support types are drawn only when LineFrame is on. With LineFrame
                    // off, type 2 falls through to the next branch and the other types in this
                    // list draw nothing.
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                    // Only states 0, 2, 3 and 1 set a colour. Any other state keeps whatever
                    // material the previous member left behind.
                    switch (MainForm.BranchIndex[k])
                    {
                        case 0:
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                            break;
                        case 2:
                        case 3:
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_yellow);
                            break;
                        case 1:
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                            break;
                    }
                    GL.LineWidth(1);
                    // A member in state 1 gets its red material but no line, so it disappears from
                    // the frame. The same skip appears in the ParmID, type 8 and type 4 branches.
                    if (MainForm.BranchIndex[k] != 1)
                    {
                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.End();
                    }
                    GL.Disable(EnableCap.LineSmooth);
                }
                else if (MainForm.MemberType[k] == 2)
                {
                    GL.LineWidth(2);
                    if (on_off.Broken && MainForm.BranchIndex[k] == 1)//破断
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                        GL.PushMatrix();
                        GL.Translate(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Scale(0.3, 0.3, 0.3);
                        myglSolidSphere(16);
                        GL.PopMatrix();
                    }
                }
                else if (MainForm.ParmID[k] >= 4000 && MainForm.ParmID[k] < 5000 && on_off.Truss)
                {
                    GL.Enable(EnableCap.LineSmooth);
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                    GL.LineWidth(2);

                    // The Plastic colours by state are: 0 translucent green, 2 yellow, 3 orange, 1
                    // red, and anything else blue. A state 1 member is not drawn, because the line
                    // below is skipped for it.
                    if (on_off.Plastic)//Material
                    {
                        switch (MainForm.BranchIndex[k])
                        {
                            case 0:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_green_trans);
                                break;
                            case 2:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_yellow);
                                break;
                            case 3:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_orange);
                                break;
                            case 1:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                                break;
                            default:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                                break;
                        }
                    }
                    else
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_green_trans);
                    }
                    if (MainForm.BranchIndex[k] != 1)
                    {
                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.End();
                    }
                    GL.Disable(EnableCap.LineSmooth);
                }
                else if ((MainForm.MemberType[k] == 5 || MainForm.MemberType[k] == 50 ||
                          MainForm.MemberType[k] == 501 || MainForm.MemberType[k] == 502 ||
                          MainForm.MemberType[k] == 55 || MainForm.MemberType[k] == 503 ||
                          MainForm.MemberType[k] == 517 || MainForm.MemberType[k] == 513 ||
                          MainForm.MemberType[k] == 56 || MainForm.MemberType[k] == 504 ||
                          MainForm.MemberType[k] == 510) && on_off.Panel)
                {
                    /*壁体パネル*/
                    if (k > MainForm.SprInc_models[1] && MainForm.model_number > 1 && wall_begin < MainForm.SprInc_models[1])
                    {
                        // When k passes SprInc_models[1] and wall_begin is still at or before it,
                        // pairing restarts at k. For example, with SprInc_models[1] = 100 and the
                        // next wall member at k = 120, wall_begin becomes 120. The next two tests
                        // do the same for SprInc_models[2] and [3], each only if model_number is
                        // large enough.
                        wall_begin = k;
                    }
                    if (k > MainForm.SprInc_models[2] && MainForm.model_number > 2 && wall_begin < MainForm.SprInc_models[2])
                    {
                        wall_begin = k;
                    }
                    if (k > MainForm.SprInc_models[3] && MainForm.model_number > 3 && wall_begin < MainForm.SprInc_models[3])
                    {
                        wall_begin = k;
                    }
                    // The first wall member met in a reset frame becomes the pairing start.
                    // Without this, wall_begin would stay 0 and the parity test below would depend
                    // on k alone.
                    if (wall_begin == 0 && initial == 1)
                    {
                        wall_begin = k;
                    }
                    // A panel is the member pair k, k+1, so only even offsets from wall_begin
                    // draw. For example, with wall_begin = 50, k = 50 and 52 draw and 51 is
                    // skipped. A member is also skipped when StartNode[k] equals StartNode[k+2]
                    // and EndNode[k] equals StartNode[k+3].
                    if (((k - wall_begin) % 2 == 0) && (MainForm.StartNode[k] != MainForm.StartNode[k + 2] || MainForm.EndNode[k] != MainForm.StartNode[k + 3]))
                    {
                        // The normal is chosen by which coordinate barely changes along member k,
                        // less than 0.3. Constant X gives ±X, +X when the node lies right of
                        // Center_x − 0.1. Constant Y gives ±Y around Center_y − 0.4. Constant Z
                        // gives +Z. If none applies, lx, mx and nx keep their last values.
                        if (Math.Abs(MainForm.NodeX[MainForm.EndNode[k]] - MainForm.NodeX[MainForm.StartNode[k]]) < 0.3)
                        {
                            if (MainForm.NodeX[MainForm.StartNode[k]] > MainForm.Center_x - 0.1)
                            {
                                lx = 1.0; mx = 0.00; nx = 0.00;
                            }
                            else
                            {
                                lx = -1.0; mx = 0.00; nx = 0.00;
                            }
                        }
                        else if (Math.Abs(MainForm.NodeY[MainForm.EndNode[k]] - MainForm.NodeY[MainForm.StartNode[k]]) < 0.3)
                        {
                            if (MainForm.NodeY[MainForm.StartNode[k]] > MainForm.Center_y - 0.4)
                            {
                                lx = 0.00; mx = 1.0; nx = 0.00;
                            }
                            else
                            {
                                lx = 0.00; mx = -1.0; nx = 0.00;
                            }
                        }
                        else if (Math.Abs(MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]]) < 0.3)
                        {
                            lx = 0.00; mx = 0.00; nx = 1.00;
                        }

                        GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                        GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                        GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                        // eleinc is the length of member k. Only panels whose member k is shorter
                        // than 10 are filled, further below.
                        double eleinc = Math.Sqrt((MainForm.NodeX[MainForm.EndNode[k]] - MainForm.NodeX[MainForm.StartNode[k]]) * (MainForm.NodeX[MainForm.EndNode[k]] - MainForm.NodeX[MainForm.StartNode[k]]) + (MainForm.NodeY[MainForm.EndNode[k]] - MainForm.NodeY[MainForm.StartNode[k]]) * (MainForm.NodeY[MainForm.EndNode[k]] - MainForm.NodeY[MainForm.StartNode[k]]) + (MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]]) * (MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]]));
                        // ij1 is the dot product of the two panel edges from the start node, to
                        // EndNode[k+1] and to StartNode[k+1], and ij2 and ij3 are their lengths.
                        double ij1 = (MainForm.NodeX[MainForm.EndNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) * (MainForm.NodeX[MainForm.StartNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) + (MainForm.NodeY[MainForm.EndNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) * (MainForm.NodeY[MainForm.StartNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) + (MainForm.NodeZ[MainForm.EndNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]) * (MainForm.NodeZ[MainForm.StartNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]);
                        double ij2 = Math.Sqrt((MainForm.NodeX[MainForm.StartNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) * (MainForm.NodeX[MainForm.StartNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) + (MainForm.NodeY[MainForm.StartNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) * (MainForm.NodeY[MainForm.StartNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) + (MainForm.NodeZ[MainForm.StartNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]) * (MainForm.NodeZ[MainForm.StartNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]));
                        double ij3 = Math.Sqrt((MainForm.NodeX[MainForm.EndNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) * (MainForm.NodeX[MainForm.EndNode[k + 1]] - MainForm.NodeX[MainForm.StartNode[k]]) + (MainForm.NodeY[MainForm.EndNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) * (MainForm.NodeY[MainForm.EndNode[k + 1]] - MainForm.NodeY[MainForm.StartNode[k]]) + (MainForm.NodeZ[MainForm.EndNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]) * (MainForm.NodeZ[MainForm.EndNode[k + 1]] - MainForm.NodeZ[MainForm.StartNode[k]]));
                        // The label is the panel's shear angle in radians with four decimals: acos
                        // of the normalised dot product minus π/2. It sits at the midpoint of
                        // member k. For example, perpendicular edges give ij1 = 0, acos(0) = π/2,
                        // so the label shows 0.0000.
                        if (on_off.Angle)
                        {
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, this.mat_diffuse_red);
                            bitmapFont = angleFont ?? (angleFont = new BitmapGlyphFont( new Font("Arial", 15f), AntiAliasFormat.None, Color.Navy));
                            bitmapTextLabel = new BitmapTextLabel((Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0).ToString("F4"), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                            GL.RasterPos3((MainForm.NodeX[MainForm.StartNode[k]] + MainForm.NodeX[MainForm.EndNode[k]]) / 2.0f, (MainForm.NodeY[MainForm.StartNode[k]] + MainForm.NodeY[MainForm.EndNode[k]]) / 2.0f, (MainForm.NodeZ[MainForm.StartNode[k]] + MainForm.NodeZ[MainForm.EndNode[k]]) / 2.0f);
                            bitmapTextLabel.Draw();
                        }
                        // Plastic colours panels by state or rotation. Skelton uses the fixed
                        // colour for each state, Smooth interpolates along the Ramp colours, and
                        // the remaining mode uses fixed bands set by d1 and d2. With Plastic off,
                        // every panel is a flat 2/3 gray.
                        if (on_off.Plastic)
                        {
                            if (on_off.Skelton)
                            {
                                if (MainForm.BranchIndex[k] == 1)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d3);
                                }
                                else if (MainForm.BranchIndex[k] == 3)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d2);
                                }
                                else if (MainForm.BranchIndex[k] == 2)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d1);
                                }
                                else
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d0);
                                }
                            }
                            else if (on_off.Smooth)
                            {
                                // Smooth mode uses dev = |acos(...) − π/2|. State 1 is always red.
                                // Above d2 the colour runs from Ramp2 toward Ramp3 over dev in
                                // [d2, 0.1]. For example, with d2 = 0.02 and dev = 0.06, t = 0.04
                                // / 0.08 = 0.5, giving red 255, green 122 − 61 = 61 and blue 25 −
                                // 12.5 = 12.5, each then divided by 255.
                                if (MainForm.BranchIndex[k] == 1)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d3);
                                }
                                else if (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) > on_off.d2 || MainForm.BeamRefEnd[k] < result.now_j && result.now_j > 0)
                                {
                                    mat_diffuse_d2[0] = (float)((Ramp2Red + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d2) / (0.1 - on_off.d2) * (Ramp3Red - Ramp2Red)) / 255.0);
                                    mat_diffuse_d2[1] = (float)((Ramp2Green + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d2) / (0.1 - on_off.d2) * (Ramp3Green - Ramp2Green)) / 255.0);
                                    mat_diffuse_d2[2] = (float)((Ramp2Blue + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d2) / (0.1 - on_off.d2) * (Ramp3Blue - Ramp2Blue)) / 255.0);
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d2);
                                    // BeamRefEnd[k] is lowered to the first step where this band
                                    // was entered. At any later step, BeamRefEnd[k] < now_j keeps
                                    // the panel in the band even if dev falls back. For example,
                                    // entering at step 40 makes steps 60 and later stay orange,
                                    // while step 30 is judged by dev alone.
                                    if (MainForm.BeamRefEnd[k] > result.now_j)
                                    {
                                        MainForm.BeamRefEnd[k] = result.now_j;
                                    }
                                }
                                else if (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) > on_off.d1 || MainForm.BeamRefStart[k] < result.now_j && result.now_j > 0)
                                {
                                    // Middle band: for dev between d1 and d2 the colour runs from
                                    // Ramp1 (yellow) toward Ramp2 (orange). BeamRefStart[k]
                                    // records the first step in the same sticky way that
                                    // BeamRefEnd does for the upper band.
                                    mat_diffuse_d1[0] = (float)((Ramp1Red + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d1) / (on_off.d2 - on_off.d1) * (Ramp2Red - Ramp1Red)) / 255.0);
                                    mat_diffuse_d1[1] = (float)((Ramp1Green + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d1) / (on_off.d2 - on_off.d1) * (Ramp2Green - Ramp1Green)) / 255.0);
                                    mat_diffuse_d1[2] = (float)((Ramp1Blue + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - on_off.d1) / (on_off.d2 - on_off.d1) * (Ramp2Blue - Ramp1Blue)) / 255.0);
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d1);
                                    if (MainForm.BeamRefStart[k] > result.now_j)
                                    {
                                        MainForm.BeamRefStart[k] = result.now_j;
                                    }
                                }
                                else
                                {
                                    // Lowest band: the colour runs from Ramp0 gray at dev = 0 to
                                    // Ramp1 yellow at dev = d1. For example, with d1 = 0.01 and
                                    // dev = 0.005, red and green are 212.5 and blue is 85, each
                                    // then divided by 255.
                                    mat_diffuse_d0[0] = (float)((Ramp0Red + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - 0.0) / (on_off.d1 - 0.0) * (Ramp1Red - Ramp0Red)) / 255.0);
                                    mat_diffuse_d0[1] = (float)((Ramp0Green + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - 0.0) / (on_off.d1 - 0.0) * (Ramp1Green - Ramp0Green)) / 255.0);
                                    mat_diffuse_d0[2] = (float)((Ramp0Blue + (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) - 0.0) / (on_off.d1 - 0.0) * (Ramp1Blue - Ramp0Blue)) / 255.0);
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d0);
                                }
                            }
                            else
                            {
                                // Same thresholds and sticky step records as Smooth, but the
                                // colour is whatever RGB d0..d3 currently hold. After Smooth mode
                                // has run, that is the last interpolated value written into each
                                // static array.
                                if (MainForm.BranchIndex[k] == 1)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d3);
                                }
                                else if (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) > on_off.d2 || MainForm.BeamRefEnd[k] < result.now_j && result.now_j > 0)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d2);
                                    if (MainForm.BeamRefEnd[k] > result.now_j)
                                    {
                                        MainForm.BeamRefEnd[k] = result.now_j;
                                    }
                                }
                                else if (Math.Abs(Math.Acos(ij1 / ij2 / ij3) - Math.PI / 2.0) > on_off.d1 || MainForm.BeamRefStart[k] < result.now_j && result.now_j > 0)
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d1);
                                    if (MainForm.BeamRefStart[k] > result.now_j)
                                    {
                                        MainForm.BeamRefStart[k] = result.now_j;
                                    }
                                }
                                else
                                {
                                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d0);
                                }
                            }
                        }
                        else
                        {
                            // Writes gray into the static d0 array, so a later frame in Skelton or
                            // the banded mode shows this gray for d0 until Smooth rewrites it.
                            mat_diffuse_d0[0] = 2.0f / 3.0f;
                            mat_diffuse_d0[1] = 2.0f / 3.0f;
                            mat_diffuse_d0[2] = 2.0f / 3.0f;
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d0);
                        }
                        if (eleinc < 10.0)
                        {
                            GL.Begin(BeginMode.Quads);
                            // A member k spanning more than 0.4 in Z is treated as a vertical
                            // wall. Corner order depends on whether the initial x0 or y0
                            // coordinate rises by more than 0.1 from start node to end node. If
                            // so, the quad runs S(k), S(k+1), E(k), E(k+1). Otherwise S(k+1) and
                            // S(k) swap places, and so do the two end nodes.
                            if (Math.Abs(MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]]) > 0.4)
                            {
                                if (MainForm.x0[MainForm.EndNode[k]] - MainForm.x0[MainForm.StartNode[k]] > 0.1 || MainForm.y0[MainForm.EndNode[k]] - MainForm.y0[MainForm.StartNode[k]] > 0.1)
                                {
                                    GL.Normal3(lx, mx, nx);
                                    GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k + 1]], MainForm.NodeY[MainForm.StartNode[k + 1]], MainForm.NodeZ[MainForm.StartNode[k + 1]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k + 1]], MainForm.NodeY[MainForm.EndNode[k + 1]], MainForm.NodeZ[MainForm.EndNode[k + 1]]);
                                }
                                else
                                {
                                    GL.Normal3(lx, mx, nx);
                                    GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k + 1]], MainForm.NodeY[MainForm.StartNode[k + 1]], MainForm.NodeZ[MainForm.StartNode[k + 1]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k + 1]], MainForm.NodeY[MainForm.EndNode[k + 1]], MainForm.NodeZ[MainForm.EndNode[k + 1]]);
                                    GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                                }
                            }
                            else
                            {
                                GL.Normal3(lx, mx, nx);
                                GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k + 1]], MainForm.NodeY[MainForm.StartNode[k + 1]], MainForm.NodeZ[MainForm.StartNode[k + 1]]);
                                GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                                GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k + 1]], MainForm.NodeY[MainForm.EndNode[k + 1]], MainForm.NodeZ[MainForm.EndNode[k + 1]]);
                                GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                            }
                            GL.End();
                        }
                    }
                }
                else if (MainForm.MemberType[k] == 9 && on_off.Panel)
                {
                    // The first type 9 member sets roof_begin. Pairing then uses every second
                    // member from there, in the same way as walls but without the per-model
                    // restarts.
                    if (roof_begin == 0)
                    {
                        roof_begin = k;
                    }
                    if ((k - roof_begin) % 2 == 0)
                    {
                        // The roof normal is chosen like the wall normal, but with fixed signs:
                        // constant X gives −X, constant Y gives +Y and constant Z gives +Z. If
                        // none matches, the previous values are kept.
                        if (Math.Abs(MainForm.NodeX[MainForm.EndNode[k]] - MainForm.NodeX[MainForm.StartNode[k]]) < 0.3)
                        {
                            lx = -1.0; mx = 0.00; nx = 0.00;
                        }
                        else if (Math.Abs(MainForm.NodeY[MainForm.EndNode[k]] - MainForm.NodeY[MainForm.StartNode[k]]) < 0.3)
                        {
                            lx = 0.00; mx = 1.0; nx = 0.00;
                        }
                        else if (Math.Abs(MainForm.NodeZ[MainForm.EndNode[k]] - MainForm.NodeZ[MainForm.StartNode[k]]) < 0.3)
                        {
                            lx = 0.00; mx = 0.00; nx = 1.00;
                        }

                        GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                        GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                        GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_roof);
                        GL.Begin(BeginMode.Quads);
                        GL.Normal3(lx, mx, nx);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k + 1]], MainForm.NodeY[MainForm.StartNode[k + 1]], MainForm.NodeZ[MainForm.StartNode[k + 1]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k + 1]], MainForm.NodeY[MainForm.EndNode[k + 1]], MainForm.NodeZ[MainForm.EndNode[k + 1]]);
                        GL.End();
                    }
                }
                else if ((MainForm.MemberType[k] == 5 || MainForm.MemberType[k] == 50 ||
                          MainForm.MemberType[k] == 501 || MainForm.MemberType[k] == 502 ||
                          MainForm.MemberType[k] == 55 || MainForm.MemberType[k] == 503 ||
                          MainForm.MemberType[k] == 513 || MainForm.MemberType[k] == 517 ||
                          MainForm.MemberType[k] == 56 || MainForm.MemberType[k] == 504 ||
                          MainForm.MemberType[k] == 510 || MainForm.MemberType[k] == 6 ||
                          MainForm.MemberType[k] == 7 || MainForm.MemberType[k] == 60 ||
                          MainForm.MemberType[k] == 70 || MainForm.MemberType[k] == 65 ||
                          MainForm.MemberType[k] == 75) && on_off.Truss)
                {   //---柱・梁---
                    // Types 6, 7, 60, 65, 70 and 75 always reach this branch when Truss is on. The
                    // wall types in this list reach it only when Panel is off, because the panel
                    // branch above takes them otherwise, including the odd members it skips.
                    GL.Enable(EnableCap.LineSmooth);
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                    GL.LineWidth(2);
                    // The same state colours as the ParmID branch, except state 0 is blue instead
                    // of translucent green. Here a state 1 member is drawn in red instead of being
                    // skipped.
                    if (on_off.Plastic)
                    {
                        switch (MainForm.BranchIndex[k])
                        {
                            case 0:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                                break;
                            case 2:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_yellow);
                                break;
                            case 3:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_orange);
                                break;
                            case 1:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                                break;
                            default:
                                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                                break;
                        }
                    }
                    else
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                    }
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                    GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                    GL.End();
                    GL.Disable(EnableCap.LineSmooth);
                }
                else if (MainForm.MemberType[k] == 8 && on_off.Truss)
                {   //---ブレース---
                    GL.Enable(EnableCap.LineSmooth);
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                    GL.LineWidth(2.5f);
                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_line);
                    if (MainForm.BranchIndex[k] != 1)
                    {
                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.End();
                    }
                    GL.Disable(EnableCap.LineSmooth);
                }
                else if (MainForm.MemberType[k] == 4 && on_off.LineFrame)
                {//線のみの描写
                    // Type 4 members are drawn as thin green lines when LineFrame is on, with
                    // state 1 omitted.
                    GL.Enable(EnableCap.LineSmooth);
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_green);
                    GL.LineWidth(1);
                    if (MainForm.BranchIndex[k] != 1)
                    {
                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(MainForm.NodeX[MainForm.StartNode[k]], MainForm.NodeY[MainForm.StartNode[k]], MainForm.NodeZ[MainForm.StartNode[k]]);
                        GL.Vertex3(MainForm.NodeX[MainForm.EndNode[k]], MainForm.NodeY[MainForm.EndNode[k]], MainForm.NodeZ[MainForm.EndNode[k]]);
                        GL.End();
                    }
                    GL.Disable(EnableCap.LineSmooth);
                }
                if (on_off.Initialpos)
                {
                    // The type filter covers 1, 8, 10, 2, 20 through 29 and 200 through 2999.
                    // Other member types get no initial-position line.
                    if (MainForm.MemberType[k] == 1 || MainForm.MemberType[k] == 8 || MainForm.MemberType[k] == 10 || MainForm.MemberType[k] == 2 ||
                        (MainForm.MemberType[k] >= 20 && MainForm.MemberType[k] <= 29) ||
                        (MainForm.MemberType[k] >= 200 && MainForm.MemberType[k] <= 2999))
                    {
                        if (on_off.Initialpos)//初期位置表示オン
                        {
                            GL.Enable(EnableCap.LineStipple);
                            // With factor 1, the 16-bit pattern alternates runs of four drawn and
                            // four skipped pixels, so the initial position shows as a red dashed
                            // line.
                            GL.LineStipple(1, (ushort)0xF0F0);
                            GL.Enable(EnableCap.LineSmooth);
                            GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                            GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                            GL.LineWidth(1.2f);
                            // A line loop of two vertices closes onto itself and draws a single
                            // segment between the member's initial start and end points.
                            GL.Begin(BeginMode.LineLoop);
                            if (on_off.Relative)//相対図
                            {
                                // The initial coordinate plus GlobalNodeX[0] minus GL_x_start puts
                                // x0, y0 and z0 into the same frame as NodeX, NodeY and NodeZ.
                                GL.Vertex3(MainForm.x0[MainForm.StartNode[k]] + MainForm.GlobalNodeX[0] - MainForm.GL_x_start, MainForm.y0[MainForm.StartNode[k]] + MainForm.GlobalNodeY[0] - MainForm.GL_y_start, MainForm.z0[MainForm.StartNode[k]] + MainForm.GlobalNodeZ[0] - MainForm.GL_z_start);
                                GL.Vertex3(MainForm.x0[MainForm.EndNode[k]] + MainForm.GlobalNodeX[0] - MainForm.GL_x_start, MainForm.y0[MainForm.EndNode[k]] + MainForm.GlobalNodeY[0] - MainForm.GL_y_start, MainForm.z0[MainForm.EndNode[k]] + MainForm.GlobalNodeZ[0] - MainForm.GL_z_start);
                            }
                            else
                            {
                                GL.Vertex3(MainForm.x0[MainForm.StartNode[k]] + MainForm.GlobalNodeX[0] - MainForm.GL_x_start, MainForm.y0[MainForm.StartNode[k]] + MainForm.GlobalNodeY[0] - MainForm.GL_y_start, MainForm.z0[MainForm.StartNode[k]] + MainForm.GlobalNodeZ[0] - MainForm.GL_z_start);
                                GL.Vertex3(MainForm.x0[MainForm.EndNode[k]] + MainForm.GlobalNodeX[0] - MainForm.GL_x_start, MainForm.y0[MainForm.EndNode[k]] + MainForm.GlobalNodeY[0] - MainForm.GL_y_start, MainForm.z0[MainForm.EndNode[k]] + MainForm.GlobalNodeZ[0] - MainForm.GL_z_start);
                            }
                            GL.End();
                            GL.Disable(EnableCap.LineStipple);
                        }
                    }
                }
            }


            /****************************/
            /****** ジャンプアップ表示 ******/
            if (MainForm.traj != 0)
            {
                // Nodes whose t_z[i, 0] lies strictly between 0.115 and 0.215 get a blue 0.4 × 0.4
                // column. It rises from GlobalNodeZ[0] to the node height scaled by on_off.multi2.
                // The member axis fields are set to the global axes so the face normals point
                // along ±X, ±Y and ±Z.
                if (on_off.JumpUp)
                {
                    int i;
                    for (i = 1; i <= MainForm.EleInc; i++)
                    {
                        if (MainForm.t_z[i, 0] > 0.115 && MainForm.t_z[i, 0] < 0.215)
                        {
                            lx = 0.0; mx = 0.0; nx = 1.0;
                            ly = 1.0; my = 0.0; ny = 0.0;
                            lz = 0.0; mz = 1.0; nz = 0.0;
                            b = 0.2; h = 0.2;
                            // The block is drawn from a shifted NodeZ, as is the -0.0675 below;
                            // the node's own height is put back once the block is drawn.
                            double node_z = MainForm.NodeZ[i];
                            if (!on_off.Relative)
                            {
                                // Outside relative mode the ground offset is rescaled first. For
                                // example, with NodeZ = 1.0, GlobalNodeZ[0] = 0.5 and multi2 = 2,
                                // this gives 0.75. After the −0.0675 shift below it becomes
                                // 0.6825, and the top face is drawn at 1.365.
                                MainForm.NodeZ[i] = MainForm.NodeZ[i] - MainForm.GlobalNodeZ[0] + MainForm.GlobalNodeZ[0] / on_off.multi2;
                            }
                            //--------レンガ固定
                            GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                            GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_blue);
                            GL.Begin(BeginMode.Quads);
                            MainForm.NodeZ[i] = MainForm.NodeZ[i] - 0.0675;
                            GL.Normal3(lx, mx, nx);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(-lx, -mx, -nx);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Normal3(ly, my, ny);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(-ly, -my, -ny);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(lz, mz, nz);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Normal3(-lz, -mz, -nz);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.End();
                            // Outline pass. In Lines mode each consecutive pair of the 24 vertices
                            // becomes one segment, giving two opposite edges per face and twelve
                            // segments in all. The Normal3 calls are allowed inside Begin/End and
                            // only affect lighting.
                            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_line);
                            GL.LineWidth(1.5f);
                            GL.Begin(BeginMode.Lines);
                            GL.Normal3(lx, mx, nx);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(-lx, -mx, -nx);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Normal3(ly, my, ny);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(-ly, -my, -ny);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Normal3(lz, mz, nz);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] + h, MainForm.GlobalNodeZ[0]);
                            GL.Normal3(-lz, -mz, -nz);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.NodeZ[i] * on_off.multi2);
                            GL.Vertex3(MainForm.NodeX[i] + b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.Vertex3(MainForm.NodeX[i] - b, MainForm.NodeY[i] - h, MainForm.GlobalNodeZ[0]);
                            GL.End();
                            MainForm.NodeZ[i] = node_z;
                        }
                    }
                }
            }


            /******************************/
            /****** 計測器 ******/
            GL.Enable(EnableCap.LineSmooth);
            if (MainForm.traj != 0 && Movie.Measure)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_broken);
                GL.LineWidth(4);
                int i1, i2;
                for (i2 = 1; i2 < MainForm.M_line_max + 1; i2++)
                {
                    //i1, i2 時変線
                    i1 = MainForm.M_line1[i2];//測定点1
                    // k is reused as the second point index. The member loop has finished, so its
                    // counter is no longer needed.
                    k = MainForm.M_line2[i2];//測定点2
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(MainForm.MemberX[i1] + MainForm.GL_x_start + MainForm.MemberOriginX[i1],
                               MainForm.MemberY[i1] + MainForm.GL_y_start + MainForm.MemberOriginY[i1],
                               MainForm.MemberZ[i1] + MainForm.GL_z_start + MainForm.MemberOriginZ[i1]);
                    GL.Vertex3(MainForm.MemberX[k] + MainForm.GL_x_start + MainForm.MemberOriginX[k],
                               MainForm.MemberY[k] + MainForm.GL_y_start + MainForm.MemberOriginY[k],
                               MainForm.MemberZ[k] + MainForm.GL_z_start + MainForm.MemberOriginZ[k]);
                    GL.End();
                }
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_broken);
                //円球
                for (i2 = 1; i2 < MainForm.M_max + 1; i2++)
                {
                    GL.PushMatrix();
                    GL.Translate(MainForm.MemberX[i2] + MainForm.GL_x_start + MainForm.MemberOriginX[i2],
                                 MainForm.MemberY[i2] + MainForm.GL_y_start + MainForm.MemberOriginY[i2],
                                 MainForm.MemberZ[i2] + MainForm.GL_z_start + MainForm.MemberOriginZ[i2]);
                    // Radius 0.5 × 0.2 = 0.1, half the size of the failure markers.
                    GL.Scale(0.2, 0.2, 0.2);
                    myglSolidSphere(16);
                    GL.PopMatrix();
                }
            }
            GL.Disable(EnableCap.LineSmooth);


            //	メッシュ表示
            GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
            // The ground mesh is drawn as gray outline quads. Every later step in this method
            // starts with polygon mode still at Line unless it sets its own.
            GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
            GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_gray);
            GL.LineWidth(1.0f);
            int ii, j;
            // When both settings are 30, the grid size follows the model extent: (int)(Max_x /
            // 0.455) + 7 cells along X. For example, Max_x = 9.1 gives 20 + 7 = 27 cells. Cell ii
            // starts at GlobalNodeX[0] − 1.82 + ii·0.455, so the first cell begins 1.365 before
            // GlobalNodeX[0].
            if (on_off.mesh_x == 30 && on_off.mesh_y == 30)
            {
                for (ii = 1; ii < (int)(MainForm.Max_x / 0.455) + 8; ii++)
                {
                    for (j = 1; j < (int)(MainForm.Max_y / 0.455) + 8; j++)
                    {
                        GL.Begin(BeginMode.Quads);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + ii * 0.455,//0
                            MainForm.GlobalNodeY[0] - 1.82 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + 0.455 + ii * 0.455,//1
                            MainForm.GlobalNodeY[0] - 1.82 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + 0.455 + ii * 0.455,//2
                            MainForm.GlobalNodeY[0] - 1.82 + 0.455 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + ii * 0.455,//3
                            MainForm.GlobalNodeY[0] - 1.82 + 0.455 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.End();
                    }

                }
            }
            else
            {
                // Otherwise the grid has exactly mesh_x by mesh_y cells of 0.455, from the same
                // origin.
                for (ii = 1; ii < on_off.mesh_x + 1; ii++)
                {
                    for (j = 1; j < on_off.mesh_y + 1; j++)
                    {
                        GL.Begin(BeginMode.Quads);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + ii * 0.455,//0
                            MainForm.GlobalNodeY[0] - 1.82 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + 0.455 + ii * 0.455,//1
                            MainForm.GlobalNodeY[0] - 1.82 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + 0.455 + ii * 0.455,//2
                            MainForm.GlobalNodeY[0] - 1.82 + 0.455 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.Vertex3(MainForm.GlobalNodeX[0] - 1.82 + ii * 0.455,//3
                            MainForm.GlobalNodeY[0] - 1.82 + 0.455 + j * 0.455,
                            MainForm.GlobalNodeZ[0]);
                        GL.End();
                    }

                }
            }

            /***力***/
            if (on_off.ShowForce)
            {
                int k1;
                // Each node gets a red line from its position to the position plus its force
                // scaled by on_off.multi. For example, ForceZ = −2 with multi = 0.5 draws a line
                // one unit downward.
                for (k1 = 1; k1 <= MainForm.EleInc; k1++)
                {
                    GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                    GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                    GL.LineWidth(1.0f);
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(MainForm.NodeX[k1], MainForm.NodeY[k1], MainForm.NodeZ[k1]);
                    GL.Vertex3(MainForm.NodeX[k1] + MainForm.ForceX[k1] * on_off.multi, MainForm.NodeY[k1] + MainForm.ForceY[k1] * on_off.multi, MainForm.NodeZ[k1] + MainForm.ForceZ[k1] * on_off.multi);
                    GL.End();
                }
            }

            /***変位***/
            if (on_off.ShowDisp)
            {
                // Each node gets a label with its displacement along the chosen axis: current
                // coordinate minus initial coordinate minus GlobalNode offset plus GL start. Any
                // ShowDirec other than "X" or "Y" shows Z.
                for (k = 1; k <= MainForm.EleInc; k++)
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, this.mat_diffuse_blue);
                    // The displacement font becomes bitmapFont from here on, for the rest of this
                    // frame.
                    bitmapFont = dispFont ?? (dispFont = new BitmapGlyphFont( new Font("Arial", 8f), AntiAliasFormat.None, Color.Red));
                    if (on_off.ShowDirec == "X")
                    {
                        bitmapTextLabel = new BitmapTextLabel((MainForm.NodeX[k] - MainForm.x0[k] - MainForm.GlobalNodeX[0] + MainForm.GL_x_start).ToString("F4"), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                    }
                    else if (on_off.ShowDirec == "Y")
                    {
                        bitmapTextLabel = new BitmapTextLabel((MainForm.NodeY[k] - MainForm.y0[k] - MainForm.GlobalNodeY[0] + MainForm.GL_y_start).ToString("F4"), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                    }
                    else
                    {
                        bitmapTextLabel = new BitmapTextLabel((MainForm.NodeZ[k] - MainForm.z0[k] - MainForm.GlobalNodeZ[0] + MainForm.GL_z_start).ToString("F4"), bitmapFont, TextLayout.Center, 0.0f, 0.0f, bitmapGlyphDictionary);
                    }
                    GL.RasterPos3(MainForm.NodeX[k], MainForm.NodeY[k], MainForm.NodeZ[k]);
                    bitmapTextLabel.Draw();
                }
            }

            /***屋根***/
            if (on_off.Roof)
            {
                //屋根1
                GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
                GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_roof);
                // The filled pass draws polygon indices 0 through roof_N. roof_number[k] gives the
                // vertex count of polygon k.
                for (k = 0; k < MainForm.roof_N + 1; k++)
                {
                    GL.Begin(BeginMode.Polygon);
                    GL.Normal3(0, 0, 1);
                    for (j = 0; j < MainForm.roof_number[k]; j++)
                    {
                        // If the first vertex's node id is 0, the whole polygon is drawn at its
                        // stored coordinates. Otherwise each vertex moves by the displacement of
                        // its own node, NodeX − x0. For example, roof_x = 2 with a node at 5.3
                        // whose x0 is 5.0 is drawn at x = 2.3.
                        if (MainForm.roof_EleID[k, 0] == 0)
                        {
                            GL.Vertex3(MainForm.roof_x[k, j],
                                       MainForm.roof_y[k, j], MainForm.roof_z[k, j]);
                        }
                        else
                        {
                            GL.Vertex3(MainForm.roof_x[k, j] + (MainForm.NodeX[MainForm.roof_EleID[k, j]] - MainForm.x0[MainForm.roof_EleID[k, j]]),
                                       MainForm.roof_y[k, j] + (MainForm.NodeY[MainForm.roof_EleID[k, j]] - MainForm.y0[MainForm.roof_EleID[k, j]]),
                                       MainForm.roof_z[k, j] + (MainForm.NodeZ[MainForm.roof_EleID[k, j]] - MainForm.z0[MainForm.roof_EleID[k, j]]));
                        }
                    }
                    GL.End();
                }

                //屋根2
                GL.PolygonMode(MaterialFace.Front, PolygonMode.Line);
                // The outline pass redraws the roof in gray lines over the filled polygons. Its
                // loop covers indices 0 through roof_N − 1.
                GL.PolygonMode(MaterialFace.Back, PolygonMode.Line);
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_gray);
                GL.LineWidth(1.0f);
                for (k = 0; k < MainForm.roof_N; k++)
                {
                    GL.Begin(BeginMode.Polygon);
                    GL.Normal3(0, 0, 1);
                    for (j = 0; j < MainForm.roof_number[k]; j++)
                    {
                        if (MainForm.roof_EleID[k, 0] == 0)
                        {
                            GL.Vertex3(MainForm.roof_x[k, j],
                                       MainForm.roof_y[k, j], MainForm.roof_z[k, j]);
                        }
                        else
                        {
                            GL.Vertex3(MainForm.roof_x[k, j] + (MainForm.NodeX[MainForm.roof_EleID[k, j]] - MainForm.x0[MainForm.roof_EleID[k, j]]),
                                       MainForm.roof_y[k, j] + (MainForm.NodeY[MainForm.roof_EleID[k, j]] - MainForm.y0[MainForm.roof_EleID[k, j]]),
                                       MainForm.roof_z[k, j] + (MainForm.NodeZ[MainForm.roof_EleID[k, j]] - MainForm.z0[MainForm.roof_EleID[k, j]]));
                        }
                    }
                    GL.End();
                }
            }


            /******ガラス******/
            for (k = 1; k <= MainForm.w_er_Inc; k++)
            {
                // Every path into this loop leaves polygon mode at Line, because the ground mesh
                // sets it and later steps set only Line. This first pass therefore draws each
                // WallError quad as a red outline.
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d3);
                GL.Begin(BeginMode.Quads);
                // A quad spanning more than 0.4 in Z and more than 0.1 in X or Y is drawn upright
                // between (X1, Y1) and (X2, Y2), from Z1 to Z2. Every other case uses the mixed
                // corner layout with X1/Y2 and X2/Y1 corners.
                if (Math.Abs(MainForm.WallErrorZ2[k] - MainForm.WallErrorZ1[k]) > 0.4)
                {
                    if (Math.Abs(MainForm.WallErrorX2[k] - MainForm.WallErrorX1[k]) > 0.1 || Math.Abs(MainForm.WallErrorY2[k] - MainForm.WallErrorY1[k]) > 0.1)
                    {
                        GL.Normal3(1.0, 1.0, 1.0);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                    }
                    else
                    {
                        GL.Normal3(1.0, 1.0, 1.0);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                    }
                }
                else
                {
                    GL.Normal3(1.0, 1.0, 1.0);
                    GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                    GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                    GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                    GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                }
                GL.End();
            }

            GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);//これないとガラス効かなくなる・・・・
            GL.PolygonMode(MaterialFace.Back, PolygonMode.Fill);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
            // The second pass draws the same quads filled. d3's alpha, fixed when the type was
            // initialised, decides how much of the model shows through.
            for (k = 1; k <= MainForm.w_er_Inc; k++)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_d3);
                GL.Begin(BeginMode.Quads);
                if (Math.Abs(MainForm.WallErrorZ2[k] - MainForm.WallErrorZ1[k]) > 0.4)
                {
                    if (Math.Abs(MainForm.WallErrorX2[k] - MainForm.WallErrorX1[k]) > 0.1 || Math.Abs(MainForm.WallErrorY2[k] - MainForm.WallErrorY1[k]) > 0.1)
                    {
                        GL.Normal3(1.0, 1.0, 1.0);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                    }
                    else
                    {
                        GL.Normal3(1.0, 1.0, 1.0);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                        GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                    }
                }
                else
                {
                    GL.Normal3(1.0, 1.0, 1.0);
                    GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ1[k]);
                    GL.Vertex3(MainForm.WallErrorX1[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ1[k]);
                    GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY2[k], MainForm.WallErrorZ2[k]);
                    GL.Vertex3(MainForm.WallErrorX2[k], MainForm.WallErrorY1[k], MainForm.WallErrorZ2[k]);
                }
                GL.End();
            }
        }

        /// <summary>
        /// Runs at the start of every frame. It resets viewport and projection to the fixed window
        /// size, derives either cnt or view from func's angles, builds a matching up vector and
        /// hands all three to cam.LookAt.
        /// </summary>
        private void InitGL()
        {
            GL.Viewport(0, 0, w_width, w_height);
            GL.Scissor(0, 0, w_width, w_height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();

            aspectRatio = w_height / (double)w_width;

            // The frustum is ±1 wide and ±0.75 high at distance nearZ, so nearZ acts as a zoom.
            // For example, nearZ = 1 gives a 90° horizontal view, and larger values narrow it.
            // Changing nearZ and farZ also moves the clipping range.
            GL.Frustum(-1.0, 1.0, -aspectRatio, aspectRatio, func.nearZ, func.farZ);

            // In walk mode the eye is fixed and the target sits func.fov away along the direction
            // opposite (thetaC, phaiC). In orbit mode the target is fixed and the eye sits
            // func.fov away from it. For example, in orbit mode thetaC = 0, phaiC = 0, fov = 10
            // and cnt at the origin put the eye at (10, 0, 0).
            if (func.walk)
            {
                func.cnt[0] = view[0] - func.fov * Math.Cos(func.thetaC) * Math.Cos(func.phaiC);
                func.cnt[1] = view[1] - func.fov * Math.Sin(func.thetaC) * Math.Cos(func.phaiC);
                func.cnt[2] = view[2] - func.fov * Math.Sin(func.phaiC);
            }
            else
            {
                view[0] = func.cnt[0] + func.fov * Math.Cos(func.thetaC) * Math.Cos(func.phaiC);
                view[1] = func.cnt[1] + func.fov * Math.Sin(func.thetaC) * Math.Cos(func.phaiC);
                view[2] = func.cnt[2] + func.fov * Math.Sin(func.phaiC);
            }
                // With d = cnt − view, up is (−dx·dz, −dy·dz, dx² + dy²). Its dot product with d
                // cancels to 0, so up is square to the viewing direction and tilts toward +Z. For
                // example, d = (−10, 0, 0) gives (0, 0, 100), which normalises to (0, 0, 1).
                up[0] = -(func.cnt[0] - view[0]) * (func.cnt[2] - view[2]);
                up[1] = -(func.cnt[1] - view[1]) * (func.cnt[2] - view[2]);
                up[2] = (func.cnt[0] - view[0]) * (func.cnt[0] - view[0]) + (func.cnt[1] - view[1]) * (func.cnt[1] - view[1]);

            norm = Math.Sqrt(up[0] * up[0] + up[1] * up[1] + up[2] * up[2]);
            for (int i = 0; i < 3; i++)
            {
                up[i] /= norm;
            }

            cam.LookAt(
                (float)view[0],
                (float)view[1],
                (float)view[2],
                (float)func.cnt[0],
                (float)func.cnt[1],
                (float)func.cnt[2],
                (float)up[0],
                (float)up[1],
                (float)up[2]);

        }

        /// <summary>
        /// Draws the time-series strip: a box from (0.2, −0.95) to (0.9, −0.65) with a midline at
        /// −0.8, a plotted curve and a red cursor at the current step. Nothing is drawn unless
        /// Read_Nmax is greater than 2.
        /// </summary>
        private void Draw2D()
        {
            int i;

            if (MainForm.Read_Nmax > 2)
            {
                GL.Viewport(0, 0, w_width, w_height);
                // Resets whichever matrix mode the camera code left current, so the 2D coordinates
                // below are not moved by the model transform.
                GL.LoadIdentity();
                GL.Begin(BeginMode.LineLoop);
                GL.Vertex2(0.2, -0.95);
                GL.Vertex2(0.9, -0.95);
                GL.Vertex2(0.9, -0.65);
                GL.Vertex2(0.2, -0.65);
                GL.End();

                GL.Begin(BeginMode.LineLoop);
                GL.Vertex2(0.2, -0.8);
                GL.Vertex2(0.9, -0.8);
                GL.End();
                // Without Accel the curve plots GlobalNodeX or GlobalNodeY. With Accel it plots
                // GridLineAx or GridLineAy, chosen by result.direction (1 selects X).
                if (!on_off.Accel)
                {//速度あり
                    // Step i maps to x = 0.2 + i / Read_Nmax × 0.7. The value maps to y = −0.95 +
                    // (v − Gx2) / (Gx1 − Gx2) × 0.3, so Gx2 sits at the box bottom and Gx1 at the
                    // top. For example, with Read_Nmax = 100, step 50 sits at x = 0.55, and a
                    // value midway between the two sits on the midline.
                    if (result.direction == 1)
                    {
                        for (i = 1; i < MainForm.Read_Nmax; i++)
                        {
                            GL.Begin(BeginMode.LineLoop);
                            GL.Vertex2(0.2 + (double)i / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GlobalNodeX[i] - result.Gx2) / (result.Gx1 - result.Gx2) * 0.3);
                            GL.Vertex2(0.2 + (double)(i + 1) / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GlobalNodeX[i + 1] - result.Gx2) / (result.Gx1 - result.Gx2) * 0.3);
                            GL.End();
                        }
                    }
                    else
                    {
                        for (i = 1; i < MainForm.Read_Nmax; i++)
                        {
                            GL.Begin(BeginMode.LineLoop);
                            GL.Vertex2(0.2 + (double)i / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GlobalNodeY[i] - result.Gy2) / (result.Gy1 - result.Gy2) * 0.3);
                            GL.Vertex2(0.2 + (double)(i + 1) / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GlobalNodeY[i + 1] - result.Gy2) / (result.Gy1 - result.Gy2) * 0.3);
                            GL.End();
                        }
                    }
                }
                else
                {//加速度あり
                    if (result.direction == 1)
                    {
                        for (i = 1; i < MainForm.Read_Nmax; i++)
                        {
                            GL.Begin(BeginMode.LineLoop);
                            GL.Vertex2(0.2 + (double)i / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GridLineAx[i] - result.Gax2) / (result.Gax1 - result.Gax2) * 0.3);
                            GL.Vertex2(0.2 + (double)(i + 1) / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GridLineAx[i + 1] - result.Gax2) / (result.Gax1 - result.Gax2) * 0.3);
                            GL.End();
                        }
                    }
                    else
                    {
                        for (i = 1; i < MainForm.Read_Nmax; i++)
                        {
                            GL.Begin(BeginMode.LineLoop);
                            GL.Vertex2(0.2 + (double)i / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GridLineAy[i] - result.Gay2) / (result.Gay1 - result.Gay2) * 0.3);
                            GL.Vertex2(0.2 + (double)(i + 1) / (double)MainForm.Read_Nmax * 0.7,
                                       -0.95 + (MainForm.GridLineAy[i + 1] - result.Gay2) / (result.Gay1 - result.Gay2) * 0.3);
                            GL.End();
                        }
                    }
                }
                // The cursor is a vertical red segment at x = 0.2 + now_j / Read_Nmax × 0.7,
                // spanning the full box height, and moves with the current step.
                GL.Material(MaterialFace.Front, MaterialParameter.AmbientAndDiffuse, mat_diffuse_red);
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
                GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mat_shininess);
                GL.LineWidth(2.0f);
                GL.Begin(BeginMode.LineLoop);
                GL.Vertex2(0.2 + (double)result.now_j / (double)MainForm.Read_Nmax * 0.7, -0.95);
                GL.Vertex2(0.2 + (double)result.now_j / (double)MainForm.Read_Nmax * 0.7, -0.65);
                GL.End();
            }
        }

        /// <summary>
        /// Despite the name, it draws a wireframe sphere of radius 0.5 at the origin as line loops
        /// around each latitude-longitude cell. Callers set colour and width and use Translate and
        /// Scale to place and size it.
        /// </summary>
        private void myglSolidSphere(int Nxy)
        {
            float[,] Vec = new float[10000, 3];
            float[] P0 = new float[3];
            float[] P1 = new float[3];
            float[] P2 = new float[3];
            float[] P3 = new float[3];
            int i, j, Nz;

            // The index table is 17 × 17, which is why Nxy is capped at 16. The 10000-row vertex
            // array needs only (Nxy + 1)² ≤ 289 rows.
            int[,] m = new int[17, 17];

            if (Nxy > 16)
            {
                Nxy = 16;
            }
            int Nz2 = Nxy;

            for (i = 0; i <= Nxy; i++)
            {
                for (Nz = 0; Nz <= Nz2; Nz++)
                {
                    // Grid point (i, Nz) is stored in row i + (Nxy + 1)·Nz. For example, with Nxy
                    // = 16, point (3, 2) is row 3 + 17·2 = 37.
                    m[i, Nz] = i + (Nxy + 1) * Nz;
                }
            }

            for (j = 0; j <= Nxy; j++)
            {
                // a is the longitude, from 0 to 2π in Nxy steps. b is the latitude, from +π/2 at
                // Nz = 0 down to −π/2 at Nz = Nz2. The last column, at 2π, repeats the first, so
                // the cells close around the sphere.
                double a = 2.0 * Math.PI * j / Nxy;
                for (Nz = 0; Nz <= Nz2; Nz++)
                {
                    double b = Math.PI / 2.0 - Math.PI * Nz / Nz2;
                    Vec[m[j, Nz], 0] = (float)(0.5 * Math.Cos(a) * Math.Cos(b));
                    Vec[m[j, Nz], 1] = (float)(0.5 * Math.Sin(a) * Math.Cos(b));
                    Vec[m[j, Nz], 2] = (float)(0.5 * Math.Sin(b));
                }
            }

            for (j = 0; j < Nxy; j++)
            {
                // Bands run from the north pole (Nz = 0) to the south pole (Nz + 1 = Nz2).
                for (Nz = 0; Nz < Nz2; Nz++)
                {
                    P0[0] = Vec[m[j, Nz], 0];
                    P0[1] = Vec[m[j, Nz], 1];
                    P0[2] = Vec[m[j, Nz], 2];

                    P1[0] = Vec[m[j, Nz + 1], 0];
                    P1[1] = Vec[m[j, Nz + 1], 1];
                    P1[2] = Vec[m[j, Nz + 1], 2];

                    P2[0] = Vec[m[j + 1, Nz + 1], 0];
                    P2[1] = Vec[m[j + 1, Nz + 1], 1];
                    P2[2] = Vec[m[j + 1, Nz + 1], 2];

                    P3[0] = Vec[m[j + 1, Nz], 0];
                    P3[1] = Vec[m[j + 1, Nz], 1];
                    P3[2] = Vec[m[j + 1, Nz], 2];

                    GL.Begin(BeginMode.LineLoop);
                    // Each normal is the vertex position, radius 0.5 and not unit length. It
                    // points outward from the centre, which lighting uses to shade the wireframe.
                    GL.Normal3(P0);
                    GL.Vertex3(P0);
                    GL.Normal3(P1);
                    GL.Vertex3(P1);
                    GL.Normal3(P2);
                    GL.Vertex3(P2);
                    GL.Normal3(P3);
                    GL.Vertex3(P3);
                    GL.End();
                }
            }
        }

        /// <summary>
        /// Mouse position from the previous event. Each move measures its deltas from here and then
        /// stores its own position, so deltas are per event, not per drag.
        /// </summary>
        private Point lastPos;

        public override void OnClientSizeChanged()
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            lastPos = e.Location;
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            float delta_x = e.X - lastPos.X;
            // Screen Y grows downward, so delta_y is positive when the mouse moves down. The
            // handlers flip its sign where needed.
            float delta_y = -lastPos.Y + e.Y;
            switch (e.Button)
            {
                case MouseButtons.Right://軸周り
                    if (func.walk)
                    {
                        // In walk mode the right button moves the eye toward the target by delta_x
                        // / 1000 of the remaining distance. For example, 100 px moves it 10%
                        // closer. Moving left moves it away.
                        view[0] += (func.cnt[0] - view[0]) * delta_x / 1000;
                        view[1] += (func.cnt[1] - view[1]) * delta_x / 1000;
                        view[2] += (func.cnt[2] - view[2]) * delta_x / 1000;
                    }
                    else
                    {
                        // In orbit mode the right button shifts nearZ by delta_x / 300 and farZ by
                        // delta_y / 300. For example, 30 px changes a plane by 0.1. A larger nearZ
                        // narrows the frustum and zooms in.
                        func.nearZ += delta_x / 300;
                        func.farZ += delta_y / 300;
                    }
                    RenderingControl.Invalidate();
                    break;
                case MouseButtons.Left://中心周り
                    if (func.walk)
                    {
                        // The left button turns the view by 1/500 radian per pixel. Walk and orbit
                        // use opposite signs, so the scene seems to follow the drag in both modes.
                        func.thetaC += delta_x / 500;
                        func.phaiC -= delta_y / 500;
                    }
                    else
                    {
                        func.thetaC -= delta_x / 500;
                        func.phaiC += delta_y / 500;
                    }
                    RenderingControl.Invalidate();
                    break;
                case MouseButtons.Middle://移動 or 手前側へ近づく
                    if (func.walk)
                    {
                        func.nearZ += delta_x / 300;
                        func.farZ += delta_y / 300;
                    }
                    else
                    {
                        // In orbit mode the middle button turns at half the left-button rate. It
                        // moves cnt to func.fov in front of the current eye, so the next InitGL
                        // puts view back at the same point: the eye stays and the target swings
                        // around it.
                        func.thetaC += delta_x / 1000;
                        func.phaiC -= delta_y / 1000;
                        func.cnt[0] = view[0] - func.fov * Math.Cos(func.thetaC) * Math.Cos(func.phaiC);
                        func.cnt[1] = view[1] - func.fov * Math.Sin(func.thetaC) * Math.Cos(func.phaiC);
                        func.cnt[2] = view[2] - func.fov * Math.Sin(func.phaiC);
                    }
                    RenderingControl.Invalidate();
                    break;
                // This case matches only when e.Button carries both flags at once. It repeats the
                // middle-button behaviour for mice without a middle button.
                case MouseButtons.Left | MouseButtons.Right:
                    if (func.walk)
                    {
                        func.nearZ += delta_x / 300;
                        func.farZ += delta_y / 300;
                    }
                    else
                    {
                        func.thetaC += delta_x / 1000;
                        func.phaiC -= delta_y / 1000;
                        func.cnt[0] = view[0] - func.fov * Math.Cos(func.thetaC) * Math.Cos(func.phaiC);
                        func.cnt[1] = view[1] - func.fov * Math.Sin(func.thetaC) * Math.Cos(func.phaiC);
                        func.cnt[2] = view[2] - func.fov * Math.Sin(func.phaiC);
                    }
                    RenderingControl.Invalidate();
                    break;
                case MouseButtons.None:
                    break;
            }
            lastPos = e.Location;
        }

        public override void OnMouseWheel(MouseEventArgs e)
        {
            if (func.walk)
            {
                // In walk mode each wheel step moves the eye toward the target by Delta / 1000 of
                // the remaining distance. For example, a step of 120 moves it 12% closer, and a
                // negative step backs away.
                view[0] += (func.cnt[0] - view[0]) * e.Delta / 1000;
                view[1] += (func.cnt[1] - view[1]) * e.Delta / 1000;
                view[2] += (func.cnt[2] - view[2]) * e.Delta / 1000;
            }
            else
            {
                // e.Delta / 100 is integer division: a 120 step adds 1, and a step under 100 in
                // size adds nothing. Both planes shift together, unless nearZ would reach 0.
                if (func.nearZ + e.Delta / 100 > 0)
                {
                    func.nearZ += e.Delta / 100;
                    func.farZ += e.Delta / 100;
                }
            }
            // Every wheel event asks for a repaint, even when the orbit branch changes nothing.
            RenderingControl.Invalidate();
        }
    }
}
