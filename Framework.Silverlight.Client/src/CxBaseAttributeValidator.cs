/*
 * Abstract base for attribute validators. A subclass names the attribute type it handles, and
 * Validate checks a value against that attribute's client metadata. A broken rule is reported by
 * throwing ExAttributeValidationException, so the true return values only ever mean "passed". The
 * base Validate applies just the null rule; the string-length and range helpers are for overrides
 * to call.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public abstract class CxBaseAttributeValidator {
        public abstract string TargetAttributeType { get; }

        public virtual void Validate(CxClientAttributeMetadata attributeMetadata, object value) {
            ValidateOnNullable(attributeMetadata, value);
        }

        /// <summary>
        /// Null fails only when the metadata marks the attribute as not nullable; a nullable
        /// attribute accepts null here.
        /// </summary>
        protected virtual bool ValidateOnNullable(CxClientAttributeMetadata attributeMetadata, object value) {
            if (!attributeMetadata.Nullable && value == null) {
                throw new ExAttributeValidationException("The attribute '{0}' can not be null.", attributeMetadata.FormCaption);
            }
            return true;
        }

        protected virtual bool ValidateOnStringMaxLength(CxClientAttributeMetadata attributeMetadata, string value) {
            // Null passes, because nullability is ValidateOnNullable's concern.
            if (value == null) {
                return true;
            }
            // A MaxLength of zero or less turns the check off. With MaxLength 10, an 11-character
            // string throws, while MaxLength 0 accepts any length.
            if (attributeMetadata.MaxLength > 0 && value.Length > attributeMetadata.MaxLength) {
                throw new ExAttributeValidationException(
                    @"The length of attribute '{0}'
                    can not be more then {1}.", attributeMetadata.FormCaption, attributeMetadata.MaxLength);
            }
            return true;
        }

        protected virtual bool ValidateOnRange(CxClientAttributeMetadata attributeMetadata, decimal value) {
            // Both bounds are inclusive: with MinValue 1 and MaxValue 10, the value 10 passes and
            // 10.5 throws. Each bound goes through Convert.ToDecimal, so a null bound counts as 0.
            if (value > System.Convert.ToDecimal(attributeMetadata.MaxValue) || value < System.Convert.ToDecimal(attributeMetadata.MinValue)) {
                throw new ExAttributeValidationException("The range of attribute '{0}' should be between {1} and {2}.", attributeMetadata.FormCaption, attributeMetadata.MinValue, attributeMetadata.MaxValue
                );
            }
            return true;
        }
    }
}
