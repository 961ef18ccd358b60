/*
 * Message box that also carries one caller-supplied value of any type.
 */
namespace Framework.Silverlight.Client
{
    public class CxMessageBox<ContextData> : CxMessageBox
    {
        public ContextData Context { get; set; }
    }
}
