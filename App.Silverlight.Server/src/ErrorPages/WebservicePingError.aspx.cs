/*
 * Reads the ping error message and stack trace that the Default page stored in application state,
 * decodes both from Base64 UTF-8, and shows them.
 */
using System;
using System.Text;

namespace App.Silverlight.Server
{
    public partial class WebservicePingError : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var errorMessageBase64 = Convert.ToString(Application["PingErrorMessage"]);
            var stackTraceBase64 = Convert.ToString(Application["PingErrorStaclTrace"]);

            // Both entries are removed before decoding. A load with nothing stored reads empty
            // strings, which decode to empty text and show blanks.
            Application.Remove("PingErrorMessage");
            Application.Remove("PingErrorStaclTrace");

            var errorMessage = Encoding.UTF8.GetString(Convert.FromBase64String(errorMessageBase64));
            var stackTrace = Encoding.UTF8.GetString(Convert.FromBase64String(stackTraceBase64));

            lblMessage.InnerText = errorMessage;
            lblStackTrace.InnerText = stackTrace;
        }
    }
}
