// Plain stand-in for the third-party GLSharp renderer library, written only from what
// model_view.cs calls, rendering through OpenTK.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;
using GLPixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;
using ImagePixelFormat = System.Drawing.Imaging.PixelFormat;

namespace GLSharp
{
    public enum TextLayout { Left, Center, Right }

    public enum AntiAliasFormat { None, AntiAlias }

    /// <summary>Kept for the callers' sake; glyphs are drawn straight from System.Drawing.</summary>
    public class BitmapGlyphDictionary
    {
        public BitmapGlyphDictionary(IntPtr hdc) { }
    }

    public class BitmapGlyphFont
    {
        public readonly Font Font;
        public readonly AntiAliasFormat AntiAlias;
        public readonly Color Color;

        public BitmapGlyphFont(Font font, AntiAliasFormat antiAlias, Color color)
        {
            Font = font;
            AntiAlias = antiAlias;
            Color = color;
        }
    }

    /// <summary>A text drawn as pixels at the current GL raster position.</summary>
    public class BitmapTextLabel
    {
        private static readonly byte[] NoBits = new byte[1];
        private readonly string text;
        private readonly BitmapGlyphFont font;
        private readonly TextLayout layout;
        private readonly float offsetX, offsetY;

        public BitmapTextLabel(string text, BitmapGlyphFont font, TextLayout layout, float offsetX, float offsetY, BitmapGlyphDictionary dictionary)
        {
            this.text = text;
            this.font = font;
            this.layout = layout;
            this.offsetX = offsetX;
            this.offsetY = offsetY;
        }

        public void Draw()
        {
            if (string.IsNullOrEmpty(text)) return;
            int w, h;
            byte[] pixels = Rasterize(out w, out h);

            float dx = offsetX;
            if (layout == TextLayout.Center) dx -= w / 2f;
            else if (layout == TextLayout.Right) dx -= w;
            float dy = offsetY;

            GL.PushAttrib(AttribMask.EnableBit | AttribMask.ColorBufferBit);
            GL.Disable(EnableCap.Lighting);
            GL.Disable(EnableCap.Texture2D);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            // A zero-size glBitmap only moves the raster position.
            GL.Bitmap(0, 0, 0f, 0f, dx, dy, NoBits);
            GL.DrawPixels(w, h, GLPixelFormat.Bgra, PixelType.UnsignedByte, pixels);
            GL.Bitmap(0, 0, 0f, 0f, -dx, -dy, NoBits);
            GL.PopAttrib();
        }

        /// <summary>Draws the text into a bitmap and returns its BGRA rows bottom-up, as GL expects.</summary>
        private byte[] Rasterize(out int w, out int h)
        {
            SizeF size;
            using (var probe = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(probe))
                size = g.MeasureString(text, font.Font);
            w = Math.Max(1, (int)Math.Ceiling(size.Width));
            h = Math.Max(1, (int)Math.Ceiling(size.Height));

            var pixels = new byte[w * h * 4];
            using (var bmp = new Bitmap(w, h, ImagePixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bmp))
                using (var brush = new SolidBrush(font.Color))
                {
                    g.Clear(Color.Transparent);
                    g.TextRenderingHint = font.AntiAlias == AntiAliasFormat.None
                        ? TextRenderingHint.SingleBitPerPixelGridFit
                        : TextRenderingHint.AntiAlias;
                    g.DrawString(text, font.Font, brush, 0f, 0f);
                }
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, ImagePixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                    Marshal.Copy(data.Scan0 + (h - 1 - y) * data.Stride, pixels, y * w * 4, w * 4);
                bmp.UnlockBits(data);
            }
            return pixels;
        }
    }
}
