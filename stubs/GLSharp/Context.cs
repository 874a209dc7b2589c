// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;
using OpenTK;
using OpenTK.Graphics;

namespace GLSharp
{
    /// <summary>A GL context made on a hidden OpenTK window; drawing goes to an offscreen framebuffer.</summary>
    public class Context : IDisposable
    {
        private NativeWindow window;
        private GraphicsContext context;

        public Context()
        {
            window = new NativeWindow(16, 16, "GLSharp", GameWindowFlags.Default, GraphicsMode.Default, DisplayDevice.Default);
            context = new GraphicsContext(GraphicsMode.Default, window.WindowInfo);
            context.MakeCurrent(window.WindowInfo);
            context.LoadAll();
        }

        /// <summary>There is no Windows device context here; the hidden window's handle stands in.</summary>
        public IntPtr HDC
        {
            get { return window.WindowInfo.Handle; }
        }

        public void MakeCurrent()
        {
            if (!context.IsCurrent)
                context.MakeCurrent(window.WindowInfo);
        }

        public void Dispose()
        {
            if (context != null) { context.Dispose(); context = null; }
            if (window != null) { window.Dispose(); window = null; }
        }
    }
}
