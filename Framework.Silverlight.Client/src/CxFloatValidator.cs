/*
 * Validates attributes of type "float". It runs the base checks, then converts the value to
 * decimal and checks it against the attribute's range through ValidateOnRange.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxFloatValidator : CxBaseAttributeValidator
    {
        public override string TargetAttributeType
        {
            get
            {
                return "float";
            }
        }

        public override void Validate(Framework.Silverlight.Client.AppServer.CxClientAttributeMetadata attributeMetadata, object value)
        {
            base.Validate(attributeMetadata, value);
            // Convert.ToDecimal turns null into 0 and throws on a string that cannot be parsed as
            // a number.
            ValidateOnRange(attributeMetadata, Convert.ToDecimal(value));
        }
    }
}
