/*
 * Describes one UI command, built either from server command metadata or from an id alone.
 * Bindable properties raise PropertyChanged, and Execute, or setting Click, raises CommandClick
 * carrying the command id. The handler class id, batch flag, multiplicity and confirmation text
 * are fixed when the command is constructed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxCommand : INotifyPropertyChanged
    {
        #region Fields

        string m_Id;
        /// <summary>
        /// Also written directly by the IsEntityInstanceRequired setter, which raises no IsEnabled
        /// change.
        /// </summary>
        bool m_IsEnabled = false;
        bool m_IsEntityInstanceRequired;


        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        public event DxCommandClickHandler CommandClick;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: IsEntityInstanceRequired (set early) resets enabled, so IsEnabled is
        /// applied last; with IsEntityInstanceRequired true and IsEnabled true the command ends up
        /// enabled.
        /// </summary>
        public CxCommand(CxClientCommandMetadata commandMetadata)
        {
            Id = commandMetadata.Id;
            Text = commandMetadata.Text;
            IsEntityInstanceRequired = commandMetadata.IsEntityInstanceRequired;
            m_HandlerClassId = commandMetadata.SlHandlerClassId;
            m_IsMultiple = commandMetadata.IsMultiple;
            m_IsHandlerBatch = commandMetadata.IsHandlerBatch;
            m_ConfirmationText = commandMetadata.ConfirmationText;
            IsVisible = commandMetadata.Visible;
            HasServerHandler = commandMetadata.HasServerHandler;
            EntityUsageId = commandMetadata.EntityUsageId;

            if (!string.IsNullOrEmpty(commandMetadata.ImageId))
            {
                // ImagesMetadata is indexed with the image id in upper case.
                CxClientImageMetadata currImage = CxAppContext.Instance.ImagesMetadata[commandMetadata.ImageId.ToUpper()];
                // The provider class is created from its class id; its indexer maps ImageIndex to
                // a URI string, relative or absolute.
                IxImageProvider imageProvider = (IxImageProvider) CxTypeActivator.CreateInstance(currImage.ProviderClassId);
                ImageSource = new BitmapImage(new Uri(imageProvider[currImage.ImageIndex], UriKind.RelativeOrAbsolute));
            }
            IsEnabled = commandMetadata.IsEnabled;
        }

        /// <summary>
        /// Commands built from an id only are taken to have a server handler, are not batch or
        /// multiple, and keep defaults: hidden (IsVisible false) and disabled.
        /// </summary>
        public CxCommand(string commandId)
        {
            Id = commandId;
            HasServerHandler = true;
            m_IsHandlerBatch = false;
            m_IsMultiple = false;
        }

        /// <summary>
        /// A special ctor for commands which define the command Id and it's client side handler
        /// </summary>
        /// <param name="commandId"></param>
        /// <param name="handlerClassId"></param>
        public CxCommand(string commandId, string handlerClassId)
        {
            Id = commandId;
            HasServerHandler = true;
            m_IsHandlerBatch = false;
            m_IsMultiple = false;
            m_HandlerClassId = handlerClassId;
        }
        #endregion

        #region Public Properties

        public ImageSource ImageSource { get; set; }
        
        public string Id
        {
            get { return m_Id; }
            set
            {
                if (m_Id != value)
                {
                    m_Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Id"));
                }
            }
        }

        public string EntityUsageId { get; private set; }

        public string Text { get; set; }

        public bool IsEntityInstanceRequired
        {
            get { return m_IsEntityInstanceRequired; }
            set
            {
                m_IsEntityInstanceRequired = value;
                // Requiring an entity instance disables the command and vice versa, written to the
                // field so no IsEnabled notification is raised.
                m_IsEnabled = !m_IsEntityInstanceRequired;
            }
        }

        public bool IsVisible { get; set; }

        private Visibility m_IsVisibleInContext = Visibility.Visible;
        /// <summary>
        /// Separate from IsVisible: a Visibility value for binding, Visible by default, with change
        /// notification.
        /// </summary>
        public Visibility IsVisibleInContext
        {
            get { return m_IsVisibleInContext; }
            set
            {
                if (m_IsVisibleInContext != value)
                {
                    m_IsVisibleInContext = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsVisibleInContext"));
                }
            }
        }

        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set
            {
                if (m_IsEnabled != value)
                {
                    m_IsEnabled = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled"));
                }
            }
        }

        public void Execute()
        {
            OnCommandClick(new CxCommandClickEventArgs(Id));
        }

        /// <summary>
        /// Setter-only trigger for bindings: any assigned value raises CommandClick with the id;
        /// the getter always returns an empty string.
        /// </summary>
        public string Click
        {
            get { return string.Empty; }
            set
            {
                OnCommandClick(new CxCommandClickEventArgs(Id));
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Subscribers are optional; nothing is raised without them.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        protected virtual void OnCommandClick(CxCommandClickEventArgs e)
        {
            if (CommandClick != null)
            {
                CommandClick(this, e);
            }
        }

        #endregion
        /// <summary>
        /// These read-only fields are set only in the constructors; the id-only constructor leaves
        /// the handler class id null and the confirmation text null.
        /// </summary>
        private readonly string m_HandlerClassId;

        public string HandlerClassId
        {
            get
            {
                return m_HandlerClassId;
            }
        }
        private readonly bool m_IsMultiple;

        public bool IsMultiple
        {
            get
            {
                return m_IsMultiple;
            }
        }

        private readonly bool m_IsHandlerBatch;

        public bool IsHandlerBatch
        {
            get
            {
                return m_IsHandlerBatch;
            }
        }
        private readonly string m_ConfirmationText;
        public string ConfirmationText
        {
            get
            {
                return m_ConfirmationText;
            }
        }

        /// <summary>
        /// True for commands made from an id; otherwise taken from metadata.
        /// </summary>
        public bool HasServerHandler { set; get; }

        /// <summary>
        /// specifies whether the command can run on the server without client handler
        /// default is true, so the framework works normally. if the command is set to false then
        /// the command won't be allowed to run on the server without a handler.
        /// </summary>
        private bool m_CanRunOnServer = true;
        public bool CanRunOnServer
        {
            get
            {
                return m_CanRunOnServer;
            }
            set
            {
                m_CanRunOnServer = value;
            }
        }
    }
}
