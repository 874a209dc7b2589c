// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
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
            // OpenTK names its window after the entry assembly, else after a loaded assembly whose
            // file name ends the AppDomain's name; a test runner's AppDomain has neither, so an empty
            // assembly saved under the domain's name stands in.
            string domain = AppDomain.CurrentDomain.FriendlyName;
            if (Assembly.GetEntryAssembly() == null && domain.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
            {
                string dir = Path.Combine(Path.GetTempPath(), "GLSharp.Host");
                Directory.CreateDirectory(dir);
                AssemblyBuilder host = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("GLSharp.Host"), AssemblyBuilderAccess.Save, dir);
                host.DefineDynamicModule(domain, domain);
                host.Save(domain);
                Assembly.LoadFrom(Path.Combine(dir, domain));
            }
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
