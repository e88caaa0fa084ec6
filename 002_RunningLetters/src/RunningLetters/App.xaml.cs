/*
 * Wires the Silverlight application's lifecycle events and shows MainPage on startup. When no
 * debugger is attached, it marks unhandled exceptions as handled and raises them as a JavaScript
 * Error in the host page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics;

namespace RunningLetters
{
    public partial class App : Application
    {

        public App()
        {

            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
          if (!Debugger.IsAttached)
          {
            e.Handled = true;
            Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
          }
        }
      
      private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
      {
        // Any exception thrown while building or sending the report is swallowed.
        try
        {
            string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
            // Backslashes are doubled first so the escapes added afterwards are not doubled again.
            // Double quotes become single quotes so the JavaScript string literal stays closed,
            // and \r\n is replaced before \n so a CRLF becomes a single \n.
            errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\r");

            System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
        }
        catch (Exception)
        {
        }
      }
    }
}
