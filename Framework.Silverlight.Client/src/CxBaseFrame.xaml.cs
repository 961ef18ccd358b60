/*
 * Base user control for a frame that loads an entity usage's metadata and data from the
 * application server and shows them under a title and a command bar. Refresh takes metadata from
 * the context cache or the service. GetEntityMetadataCompleted then builds the edit and command
 * controllers, settles open mode, filter entity and query parameters, and requests filter row
 * sources before the OnEntityUsageMetadataCompleted hook runs. GetModelCompleted swaps in the
 * loaded entity list, restores state and raises FrameDataLoded. Attribute changes start a worker
 * thread that fetches calculated values and applies them on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Threading;
using Framework.Silverlight.Client.AppServer;
using System.Collections.ObjectModel;

namespace Framework.Silverlight.Client
{
    public abstract partial class CxBaseFrame : UserControl, IDisposable
    {
        /// <summary>
        /// Key passed with the selected entities to FramePersistanceInfo.Save and Restore.
        /// </summary>
        protected const string SELECTED_ITEMS_STATE = "{4FBB848F-0E61-4b88-864C-678BEE100B9B}";

        #region Fields (17) 

        private CxBaseEntity m_CurrentEntity;

        private CxEntityUsage m_EntityUsage;

        private string m_EntityUsageId;

        private bool m_IsDisposed;

        private IxValueProvider m_ParentEntity;

        private string m_ParentEntityUsageId;

        /// <summary>
        /// Starts empty; InitFrame or the setter replace the whole dictionary, and
        /// CollectQueryParams hands the same dictionary object on as ParentPks.
        /// </summary>
        private Dictionary<string, Object> m_ParentPrimaryKeys = new Dictionary<string, object>();

        private readonly CxAppContext m_Context = CxAppContext.Instance;

        private CxEditController m_EditController;

        private CxCommandController m_CommandsController;
        private CxQueryParams m_LastQueryParams;
        private CxFilterEntity m_FilterEntity;
        /// <summary>
        /// Defaults to View; InitFrame or the FramePersistanceInfo setter overwrite it, and
        /// Autodetect is resolved once metadata arrives.
        /// </summary>
        private NxOpenMode m_OpenMode = NxOpenMode.View;
        /// <summary>
        /// Only this list object is handed to SaveState and RestoreState, so it is never replaced.
        /// </summary>
        private readonly List<CxBaseEntity> m_SelectedEntities = new List<CxBaseEntity>();
        /// <summary>
        /// One dialog is reused for every close prompt; its answer is handled in
        /// saveGhangesMesage_DialogResultChanged.
        /// </summary>
        private readonly CxMessageBox m_SaveGhangesMessage = new CxMessageBox();
        private CxFramePersistanceInfo m_FramePersistanceInfo;
        /// <summary>
        /// While true, attribute changes start no calculation; RefreshDependentData raises it while
        /// applying server results.
        /// </summary>
        private Boolean m_DisableAutopostback;
        private CxBaseFrame m_ParentFrame;

        #endregion Fields 

        #region Events (3) 

        /// <summary>
        /// Raises when current entity was changed.
        /// </summary>
        public event EventHandler CurrentEntityChanged;

        /// <summary>
        /// Raised at the end of every GetModelCompleted that runs to completion, whether or not
        /// rows came back.
        /// </summary>
        public event EventHandler FrameDataLoded;

        /// <summary>
        /// Raised after a successful save and also when a close needs no save or the user answers
        /// No.
        /// </summary>
        public event EventHandler FrameDataSaved;

        #endregion Events 
        #region Instance Variables
        protected readonly TextBlock m_noDataText = new TextBlock();
        protected CxDialogTitle m_Title = new CxDialogTitle();
        protected CxCommandBar m_CommandsBar = new CxCommandBar();
        #endregion Instance Variables

        #region Instance Constructors

        /// <summary>
        /// Initializes a new instance of the CxBaseFrame class.
        /// </summary>
        protected CxBaseFrame()
        {
            // Title, command bar and no-data text are added to LayoutRoot in rows 0, 1 and 2, so
            // it must exist first.
            InitializeComponent();

            m_Title.SetValue(Grid.RowProperty, 0);
            // Stays hidden until UpdateFrameTitle decides from the open mode.
            m_Title.Visibility = Visibility.Collapsed;
            m_CommandsBar.SetValue(Grid.RowProperty, 1);
            LayoutRoot.Children.Add(m_Title);
            LayoutRoot.Children.Add(m_CommandsBar);

            m_FramePersistanceInfo = new CxFramePersistanceInfo();

            // Removed in Dispose; a new delegate for the same method and target compares equal, so
            // the removal matches.
            m_SaveGhangesMessage.DialogResultChanged += new DxDialogResultChangedHandler(saveGhangesMesage_DialogResultChanged);
            m_noDataText.HorizontalAlignment = HorizontalAlignment.Center;
            m_noDataText.VerticalAlignment = VerticalAlignment.Center;
            m_noDataText.Text = "There is no data to view.";
            m_noDataText.SetValue(Grid.RowProperty, 2);
            // Hidden by default; the base ShowWithoutData and ShowWithData leave it as is.
            m_noDataText.Visibility = Visibility.Collapsed;
            LayoutRoot.Children.Add(m_noDataText);
        }
        #endregion Instance Constructors

        #region Properties (18) 

        /// <summary>
        /// Gets Id of master entity usage. Returns null if there is no master entity.
        /// </summary>
        public string ParentEntityUsageId
        {
            get
            {
                return m_ParentEntityUsageId;
            }
            set
            {
                m_ParentEntityUsageId = value;
            }
        }

        /// <summary>
        /// Gets PKs of Parent Entity.
        /// </summary>
        public Dictionary<string, Object> ParentPrimaryKeys
        {
            get
            {
                return m_ParentPrimaryKeys;
            }
            set
            {
                m_ParentPrimaryKeys = value;
            }
        }

        /// <summary>
        /// Initializes frame with the given data.
        /// </summary>
        /// <param name="frameData">Frame data.</param>
        public virtual void InitFrame(CxFrameData frameData)
        {
            // Copies the launch data into fields without raising CurrentEntityChanged. It must run
            // before Refresh, which does nothing but ShowWithoutData while the usage id is null.
            m_EntityUsageId = frameData.EntityUsageId;
            m_ParentEntity = frameData.ParentEntity;
            m_ParentEntityUsageId = frameData.ParentEntityUsageId;
            m_ParentPrimaryKeys = frameData.ParentPks;
            m_CurrentEntity = frameData.CurrentEntity;
            // May be Autodetect; GetEntityMetadataCompleted turns that into Edit or View.
            m_OpenMode = frameData.OpenMode;
        }

        /// <summary>
        /// Gets or set frame data.
        /// </summary>
        public CxEntityList Data { get; protected set; }

        /// <summary>
        /// Taken from the model in GetModelCompleted, including when the model has an error.
        /// </summary>
        public int TotalDataRecordAmount { get; set; }

        /// <summary>
        /// EntityUsage.
        /// </summary>
        public CxEntityUsage EntityUsage
        {
            get
            {
                return m_EntityUsage;
            }
            protected set
            {
                m_EntityUsage = value;
            }
        }

        /// <summary>
        /// CurrentEntity.
        /// </summary>
        public CxBaseEntity CurrentEntity
        {
            get
            {
                return m_CurrentEntity;
            }
            protected set
            {
                // Compares references, so assigning the same entity again raises no event.
                if (value != m_CurrentEntity)
                {
                    m_CurrentEntity = value;
                    OnCurrentEntityChanged();
                }
            }
        }

        /// <summary>
        /// Gets of sets open mode.
        /// </summary>
        public NxOpenMode OpenMode
        {
            get
            {
                return m_OpenMode;
            }
            set
            {
                m_OpenMode = value;
            }
        }

        /// <summary>
        /// Parent entity.
        /// </summary>
        public IxValueProvider ParentEntity
        {
            get
            {
                return m_ParentEntity;
            }
            protected set
            {
                m_ParentEntity = value;
            }
        }

        /// <summary>
        /// EditController.
        /// </summary>
        public CxEditController EditController
        {
            get
            {
                return m_EditController;
            }
        }

        /// <summary>
        /// Filtering entity.
        /// </summary>
        public CxFilterEntity FilterEntity
        {
            get
            {
                return m_FilterEntity;
            }
            set
            {
                m_FilterEntity = value;
            }
        }

        /// <summary>
        /// CommandController
        /// </summary>
        public CxCommandController CommandController
        {
            get
            {
                return m_CommandsController;
            }
            set
            {
                m_CommandsController = value;
            }
        }

        #endregion Properties 

        #region Methods (100) 

        /// <summary>
        /// Starts the whole load chain; BeginLoadData and ShowFrame both call it.
        /// </summary>
        public virtual void Refresh()
        {
            if (m_EntityUsageId != null)
            {
                // A null entry means the usage is not cached yet, so the metadata is fetched from
                // the service.
                if (m_Context.EntityUsages[m_EntityUsageId] == null)
                {
                    CxGetEntityMetadataHandler getEntityMetadata = new CxGetEntityMetadataHandler(GetEntityMetadataCompleted);
                    getEntityMetadata.InvokeMethod(m_Context.GetServiceClientInstance(),
                        new List<Object> { m_EntityUsageId }, Guid.NewGuid());
                }
                else
                {
                    CxClientEntityMetadata metadata = m_Context.EntityUsages[m_EntityUsageId].EntityMetadata;
                    // The cached path calls the same completion method synchronously, so both
                    // paths continue identically.
                    GetEntityMetadataCompleted(metadata, Guid.NewGuid());
                }
            }
            else
            {
                ShowWithoutData();
            }
        }
        /// <summary>
        /// Gets entity metadata by entity metadata id.
        /// </summary>
        /// <param name="metadata">Result metadata (null if error).</param>
        /// <param name="contextId">Context Id.</param>
        private void GetEntityMetadataCompleted(CxClientEntityMetadata metadata, Guid contextId)
        {
            // Without metadata there is nothing to load, and the frame stays as it is.
            if (metadata == null)
                return;

            // To save EntityUsages
            if (m_Context.EntityUsages[metadata.Id] == null)
            {
                // Caches the usage so later frames for the same metadata id skip the service call.
                CxEntityUsage entityUsage = new CxEntityUsage(metadata);
                m_Context.EntityUsages[metadata.Id] = entityUsage;
            }

            m_EntityUsage = m_Context.EntityUsages[metadata.Id];
            // The edit and command controllers are rebuilt on every Refresh; previous instances
            // are not disposed here.
            m_EditController = CxEditController.Create(m_EntityUsage, this);

            m_CommandsController = new CxCommandController(metadata.Commands, m_EditController, this);
            m_CommandsBar.DataContext = m_CommandsController;

            if (m_OpenMode == NxOpenMode.Autodetect)
            {
                // For example, metadata with a command of type "Edit" turns Autodetect into Edit;
                // otherwise it becomes View.
                m_OpenMode = GetOpenMode(m_EntityUsage);
            }

            if (FilterEntity == null)
            {
                // Kept if already set, for example a filter pushed in through
                // FramePersistanceInfo, so user filters survive a refresh.
                FilterEntity = EntityUsage.CreateFilterEntity();
            }

            // Parameters restored from persistence info are reused as they are, unless the frame
            // was created from an entity mark.
            if ((LastQueryParams == null) || IsCreatedByEntityMark)
            {
                // The return value is ignored; the method stores its result in m_LastQueryParams,
                // which the next call sends.
                CollectQueryParams();
            }

            CxGetFilterFormRowSourcesHandler getFilterFormRowSources = new CxGetFilterFormRowSourcesHandler(GetFilterFormRowSourcesCompleted);
            getFilterFormRowSources.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<Object> { contextId, LastQueryParams }, contextId);
        }



        /// <summary>
        /// Stores the unfiltered row sources on the usage, then hands control to the hook.
        /// </summary>
        protected virtual void GetFilterFormRowSourcesCompleted(CxModel model, Guid contextId)
        {
            EntityUsage.SetConstantRowSourses(model.UnfilteredRowSources);
            OnEntityUsageMetadataCompleted();
        }

        /// <summary>
        /// Empty here; overriding it is how a derived frame acts once metadata and row sources are
        /// ready.
        /// </summary>
        protected virtual void OnEntityUsageMetadataCompleted()
        {
        }

        /// <summary>
        /// Builds fresh query parameters from the usage, parent entity, filter and parent keys, and
        /// stores them as LastQueryParams as a side effect.
        /// </summary>
        protected virtual CxQueryParams CollectQueryParams()
        {
            CxQueryParams queryParams = new CxQueryParams()
              {
                  EntityUsageId = m_EntityUsage.EntityMetadata.Id,
                  JoinValues = new Dictionary<string, Object>(),
                  WhereValues = new Dictionary<string, Object>(),
                  PrimaryKeysValues = new Dictionary<string, Object>(),
                  FilterItems = new ObservableCollection<AppServer.CxFilterItem>()
              };

            // Add WHERE parameters.
            if ((ParentEntity != null) && (EntityUsage.EntityMetadata.WhereParamsNames.Count > 0))
            {
                queryParams.WhereValues = new Dictionary<string, Object>();

                foreach (String paramName in EntityUsage.EntityMetadata.WhereParamsNames)
                {
                    queryParams.WhereValues.Add(paramName,
                        ParentEntity[paramName]);
                }
            }

            // Add JOIN parameters.
            if ((ParentEntity != null) && (EntityUsage.EntityMetadata.JoinParamsNames.Count > 0))
            {
                queryParams.JoinValues = new Dictionary<string, Object>();

                foreach (String paramName in EntityUsage.EntityMetadata.JoinParamsNames)
                {
                    queryParams.JoinValues.Add(paramName, ParentEntity[paramName]);
                }
            }


            // FilterEntity must be set here; GetEntityMetadataCompleted creates it before calling
            // this.
            if (EntityUsage.EntityMetadata.IsFilterEnabled)
            {
                // General items come first, then advanced ones. Each item sends its id, its
                // operation's enum name and both values, even when the second value is unused.
                foreach (CxFilterItem nxFilterItem in FilterEntity.GeneralItems)
                {
                    var newItem = new AppServer.CxFilterItem
                    {
                        Name = nxFilterItem.Id,
                        OperationAsString = Enum.GetName(typeof(NxFilterOperation), nxFilterItem.SelectedOperation),
                        Values = new ObservableCollection<Object>
                                   {
                                            nxFilterItem.Value1,
                                            nxFilterItem.Value2
                                   },
                    };
                    queryParams.FilterItems.Add(newItem);

                }

                foreach (CxFilterItem nxFilterItem in FilterEntity.AdvancedItems)
                {
                    var newItem = new AppServer.CxFilterItem
                    {
                        Name = nxFilterItem.Id,
                        OperationAsString = Enum.GetName(typeof(NxFilterOperation), nxFilterItem.SelectedOperation),
                        Values = new ObservableCollection<Object>
                                       {
                                                nxFilterItem.Value1,
                                                nxFilterItem.Value2
                                       },
                    };
                    queryParams.FilterItems.Add(newItem);
                }
            }

            queryParams.ParentEntityUsageId = ParentEntityUsageId;
            queryParams.ParentPks = ParentPrimaryKeys;
            // Both set to -1 here.
            queryParams.StartRecordIndex = -1;
            queryParams.RecordsAmount = -1;
            m_LastQueryParams = queryParams;

            return queryParams;
        }
        /// <summary>
        /// Runs with the loaded model; results that arrive after Dispose are dropped.
        /// </summary>
        protected virtual void GetModelCompleted(CxModel model, Guid contextId)
        {
            if (m_IsDisposed)
                return;

            // The list of an earlier load no longer drives recalculation.
            if (Data != null)
                Data.DependencyAttributeChanged -= Data_DependencyAttributeChanged;

            // Marked before the error check, so the filter counts as applied even when the load
            // failed.
            FilterEntity.WasApplied = true;
            TotalDataRecordAmount = model.TotalDataRecordAmount;
            // An error, null data or zero rows all lead to an empty list and the no-data view;
            // only the data branch subscribes to attribute changes.
            if ((model.Error != null) || (model.Data == null) || (model.Data.Count == 0))
            {
                Data = new CxEntityList();
                ShowWithoutData();
                // Both branches repeat the same tail: title, persistence snapshot, restored state,
                // then FrameDataLoded.
                UpdateFrameTitle();
                InitFramePersist();
                RestoreState();
                OnFrameDataLoded();
            }
            else
            {
                Data = CreateEntityList(model);
                ShowWithData();
                Data.DependencyAttributeChanged += new DxDependencyAttributeChanged(Data_DependencyAttributeChanged);
                UpdateFrameTitle();
                InitFramePersist();
                RestoreState();
                OnFrameDataLoded();
            }

            // Recent items are refreshed only when the server sent entity marks.
            if (model.EntityMarks != null)
                UpdateRecentItems(model.EntityMarks.AddedRecentItems,
                    model.EntityMarks.RemovedRecentItems, model.EntityMarks.AllRecentItems);
        }

        private void UpdateRecentItems(IEnumerable<CxClientEntityMark> addedItems,
            IEnumerable<CxClientEntityMark> removed, IEnumerable<CxClientEntityMark> all)
        {
            // History is cleared and rebuilt from the full list of marks.
            m_Context.History.Clear();
            foreach (CxClientEntityMark item in all)
            {
                m_Context.History.Add(new CxEntityMark(item));
            }
        }

        private void Data_DependencyAttributeChanged(object sender, CxDependencyAttributeChangedEventArgs e)
        {
            if (!m_DisableAutopostback)
            {
                // Each change starts a new foreground thread, because the service call below
                // blocks; foreground means it keeps running until the call returns.
                Thread thr = new Thread(CalculateExpresions);
                thr.IsBackground = false;
                thr.Name = "calcExprTread";
                // The changed attribute id is the thread argument; CalculateExpresions turns it
                // back into a string.
                thr.Start(e.ChangedAttributeId);
            }
        }

        private void CalculateExpresions(object changedAttrId)
        {
            // Sends every attribute value of the current entity plus the changed attribute id, so
            // the server can recompute dependent values.
            CxQueryParams queryParams = new CxQueryParams();
            queryParams.EntityUsageId = this.EntityUsage.EntityMetadata.Id;
            queryParams.EntityValues = new Dictionary<string, object>();
            foreach (CxClientAttributeMetadata amd in EntityUsage.EntityMetadata.Attributes.Values)
            {
                queryParams.EntityValues.Add(amd.Id, CurrentEntity[amd.Id]);
            }
            queryParams.ChangedAttributeId = changedAttrId.ToString();
            CxWebserviceProxy ws = new CxWebserviceProxy();
            // Synchronous call on the worker thread; the result goes back to the UI thread through
            // Dispatcher.BeginInvoke.
            CxExpressionResult expResult = ws.CalculateExpressions(queryParams);
            Dispatcher.BeginInvoke(new RefreshDependentDataDelegate(RefreshDependentData), new object[] { expResult });
        }

        protected virtual void RefreshDependentData(CxExpressionResult exprResult)
        {
            // A result that arrives after the frame was closed is dropped.
            if (m_IsDisposed)
                return;

            try
            {
                // Any DependencyAttributeChanged raised while results are applied finds the flag
                // set, so applying a result starts no new calculation round.
                m_DisableAutopostback = true;
                Data.RefreshEntity(exprResult);
            }
            finally
            {
                // Reset in finally so an exception in RefreshEntity cannot leave recalculation
                // switched off.
                m_DisableAutopostback = false;
            }
        }
        private delegate void RefreshDependentDataDelegate(CxExpressionResult expResult);

        /// <summary>
        /// Override point for the list built from a loaded model; the base uses the default
        /// attribute order.
        /// </summary>
        protected virtual CxEntityList CreateEntityList(CxModel model)
        {
            return EntityUsage.CreateEntityList(model, NxAttributesOrder.Default);
        }
        protected virtual CxFilterEntity CreateFilterEntity()
        {
            return EntityUsage.CreateFilterEntity();
        }
        /// <summary>
        /// Gets selected entities.
        /// </summary>
        public List<CxBaseEntity> SelectedEntities
        {
            get
            {
                return m_SelectedEntities;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Runs its cleanup at most once; the flag it sets also makes later async completions
        /// return early.
        /// </summary>
        public virtual void Dispose()
        {
            if (!m_IsDisposed)
            {
                if (Data != null)
                {
                    // Detaching before disposing keeps the list from calling back into this frame.
                    Data.DependencyAttributeChanged -= Data_DependencyAttributeChanged;
                    Data.Dispose();
                }

                if (CommandController != null)
                {
                    CommandController.Dispose();
                }

                if (EditController != null)
                {                    
                    EditController.Dispose();
                }
                
                m_SaveGhangesMessage.DialogResultChanged -= new DxDialogResultChangedHandler(saveGhangesMesage_DialogResultChanged);
                m_FramePersistanceInfo = null;

                m_ParentEntity = null;
                m_ParentFrame = null;

                m_IsDisposed = true;
            }
        }

        #endregion

        protected virtual void ShowWithoutData()
        {
        }

        protected virtual void ShowWithData()
        {
        }

        protected virtual NxOpenMode GetOpenMode(CxEntityUsage entityUsage)
        {
            // Edit when at least one metadata command has CommandType "Edit", else View.
            return entityUsage.EntityMetadata.Commands.Where(command => command.CommandType == "Edit").Count() > 0 ? NxOpenMode.Edit : NxOpenMode.View;
        }

        /// <summary>
        /// Gets LastQueryParams.
        /// </summary>
        public CxQueryParams LastQueryParams
        {
            get
            {
                return m_LastQueryParams;
            }
            set
            {
                m_LastQueryParams = value;
            }
        }
        
        /// <summary>
        /// Acts on the result of the command that CommandController last ran; only "SAVE" and
        /// "DELETE" are handled, other ids do nothing.
        /// </summary>
        public virtual void ExecuteCommandCompleted(CxModel model, Guid contextId)
        {
            string commandId = CommandController.LastExecutedCommandId;
            
            if (commandId != null)
            {
                switch (commandId)
                {
                    case "SAVE":
                        // in order to checking SaveChanges method for error
                        if (model.Error != null)
                        {
                            // A failed save leaves flags, mode and state exactly as they were.
                            return;
                        }

                        CurrentEntity.IsCommited = true;
                        Data.IsNewEntity = false;
                        Data.IsCommited = true;

                        // For example, a frame opened as New becomes Edit after its first save,
                        // and ChildNew becomes ChildEdit; other modes stay.
                        if (OpenMode == NxOpenMode.New)
                        {
                            OpenMode = NxOpenMode.Edit;
                        }

                        if (OpenMode == NxOpenMode.ChildNew)
                        {
                            OpenMode = NxOpenMode.ChildEdit;
                        }

                        // The saved entity's primary key values are copied into the current
                        // parameters before CollectQueryParams builds the next set.
                        LastQueryParams.PrimaryKeysValues.Clear();

                        foreach (KeyValuePair<string, CxClientAttributeMetadata> item in EntityUsage.EntityMetadata.Attributes)
                        {
                            if (item.Value.PrimaryKey)
                            {
                                LastQueryParams.PrimaryKeysValues.Add(item.Key, CurrentEntity[item.Key]);
                            }
                        }

                        CollectQueryParams();
                        InitFramePersist();
                        // Changes are accepted only after the persistence snapshot, then state is
                        // saved and FrameDataSaved raised.
                        Data.AcceptChanges();

                        SaveState();
                        OnFrameDataSaved();
                        break;
                    case "DELETE":
                        // On success the deletion is recorded in the persistence info before the
                        // frame starts closing.
                        if (model.Error == null)
                        {
                            CurrentEntity.IsCommited = true;
                            FramePersistanceInfo.IsDeleted = true;
                            SaveState();

                            CxFrameButtonsClickNavigation frameButtonsClickNavigation = new CxFrameButtonsClickNavigation();
                            frameButtonsClickNavigation.BeginFrameClosing(this);
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Builds a key from the frame type, each primary key name and value, the usage id and the
        /// open mode. For example, a frame of type OrderFrame with usage Order in View mode and no
        /// current entity gives "OrderFrameOrderView".
        /// </summary>
        protected virtual string CreateMarker()
        {
            StringBuilder marker = new StringBuilder();

            marker.Append(this.GetType().Name);

            if (CurrentEntity != null)
            {
                foreach (KeyValuePair<String, CxAttributeValue> pkAttribute in m_CurrentEntity.PrimaryKeys)
                {
                    marker.Append(pkAttribute.Key).Append(pkAttribute.Value);
                }
            }

            if (!String.IsNullOrEmpty(m_EntityUsageId))
            {
                marker.Append(m_EntityUsageId);
            }

            // The mode is part of the key, so the same record in Edit and View gives two different
            // markers.
            marker.Append(Enum.GetName(typeof(NxOpenMode), m_OpenMode));

            return marker.ToString();
        }

        public string Marker
        {
            // Recomputed on every read, so it follows changes of entity or mode.
            get
            {
                return CreateMarker();
            }
        }
        protected virtual string GetFrameTitle()
        {
            return string.Empty;
        }

        public String CaptionString
        {
            get
            {
                // Holds whatever UpdateFrameTitle last set; empty until the first load completes.
                return m_Title.Text;
            }
        }

        public Boolean IsRoot { get; set; }

        /// <summary>
        /// called if click on Save button in base frame happens
        /// </summary>
        protected virtual void OnSaveData()
        {
            // The base save only raises FrameDataSaved; derived frames override this to do the
            // actual save.
            OnFrameDataSaved();
        }

        public void BeginSaveData()
        {
            OnSaveData();
        }

        /// <summary>
        /// Saves state first, then picks a branch; it expects Data to have been set by a completed
        /// load.
        /// </summary>
        public virtual void BeginCloseFrame()
        {
            SaveState();

            // No changes on a new entity means nothing to save, so FrameDataSaved is raised
            // directly.
            if (!Data.HasChanges && Data.IsNewEntity)
            {
                OnFrameDataSaved();
            }
            else if (!Data.HasChanges && Data.IsCommited || !Data.HasChanges && !Data.IsCommited)
            {
                OnSaveData();
            }
            else
            {
                // With changes the user chooses: Yes saves, No raises FrameDataSaved without
                // saving, Cancel (the default third button) does nothing.
                m_SaveGhangesMessage.Show("Frame has changes.\nDo you want to save changes?",
                    "Question", NxDialogButtons.YesNoCancel, NxMessageBoxIcon.Question, NxDialogDefaultButton.Button3);
            }
        }

        public virtual void BeginLoadData()
        {
            Refresh();
        }

        public CxFramePersistanceInfo FramePersistanceInfo
        {
            get
            {
                return m_FramePersistanceInfo;
            }
            set
            {
                // A null value is ignored. Otherwise the usage id, query parameters, mode and
                // filter are pushed into the frame, so the next Refresh reuses them instead of
                // building new ones.
                if (value != null)
                {
                    m_FramePersistanceInfo = value;
                    this.m_EntityUsageId = m_FramePersistanceInfo.QueryParams.EntityUsageId;
                    this.LastQueryParams = m_FramePersistanceInfo.QueryParams;
                    this.OpenMode = m_FramePersistanceInfo.OpenMode;
                    this.m_FilterEntity = m_FramePersistanceInfo.FilterEntity;
                }
            }
        }

        public void ShowFrame()
        {
            Refresh();
        }

        /// <summary>
        /// Snapshots the current type, query parameters, section, tree node, mode, title, filter
        /// and image id; the image id is null while EntityUsage is unset.
        /// </summary>
        private void InitFramePersist()
        {
            FramePersistanceInfo.FrameType = GetType();
            FramePersistanceInfo.QueryParams = LastQueryParams;
            FramePersistanceInfo.SectionId = CxAppContext.Instance.SelectedSectionId;
            FramePersistanceInfo.TreeItem = CxAppContext.Instance.SelectedTreeNode;
            FramePersistanceInfo.OpenMode = OpenMode;
            FramePersistanceInfo.FrameTitle = this.GetFrameTitle();
            FramePersistanceInfo.FilterEntity = m_FilterEntity;
            FramePersistanceInfo.IsCreatedByEntityMark = IsCreatedByEntityMark;
            FramePersistanceInfo.EntityImageId = EntityUsage != null ? EntityUsage.EntityMetadata.ImageId : null;
        }

        public virtual void SaveState()
        {
            // Stores the selected entities under the fixed key; RestoreState reads them back after
            // each load.
            FramePersistanceInfo.Save(this, m_SelectedEntities, SELECTED_ITEMS_STATE);
        }


        protected virtual void RestoreState()
        {
            FramePersistanceInfo.Restore(this, m_SelectedEntities, SELECTED_ITEMS_STATE);
        }

        /// <summary>
        /// Defaults that derived frames override: entity marks off, frame stack on.
        /// </summary>
        public virtual bool IsEntityMarksAllowed
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsFrameStackAllowed
        {
            get
            {
                return true;
             }
        }

        public virtual void RefreshCommand(CxCommand command)
        {
            
        }

        protected virtual void OnFrameDataLoded()
        {
            if (FrameDataLoded != null)
            {
                FrameDataLoded(this, EventArgs.Empty);
            }
        }

        protected virtual void OnFrameDataSaved()
        {
            if (FrameDataSaved != null)
            {
                FrameDataSaved(this, EventArgs.Empty);
            }
        }

        private void saveGhangesMesage_DialogResultChanged(object sender, CxDialogResultChangedEventArgs e)
        {
            // Cancel leaves the frame open and unchanged.
            if (m_SaveGhangesMessage.DialogResult == NxDialogResult.Cancel)
            {
            }
            else
            {
                if (m_SaveGhangesMessage.DialogResult == NxDialogResult.NO)
                {
                    OnFrameDataSaved();
                }

                if (m_SaveGhangesMessage.DialogResult == NxDialogResult.YES)
                {
                    OnSaveData();
                }
            }
        }

        public virtual void OnCancel()
        {
            // Changes are rolled back before state is saved and the frame starts closing; Data
            // must be loaded.
            Data.RejectChanges();
            SaveState();

            CxCancelClickNavigation cancelClickNavigation = new CxCancelClickNavigation();
            cancelClickNavigation.BeginFrameClosing(this);
        }

        public virtual void OnOk()
        {
            SaveState();

            CxFrameButtonsClickNavigation frameButtonsClickNavigation = new CxFrameButtonsClickNavigation();
            frameButtonsClickNavigation.BeginFrameClosing(this);
        }

        protected virtual void UpdateFrameTitle()
        {
            // Child modes hide the title, so a frame embedded as a child shows none; the text is
            // updated in every mode.
            if ((OpenMode == NxOpenMode.ChildEdit) ||
                (OpenMode == NxOpenMode.ChildView) ||
                (OpenMode == NxOpenMode.ChildNew))
            {
                m_Title.Visibility = Visibility.Collapsed;
            }
            else
            {
                m_Title.Visibility = Visibility.Visible;
            }

            m_Title.Text = GetFrameTitle();
        }

        /// <summary>
        /// Raised only from the CurrentEntity setter, and only when the reference really changed.
        /// </summary>
        protected virtual void OnCurrentEntityChanged()
        {
            if (CurrentEntityChanged != null)
            {
                CurrentEntityChanged(this, EventArgs.Empty);
            }
        }

        public CxBaseFrame ParentFrame
        {
            get
            {
                return m_ParentFrame;
            }
            set
            {
                m_ParentFrame = value;
            }
        }

        /// <summary>
        /// When true, GetEntityMetadataCompleted rebuilds query parameters even if some were
        /// restored.
        /// </summary>
        public bool IsCreatedByEntityMark { get; set; }

        public Grid LayoutRootGrid
        {
            get
            {
                return LayoutRoot;
            }
        }
        #endregion Methods 
    }
}
