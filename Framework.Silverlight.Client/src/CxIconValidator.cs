/*
 * Validator for attributes of type "icon". Validate adds no checks of its own and defers entirely
 * to the base attribute validation.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxIconValidator : CxBaseAttributeValidator
    {
        public override string TargetAttributeType
        {
            get { return "icon"; }
        }

        public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
        {
            base.Validate(attributeMetadata, value);
        }
    }
}
