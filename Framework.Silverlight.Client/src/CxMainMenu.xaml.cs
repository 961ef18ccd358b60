/*
 * Code-behind for the main popup menu. It dispatches a selected item by its string Tag to logout,
 * an about box or a server ping, and hides the host page's frames while the popup is open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Windows.Input;

namespace Framework.Silverlight.Client
{
	public partial class CxMainMenu : UserControl
	{
		public CxMainMenu()
		{
			InitializeComponent();
		}

		private void testMenu_ItemSelected(object sender, Liquid.LiquidEventArgs e)
		{
			// The popup closes and the frames come back before any action runs, even for a tag
			// that then throws.
			Hide();

			if (e.Tag is string && (string)e.Tag == "miLogout")
			{
                CxAppContext.Instance.Logout();
            }

			else if (e.Tag is string && (string)e.Tag == "miAbout")
			{
                CxMessageBox messageBox = new CxMessageBox();
                messageBox.Show("Put here the text describing the application", "About...", NxDialogButtons.OK, NxMessageBoxIcon.Information);
            }

			else if (e.Tag is string && (string)e.Tag == "miPing")
			{
                AppServer.IxAppServerClient client = CxAppContext.Instance.GetServiceClientInstance();
                // The handler is attached on each ping request, and the result or error arrives
                // later in client_PingCompleted.
                client.PingCompleted += new EventHandler<AppServer.PingCompletedEventArgs>(client_PingCompleted);
                client.PingAsync();
			}
			else
				throw new ExUnderConstructionException();
		}

		void client_PingCompleted(object sender, AppServer.PingCompletedEventArgs e)
		{
			if (e.Error != null)
			{
                // A failed ping is rethrown from the completion callback instead of being shown in
                // a box.
                throw e.Error;
			}
			CxMessageBox messageBox = new CxMessageBox();
			messageBox.Show(e.Result.ToString(), "OK");

		}

		private void m_Menu_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Marking the press handled stops it from bubbling to parent elements.
			e.Handled = true;
		}

		private void Menu_MouseLeave(object sender, MouseEventArgs e)
		{
			Liquid.Menu menu = sender as Liquid.Menu;
			if (menu != null)
				menu.Hide();
		}

		public void Show()
		{
			// Calls a script function on the host page before the popup opens.
			HtmlPage.Window.Invoke("HideAllFrames");
			pmMain.Show();
		}

		public void Hide()
		{
			pmMain.Hide();
			HtmlPage.Window.Invoke("ShowAllFrames");
		}
	}
}
