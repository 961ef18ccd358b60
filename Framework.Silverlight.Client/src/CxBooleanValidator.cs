/*
 * Applies the base attribute validation to attributes of type "boolean" and adds no checks of its
 * own.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxBooleanValidator : CxBaseAttributeValidator
    {
        public override string TargetAttributeType
        {
            get
            {
                return "boolean";
            }
        }
    }
}
