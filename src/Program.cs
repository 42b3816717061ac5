/*
 * Starts the application through StrataFrame. Main enables visual styles, attaches the static
 * handlers below to the framework's startup events, and then hands control to RunApplication. The
 * handlers are attached first so they are in place when RunApplication starts. InitApplication
 * registers MainForm and sets up localization, ShowGateway turns the gateway off after the main
 * form closes, and the other handlers are empty.
 */
namespace MouseEventSample
{
    using System;
    using System.Windows.Forms;
    using MicroFour.StrataFrame.Application;
    using MicroFour.StrataFrame.UI;
    using MicroFour.StrataFrame.Messaging;
    
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            StrataFrameApplication.ShowGateway += new StrataFrameApplication.ShowGatewayEventHandler(ShowGateway);
            StrataFrameApplication.InitializingApplication += new StrataFrameApplication.InitializingApplicationEventHandler(InitApplication);
            StrataFrameApplication.SetDataSources += new StrataFrameApplication.SetDataSourcesEventHandler(SetDataSources);
            StrataFrameApplication.UnhandledExceptionFound += new StrataFrameApplication.UnhandledExceptionFoundEventHandler(UnhandledExceptionFound);
            StrataFrameApplication.ShowLoginAndInitializeForm += new StrataFrameApplication.ShowLoginAndInitializeFormEventHandler(ShowLoginAndInitMainForm);

            StrataFrameApplication.RunApplication();
        }

        private static void SetDataSources()
        {
        }

        private static void ShowGateway(ShowGatewayEventArgs e)
        {
            // False keeps the gateway from showing again once the main form closes.
            e.ShowGatewayAfterMainFormClose = false;
        }

        private static void ShowLoginAndInitMainForm(ShowLoginAndInitFormEventArgs e)
        {
        }

        private static void InitApplication(InitializingApplicationEventArgs e)
        {
            e.Forms.Add(typeof(MainForm));

            // Set up language and messaging
            Localization.MessageKeyType = MessageKeyDataType.Integer;
            Localization.MessageLocaleID = Localization.GetActiveLanguage("MouseEventSample", string.Empty, false);
        }

        private static void UnhandledExceptionFound(UnhandledExceptionFoundEventArgs e)
        {
        }
    }
}
