namespace App.Silverlight.Server
{
    public partial class Login1
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl appTitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputText UserName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblBadLogin;
    }
}
