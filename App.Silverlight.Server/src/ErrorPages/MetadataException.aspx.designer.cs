namespace App.Silverlight.Server
{
    public partial class MetadataException
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblStackTrace;
    }
}
