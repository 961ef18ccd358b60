/*
 * Holds the Silverlight client's shared state in one instance, built when the type is first used.
 * The constructor fills the registries callers look up by key: attribute validators by attribute
 * type, and edit creators by editor name. It also creates empty metadata dictionaries, entity
 * usages, loaded assemblies, the frame stack and the recent-items list. UI references such as
 * RootDialogContainer, FrameContainer, Resources, HintsCanvas, History and RootWaitingControl stay
 * null until other code assigns them. Server calls get a client from GetServiceClientInstance, and
 * application values sent back by the server go through SaveAppValues, which can raise
 * WorkspaceListChanged.
 */
namespace Framework.Silverlight.Client
{
    using Liquid;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System.Xml.Linq;
    using System.ServiceModel;
    using Framework.Silverlight.Client.AppServer;

    /// <summary>
    /// Sealed with a private constructor, so Instance is the only object of this type.
    /// </summary>
    public sealed class CxAppContext
    {
        /// <summary>
        /// Backing delegates for the two events; they are changed only under lock(this) and copied
        /// to a local before being raised.
        /// </summary>
        private EventHandler eWorkspaceListChanged;
        private DxNavigationChanged eNavigationChanged;
        private string sSelectedSectionId;
        private Node nSelectedTreeNode;
        private IxDialogContainer cRootDialogContainer;
        private IxFrameContainer iFrameContainer;
        private CxFrameStack fFrameStack;
        private CxRecentItemsList cRecentList;
        private List<Guid> gRunningWebserviceCalls;
        private ResourceDictionary dResources;
        private CxEntityUsageCollection cEntityUsages;
        private Dictionary<string, Assembly> dAssemblies;
        private CxSectionUiProvider cDefaultSectionUiProvider;
        private CxTreeItemUiProvider cDefaultTreeItemUiProvider;
        private Dictionary<string, CxBaseAttributeValidator> dAttributeValidators;
        private Dictionary<string, object> dApplicationValues;
        private Dispatcher dUiThreadDispatcher;
        private Assembly aMainAssembly;
        private Canvas cHintsCanvas;
        private ObservableCollection<CxEntityMark> cHistory;
        /// <summary>
        /// These collections are readonly references, so the dictionaries cannot be swapped, but
        /// any caller can add, remove or clear their entries.
        /// </summary>
        public readonly List<CxClientRowSource> StaticRowSources = new List<CxClientRowSource>();
        public readonly Dictionary<string, CxClientAssemblyMetadata> AssembliesMetadata = new Dictionary<string, CxClientAssemblyMetadata>();
        public readonly Dictionary<string, CxClientClassMetadata> ClassesMetadata = new Dictionary<string, CxClientClassMetadata>();
        public readonly Dictionary<string, CxClientImageMetadata> ImagesMetadata = new Dictionary<string, CxClientImageMetadata>();
        public readonly Dictionary<string, CxImage> Images = new Dictionary<string, CxImage>();
        public readonly Dictionary<string, CxLayoutElement> LayoutMetadata = new Dictionary<string, CxLayoutElement>();
        /// <summary>
        /// Created by the static initializer; an exception from the constructor, such as a
        /// duplicate key, makes the type unusable for the rest of the process.
        /// </summary>
        public static readonly CxAppContext Instance = new CxAppContext();
        private IxWaitControl iRootWaitingControl;

        private CxAppContext()
        {
            CxBaseAttributeValidator[] lValidators;

            this.DefaultSectionUiProvider = new CxSectionUiProvider();
            this.DefaultTreeItemUiProvider = new CxTreeItemUiProvider();
            this.ApplicationValues = new Dictionary<string, object>();
            this.AttributeValidators = new Dictionary<string, CxBaseAttributeValidator>();

            // Each validator registers itself under its own TargetAttributeType, so adding a
            // validator needs no change to the lookup code.
            lValidators = new CxBaseAttributeValidator[]
            {
                new CxStringValidator(),
                new CxLongStringValidator(),
                new CxDateTimeValidator(),
                new CxDateValidator(),
                new CxTimeValidator(),
                new CxIntValidator(),
                new CxFloatValidator(),
                new CxBooleanValidator(),
                new CxFileValidator(),
                new CxImageValidator(),
                new CxIconValidator(),
                new CxHyperlinkValidator()
            };
            // Dictionary.Add throws on a duplicate key, so no two validators in the array may
            // report the same TargetAttributeType.
            foreach (CxBaseAttributeValidator lValidator in lValidators)
                this.AttributeValidators.Add(lValidator.TargetAttributeType, lValidator);

            // EditCreators is set by its field initializer, which runs before this constructor
            // body, so it is already non-null here; a repeated key would throw.
            this.EditCreators.Add("GRID_CURSOR", new CxGridMarkerEdit());
            this.EditCreators.Add("text", new CxTextEdit());
            this.EditCreators.Add("password", new CxPasswordEdit());
            this.EditCreators.Add("spin", new CxSpinEdit());
            this.EditCreators.Add("date", new CxDateEdit());
            this.EditCreators.Add("checkbox", new CxCheckBoxEdit());
            this.EditCreators.Add("dropdown", new CxDropDownEdit());
            this.EditCreators.Add("calc", new CxCalcEdit());
            this.EditCreators.Add("memo", new CxMemoEdit());
            this.EditCreators.Add("file", new CxFileEdit());

            this.EntityUsages = new CxEntityUsageCollection();
            this.Assemblies = new Dictionary<string, Assembly>();
            this.FrameStack = new CxFrameStack();
            this.RecentList = new CxRecentItemsList();
            this.RunningWebserviceCalls = new List<Guid>();
        }

        /// <summary>
        /// Explicit accessors lock on the instance so that concurrent subscribe and unsubscribe
        /// calls cannot lose a handler when the delegate is recombined.
        /// </summary>
        internal event EventHandler WorkspaceListChanged
        {
            add { lock (this) { this.eWorkspaceListChanged += value; } }
            remove { lock (this) { this.eWorkspaceListChanged -= value; } }
        }

        internal event DxNavigationChanged NavigationChanged
        {
            add { lock (this) { this.eNavigationChanged += value; } }
            remove { lock (this) { this.eNavigationChanged -= value; } }
        }

        public string SelectedSectionId
        {
            get { return this.sSelectedSectionId; }
            set { this.sSelectedSectionId = value; }
        }

        public Node SelectedTreeNode
        {
            get { return this.nSelectedTreeNode; }
            set { this.nSelectedTreeNode = value; }
        }

        public IxDialogContainer RootDialogContainer
        {
            get { return this.cRootDialogContainer; }
            set { this.cRootDialogContainer = value; }
        }

        public IxFrameContainer FrameContainer
        {
            get { return iFrameContainer; }
            set { iFrameContainer = value; }
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps other code from replacing the
        /// stack.
        /// </summary>
        public CxFrameStack FrameStack { get { return this.fFrameStack; } private set { this.fFrameStack = value; } }

        public CxRecentItemsList RecentList { get { return this.cRecentList; } private set { this.cRecentList = value; } }

        internal List<Guid> RunningWebserviceCalls { get { return this.gRunningWebserviceCalls; } private set { this.gRunningWebserviceCalls = value; } }

        public ResourceDictionary Resources { get { return this.dResources; } set { this.dResources = value; } }

        public CxEntityUsageCollection EntityUsages { get { return this.cEntityUsages; } private set { this.cEntityUsages = value; } }

        public Dictionary<string, Assembly> Assemblies { get { return dAssemblies; } private set { this.dAssemblies = value; } }

        public CxSectionUiProvider DefaultSectionUiProvider { get { return cDefaultSectionUiProvider; } set { this.cDefaultSectionUiProvider = value; } }
        public CxTreeItemUiProvider DefaultTreeItemUiProvider { get { return cDefaultTreeItemUiProvider; } set { this.cDefaultTreeItemUiProvider = value; } }
        internal Dictionary<string, CxBaseAttributeValidator> AttributeValidators { get { return dAttributeValidators; } private set { this.dAttributeValidators = value; } }


        public Dictionary<string, object> ApplicationValues { get { return dApplicationValues; } set { this.dApplicationValues = value; } }
        /// <summary>
        /// A public field rather than a property, so callers can also replace the whole dictionary,
        /// not only its entries.
        /// </summary>
        public Dictionary<string, CxEditCreator> EditCreators = new Dictionary<string, CxEditCreator>();

        public Dispatcher UiThreadDispatcher
        {
            get { return this.dUiThreadDispatcher; }
            // Only this assembly may set the dispatcher; it stays null until assigned.
            internal set { this.dUiThreadDispatcher = value; }
        }

        public Assembly MainAssembly
        {
            get { return this.aMainAssembly; }
            set { this.aMainAssembly = value; }
        }

        /// <summary>
        /// Builds a new binding and client on every call, and nothing here closes or reuses them.
        /// </summary>
        public IxAppServerClient GetServiceClientInstance()
        {
            System.ServiceModel.BasicHttpBinding lBinding;
            TimeSpan lTimespan;
            string lUrl;
            int lTimeout;
            Uri lUri;
            IxAppServerClient lClient;

            // TransportCredentialOnly sends credentials over plain HTTP transport, and the
            // int.MaxValue buffer limits let large responses through.
            lBinding = new System.ServiceModel.BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly) { Name = "LargeBuffer_AppServer", MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = int.MaxValue };
            lUrl = CxConfig.Instance["AppServerUrl"];
            // A missing or non-numeric WebServiceTimeout falls back to 30000 milliseconds.
            if (!int.TryParse(CxConfig.Instance["WebServiceTimeout"], out lTimeout))
                lTimeout = 30000;
            // The value is in milliseconds: 30000 gives 30 seconds, and a setting of "120000"
            // gives 2 minutes for all four timeouts.
            lTimespan = new TimeSpan(0, 0, 0, 0, lTimeout);
            lBinding.CloseTimeout = lTimespan;
            lBinding.OpenTimeout = lTimespan;
            lBinding.ReceiveTimeout = lTimespan;
            lBinding.SendTimeout = lTimespan;
            // The Uri constructor throws if AppServerUrl is not a valid absolute address, so the
            // failure shows up here before any call is made.
            lUri = new Uri(lUrl);
            lClient = new IxAppServerClient(lBinding, new EndpointAddress(lUri));
            return lClient;
        }

        /// <summary>
        /// Performs logout on AppServer. When the server reports that no user is logged in any more,
        /// the browser page is reloaded.
        /// </summary>
        public void Logout()
        {
            CxLogoutHandler lHandler;

            lHandler = new CxLogoutHandler(new AsyncResultHandler<CxModel>(GetLogoutCompleted));
            // The handler takes a parameter list holding one new Guid, plus a separate new Guid as
            // its context id; the result arrives later in GetLogoutCompleted.
            lHandler.InvokeMethod(GetServiceClientInstance(), new List<object>() { Guid.NewGuid() }, Guid.NewGuid());
        }

        /// <summary>
        /// Does nothing when the call failed or when a user id is still present, so a failed logout
        /// leaves the page as it is.
        /// </summary>
        private void GetLogoutCompleted(CxModel model, Guid contextId)
        {
            if (model.Error == null)
            {
                // Logout was successful --> refresh the browser to return to the login page
                if (model.ApplicationValues["APPLICATION$USERID"] == null)
                    HtmlPage.Window.Invoke("SlReload");
            }
        }

        /// <summary>
        /// Raises NavigationChanged without assigning SelectedSectionId or SelectedTreeNode; any
        /// state change is left to the handlers.
        /// </summary>
        internal void QuietSetSelected(string sectionId, Node node)
        {
            DxNavigationChanged lNavigationChanged;

            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            lNavigationChanged = this.eNavigationChanged;
            if (lNavigationChanged != null)
                lNavigationChanged(this, new CxNavigationChangedEventArgs(sectionId, node));
        }

        /// <summary>
        /// Replaces all stored values with the server's set; null or empty input leaves the current
        /// values untouched, not cleared.
        /// </summary>
        internal void SaveAppValues(ICollection<KeyValuePair<string, object>> appValues)
        {
            if (appValues == null || appValues.Count == 0)
                return;

            // Clearing first means keys missing from appValues disappear; a duplicate key in the
            // input would make Add throw after the clear.
            this.ApplicationValues.Clear();
            foreach (KeyValuePair<string, object> item in appValues)
            {
                // The workspace table arrives as an XML string and is stored as a parsed XElement;
                // invalid XML or a non-string value throws partway through the loop.
                if (item.Key == "APPLICATION$WORKSPACEAVAILABLEFORUSERTABLE")
                {
                    this.ApplicationValues.Add(item.Key, XElement.Parse((string)item.Value));
                    // The event is raised during the loop, so handlers see only the entries added
                    // so far, and any keys after this one are not yet present.
                    EventHandler lWorkspaceListChanged = this.eWorkspaceListChanged;
                    if (lWorkspaceListChanged != null)
                        lWorkspaceListChanged(this, EventArgs.Empty);
                    continue;
                }
                this.ApplicationValues.Add(item.Key, item.Value);
            }
        }

        public string DefaultImageProviderClassId
        {
            // A fixed id, the same for every instance.
            get { return "DefaultImageProvider"; }
        }

        public void RefreshActiveFrame()
        {
            // With no active frame there is nothing to refresh, and the call does nothing.
            if (this.FrameStack.ActiveFrame != null)
            {
                this.FrameStack.ActiveFrame.Refresh();
            }
        }

        public Canvas HintsCanvas
        {
            get { return cHintsCanvas; }
            set { cHintsCanvas = value; }
        }

        public ObservableCollection<CxEntityMark> History
        {
            get { return cHistory; }
            set { cHistory = value; }
        }

        public IxWaitControl RootWaitingControl { get { return iRootWaitingControl; } set { iRootWaitingControl = value; } }
    }
}
