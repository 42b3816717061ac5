namespace MouseEventSample
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class MouseEventControl : Control
    {
        #region Fields

        private TextBox _eventLogTextBox;

        private int _borderWidth = 2; // Default width of cell border
        private Color _borderColor = Color.DarkGray; // Default color of cell border

        private Boolean _logEvents = false;

        #region Properties - General

        [System.ComponentModel.Category("Cell Formatting")]
        [System.ComponentModel.Description("Define the width of the border of an open cell.")]
        [System.ComponentModel.DefaultValue(2)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set 
            { 
                _borderWidth = value;
                Invalidate(); // Schedule the OnPaint
            }
        }

        [System.ComponentModel.Description("Define the color of the border of an open cell.")]
        [System.ComponentModel.Category("Cell Formatting")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set 
            { 
                _borderColor = value;
                Invalidate(); // Schedule the OnPaint
            }
        }

        public TextBox EventLogTextBox
        {
            get { return _eventLogTextBox; }
            set { _eventLogTextBox = value; }
        }

        public Boolean LogEvents
        {
            get { return _logEvents; }
            set { _logEvents = value; }
        }
        #endregion

        #endregion

        public MouseEventControl()
        {
            InitializeComponent();
        }

        #region Events - Drawing
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Prepare the cell border
            this.DrawCellBorder(pe.Graphics);
            
            // Fill the remaining client area
            Brush brBackColor = new SolidBrush(this.BackColor);
            // The fill is drawn after the border and starts BorderWidth in from each edge. With
            // the default 2 on a 25x25 cell that is (2,2,21,21), leaving a two-pixel ring for the
            // border.
            pe.Graphics.FillRectangle(brBackColor, this.GetClientArea());
            brBackColor.Dispose();

            base.OnPaint(pe);
        }
        #endregion

        #region Mouse events to monitor - overriding to prove no encapsulation logic in parent

        /// <summary>
        /// Each override writes its log line before calling base, so the cell's own entry appears
        /// before any handler attached to the public event.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            string logMessage = string.Format("MouseClick ({0}) [{1},{2}]",
                                              e.Button, e.X, e.Y);
            this.WriteLog(logMessage);
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            string logMessage = string.Format("MouseDown ({0}) [{1},{2}]",
                                              e.Button, e.X, e.Y);
            this.WriteLog(logMessage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.WriteLog("MouseEnter");
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.WriteLog("MouseLeave");
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Only moves inside the client area are logged and passed on. While a button is held the
        /// control keeps capture, so moves outside its bounds are dropped here and never raise
        /// MouseMove.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The move event is handled differently by determing where the control exists
            if (base.ClientRectangle.Contains(e.Location))
            {
                string logMessage = string.Format("MouseMove ({0}) [{1},{2}]",
                                                  e.Button, e.X, e.Y);
                this.WriteLog(logMessage);
                base.OnMouseMove(e);
            }

            // It has to go somewhere else, so we just disappear it

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            string logMessage = string.Format("MouseUp ({0}) [{1},{2}]",
                                              e.Button, e.X, e.Y);
            this.WriteLog(logMessage);
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            string logMessage = string.Format("MouseWheel ({0}) [{1},{2}]",
                                              e.Button, e.X, e.Y);
            this.WriteLog(logMessage);
            base.OnMouseWheel(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            this.WriteLog("MouseHover");
            base.OnMouseHover(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            string logMessage = string.Format("MouseDoubleClick ({0}) [{1},{2}]",
                                              e.Button, e.X, e.Y);
            this.WriteLog(logMessage);
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            this.WriteLog("MouseCaptureChanged");
            base.OnMouseCaptureChanged(e);
        }
        #endregion

        #region Methods
        private void DrawCellBorder(Graphics surface)
        {
            /* Prepare the "open cell" border 
             * Draw the cell border via a GDI drawing command. The width of
             * the border is defined in a class property 
             * (BorderWidth).
             */
            using (Pen borderPen = new Pen(this.BorderColor, this.BorderWidth))
            {
                borderPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                borderPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Outset;

                surface.DrawRectangle(borderPen, this.GetBorderRectangle());
            }
        }

        /// <summary>
        /// With BorderWidth 2 and a 25x25 cell this gives (1,1,23,23), so the pen's centre line
        /// sits one pixel in. Odd widths lose a pixel to integer halving.
        /// </summary>
        private Rectangle GetBorderRectangle()
        {
            int borderWidth = this.BorderWidth;
            int halfBorderWidth = this.BorderWidth / 2;

            int width = this.Width - borderWidth; // Reserve space for inset borders only
            int height = this.Height - borderWidth;

            int top = this.Padding.Top + halfBorderWidth; // Reserve space for inset borders only
            int left = this.Padding.Left + halfBorderWidth;

            Rectangle borderRectangle = new Rectangle(left, top, width, height);
            return borderRectangle;
        }

        private void WriteLog(string eventMessage)
        {
            
            /* This is the primary function that this class serves. This function will
             * programmatically write an event to the TextBox defined in the Property
             * "EventLogTextBox". Two controls typically own this TextBox (one of which  
             * is the parent too).
             * 
             * 1. This control to display what it is processing (event log, debug, etc.)
             * 2. The parent container so that it can display everything that it itself
             *    is processing combined with its child controls' log writes to the same 
             *    TextBox. This would simulate a true active aggregator or what a parent 
             *    could/would do if it wrote itself its own log and it grouped the 
             *    inheriting child logs into a single file
             * 
            */

            // Both checks return silently, so a cell without a log box or with logging off is a
            // no-op.
            if (!this.LogEvents) return;

            if (this.EventLogTextBox == null) return;

            LogWritter.Write(this.EventLogTextBox, this, eventMessage);

        }

        private Rectangle GetClientArea()
        {
            /* GetClientArea() computes the area that is bound by the drawing of the four
             * corners of the cell. We reserve space for the border by deducting the width 
             * of the border.
             */

            int bothBorders = this.BorderWidth * 2; // Ensures there is no overlap
            // Width or height goes negative once BorderWidth exceeds half the control size.
            int width = this.Width - bothBorders;
            int height = this.Height - bothBorders;

            int top = this.BorderWidth;
            int left = this.BorderWidth;

            Rectangle clientArea = new Rectangle(left, top, width, height);

            return clientArea;
        }
        #endregion
    }
}
