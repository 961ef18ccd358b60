/*
 * Shows the error page's Message, and shows its StackTrace only when the ShowExceptionDetails
 * setting parses as true; a missing or unparsable setting hides it.
 */
using System;
using System.Configuration;
using Framework.Remote;

namespace App.Silverlight.Server
{
    public partial class DbConnectionError : CxErrorPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.InnerText = Message;

            bool showDetails = false;
            bool.TryParse(ConfigurationManager.AppSettings["ShowExceptionDetails"], out showDetails);
            if (showDetails)
                lblStackTrace.InnerText = StackTrace;
        }
    }
}
