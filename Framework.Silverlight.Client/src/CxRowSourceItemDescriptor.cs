/*
 * Wraps a server row-source item for a dropdown or lookup, copying its text and value and
 * resolving its image id into a bitmap through the images metadata.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represent one row source item for dropdown list/lookup widget
	/// </summary>
	public class CxRowSourceItemDescriptor
	{
		public string Text { get; set; }
		public object Value { get; set; }
        public ImageSource ImageSource { get; set; }

		public CxRowSourceItemDescriptor(AppServer.CxClientRowSourceItem rsItem)
		{
			// Null or empty text becomes a single space.
			this.Text = string.IsNullOrEmpty(rsItem.Text) ? " " : rsItem.Text;
			this.Value = rsItem.Value;
            if (!string.IsNullOrEmpty(rsItem.ImageId))
            {
                string imguid = rsItem.ImageId.ToUpper();
                CxClientImageMetadata imageMetadata;
                // Image ids are looked up upper-cased, and a missing id throws.
                if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imguid, out imageMetadata))
                    throw new ExApplicationException("Image <{0}> was not present in the images metadata", imguid);
                // The provider is created from the metadata's class id, and its indexer gives the
                // image URI for the stored index.
                IxImageProvider provider = (IxImageProvider)CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
                this.ImageSource = new BitmapImage(new Uri(provider[imageMetadata.ImageIndex], UriKind.RelativeOrAbsolute));
            }
		}

		/// <summary>
		/// Leaves Text, Value and ImageSource null for the caller to fill.
		/// </summary>
		public CxRowSourceItemDescriptor()
		{
		}
	}
}
