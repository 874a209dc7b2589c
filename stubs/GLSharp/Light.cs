// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
    public enum LightType { DirectionalLight, PointLight, SpotLight }

    /// <summary>A fixed-function GL light.</summary>
    public class Light
    {
        private readonly LightName name;
        private readonly LightType type;
        private readonly float[] position;
        private readonly float[] direction;

        public Light(LightName name, LightType type, float x, float y, float z, float dx, float dy, float dz)
        {
            this.name = name;
            this.type = type;
            position = new[] { x, y, z, 1f };
            direction = new[] { dx, dy, dz };
        }

        /// <summary>Sends the position (or, for a directional light, the reversed direction) and enables the light.</summary>
        public void ON()
        {
            if (type == LightType.DirectionalLight)
                GL.Light(name, LightParameter.Position, new[] { -direction[0], -direction[1], -direction[2], 0f });
            else
                GL.Light(name, LightParameter.Position, position);
            if (type == LightType.SpotLight)
                GL.Light(name, LightParameter.SpotDirection, direction);
            GL.Enable((EnableCap)name);
        }

        public void OFF()
        {
            GL.Disable((EnableCap)name);
        }
    }
}
