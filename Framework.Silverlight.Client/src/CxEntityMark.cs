/*
 * Builds a client-side mark from a server mark object. It copies the identity fields, resolves an
 * optional image through the images metadata and an image provider, and parses the open mode name.
 * It also moves the primary key values out of the source object. IsDeleted raises IsDeletedChanged
 * only when its value actually changes.
 */
using System;
using System.Windows.Media.Imaging;
using System.Collections.Generic;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxEntityMark
    {
        bool m_IsDeleted;

        public event EventHandler IsDeletedChanged;

        public string EntityUsageId { get; private set; }
        public string PrimaryKeyText { get; private set; }
        public string Name { get; private set; }
        public BitmapImage ImageSource { get; private set; }
        public NxOpenMode OpenMode { get; private set; }
        public string UniqueId { get; private set; }
        public List<object> PrimaryKeyValues { get; private set; }
        public string MarkType { get; private set; }

        public CxEntityMark(CxClientEntityMark mark)
        {
            this.EntityUsageId = mark.EntityUsageId;
            this.PrimaryKeyText = mark.PrimaryKeyText;
            this.Name = mark.Name;
            if (!string.IsNullOrEmpty(mark.ImageId))
            {
                // Image ids are upper-cased before lookup, so the metadata keys are expected in
                // upper case.
                string imageId = mark.ImageId.ToUpper();
                CxClientImageMetadata imageMetadata;
                if (!CxAppContext.Instance.ImagesMetadata.TryGetValue(imageId, out imageMetadata))
                    throw new ExApplicationException(string.Format("Image <{0}> was not present in the images metadata", imageId));

                // The provider type is created from its class id, and indexing it by ImageIndex
                // yields the image URI string, which may be relative or absolute.
                IxImageProvider provider = (IxImageProvider)CxTypeActivator.CreateInstance(imageMetadata.ProviderClassId);
                this.ImageSource = new BitmapImage(new Uri(provider[imageMetadata.ImageIndex], UriKind.RelativeOrAbsolute));
            }
            // The parse ignores case; a name that matches no NxOpenMode member makes Enum.Parse
            // throw.
            this.OpenMode = (NxOpenMode)Enum.Parse(typeof(NxOpenMode), mark.OpenMode, true);
            this.UniqueId = mark.UniqueId;
            PrimaryKeyValues = new List<object>();
            PrimaryKeyValues.AddRange(mark.PrimaryKeyValues);
            // The source list is emptied after copying, so building a second mark from the same
            // source object gives that mark no key values.
            mark.PrimaryKeyValues.Clear();
            this.MarkType = mark.MarkType;
        }

        public bool IsDeleted
        {
            get
            {
                return this.m_IsDeleted;
            }
            set
            {                
                // Assigning the current value again raises no event.
                if (value != this.m_IsDeleted)
                {
                    this.m_IsDeleted = value;
                    if (this.IsDeletedChanged != null)
                    {
                        this.IsDeletedChanged(this, EventArgs.Empty);
                    }
                }                
            }
        }
    }
}
