/*
 * Describes one navigation tree section: it copies the id and text and, if an image is named,
 * resolves it to a bitmap through the shared images metadata and that image's provider.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Framework.Silverlight;

    /// <summary>
    /// Possibly modifyable description of the navigation tree sections
    /// </summary>
    /* ======================================================================== */
    public class CxSectionDescriptor {
        public CxSectionDescriptor(_CxSection section) {
            this.Id = section.Id;
            this.Text = section.Text;
            if(!string.IsNullOrEmpty(section.ImageId)) {
                // The lookup uses the upper-cased image id; an id missing from the images metadata
                // throws.
                string xUpperImageId = section.ImageId.ToUpper();
                CxImage xImage;
                if(!CxAppContext.Instance.Images.TryGetValue(xUpperImageId, out xImage)) throw new ExApplicationException(string.Format(
                    "Image <{0}> was not present in the images metadata", xUpperImageId));
                IxImageProvider xProvider = (IxImageProvider)CxTypeActivator.CreateInstance(xImage.ProviderClassId);
                // The provider's indexer turns the image index into a URI string, which may be
                // relative or absolute; with no ImageId, ImageSource stays null.
                this.ImageSource = new BitmapImage(new Uri(xProvider[xImage.ImageIndex], UriKind.RelativeOrAbsolute));
            }
        }

        public string Id { get; private set; }

        public string Text { get; private set; }

        public ImageSource ImageSource { get;private set; }
    }
}
