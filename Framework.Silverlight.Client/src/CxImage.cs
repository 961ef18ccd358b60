/*
 * Copies an image's id, provider class id and image index from server image metadata into
 * read-only properties when it is constructed.
 */
using System.Windows;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Class хранит сведения об изображениях для пункта меню или группы страниц
    /// </summary>
    public class CxImage
    {
        public string Id
        {
            get;
            private set;
        }
        public string ProviderClassId
        {
            get;
            private set;
        }
        public int ImageIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// imageMetadata must not be null; the values are copied once, so later changes to the
        /// metadata object are not seen here.
        /// </summary>
        public CxImage(CxClientImageMetadata imageMetadata)
        {
            this.Id = imageMetadata.Id;
            this.ProviderClassId = imageMetadata.ProviderClassId;
            this.ImageIndex = imageMetadata.ImageIndex;
        }
    }
}
