/*
 * Builds the shared metadata once when the application starts and records whether that succeeded,
 * so later page loads can report a metadata failure.
 */
using System;
using System.Web.UI;
using Framework.Remote;
using App.Metadata;
using Framework.Utils;
using System.Web;
using Framework.Entity;

namespace App.Silverlight.Server
{
    public partial class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Download reads this entry back and casts it to CxMetadataHolder.
                HttpContext.Current.Application["metadata"] = new App.Metadata.CxSlMetadata();

                CxBaseEntity.IsRefreshAfterInsertOrUpdatePerformed = false;

                // Any recorded metadata exception is cleared only after construction succeeds.
                new OnAppStartErrorsChecker().ClearMetadataException();
            }
            catch (Exception ex)
            {
                // A construction failure is handed to OnAppStartErrorsChecker instead of stopping
                // startup; the Default and Login pages call CheckErrors when they load.
                new OnAppStartErrorsChecker().HandleMetatadataException(ex);
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
