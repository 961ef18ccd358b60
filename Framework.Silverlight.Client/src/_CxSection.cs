namespace Framework.Silverlight.Client
{
    using System.Collections.ObjectModel;
    using Framework.Silverlight.Client.AppServer;

    /// <summary>
    /// Treeview description model section
    /// </summary>
    public class _CxSection
    {
        /// <summary>
        /// Gets or sets id for model section
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets displayed text for section
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Gets or sets identificator for section imege
        /// </summary>
        public string ImageId { get; private set; }

        /// <summary>
        /// Gets or sets to indicate section is default
        /// </summary>
        public bool IsDefault { get; private set; }

        /// <summary>
        /// Gets or sets to indicate section is visible
        /// </summary>
        public bool Visible { get; private set; }

        /// <summary>
        /// Gets or sets display order for section;
        /// </summary>
        public int DisplayOrder { get; private set; }

        /// <summary>
        /// Gets tree items in section
        /// </summary>
        public ObservableCollection<_CxTreeItem> TreeItems { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sectionMetadata">Metadata loaded with model</param>
        public _CxSection(CxClientSectionMetadata sectionMetadata)
        {
            this.Id = sectionMetadata.Id;
            this.Text = sectionMetadata.Text;
            this.ImageId = sectionMetadata.ImageId;
            this.IsDefault = sectionMetadata.IsDefault;
            this.Visible = sectionMetadata.Visible;
            this.DisplayOrder = sectionMetadata.DisplayOrder;
            TreeItems = new ObservableCollection<_CxTreeItem>();
            // Tree items keep the order in which the metadata lists them; DisplayOrder is copied
            // but not applied here.
            foreach (CxClientTreeItemMetadata treeItemMetadata in sectionMetadata.TreeItems)
            {
                TreeItems.Add(new _CxTreeItem(treeItemMetadata));
            }
        }
    }
}
