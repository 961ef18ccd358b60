/*
 * Validates string attributes. After base checks, it enforces the maximum length on the value's
 * string form and rejects empty values for non-nullable attributes.
 */
using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	public class CxStringValidator : CxBaseAttributeValidator
	{
		#region Properties

		public override string TargetAttributeType
		{
			get { return "string"; }
		}

		#endregion

		#region Methods

		public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
		{
			base.Validate(attributeMetadata, value);
            ValidateOnStringMaxLength(attributeMetadata, Convert.ToString(value));

            if (!attributeMetadata.Nullable)
            {
                // Convert.ToString(object) turns null into an empty string. So both null and ""
                // fail here, and the error names the attribute's FormCaption.
                if (string.IsNullOrEmpty(Convert.ToString(value)))
                {
                    throw new ExAttributeValidationException("The attribute '{0}' can not be empty.", attributeMetadata.FormCaption);
                }
            }

		}

		#endregion
	}
}
