using System;
using System.Web.UI;

namespace Framework.Remote
{
    /// <summary>
    /// Page that shows the error that OnAppStartErrorsChecker sent the request with.
    /// </summary>
    public class CxErrorPage : Page
    {
        protected Exception AppStartError
        {
            get { return Context.Items[OnAppStartErrorsChecker.ErrorPageExceptionKey] as Exception; }
        }

        public string Message
        {
            get { return AppStartError != null ? AppStartError.Message : string.Empty; }
        }

        public string StackTrace
        {
            get { return AppStartError != null ? AppStartError.ToString() : string.Empty; }
        }
    }
}
