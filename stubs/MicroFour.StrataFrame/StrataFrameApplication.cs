// Stand-in for the start-up part of the MicroFour.StrataFrame application framework, which no
// registry serves. It holds only what Program.cs calls: the start-up events and RunApplication.
namespace MicroFour.StrataFrame.Application
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    public static class StrataFrameApplication
    {
        public delegate void ShowGatewayEventHandler(ShowGatewayEventArgs e);
        public delegate void InitializingApplicationEventHandler(InitializingApplicationEventArgs e);
        public delegate void SetDataSourcesEventHandler();
        public delegate void UnhandledExceptionFoundEventHandler(UnhandledExceptionFoundEventArgs e);
        public delegate void ShowLoginAndInitializeFormEventHandler(ShowLoginAndInitFormEventArgs e);

        public static event ShowGatewayEventHandler ShowGateway;
        public static event InitializingApplicationEventHandler InitializingApplication;
        public static event SetDataSourcesEventHandler SetDataSources;
        public static event UnhandledExceptionFoundEventHandler UnhandledExceptionFound;
        public static event ShowLoginAndInitializeFormEventHandler ShowLoginAndInitializeForm;

        /// <summary>
        /// Raises the start-up events, then creates the first form registered in
        /// InitializingApplication and runs it until it closes. Exceptions thrown in UI event
        /// handlers meanwhile go to UnhandledExceptionFound, and the program goes on.
        /// </summary>
        public static void RunApplication()
        {
            InitializingApplicationEventArgs init = new InitializingApplicationEventArgs();
            if (InitializingApplication != null) InitializingApplication(init);
            if (SetDataSources != null) SetDataSources();
            if (ShowLoginAndInitializeForm != null) ShowLoginAndInitializeForm(new ShowLoginAndInitFormEventArgs());

            Application.ThreadException += Application_ThreadException;
            try
            {
                Application.Run((Form)Activator.CreateInstance(init.Forms[0]));
            }
            finally
            {
                Application.ThreadException -= Application_ThreadException;
            }

            ShowGatewayEventArgs gateway = new ShowGatewayEventArgs();
            if (ShowGateway != null) ShowGateway(gateway);
            // This stand-in has no gateway screen to return to, so the run ends here whatever
            // gateway.ShowGatewayAfterMainFormClose says.
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (UnhandledExceptionFound != null) UnhandledExceptionFound(new UnhandledExceptionFoundEventArgs(e.Exception));
        }
    }

    public class InitializingApplicationEventArgs : EventArgs
    {
        private readonly List<Type> _Forms = new List<Type>();

        /// <summary>
        /// The form types to show on start-up; the first one is the main form.
        /// </summary>
        public List<Type> Forms
        {
            get { return _Forms; }
        }
    }

    public class ShowGatewayEventArgs : EventArgs
    {
        public bool ShowGatewayAfterMainFormClose { get; set; }
    }

    public class ShowLoginAndInitFormEventArgs : EventArgs
    {
    }

    public class UnhandledExceptionFoundEventArgs : EventArgs
    {
        public UnhandledExceptionFoundEventArgs(Exception exception)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
