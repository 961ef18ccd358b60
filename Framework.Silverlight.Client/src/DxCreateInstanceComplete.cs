/*
 * Handler signature for a create-instance completion event.
 */
namespace Framework.Silverlight.Client
{
    public delegate void DxCreateInstanceComplete(object sender, CxCreateInstanceEventCompleteArgs e);

}
