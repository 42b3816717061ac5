using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MicroFour.StrataFrame.UI.Windows.Forms;

namespace MouseEventSample
{
    [ToolboxItem(true)]
    public class EvmetorMouseEventControl : StrataUserControlBase
    {
        private BlockItemCollection _Items = new BlockItemCollection();
        public event EventHandler ItemClicked;

        public EvmetorMouseEventControl()
        {
            // Repaints the whole control on every resize, since the gradient is stretched over the
            // current client rectangle.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private bool ManageMouseUp_Blocks(MouseEventArgs e)
        {
            bool found = false;

            // Only the first block whose bounds hold the point is reported, so overlapping blocks
            // earlier in the collection win.
            foreach (BlockItem item in _Items)
            {
                Rectangle bounds = item.Bounds;

                if (bounds.Contains(e.Location))
                {
                    found = true;

                    // The sender is the clicked BlockItem, not this control; handlers cast sender
                    // to find the square.
                    if (this.ItemClicked != null)
                        this.ItemClicked(item, EventArgs.Empty);

                    break;
                }
            }

            return found;
        }

        private void RenderBackground(Graphics dc)
        {
            Brush backgroundBrush = new LinearGradientBrush(this.ClientRectangle, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal);
            dc.FillRectangle(backgroundBrush, this.ClientRectangle);
            backgroundBrush.Dispose();
        }

        private void RenderBlocks(Graphics dc)
        {
            foreach (BlockItem item in _Items)
            {
                dc.FillRectangle(Brushes.Blue, item.Bounds);
                dc.DrawRectangle(Pens.Black, item.Bounds);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            ManageMouseUp_Blocks(e);
        }

        /// <summary>
        /// Left empty so the base never clears the surface; OnStrataPaint fills the whole client
        /// area itself, which avoids a flash between two paints.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnStrataPaint(PaintEventArgs e)
        {
            // Background must be drawn first, or it would cover the blocks.
            RenderBackground(e.Graphics);
            RenderBlocks(e.Graphics);
        }

        public void CreateBlocks(int countX, int countY)
        {
            _Items.Clear();
            // Clearing first keeps blocks from an earlier grid from staying in the collection.
            _Items.CreateBlocks(countX, countY, 2, 2, 2, new Size(20, 20));

            this.Invalidate();
        }
    }
}
