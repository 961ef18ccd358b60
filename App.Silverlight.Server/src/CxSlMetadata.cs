using System.IO;
using System.Web;
using Framework.Metadata;

namespace App.Metadata
{
    /// <summary>
    /// The application's metadata, read from App_Data/Metadata.xml of the web root.
    /// </summary>
    public class CxSlMetadata : CxMetadataHolder
    {
        public CxSlMetadata()
            : base(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Metadata.xml"))
        {
        }
    }
}
