using System;
using System.Drawing;
using System.Windows.Forms;

using GLSharp;

namespace wallstat1
{
    /// <summary>
    /// The 3D view window. It shows one model_view scene in a RenderingControl that fills it.
    /// Closing it only hides it, so MainForm can show the same window again.
    /// </summary>
    public class Form1 : Form
    {
        public readonly RenderingControl View;
        public readonly model_view ModelView;

        public Form1()
        {
            Text = "3D View";
            ClientSize = new Size(model_view.w_width, model_view.w_height);
            StartPosition = FormStartPosition.WindowsDefaultLocation;

            View = new RenderingControl();
            View.Dock = DockStyle.Fill;
            View.BackColor = Color.White;
            View.Resize += View_Resize;
            Controls.Add(View);

            ModelView = new model_view();
        }

        /// <summary>The scene, and so the GL context, is attached on first show rather than at construction.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            KeepSceneSize();
            if (View.Scene == null)
            {
                View.Scene = ModelView;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                View.Invalidate();
            }
        }

        private void View_Resize(object sender, EventArgs e)
        {
            KeepSceneSize();
            View.Invalidate();
        }

        private void KeepSceneSize()
        {
            if (View.ClientSize.Width > 0 && View.ClientSize.Height > 0)
            {
                model_view.w_width = View.ClientSize.Width;
                model_view.w_height = View.ClientSize.Height;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
