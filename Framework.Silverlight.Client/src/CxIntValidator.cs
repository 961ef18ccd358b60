/*
 * Validates an "int" attribute value by running the base checks and then a range check on the
 * value converted to a 32-bit integer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Validates a string value using int.TryParse.
	/// </summary>
	public class CxIntValidator : CxBaseAttributeValidator
	{
		public override string TargetAttributeType
		{
			get { return "int"; }
		}

		public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
		{
			base.Validate(attributeMetadata, value);
			// Convert.ToInt32 turns null into 0 and throws on text that is not a whole number in
			// range.
			ValidateOnRange(attributeMetadata, Convert.ToInt32(value));
		}
	}
}
