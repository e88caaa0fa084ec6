using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;

namespace MultiplePointPathAnimation
{
	public partial class App : Application
	{
		public App()
		{
			Startup += this.Application_Startup;
			Exit += this.Application_Exit;
			UnhandledException += this.Application_UnhandledException;

			InitializeComponent();
		}

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			this.RootVisual = new MainPage();
		}

		private void Application_Exit(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When a debugger is attached the exception stays unhandled so the debugger can break on
		/// it.
		/// </summary>
		private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
		{
			// If the app is running outside of the debugger then report the exception using
			// the browser's exception mechanism.
			if (!Debugger.IsAttached)
			{

				// NOTE: This will allow the application to continue running after an exception has been thrown
				// but not handled. 
				e.Handled = true;
				// Reporting is deferred to the dispatcher so it runs after this handler returns.
				Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
			}
		}

		private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
		{
			try
			{
				string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Backslashes are escaped first so the escapes added after them are not doubled;
				// quotes and line breaks would otherwise end the JavaScript string literal.
				errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", "\\n")
					.Replace("\n", "\\n").Replace("\r", "\\n");

				// Any failure while reporting is swallowed so error reporting cannot raise a
				// second exception.
				HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
			}
			catch (Exception)
			{
			}
		}
	}
}
