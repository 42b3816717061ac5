namespace MouseEventSample
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using MicroFour.StrataFrame.UI.Windows.Forms;

    public partial class MainForm : StandardForm
    {
        public MainForm()
        {
            InitializeComponent();
        }

        // Reflects the state of the mouse event debugger CheckBox
        public bool LogMouseEvents
        {
            get { return this.chkDebugEvents.Checked; }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The rows value goes first here and becomes the outer loop count in
            // BlockItemCollection.CreateBlocks, so the block panel gets one horizontal row per
            // row entered. Int32.Parse throws on empty or non-numeric text, before either grid
            // is rebuilt.
            evmetorCtrl.CreateBlocks(Int32.Parse(this.txtRows.Text), Int32.Parse(this.txtColumns.Text));
            
            // Resets the FlowLayoutPanel

            int rows = Int32.Parse(this.txtRows.Text);
            int columns = Int32.Parse(this.txtColumns.Text);

            // Clearing removes the old cells from the panel; each is then disposed, which releases
            // its window handle.
            Control[] oldCells = new Control[this.flpField.Controls.Count];
            this.flpField.Controls.CopyTo(oldCells, 0);
            this.flpField.Controls.Clear();
            foreach (Control oldCell in oldCells) oldCell.Dispose();
            // Declared outside the loops so the last cell of each row is still in hand for the
            // flow break.
            MouseEventControl cell = null;

            /* This nested for{} block iterates through 
             * grid to spawn the required # of desired child controls 
             */

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    cell = new MouseEventControl();
                    // Cell names appear in every log line as the source, for example "Cell2_3:
                    // MouseEnter".
                    cell.Name = string.Format("Cell{0}_{1}", row, column);
                    cell.Height = 25;
                    cell.Width = 25;
                    cell.Margin = new Padding(0);
                    cell.BackColor = Color.Gray;
                    cell.BorderColor = Color.DarkRed;

                    /* We need to pass in an instance of the event TextBox to log it 
                     * in order for the encapsulated event log to work
                     */

                    cell.EventLogTextBox = this.txtEventLog;
                    // The current checkbox state is copied at creation time. Later toggles only
                    // reach existing cells through chkDebugEvents_CheckedChanged.
                    cell.LogEvents = this.LogMouseEvents;

                    
                    this.flpField.Controls.Add(cell);
                }

                // Breaks the flow after the last cell of the row, so rows line up even when the
                // panel is wider than the cells. With zero columns there is no cell to break after.
                if (cell != null) this.flpField.SetFlowBreak(cell, true);
            }
        }

        #region Parent Control Events - Aggregating (Logging) Events from Child Controls
        /* We can capture the mouse events to give us an aggregate of the event handling tree 
         * that bubbles up through the control container hierarchy
         */

        private void txtEventLog_MouseDown(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseDown ({0}) [{1},{2}]", 
                e.Button, e.X, e.Y);
            // Logging mouse activity on the log box itself appends text to the same box, so the
            // log grows while the user scrolls or selects in it.
            this.LogMouseEvent(this.txtEventLog, message);
        }

        private void txtEventLog_MouseEnter(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.txtEventLog, "MouseEnter");
        }

        private void txtEventLog_MouseHover(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.txtEventLog, "MouseHover");
        }

        private void txtEventLog_MouseLeave(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.txtEventLog, "MouseLeave");
        }

        private void txtEventLog_MouseUp(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseUp ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this.txtEventLog, message);
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseDown ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this, message);
        }

        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
            this.LogMouseEvent(this, "MouseEnter");
        }

        private void MainForm_MouseHover(object sender, EventArgs e)
        {
            this.LogMouseEvent(this, "MouseHover");
        }

        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            this.LogMouseEvent(this, "MouseLeave");
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseUp ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this, message);
        }

        private void flpField_MouseDown(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseDown ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this.flpField, message);
        }

        private void flpField_MouseEnter(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.flpField, "MouseEnter");
        }

        private void flpField_MouseHover(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.flpField, "MouseHover");
        }

        private void flpField_MouseLeave(object sender, EventArgs e)
        {
            this.LogMouseEvent(this.flpField, "MouseLeave");
        }

        private void flpField_MouseMove(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseMove ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this.flpField, message);
        }

        private void flpField_MouseUp(object sender, MouseEventArgs e)
        {
            string message = string.Format("MouseUp ({0}) [{1},{2}]",
                e.Button, e.X, e.Y);
            this.LogMouseEvent(this.flpField, message);
        }
        #endregion

        /// <summary>
        /// All form-level handlers go through here, so unchecking Debug Events silences the form,
        /// panel and log box. The cells keep their own LogEvents flag.
        /// </summary>
        private void LogMouseEvent(Control sourceControl, string message)
        {
            // Simple guard check
            if (!this.LogMouseEvents) return;

            LogWritter.Write(this.txtEventLog, sourceControl, message);
        }

        private void btnResetEventLog_Click(object sender, EventArgs e)
        {
            this.txtEventLog.Text = string.Empty;
        }

        /* We must capture the CheckedChanged event explicitly 
         * to push the debug state onto each child control
         */

        private void chkDebugEvents_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.flpField.Controls)
            {
                // The cast assumes the panel holds only MouseEventControl cells. Any other child
                // added to flpField would throw here.
                MouseEventControl mCtrl = (MouseEventControl)ctrl;

                /* The child control respects the debug state 
                 * in its own logging
                 */
                mCtrl.LogEvents = this.LogMouseEvents;
            }
        }

        private void evmetorCtrl_ItemClicked(object sender, EventArgs e)
        {
            MessageBox.Show("Item was clicked...");
        }
    }
}
