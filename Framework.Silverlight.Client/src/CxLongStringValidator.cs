/*
 * Validates "longstring" attributes by running the base checks and then the base maximum-length
 * check on the value.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Validator for "longstring" type of attributes
    /// </summary>
	public class CxLongStringValidator : CxBaseAttributeValidator
	{
        public override string TargetAttributeType
	    {
	        get { return "longstring"; }
	    }

        public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
        {
            base.Validate(attributeMetadata, value);
            // The direct cast throws InvalidCastException for a non-string value, while null
            // passes through as a null string.
            ValidateOnStringMaxLength(attributeMetadata, (string)value);
        }
    }
}
