/*
 * Layout builder for "hint" elements: it turns the element's text into a wrapping TextBlock with
 * 8-pixel margins, placed in the grid row and column the element specifies.
 */
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
  public class CxHintBuilder : CxLayoutBuilder
  {
    #region Constructors
    public CxHintBuilder(CxAutoLayoutFrame rootFrame)
      : base(rootFrame)
    {
    }
    #endregion

    #region Attributes

    public override string TargetType
    {
      get { return "hint"; }
    }

    #endregion

    #region Methods
    public override FrameworkElement GetUiElement(AppServer.CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity, NxOpenMode openMode)
    {
      TextBlock result = new TextBlock()
      {
        TextWrapping = TextWrapping.Wrap,
        Margin = new Thickness(8, 8, 8, 8),
        Text = element.Text
      };

      SetRowAndColumn(result, element);
      return result;
    }
    #endregion
  }
}
