namespace Framework.Silverlight.Client
{
    /// <summary>
    /// The image provider created by the class id CxAppContext.DefaultImageProviderClassId. The
    /// image with a key is Images/&lt;key&gt;.png, a resource of this assembly.
    /// </summary>
    public class CxDefaultImageProvider : IxImageProvider
    {
        public string this[int key]
        {
            get { return string.Format("/Framework.Silverlight.Client;component/Images/{0}.png", key); }
        }
    }
}
