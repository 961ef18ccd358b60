namespace App.Silverlight.Server
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden config;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden pingErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden pingErrorStackTrace;
    }
}
