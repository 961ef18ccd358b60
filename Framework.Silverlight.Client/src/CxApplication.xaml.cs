using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Browser;
using System.Diagnostics;
using System.Windows.Interop;

namespace Framework.Silverlight.Client
{
	public partial class App : Application
	{

		public App()
		{
			this.Startup += this.Application_Startup;
			this.Exit += this.Application_Exit;
			// Handlers are attached before InitializeComponent so that exceptions raised while the
			// XAML loads are also reported.
			this.UnhandledException += this.Application_UnhandledException;

			InitializeComponent();
		}

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			// The context's resources are the application resources, and types of this assembly are
			// looked up through MainAssembly; both are set before the main page uses the context.
			CxAppContext.Instance.Resources = this.Resources;
			CxAppContext.Instance.MainAssembly = typeof(App).Assembly;
			this.RootVisual = new CxMainPage();
		}

		private void Application_Exit(object sender, EventArgs e)
		{
		}

		private void Application_UnhandledException(object sender, 
			ApplicationUnhandledExceptionEventArgs e)
		{
			// If the app is running outside of the debugger then report the exception using
			// the browser's exception mechanism. On IE this will display it a yellow alert 
			// icon in the status bar and Firefox will display a script error.
			if (!System.Diagnostics.Debugger.IsAttached)
			{

				// NOTE: This will allow the application to continue running after an exception has been thrown
				// but not handled. 
				e.Handled = true;
				// The report is queued on the dispatcher instead of running inside the exception
				// handler. CxExceptionHandler shows the validation message or the exception dialog;
				// the browser reports it when no dialog can be shown (before the main page is up).
				Deployment.Current.Dispatcher.BeginInvoke(delegate { try { new CxExceptionHandler().HandleException(e.ExceptionObject); } catch (Exception) { ReportErrorToDOM(e); } });
			}
		}

		private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
		{
			// Any failure while reporting is swallowed so that reporting an error cannot raise a
			// second one.
			try
			{
				string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Escapes backslashes, swaps double quotes for single quotes and turns every line
				// ending into a literal \n. Without this the text could not sit inside the
				// double-quoted script string.
				errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");

				System.Windows.Browser.HtmlPage.Window.Eval("alert(\"" + errorMsg + "\");");

				System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application: " + errorMsg + "\");");
			}
			catch (Exception) 
			{ 
			}	
		}
	}
}
