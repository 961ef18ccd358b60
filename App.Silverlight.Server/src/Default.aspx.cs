/*
 * Handles the main page load. If the client posted a ping error, the page stores it in application
 * state and transfers to the ping error page. Otherwise it checks for startup errors and hands
 * every app setting to the page as Base64-encoded UTF-8 XML.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Framework.Remote;
using System.Text;

namespace App.Silverlight.Server
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(pingErrorMessage.Value))
            {
                //store it in application state, and redirect page	
                Application["PingErrorMessage"] = pingErrorMessage.Value;
                // The key spelling must match WebservicePingError, which reads and then removes
                // both entries.
                Application["PingErrorStaclTrace"] = pingErrorStackTrace.Value;

                pingErrorMessage.Value = string.Empty;
                pingErrorStackTrace.Value = string.Empty;

                // Server.Transfer ends this request, so the lines below run only when no ping
                // error was posted.
                HttpContext.Current.Server.Transfer(@"~/ErrorPages/WebservicePingError.aspx");
            }

            new OnAppStartErrorsChecker().CheckErrors();

            var settingsStr = new StringBuilder();
            settingsStr.Append("<settings>");
            // Keys and values are XML-escaped, so a value a<b becomes a&lt;b and each setting
            // stays one well-formed add element.
            foreach (string settingKey in ConfigurationManager.AppSettings)
                settingsStr.Append(@"<add key=""" + System.Security.SecurityElement.Escape(settingKey) + @""" value=""" + System.Security.SecurityElement.Escape(ConfigurationManager.AppSettings[settingKey]) + @""" />");
            settingsStr.Append("</settings>");

            byte[] byteArray = Encoding.UTF8.GetBytes(settingsStr.ToString());
            config.Value = Convert.ToBase64String(byteArray);
        }
    }
}
