/*
 * Validator for the "time" attribute type; it adds no checks of its own and passes validation
 * straight to the base attribute validator.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxTimeValidator : CxBaseAttributeValidator
  {
    public override string TargetAttributeType
    {
      get { return "time"; }
    }

    public override void Validate(CxClientAttributeMetadata attributeMetadata, object value)
    {
      base.Validate(attributeMetadata, value);
    }

  }
}
