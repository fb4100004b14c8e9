/*
 * Switches a Graphics object to anti-aliased smoothing when constructed and puts the saved
 * smoothing mode back on Dispose, for use around a using block.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Office2007Renderer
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
}
