/*
 * Sets a Graphics object's text rendering hint to ClearTypeGridFit for the instance's lifetime and
 * restores the saved hint when Dispose is called.
 */
using System;
using System.Drawing.Text;
using System.Drawing;

namespace Office2007Renderer
{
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
}
