/*
 * A user control for one file-valued attribute of the entity in DataContext, which must be a
 * CxBaseEntity or the casts throw. Upload and delete do not contact the server themselves. They
 * record work on the entity through AddStreamToUpload and AddToDeleteBlob, keyed by the
 * attribute's metadata id. The download link is built when it loads, from an XML description of
 * the entity and its keys, encoded into a query string. Attribute must be set before any button is
 * clicked or the link loads, because every handler dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;
using System.Xml.Linq;
using Liquid;
using System.Text;
using System.Windows.Browser;

namespace Framework.Silverlight.Client
{
    public partial class CxFileControl : UserControl
    {
        private CxEditController m_EditController;
        private CxAttribute m_Attribute;

        public CxEditController EditController
        {
            get { return m_EditController; }
            set { m_EditController = value; }
        }

        public CxAttribute Attribute
        {
            get { return m_Attribute; }
            set { m_Attribute = value; }
        }

        public CxFileControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a single-file dialog. If the user cancels, File is null and nothing happens. On
        /// success the open stream is handed to the entity and left open. It is closed here only
        /// when the size check rejects it.
        /// </summary>
        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.ShowDialog();
            if (dlg.File != null)
            {
                Stream stream = dlg.File.OpenRead();
                if (CheckFileLenght(stream, dlg.File.Name))
                {
                    CxBaseEntity entity = (CxBaseEntity) this.DataContext;
                    entity.AddStreamToUpload(stream, this.Attribute.AttributeMetadata.Id, dlg.File.Name);
                }
                else
                    stream.Close();
            }
        }

        /// <summary>
        /// Reads the byte limit from the "MaxUploadFileSize" setting. A value that does not parse
        /// as an Int32 falls back to Int32.MaxValue, which means no practical limit. For example,
        /// with the setting "1048576" a 2,000,000-byte file shows the message box and returns
        /// false. A file of exactly 1048576 bytes passes.
        /// </summary>
        private bool CheckFileLenght(Stream stream, string fileName)
        {
            int maxLenght;
            bool correctlyParsed = Int32.TryParse(CxConfig.Instance["MaxUploadFileSize"], out maxLenght);
            if (!correctlyParsed) maxLenght = Int32.MaxValue;
            if (stream.Length > maxLenght)
            {
                string strMaxLenght = CxUploadDialog.GetFileSizeAsString(maxLenght);
                CxMessageBox messageBox = new CxMessageBox();
                messageBox.Show(String.Format("File '{0}' has length more than {1}."
                                      + "\r\n\r\nServer settings don't permit to upload files with length more then {2}."
                        , fileName, strMaxLenght, strMaxLenght), "Too long file", NxDialogButtons.OK, NxMessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only records the delete request on the entity, then disables the link so the file marked
        /// for removal is no longer offered for download.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            CxBaseEntity entity = (CxBaseEntity)this.DataContext;
            entity.AddToDeleteBlob(this.Attribute.AttributeMetadata.Id);
            this.link.IsEnabled = false;
        }

        /// <summary>
        /// Does nothing without a DataContext. The link and the delete button are enabled only when
        /// the blob state says the file is stored. Otherwise they keep the state set in markup.
        /// </summary>
        private void link_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                CxBaseEntity entity = (CxBaseEntity)this.DataContext;
                link.NavigateUri = new Uri(CreateDownloadUrl(entity));
                link.TargetName = "_blank";
                // The blob state is read from a companion attribute whose id is derived from the
                // file attribute's id.
                if ((entity[CxEntityUsage.GetBlobStateAttributeId(Attribute.AttributeMetadata.Id)] != null) && (entity[CxEntityUsage.GetBlobStateAttributeId(Attribute.AttributeMetadata.Id)].Equals("BLOB_PRESENT_IN_DB")))
                {
                    this.link.IsEnabled = true;
                    this.btnDelete.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Builds a DownloadParams XML document holding the entity metadata id, the attribute id
        /// and every primary key. It converts that document to UTF-8, base64-encodes it and
        /// URL-encodes the result. URL-encoding is needed because base64 output can contain '+',
        /// '/' and '=', which change meaning in a query string.
        /// </summary>
        private string CreateDownloadUrl(CxBaseEntity entity)
        {
            XElement element = new XElement("DownloadParams");
            XElement entityUsageId = new XElement("EntityUsageId");
            entityUsageId.Value = entity.EntityUsage.EntityMetadata.Id;
            element.Add(entityUsageId);

            XElement attributeId = new XElement("AttributeId");
            attributeId.Value = this.Attribute.AttributeMetadata.Id;
            element.Add(attributeId);

            XElement pksElement = new XElement("PrimaryKeys");
            // Each key is written with its name, value and metadata type, so the receiver can
            // rebuild typed key values.
            foreach (KeyValuePair<string, CxAttributeValue> pkValue in entity.PrimaryKeys)
            {
				XElement pkItemElement = new XElement("PK");
                XAttribute itemNameAttr = new XAttribute("name", pkValue.Key);
                XAttribute itemValueAttr = new XAttribute("value", pkValue.Value.Value);
                XAttribute itemTypeAttr = new XAttribute("type", pkValue.Value.AttributeMetadata.Type);
                pkItemElement.Add(itemNameAttr, itemValueAttr, itemTypeAttr);
                pksElement.Add(pkItemElement);
            }
            element.Add(pksElement);

	    byte[] bytes = Encoding.UTF8.GetBytes(element.ToString());
            string base64String = Convert.ToBase64String(bytes);

            string downloadUrl = CxConfig.Instance["DownloadUrl"];
            string url = String.Format("{0}?cmd=download&params={1}", downloadUrl,
                                       HttpUtility.UrlEncode(base64String));
            return url;
        }

        /// <summary>
        /// Write-only. Setting true collapses both buttons. Setting false does not make them
        /// visible again.
        /// </summary>
        public bool IsReadonly
        {
            set {
                if (value)
                {
                    btnUpload.Visibility = Visibility.Collapsed;
                    btnDelete.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
