using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Validator registered for the "datetime" attribute type.
	/// </summary>
	public class CxDateTimeValidator : CxBaseAttributeValidator
	{
		#region Public Properties
		/// <summary>
		/// Attribute type this validator handles.
		/// </summary>
		public override string TargetAttributeType
		{
			get
			{
				return CxAttributeUtils.TYPE_DATETIME;
			}
		}
		#endregion

		#region Class Interface
		/// <summary>
		/// Adds no checks of its own; date-time values get only the base validation.
		/// </summary>
		public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
		{
			base.Validate(attributeMetadata, value);
		}
		#endregion
	}
}
