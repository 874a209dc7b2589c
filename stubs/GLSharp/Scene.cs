// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;
using System.Windows.Forms;

namespace GLSharp
{
    /// <summary>A scene drawn by a RenderingControl. Subclasses draw with OpenTK's GL calls.</summary>
    public abstract class Scene
    {
        public Context Context { get; private set; }
        public RenderingControl RenderingControl { get; private set; }

        protected virtual void OnSetToRenderingControl(EventArgs e) { }
        protected virtual void OnPreRemovedFromRenderingControl(EventArgs e) { }
        protected abstract void RenderScene();

        public virtual void OnClientSizeChanged() { }
        public virtual void OnMouseDown(MouseEventArgs e) { }
        public virtual void OnMouseMove(MouseEventArgs e) { }
        public virtual void OnMouseWheel(MouseEventArgs e) { }

        internal void Attach(RenderingControl control, Context context)
        {
            RenderingControl = control;
            Context = context;
            OnSetToRenderingControl(EventArgs.Empty);
        }

        internal void Detach()
        {
            OnPreRemovedFromRenderingControl(EventArgs.Empty);
            RenderingControl = null;
            Context = null;
        }

        internal void Render()
        {
            RenderScene();
        }
    }
}
