/*
 * Scoped helpers for Graphics state, meant for using blocks. Each constructor saves one setting of
 * the Graphics (smoothing mode, text rendering hint or clip region), then applies a new value, and
 * Dispose writes the saved value back. Nested scopes must be disposed in the reverse order of
 * their creation, because each one restores exactly the value it saw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Core.TSRenderer
{
    public class UseAntiAlias : IDisposable
    {
        private Graphics _g;
        private SmoothingMode _old;

        public UseAntiAlias(Graphics g)
        {
            _g = g;
            _old = _g.SmoothingMode;
            _g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            _g.SmoothingMode = _old;
        }
    }

    public class UseClearTypeGridFit : IDisposable
    {
        private Graphics _g;
        private TextRenderingHint _old;

        public UseClearTypeGridFit(Graphics g)
        {
            _g = g;
            _old = _g.TextRenderingHint;
            _g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }

        public void Dispose()
        {
            _g.TextRenderingHint = _old;
        }
    }

    public class UseClipping : IDisposable
    {
        private Graphics _g;
        private Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            _g = g;
            _old = g.Clip;
            // The saved region is cloned before the intersection so that _old keeps the earlier
            // clip for Dispose. Drawing then stays inside both the old clip and the new path.
            Region clip = _old.Clone();
            clip.Intersect(path);
            _g.Clip = clip;
        }

        public UseClipping(Graphics g, Region region)
        {
            _g = g;
            _old = g.Clip;
            Region clip = _old.Clone();
            clip.Intersect(region);
            _g.Clip = clip;
        }

        public void Dispose()
        {
            _g.Clip = _old;
        }
    }

}
