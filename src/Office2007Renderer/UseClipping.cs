/*
 * Narrows a Graphics clip to its intersection with a path or a region, then restores the saved
 * clip on Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Office2007Renderer
{
    public class UseClipping : IDisposable
    {
        private Graphics _g;
        private Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            _g = g;
            _old = g.Clip;

            Region r = _old.Clone();
            r.Intersect(path);
            _g.Clip = r;
            r.Dispose();
        }

        public UseClipping(Graphics g, Region region)
        {
            _g = g;
            _old = g.Clip;

            Region r = _old.Clone();
            r.Intersect(region);
            _g.Clip = r;
            r.Dispose();
        }

        public void Dispose()
        {
            _g.Clip = _old;
            // Dispose may run only once, because the saved region is disposed right after it is
            // put back.
            _old.Dispose();
        }
    }
}
