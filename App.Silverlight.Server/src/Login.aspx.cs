/*
 * Login page that checks for startup errors, shows titles taken from app settings, and
 * authenticates the entered user name and password through the base login page.
 */
using System;
using System.Configuration;
using Framework.Remote;
using Framework.Utils;

namespace App.Silverlight.Server
{
    public partial class Login : CxBaseLoginPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            new OnAppStartErrorsChecker().CheckErrors();

            // Both titles keep their markup defaults when the setting is missing or empty.
            var pageTitle = ConfigurationManager.AppSettings["SlPageTitle"];
            if (!string.IsNullOrEmpty(pageTitle))
                head.Title = pageTitle;

            var appTitleString = ConfigurationManager.AppSettings["SlAppTitle"];
            if (!string.IsNullOrEmpty(appTitleString))
                appTitle.InnerText = appTitleString;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // On failed validation the method returns before any authentication attempt.
                Page.Validate();
                if (!Page.IsValid)
                    return;

                lblBadLogin.Visible = true;
                Authenticate(UserName.Value, Password.Value, rememberme.Checked);
            }
            catch (ExValidationException ex)
            {
                // An ExValidationException, such as from Authenticate, shows the bad-login label.
                lblBadLogin.Visible = true;
            }
        }
    }
}
