namespace App.Silverlight.Server
{
    public partial class WebservicePingError
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblStackTrace;
    }
}
