namespace MouseEventSample.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    using Xunit;

    /// <summary>
    /// Starts the program through its own entry point on a UI thread, as a user does, and hands
    /// the tests its main window. Closing the window at the end must end the program.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        private readonly Thread _uiThread;

        public RunningProgram()
        {
            // Keeps the pointer off the window, so that no real mouse event reaches the log.
            Cursor.Position = new Point(0, 0);

            _uiThread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();
            this.Form = WaitFor(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));
        }

        public MainForm Form { get; private set; }

        public T Ui<T>(Func<T> work)
        {
            return (T)this.Form.Invoke(work);
        }

        public void Ui(Action work)
        {
            this.Form.Invoke(work);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)this.Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises a mouse event on a real control through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Clicks a point of a control with the real pointer (xdotool), so that the click goes
        /// through the program's own message loop, as a user's does.
        /// </summary>
        public void Click(Control control, Point at)
        {
            Point onScreen = this.Ui(() => control.PointToScreen(at));
            Process.Start("xdotool", string.Format("mousemove {0} {1} click 1 mousemove 0 0", onScreen.X, onScreen.Y)).WaitForExit();
        }

        public static T WaitFor<T>(Func<T> found) where T : class
        {
            Stopwatch clock = Stopwatch.StartNew();
            T result;
            while ((result = found()) == null)
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException();
                Thread.Sleep(50);
            }
            return result;
        }

        public void Dispose()
        {
            this.Form.BeginInvoke(new Action(this.Form.Close));
            if (!_uiThread.Join(TimeSpan.FromSeconds(30)))
                throw new InvalidOperationException("Closing the main form did not end the program.");
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<RunningProgram>
    {
    }
}
