/*
 * Maps attribute metadata to the name of the Silverlight control used to show or edit it.
 * GetControl returns the attribute's own SlControl when one is set, and otherwise falls back to
 * GetDefaultSilverlightControl. The fallback picks a control from the row source first and then
 * from the Type string. The TYPE_ and SL_CONTROL_ constants hold the exact strings on both sides
 * of that mapping.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxAttributeUtils
  {
    // // тип аттрибута
    public const string TYPE_STRING = "string";
    public const string TYPE_LONGSTRING = "longstring";
    public const string TYPE_DATETIME = "datetime";
    public const string TYPE_DATE = "date";
    public const string TYPE_TIME = "time";
    public const string TYPE_INT = "int";
    public const string TYPE_FLOAT = "float";
    public const string TYPE_BOOLEAN = "boolean";
    public const string TYPE_FILE = "file";
    public const string TYPE_IMAGE = "image";
    public const string TYPE_ICON = "icon";
    public const string TYPE_LINK = "hyperlink";

    // тип контрола в SL
    public const string SL_CONTROL_TEXT = "text";
    public const string SL_CONTROL_PASSWORD = "password";
    public const string SL_CONTROL_CHECKBOX = "checkbox";
    public const string SL_CONTROL_SPIN = "spin";
    public const string SL_CONTROL_CALC = "calc";
    /// <summary>
    /// Several control names equal type names ("date", "time", "file", "image", "hyperlink"), so a
    /// value alone does not say which set it came from.
    /// </summary>
    public const string SL_CONTROL_DATE = "date";
    public const string SL_CONTROL_MEMO = "memo";
    public const string SL_CONTROL_MEMOPOPUP = "memopopup";
    public const string SL_CONTROL_HTML = "html";
    public const string SL_CONTROL_COMBOEDIT = "comboedit";
    public const string SL_CONTROL_DROPDOWN = "dropdown";
    public const string SL_CONTROL_DROPDOWNIMAGE = "dropdown_image";
    public const string SL_CONTROL_DROPDOWNIMAGEONLY = "dropdown_imageonly";
    public const string SL_CONTROL_LOOKUP = "lookup";
    public const string SL_CONTROL_LOOKUP_MULTI = "lookup_multi";
    public const string SL_CONTROL_LOOKUP_SELECT = "lookup_select";
    public const string SL_CONTROL_TIME = "time";
    public const string SL_CONTROL_HYPERLINK = "hyperlink";
    public const string SL_CONTROL_HYPERLINK_EDIT = "hyperlinkedit";
    public const string SL_CONTROL_HYPERLINK_EDIT_FILE = "hyperlinkeditfile";
    public const string SL_CONTROL_EMAIL = "email";
    public const string SL_CONTROL_IMAGE = "image";
    public const string SL_CONTROL_IMAGEPOPUP = "imagepopup";
    public const string SL_CONTROL_BUTTONEDIT = "buttonedit";
    public const string SL_CONTROL_BUTTONTEXTEDIT = "buttontextedit";
    public const string SL_CONTROL_COLOR = "color";
    public const string SL_CONTROL_COLOR_NOTEXT = "color_notext";
    public const string SL_CONTROL_FILE = "file";
    public const string SL_CONTROL_PERCENT = "percent";
    public const string SL_CONTROL_MEMO_BUTTON_LABEL = "memo_buttonlabel";
    public const string SL_CONTROL_EMAILADDRESSBUTTONEDIT = "emailaddressbuttonedit";
    public const string SL_CONTROL_CALCULABLETEXTEDIT = "calculabletextedit";

    /// <summary>
    /// A row source takes precedence over the type: an "int" attribute with a non-empty RowSourceId
    /// gets "dropdown", not "spin". The switch compares strings exactly, so a Type such as "String"
    /// or "INT" matches no case.
    /// </summary>
    private static string GetDefaultSilverlightControl(CxAttribute metadata)
    {
      if (!string.IsNullOrEmpty(metadata.AttributeMetadata.RowSourceId))
        return SL_CONTROL_DROPDOWN;

      switch (metadata.AttributeMetadata.Type)
      {
        case TYPE_STRING:
          return SL_CONTROL_TEXT;
        // Both "longstring" and "datetime" fall back to the plain text control, not to memo or
        // date.
        case TYPE_LONGSTRING:
          return SL_CONTROL_TEXT;
        case TYPE_DATETIME:
          return SL_CONTROL_TEXT;
        case TYPE_DATE:
          return SL_CONTROL_DATE;
        case TYPE_TIME:
          return SL_CONTROL_TIME;
        case TYPE_INT:
          return SL_CONTROL_SPIN;
        case TYPE_FLOAT:
          return SL_CONTROL_CALC;
        case TYPE_BOOLEAN:
          return SL_CONTROL_CHECKBOX;
        case TYPE_FILE:
          return SL_CONTROL_FILE;
        case TYPE_IMAGE:
          return SL_CONTROL_IMAGE;
        case TYPE_ICON:
          return SL_CONTROL_DROPDOWNIMAGE;
        case TYPE_LINK:
          return SL_CONTROL_HYPERLINK;
      }
      // An unknown or null Type gives an empty control name rather than an error, so callers must
      // handle "".
      return "";
    }

    public static string GetControl(CxAttribute metadata)
    {
      // Null and empty SlControl are treated alike. Any non-empty value is returned as is, even
      // one that matches none of the SL_CONTROL constants.
      return string.IsNullOrEmpty(metadata.AttributeMetadata.SlControl) ? GetDefaultSilverlightControl(metadata) : metadata.AttributeMetadata.SlControl;
    }
  }
}
