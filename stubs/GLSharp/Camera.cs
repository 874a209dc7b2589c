// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
    public enum ProjectionMode { Perspective, Orthographic }

    public class Camera
    {
        public ProjectionMode ProjectionMode = ProjectionMode.Perspective;
        /// <summary>Vertical field of view in degrees.</summary>
        public float FieldOfView = 45f;
        public float Near = 0.1f;
        public float Far = 1000f;
        /// <summary>Height of the view volume in orthographic mode.</summary>
        public float OrthoHeight = 2f;
        public float Aspect = 1f;

        private Vector3 eye = new Vector3(0f, 0f, 5f);
        private Vector3 target = Vector3.Zero;
        private Vector3 up = Vector3.UnitY;

        public Camera() { }

        public Camera(float fieldOfView, float near, float far)
        {
            FieldOfView = fieldOfView;
            Near = near;
            Far = far;
        }

        public void SetAspect(Size size)
        {
            Aspect = size.Height > 0 ? size.Width / (float)size.Height : 1f;
        }

        /// <summary>Loads the projection matrix and leaves the modelview matrix current.</summary>
        public void ApplyProjection()
        {
            float near = Math.Max(Near, 0.001f);
            float far = Math.Max(Far, near * 2f);
            float aspect = Aspect > 0f ? Aspect : 1f;
            Matrix4 m;
            if (ProjectionMode == ProjectionMode.Perspective)
            {
                float fov = Math.Min(Math.Max(FieldOfView, 1f), 179f);
                m = Matrix4.CreatePerspectiveFieldOfView(MathHelper.DegreesToRadians(fov), aspect, near, far);
            }
            else
            {
                m = Matrix4.CreateOrthographic(OrthoHeight * aspect, OrthoHeight, -far, far);
            }
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadMatrix(ref m);
            GL.MatrixMode(MatrixMode.Modelview);
        }

        /// <summary>Loads the view from the last LookAt into the modelview matrix.</summary>
        public void ApplyView()
        {
            Matrix4 m = Matrix4.LookAt(eye, target, up);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadMatrix(ref m);
        }

        public void LookAt(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ, float upX, float upY, float upZ)
        {
            eye = new Vector3(eyeX, eyeY, eyeZ);
            target = new Vector3(centerX, centerY, centerZ);
            up = new Vector3(upX, upY, upZ);
        }
    }
}
