using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Handler signature for a dependency attribute change.
    /// </summary>
    public delegate void DxDependencyAttributeChanged(object sender, CxDependencyAttributeChangedEventArgs e);

}
