namespace App.Silverlight.Server
{
    public partial class DbConnectionError
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblStackTrace;
    }
}
