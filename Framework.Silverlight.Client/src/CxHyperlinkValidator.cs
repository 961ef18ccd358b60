/*
 * Applies the base attribute validation to attributes of type "hyperlink"; its Validate override
 * only calls the base method, so it adds no checks of its own.
 */
namespace Framework.Silverlight.Client
{
    public class CxHyperlinkValidator : CxBaseAttributeValidator
    {
        public override string TargetAttributeType
        {
            get
            {
                return "hyperlink";
            }
        }

        public override void Validate(Framework.Silverlight.Client.AppServer.CxClientAttributeMetadata attributeMetadata, object value)
        {
            base.Validate(attributeMetadata, value);
        }
    }
}
