/*
 * Paints the control by filling the whole client area with a diagonal gradient from white to white
 * smoke, then drawing each entry in Blocks as a blue rectangle with a black outline on top.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MicroFour.StrataFrame.UI.Windows.Forms;

namespace MouseEventSample
{
    public partial class EvmetorMouseEventControl
    {
        private void RenderBackground(Graphics dc)
        {
            Brush backgroundBrush = new LinearGradientBrush(this.ClientRectangle, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal);
            dc.FillRectangle(backgroundBrush, this.ClientRectangle);
            // A new brush is created on every paint, so it is disposed here.
            backgroundBrush.Dispose();
        }

        private void RenderBlocks(Graphics dc)
        {
            foreach (BlockItem item in this.Blocks)
            {
                dc.FillRectangle(Brushes.Blue, item.Bounds);
                dc.DrawRectangle(Pens.Black, item.Bounds);
            }
        }

        /// <summary>
        /// Left empty to skip the default background fill, since RenderBackground covers the whole
        /// client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnStrataPaint(PaintEventArgs e)
        {
            // The background goes first; otherwise it would cover the blocks.
            RenderBackground(e.Graphics);
            RenderBlocks(e.Graphics);
        }
    }
}
