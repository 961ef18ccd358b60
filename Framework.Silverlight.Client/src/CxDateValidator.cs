using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Предоставляет базовую реализацю интерфейса IxAttributeValidator, в которой объект
	/// не позволит корректировать атрибуты, если данные не соответствуют ограничениям 
	/// заданным в модели данных.
	/// </summary>
	public class CxDateValidator : CxBaseAttributeValidator
	{
		#region Public Properties
		/// <summary>
		/// Attribute type this validator handles.
		/// </summary>
		public override string TargetAttributeType
		{
			get 
			{ 
				return "date"; 
			}
		}
		#endregion

		#region Class Interface
		/// <summary>
		/// Adds no checks of its own; date values get only the base validation.
		/// </summary>
		public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
		{
			base.Validate(attributeMetadata, value);
		}
		#endregion
	}
}
