namespace App.Silverlight.Server
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl appTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputText UserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword Password;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox rememberme;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblBadLogin;
    }
}
