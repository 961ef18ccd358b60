using System;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Names the attribute whose change calls for the dependent values to be recalculated.
    /// </summary>
    public class CxDependencyAttributeChangedEventArgs : EventArgs
    {
        public string ChangedAttributeId { get; private set; }

        public CxDependencyAttributeChangedEventArgs(string changedAttributeId)
        {
            ChangedAttributeId = changedAttributeId;
        }
    }

    /// <summary>
    /// Handler signature for a dependency attribute change.
    /// </summary>
    public delegate void DxDependencyAttributeChanged(object sender, CxDependencyAttributeChangedEventArgs e);

}
