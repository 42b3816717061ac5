/*
 * Drives the running sample's main window through the shared RunningProgram fixture, which xUnit
 * gives to every test in the "Program" collection and runs them one after another, so each test
 * builds the control field it needs instead of relying on the previous state. Most checks run
 * inside _program.Ui, which marshals the work to the UI thread and returns its result. The
 * real-pointer tests call Click from the test thread and then poll with WaitFor. The UI thread
 * must stay free to handle the click, the message boxes and the exception routing. Tests that
 * switch logging on or bind data switch it off again.
 */
namespace MouseEventSample.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using MicroFour.StrataFrame.Application;
    using Xunit;

    [Collection("Program")]
    public class MainFormTests
    {
        /// <summary>
        /// The same instance serves every test in the collection, so its main form and controls
        /// keep any state a test leaves behind.
        /// </summary>
        private readonly RunningProgram _program;

        public MainFormTests(RunningProgram program)
        {
            _program = program;
        }

        private FlowLayoutPanel Field
        {
            // Find searches all nested controls and Single throws if the name is missing or
            // appears twice, so a renamed control fails the test at once.
            get { return _program.Find<FlowLayoutPanel>("flpField"); }
        }

        private EvmetorMouseEventControl BlockPanel
        {
            get { return _program.Find<EvmetorMouseEventControl>("evmetorCtrl"); }
        }

        private TextBox Log
        {
            get { return _program.Find<TextBox>("txtEventLog"); }
        }

        private CheckBox DebugEvents
        {
            get { return _program.Find<CheckBox>("chkDebugEvents"); }
        }

        // Runs on the UI thread.
        private void CreateField(string rows, string columns)
        {
            _program.Find<TextBox>("txtRows").Text = rows;
            _program.Find<TextBox>("txtColumns").Text = columns;
            // PerformClick runs the Create handler synchronously on this thread, so both grids are
            // already rebuilt when this returns.
            _program.Find<Button>("btnCreate").PerformClick();
        }

        private static MouseEventArgs At(int x, int y)
        {
            // Left button, one click, no wheel delta; the log lines therefore show "(Left)" for
            // events built with At.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        private string[] LogLines()
        {
            // RemoveEmptyEntries drops the empty piece after a trailing CRLF, so a log ending in a
            // newline gives no blank line.
            return this.Log.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        // Clicks the block panel for real and closes each message box that the click shows, until
        // the control's MouseUp, which comes after the click's handlers have returned.
        private int MessagesShownByClickAt(Point at)
        {
            bool released = false;
            MouseEventHandler up = (s, e) => released = true;
            HashSet<Form> boxes = new HashSet<Form>();
            // Subscribing and unsubscribing go through Ui because the panel belongs to the UI
            // thread.
            _program.Ui(() => this.BlockPanel.MouseUp += up);
            _program.Click(this.BlockPanel, at);
            // Polls every 50 ms and throws TimeoutException after 30 seconds. Returning the
            // non-null set only once MouseUp has fired ends the wait after every box of that click
            // has been seen.
            RunningProgram.WaitFor(() =>
            {
                // While a message box is modal, the UI thread runs its message loop, so this
                // Invoke still gets through.
                Form box = _program.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != _program.Form && f.Visible));
                // The set keeps a box that is still closing from being counted or closed a second
                // time. Close is invoked on the box's own thread.
                if (box != null && boxes.Add(box)) box.Invoke(new Action(box.Close));
                return released ? boxes : null;
            });
            _program.Ui(() => this.BlockPanel.MouseUp -= up);
            return boxes.Count;
        }

        [Fact]
        public void StartOpensTheMainWindowWithItsControlsAndInstructions()
        {
            // Reads the expected instructions from MainForm's resources, so the check follows the
            // resource text rather than a copy of it.
            string instructions = new ComponentResourceManager(typeof(MainForm)).GetString("label6.Text");

            Assert.Equal("Control Mouse Event Sample", _program.Ui(() => _program.Form.Text));
            Assert.Contains("Create Control Field", instructions);
            Assert.Equal(instructions, _program.Ui(() => _program.Find<Label>("label6").Text));
            // Counts only the form's direct children, not controls nested inside panels.
            Assert.Equal(15, _program.Ui(() => _program.Form.Controls.Count));
        }

        [Fact]
        public void CreateControlFieldBuildsRowsOfColumnsInBothGrids()
        {
            _program.Ui(() =>
            {
                this.CreateField("3", "4");

                Assert.Equal(12, this.Field.Controls.Count);
                // With 4 columns, index 6 is row 1, column 2, which the test expects to be named
                // Cell1_2.
                MouseEventControl cell = (MouseEventControl)this.Field.Controls[6];
                Assert.Equal("Cell1_2", cell.Name);
                Assert.Equal(new Rectangle(50, 25, 25, 25), cell.Bounds);
                Assert.Equal(Color.Gray, cell.BackColor);
                Assert.Equal(Color.DarkRed, cell.BorderColor);
                Assert.Equal(12, this.BlockPanel.Blocks.Count);
                // Index 11 is the last of the 3 × 4 blocks.
                Assert.Equal(new Rectangle(165, 110, 50, 50), this.BlockPanel.Blocks[11].Bounds);
            });
        }

        [Fact]
        public void CreateControlFieldAgainReplacesBothGridsAndRepaints()
        {
            _program.Ui(() =>
            {
                this.CreateField("3", "4");
                int repaints = 0;
                InvalidateEventHandler counter = (s, e) => repaints++;
                this.BlockPanel.Invalidated += counter;

                // The counter is attached only after the first build, so it measures only the
                // repaint caused by rebuilding.
                this.CreateField("1", "2");

                this.BlockPanel.Invalidated -= counter;
                Assert.Equal(new[] { "Cell0_0", "Cell0_1" }, this.Field.Controls.Cast<Control>().Select(c => c.Name));
                Assert.Equal(2, this.BlockPanel.Blocks.Count);
                Assert.True(repaints > 0);

                // Zero columns must give empty grids, not an error.
                this.CreateField("2", "0");
                Assert.Empty(this.Field.Controls);
                Assert.Empty(this.BlockPanel.Blocks);
            });
        }

        [Fact]
        public void BlockPanelDrawsBlueBlocksWithBlackOutlineOnWhite()
        {
            // The bitmap is drawn on the UI thread and returned; its pixels are read on the test
            // thread, and using disposes it afterwards.
            using (Bitmap picture = _program.Ui(() =>
            {
                this.CreateField("1", "2");
                Bitmap drawn = new Bitmap(this.BlockPanel.Width, this.BlockPanel.Height);
                this.BlockPanel.DrawToBitmap(drawn, new Rectangle(Point.Empty, drawn.Size));
                return drawn;
            }))
            {
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(25, 25).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(50, 25).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(80, 25).ToArgb());
                Color beside = picture.GetPixel(300, 150);
                // The point beside the blocks allows any near-white shade rather than exactly
                // White.
                Assert.True(beside.R >= 240 && beside.G >= 240 && beside.B >= 240, beside.ToString());
            }
        }

        [Fact]
        public void WrongRowsOrColumnsRebuildNothingAndTheProgramGoesOn()
        {
            _program.Ui(() => this.CreateField("1", "2"));
            Exception found = null;
            // The handler is attached to a static event that outlives this test, so it is removed
            // in finally.
            StrataFrameApplication.UnhandledExceptionFoundEventHandler seen = e => found = e.Exception;
            StrataFrameApplication.UnhandledExceptionFound += seen;
            try
            {
                _program.Ui(() => _program.Find<TextBox>("txtRows").Text = "");
                // A real click is used instead of PerformClick so that the FormatException from
                // the empty row count is raised inside the message loop. There it reaches
                // UnhandledExceptionFound instead of coming back through Invoke.
                _program.Click(_program.Find<Button>("btnCreate"), new Point(10, 10));
                RunningProgram.WaitFor(() => found);
            }
            finally
            {
                StrataFrameApplication.UnhandledExceptionFound -= seen;
            }

            Assert.IsType<FormatException>(found);
            // The field built before the bad input must still be there with its 2 cells and 2
            // blocks.
            Assert.Equal(2, _program.Ui(() => this.Field.Controls.Count));
            Assert.Equal(2, _program.Ui(() => this.BlockPanel.Blocks.Count));
            Assert.True(_program.Ui(() => _program.Form.Visible));
        }
    
        [Fact]
        public void ClickOnABlockShowsOneMessageAndBesideNone()
        {
            _program.Ui(() => this.CreateField("1", "2"));

            Assert.Equal(1, this.MessagesShownByClickAt(new Point(75, 25)));
            // The second click, outside both blocks, must show no box, yet MouseUp still ends the
            // wait.
            Assert.Equal(0, this.MessagesShownByClickAt(new Point(300, 150)));
        }
    
        [Fact]
        public void DebugEventsLogsFormPanelAndLogBoxAndExistingCellsFollowIt()
        {
            _program.Ui(() =>
            {
                this.CreateField("1", "2");
                // The log is cleared so that only the events raised below are compared.
                this.Log.Text = string.Empty;
                string[] written = null;
                foreach (bool debug in new[] { true, false })
                {
                    this.DebugEvents.Checked = debug;
                    RunningProgram.Raise(this.Field, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 12, 0));
                    RunningProgram.Raise(_program.Form, "OnMouseEnter", EventArgs.Empty);
                    RunningProgram.Raise(this.Log, "OnMouseHover", EventArgs.Empty);
                    // Only the first pass, with logging on, is kept. The final comparison then
                    // shows that the second pass, with logging off, added nothing.
                    written = written ?? this.LogLines();
                    // Toggling the checkbox must change LogEvents on cells that already exist.
                    Assert.All(this.Field.Controls.Cast<MouseEventControl>(), c => Assert.Equal(debug, c.LogEvents));
                }

                Assert.Equal(new[] { "flpField: MouseMove (None) [10,12]", "MainForm: MouseEnter", "txtEventLog: MouseHover" }, written);
                Assert.Equal(written, this.LogLines());
            });
        }

        [Fact]
        public void CellsCreatedLaterTakeTheDebugEventsState()
        {
            _program.Ui(() =>
            {
                foreach (bool debug in new[] { true, false })
                {
                    this.DebugEvents.Checked = debug;
                    // The field is rebuilt after the checkbox changes, so new cells must pick up
                    // its current state.
                    this.CreateField("1", "2");
                    Assert.All(this.Field.Controls.Cast<MouseEventControl>(), c => Assert.Equal(debug, c.LogEvents));
                }
            });
        }

        [Fact]
        public void CellWritesItsMouseEventsButNoMoveOutsideIt()
        {
            _program.Ui(() =>
            {
                // Cells are 25 pixels wide, so the move at x = 40 lies outside the cell and is
                // expected to be missing from the log.
                this.CreateField("2", "2");
                this.DebugEvents.Checked = true;
                this.Log.Text = string.Empty;
                Control cell = this.Field.Controls["Cell1_0"];
                RunningProgram.Raise(cell, "OnMouseEnter", EventArgs.Empty);
                RunningProgram.Raise(cell, "OnMouseHover", EventArgs.Empty);
                RunningProgram.Raise(cell, "OnMouseDown", At(5, 6));
                RunningProgram.Raise(cell, "OnMouseMove", At(7, 8));
                RunningProgram.Raise(cell, "OnMouseMove", At(40, 8));
                RunningProgram.Raise(cell, "OnMouseUp", At(7, 8));
                RunningProgram.Raise(cell, "OnMouseClick", At(7, 8));
                RunningProgram.Raise(cell, "OnMouseDoubleClick", At(7, 8));
                RunningProgram.Raise(cell, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 7, 8, 120));
                RunningProgram.Raise(cell, "OnMouseCaptureChanged", EventArgs.Empty);
                RunningProgram.Raise(cell, "OnMouseLeave", EventArgs.Empty);
                // Logging is switched off again so that later tests sharing the program see no
                // extra log lines.
                this.DebugEvents.Checked = false;

                Assert.Equal(new[]
                {
                    "Cell1_0: MouseEnter", "Cell1_0: MouseHover", "Cell1_0: MouseDown (Left) [5,6]",
                    "Cell1_0: MouseMove (Left) [7,8]", "Cell1_0: MouseUp (Left) [7,8]", "Cell1_0: MouseClick (Left) [7,8]",
                    "Cell1_0: MouseDoubleClick (Left) [7,8]", "Cell1_0: MouseWheel (None) [7,8]",
                    "Cell1_0: MouseCaptureChanged", "Cell1_0: MouseLeave"
                }, this.LogLines());
            });
        }

        [Fact]
        public void CellWritesNothingWithLoggingOffOrWithoutLogBox()
        {
            _program.Ui(() =>
            {
                this.CreateField("1", "1");
                this.DebugEvents.Checked = false;
                this.Log.Text = string.Empty;
                // This cell belongs to no form, so it has no log box even with logging on. Raising
                // an event on it must neither throw nor write.
                MouseEventControl withoutLog = new MouseEventControl();
                withoutLog.LogEvents = true;

                RunningProgram.Raise(this.Field.Controls[0], "OnMouseDown", At(5, 6));
                RunningProgram.Raise(withoutLog, "OnMouseDown", At(5, 6));

                Assert.Equal(string.Empty, this.Log.Text);
            });
        }

        [Fact]
        public void ResetEventLogEmptiesTheLog()
        {
            _program.Ui(() =>
            {
                this.Log.Text = "flpField: MouseEnter\r\n";
                // The click runs synchronously, so the log must be empty right after.
                _program.Find<Button>("btnResetEventLog").PerformClick();
                Assert.Equal(string.Empty, this.Log.Text);
            });
        }

        [Fact]
        public void BindingDataOrSelectingABoundRowRepaintsTheBlockPanel()
        {
            _program.Ui(() =>
            {
                DataTable table = new DataTable();
                table.Columns.Add("Name");
                table.Rows.Add("first");
                table.Rows.Add("second");
                int repaints = 0;
                InvalidateEventHandler counter = (s, e) => repaints++;
                this.BlockPanel.Invalidated += counter;
                try
                {
                    // Adding a binding raises DataBound, and the panel refreshes at once. The test
                    // expects exactly one invalidation from this.
                    this.BlockPanel.DataBindings.Add("Tag", table, "Name");
                    Assert.Equal(1, repaints);
                    // Moving the bound table's position to the second row is expected to repaint
                    // the panel a second time.
                    _program.Form.BindingContext[table].Position = 1;
                    Assert.Equal(2, repaints);
                }
                finally
                {
                    this.BlockPanel.Invalidated -= counter;
                    // The bindings are cleared so that the shared panel stays unbound for later
                    // tests.
                    this.BlockPanel.DataBindings.Clear();
                }
            });
        }
    }
}
