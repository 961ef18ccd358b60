/*
 * Handler signature for a dialog-result change event.
 */
namespace Framework.Silverlight.Client
{
    public delegate void DxDialogResultChangedHandler(object sender, CxDialogResultChangedEventArgs e);
}
