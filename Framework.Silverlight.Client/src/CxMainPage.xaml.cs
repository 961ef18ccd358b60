/*
 * Builds and runs the portal's main page. Once loaded, it pings the app server and, on success,
 * requests portal metadata. That reply replaces the context's static metadata and downloaded
 * assemblies, rebuilds one toolbox section with its navigation tree for each visible section that
 * has tree items, and fills in the user name, workspace list, favorites and history. Selecting a
 * tree node, a site-map entry, or a favorite or history mark ends in building a frame and handing
 * it to a navigation object. The page shares state with CxAppContext.Instance, registering itself
 * there as the waiting control and the frame, dialog and hint containers at construction. Choosing
 * another workspace first saves and unloads the active frame, then reloads the portal metadata for
 * that workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using Liquid;
using System.Text;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Controls.Primitives;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Acts as the application's root waiting control through IxWaitControl and handles toolbox,
    /// tree, overlay and workspace events; the fields down to _contentLoaded are filled by
    /// InitializeComponent from the XAML element names.
    /// </summary>
    public class CxMainPage : UserControl, IxWaitControl
    {
        #region Fields
        internal Storyboard beforSpinnerShowShowBorder;
        internal Storyboard spinnerBackShowBorder;
        internal Storyboard spinnerShowBorder;
        internal Grid LayoutRoot;
        internal ColumnDefinition clmToolBox;
        internal GridSplitter vSplitter;
        internal CxFramePlaceHolder m_frameHolder;
        internal Grid grLeft;
        internal CxDialogTitle m_navigCaption;
        internal Grid m_treePlace;
        internal Liquid.Tree treeView;
        internal GridSplitter splitter;
        internal CxToolBox toolBox;
        internal CxSectionsList sectionList;
        internal CxHistoryTree m_historyTree;
        internal Grid grSecondRow;
        internal Grid grTop;
        internal Grid mainMenuGrid;
        internal CxMainMenu m_Menu;
        internal CxImageButton btnRefresh;
        internal CxImageButton btnHistory;
        internal CxImageButton btnFavorites;
        internal CxImageButton btnSiteMap;
        internal TextBlock lbBeta;
        internal WrapPanel wpRightTop;
        internal StackPanel m_pnlWorkspaces;
        internal ComboBox m_cmbWorkspaces;
        internal StackPanel spUser;
        internal TextBlock lbUserName;
        internal TextBlock lbUserNameValue;
        internal StackPanel spSearch;
        internal TextBox tbSearch;
        internal Canvas clickCollector;
        internal Canvas popupItemsHolder;
        internal CxBookmarkList bookmarksList;
        internal CxBookmarkList historyList;
        internal CxSiteMap siteMap;
        internal Canvas hintsCanvas;
        internal CxDialogPlaceHolder dialogPlaceHolder;
        internal Canvas waitSpinnerBack;
        internal Canvas waitSpinnerHolder;
        internal CxWaitSpinner waitSpinner;
        /// <summary>
        /// Set on the first InitializeComponent call, so a second call returns without loading the
        /// XAML again.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Assigned once in the constructor from CxAppContext.Instance; the methods below use
        /// either this field or CxAppContext.Instance directly.
        /// </summary>
        private readonly CxAppContext m_Context = null;
        /// <summary>
        /// Rebuilt on each portal metadata reply; its Favorites and History collections are the
        /// item sources of the two bookmark lists, so marks added or removed here are the ones
        /// those lists show.
        /// </summary>
        private CxEntityMarks m_EntityMarks = null;
        /// <summary>
        /// Holds the mark picked from history or favorites between BeginOpenFrameByEntityMark and
        /// the possibly asynchronous GetEntityMetadataCompleted, which reads its usage id, open
        /// mode and key values.
        /// </summary>
        private CxEntityMark m_SelectedEntityMark;
        /// <summary>
        /// Tag of the workspace item chosen in the combo box, that is the parsed WorkspaceId; read
        /// by ActiveFrame_FrameDataSaved once the active frame has saved.
        /// </summary>
        private object m_ChosenWorkspaceId;
        /// <summary>
        /// Sections of the latest portal reply, kept so the site map can be drawn from them when it
        /// is opened.
        /// </summary>
        private IEnumerable<CxClientSectionMetadata> m_Sections;
        #endregion

        #region Methods
        /// <summary>
        /// The overlay is shown and sized before CreateMap fills it from the stored sections.
        /// </summary>
        private void btnSiteMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ShowSiteMap();
            siteMap.CreateMap(m_Sections);
        }

        /// <summary>
        /// Sizes the map to a third of the page width and 80 pixels less than its height, with the
        /// tree 42 pixels shorter than the map: on a 1200 by 900 page the map is 400 by 820 and its
        /// tree 778 high. The click-catching canvas is shown so a click outside the map closes it,
        /// and the HideAllFrames script call is undone by ShowAllFrames in HideSiteMap.
        /// </summary>
        private void ShowSiteMap()
        {
            HtmlPage.Window.Invoke("HideAllFrames");
            clickCollector.Visibility = Visibility.Visible;
            siteMap.Visibility = Visibility.Visible;
            siteMap.Height = ActualHeight - 80;
            siteMap.Width = ActualWidth / 3;
            siteMap.tree.Height = siteMap.Height - 42;
        }

        private void HideSiteMap()
        {
            HtmlPage.Window.Invoke("ShowAllFrames");
            clickCollector.Visibility = Visibility.Collapsed;
            siteMap.Visibility = Visibility.Collapsed;
        }

        private void siteMap_Close(object sender, EventArgs e)
        {
            HideSiteMap();
        }

        /// <summary>
        /// A section entry just selects its tab. For a tree item in a section other than the
        /// current tab, the node is selected in that section's tree first and the tab switched
        /// afterwards. In the current tab, NodeMouseDown is called directly, which opens the frame
        /// even when the node already is the context's selected node, a case
        /// TreeView_SelectionChanged returns on without opening anything.
        /// </summary>
        private void siteMap_MapItemClicked(object sender, EventArgs e)
        {
            if(siteMap.SelectedMapItem == null)
                return;

            CxClientSectionMetadata section = siteMap.SelectedMapItem as CxClientSectionMetadata;
            if (section != null)
            {
                toolBox.SelectedItem = GetToolBoxItemSectionById(section.Id);
            }

            CxClientTreeItemMetadata item = siteMap.SelectedMapItem as CxClientTreeItemMetadata;
            if (item != null)
            {
                CxClientSectionMetadata parentSection = siteMap.GetParentSection();

                if(toolBox.SelectedItem.SectionId != parentSection.Id){
                    CxToolBoxItem tlbItem = GetToolBoxItemSectionById(parentSection.Id);

                    Node node = tlbItem.TreeView.GetNodeByTreeItemId(item.Id);
                    tlbItem.TreeView.UnselectAll();
                    tlbItem.TreeView.SetSelected(node);
                    if (toolBox.SelectedItem != tlbItem)
                        toolBox.SelectedItem = tlbItem;
                }
                else
                {
                    Node node = toolBox.SelectedItem.TreeView.GetNodeByTreeItemId(item.Id);
                    toolBox.SelectedItem.TreeView.UnselectAll();
                    toolBox.SelectedItem.TreeView.SetSelected(node);
                    NodeMouseDown(node);
                }
            }
            
            HideSiteMap();
        }

        /// <summary>
        /// Returns null when no toolbox item has that section id.
        /// </summary>
        private CxToolBoxItem GetToolBoxItemSectionById(string sectionId)
        { 
            return toolBox.Items.FirstOrDefault(item => item.SectionId == sectionId);
        }

        /// <summary>
        /// The server is pinged before anything else is requested; startup continues in
        /// serverClient_PingCompleted.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            IxAppServerClient serverClient = m_Context.GetServiceClientInstance();
            serverClient.PingCompleted += new EventHandler<PingCompletedEventArgs>(serverClient_PingCompleted);
            serverClient.PingAsync();
        }

        void serverClient_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // On failure, the message is written as Base64 of its UTF-8 bytes into the value
            // attribute of the page element pingErrorMessage, so any characters in it survive as
            // an attribute value; the page script OnSubmit is then invoked.
            if (e.Error != null)
            {
                HtmlElement messageContainer = HtmlPage.Document.GetElementById("pingErrorMessage");
                messageContainer.SetAttribute("value", 
                    System.Convert.ToBase64String(Encoding.UTF8.GetBytes(e.Error.Message)));

                bool showExceptionDetails = false;
                // TryParse leaves the flag false when the setting is missing or is neither true
                // nor false, so the stack trace is written only when the setting explicitly
                // enables it.
                bool.TryParse(CxConfig.Instance["ShowExceptionDetails"], out showExceptionDetails);
                if (showExceptionDetails)
                {
                    HtmlElement stackTraceContainer = HtmlPage.Document.GetElementById("pingErrorStackTrace");
                    stackTraceContainer.SetAttribute("value",
                                                     System.Convert.ToBase64String(
                                                         Encoding.UTF8.GetBytes(e.Error.ToString())));
                }

                string errorservice = CxConfig.Instance["WebservicePingErrorUrl"];
                HtmlPage.Window.Invoke("OnSubmit");
            }
            else
            {
                // call appstarting event
                if (ApplicationStarting != null)
                {
                    // Raised before the portal metadata is requested, so subscribers run before
                    // any section exists.
                    ApplicationStarting(this, EventArgs.Empty);
                }

                // get portal metadata
                CxGetPortalHandler getPortalHandler = new CxGetPortalHandler(GetPortalMetadataCompleted);
                // The reply goes to GetPortalMetadataCompleted; ActiveFrame_FrameDataSaved uses
                // the same handler with the chosen workspace id in place of int.MinValue.
                getPortalHandler.InvokeMethod(m_Context.GetServiceClientInstance(),
                                             new List<object> { int.MinValue }, Guid.NewGuid());
            }
        }

        /// <summary>
        /// Runs at startup and again after each workspace switch, so state from the previous load
        /// is torn down first. Static metadata and assemblies are replaced before the section loop,
        /// so the context's class and assembly tables are already current when section UI providers
        /// are created by class id.
        /// </summary>
        private void GetPortalMetadataCompleted(CxClientPortalMetadata e, Guid contextId)
        {
            m_Sections = e.Sections;

            SaveStaticMetadata(e);
            InitMainMenu();

            foreach(var ui in toolBox.Items)
            {
                // Old trees are detached from TreeView_SelectionChanged and emptied before their
                // items are dropped, so a tree from a previous load can no longer open frames
                // through this page.
                ui.TreeView.tvMain.SelectionChanged -= new TreeEventHandler(TreeView_SelectionChanged);
                ui.TreeView.tvMain.Nodes.Clear();
            }
            toolBox.Items.Clear();
            CxAppContext.Instance.RecentList.Items.Clear();
            CxAppContext.Instance.FrameStack.Items.Clear();

            // load sections
            foreach (CxClientSectionMetadata section in e.Sections)
            {
                CxSectionUiProvider provider;
                // A section without a provider class id uses the context's default provider;
                // otherwise a provider is created from that class id.
                if (string.IsNullOrEmpty(section.UiProviderClassId))
                {
                    provider = m_Context.DefaultSectionUiProvider;
                }
                else
                {
                    provider = (CxSectionUiProvider)CxTypeActivator.CreateInstance(section.UiProviderClassId);
                }

                // Sections without tree items, and sections whose metadata is not visible, get no
                // toolbox item, though their provider is still created.
                if (section.TreeItems.Count > 0)
                {
                    var ctxSection = new CxSection(section);
                    if (ctxSection.SectionMetadata.Visible)
                    {
                        var toolBoxItem = (CxToolBoxItem)provider.GetUiItem(ctxSection);
                        toolBox.AddSection(toolBoxItem, section.Id);

                        toolBoxItem.TreeView.tvMain.SelectionChanged += new TreeEventHandler(TreeView_SelectionChanged);
                        // Hooks the icon, text and button-down events of every node present in
                        // this tree now, at all depths.
                        SetMouseDownInTreeNode(toolBoxItem.TreeView.tvMain.Nodes);
                    }
                }
            }
            // select first tab
            if (toolBox.Items.Count > 0)
            {
                // The first added section becomes the current tab; when no section qualified, no
                // tab is selected.
                toolBox.SelectedItem = toolBox.Items[0];
            }

            UpdateUserName();
            UpdateWorkspacesList();
            UpdateEntityMarksList(e.ClientEntityMarks);
        }

        private void UpdateUserName()
        {
            // A missing user name shows as an empty value next to the fixed label.
            string userName = (m_Context.ApplicationValues["APPLICATION$USERNAME"] != null) ? m_Context.ApplicationValues["APPLICATION$USERNAME"].ToString() : "";
            lbUserName.Text = "User: ";
            lbUserNameValue.Text = userName;
        }

        void UpdateEntityMarksList(CxClientEntityMarks clientEntityMarks)
        {
            // Each favorite gets a handler that asks the server to remove it when IsDeletedChanged
            // fires; the handler is detached again in RemoveBookmarkCompleted and
            // RemoveAllBookmarksCompleted.
            m_EntityMarks = new CxEntityMarks(clientEntityMarks);
            bookmarksList.ItemsSource = m_EntityMarks.Favorites;

            foreach (CxEntityMark favorite in m_EntityMarks.Favorites)
            {
                favorite.IsDeletedChanged += new EventHandler(favorite_IsDeletedChanged);
            }

            historyList.ItemsSource = m_EntityMarks.History;
            // The context receives the same History collection, so when ClearHistoryCompleted
            // clears it, the context's history is cleared too.
            m_Context.History = m_EntityMarks.History;
        }

        /// <summary>
        /// Loads the XAML once and binds each named element to its field; the constructor calls
        /// this before touching any of them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Framework.Silverlight.Client;component/MainPage/CxMainPage.xaml", UriKind.Relative));
            this.beforSpinnerShowShowBorder = ((System.Windows.Media.Animation.Storyboard)(this.FindName("beforSpinnerShowShowBorder")));
            this.spinnerBackShowBorder = ((System.Windows.Media.Animation.Storyboard)(this.FindName("spinnerBackShowBorder")));
            this.spinnerShowBorder = ((System.Windows.Media.Animation.Storyboard)(this.FindName("spinnerShowBorder")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.clmToolBox = ((System.Windows.Controls.ColumnDefinition)(this.FindName("clmToolBox")));
            this.vSplitter = ((System.Windows.Controls.GridSplitter)(this.FindName("vSplitter")));
            this.m_frameHolder = ((Framework.Silverlight.Client.CxFramePlaceHolder)(this.FindName("m_frameHolder")));
            this.grLeft = ((System.Windows.Controls.Grid)(this.FindName("grLeft")));
            this.m_navigCaption = ((Framework.Silverlight.Client.CxDialogTitle)(this.FindName("m_navigCaption")));
            this.m_treePlace = ((System.Windows.Controls.Grid)(this.FindName("m_treePlace")));
            this.treeView = ((Liquid.Tree)(this.FindName("treeView")));
            this.splitter = ((System.Windows.Controls.GridSplitter)(this.FindName("splitter")));
            this.toolBox = ((Framework.Silverlight.Client.CxToolBox)(this.FindName("toolBox")));
            this.sectionList = ((Framework.Silverlight.Client.CxSectionsList)(this.FindName("sectionList")));
            this.m_historyTree = ((Framework.Silverlight.Client.CxHistoryTree)(this.FindName("m_historyTree")));
            this.grSecondRow = ((System.Windows.Controls.Grid)(this.FindName("grSecondRow")));
            this.grTop = ((System.Windows.Controls.Grid)(this.FindName("grTop")));
            this.mainMenuGrid = ((System.Windows.Controls.Grid)(this.FindName("mainMenuGrid")));
            this.m_Menu = ((Framework.Silverlight.Client.CxMainMenu)(this.FindName("m_Menu")));
            this.btnRefresh = ((Framework.Silverlight.Client.CxImageButton)(this.FindName("btnRefresh")));
            this.btnHistory = ((Framework.Silverlight.Client.CxImageButton)(this.FindName("btnHistory")));
            this.btnFavorites = ((Framework.Silverlight.Client.CxImageButton)(this.FindName("btnFavorites")));
            this.btnSiteMap = ((Framework.Silverlight.Client.CxImageButton)(this.FindName("btnSiteMap")));
            this.lbBeta = ((System.Windows.Controls.TextBlock)(this.FindName("lbBeta")));
            this.wpRightTop = ((System.Windows.Controls.WrapPanel)(this.FindName("wpRightTop")));
            this.m_pnlWorkspaces = ((System.Windows.Controls.StackPanel)(this.FindName("m_pnlWorkspaces")));
            this.m_cmbWorkspaces = ((System.Windows.Controls.ComboBox)(this.FindName("m_cmbWorkspaces")));
            this.spUser = ((System.Windows.Controls.StackPanel)(this.FindName("spUser")));
            this.lbUserName = ((System.Windows.Controls.TextBlock)(this.FindName("lbUserName")));
            this.lbUserNameValue = ((System.Windows.Controls.TextBlock)(this.FindName("lbUserNameValue")));
            this.spSearch = ((System.Windows.Controls.StackPanel)(this.FindName("spSearch")));
            this.tbSearch = ((System.Windows.Controls.TextBox)(this.FindName("tbSearch")));
            this.clickCollector = ((System.Windows.Controls.Canvas)(this.FindName("clickCollector")));
            this.popupItemsHolder = ((System.Windows.Controls.Canvas)(this.FindName("popupItemsHolder")));
            this.bookmarksList = ((Framework.Silverlight.Client.CxBookmarkList)(this.FindName("bookmarksList")));
            this.historyList = ((Framework.Silverlight.Client.CxBookmarkList)(this.FindName("historyList")));
            this.siteMap = ((Framework.Silverlight.Client.CxSiteMap)(this.FindName("siteMap")));
            this.hintsCanvas = ((System.Windows.Controls.Canvas)(this.FindName("hintsCanvas")));
            this.dialogPlaceHolder = ((Framework.Silverlight.Client.CxDialogPlaceHolder)(this.FindName("dialogPlaceHolder")));
            this.waitSpinnerBack = ((System.Windows.Controls.Canvas)(this.FindName("waitSpinnerBack")));
            this.waitSpinnerHolder = ((System.Windows.Controls.Canvas)(this.FindName("waitSpinnerHolder")));
            this.waitSpinner = ((Framework.Silverlight.Client.CxWaitSpinner)(this.FindName("waitSpinner")));
        }

        /// <summary>
        /// Stores the chosen workspace and asks the active frame to save; the portal is reloaded
        /// for that workspace only from ActiveFrame_FrameDataSaved, once the save completes. With
        /// no active frame, only the choice is stored.
        /// </summary>
        private void m_cmbWorkspaces_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_cmbWorkspaces.IsDropDownOpen = false;
            m_ChosenWorkspaceId = ((ComboBoxItem)m_cmbWorkspaces.SelectedItem).Tag;

            if (m_Context.FrameStack.ActiveFrame != null)
            {
                m_Context.FrameStack.ActiveFrame.FrameDataSaved += new EventHandler(ActiveFrame_FrameDataSaved);
                m_Context.FrameStack.ActiveFrame.BeginSaveData();
            }
        }

        /// <summary>
        /// Replaces the combo box with a new one each time instead of reusing the old one, then
        /// fills it from the XML table of workspaces available to the user; the panel is collapsed
        /// when that table has no child elements.
        /// </summary>
        private void UpdateWorkspacesList()
        {
            m_pnlWorkspaces.Children.Remove(m_cmbWorkspaces);
            m_cmbWorkspaces = new ComboBox();
            m_cmbWorkspaces.Style = (Style)Application.Current.Resources["ComboBoxStyle"];
            m_cmbWorkspaces.BorderThickness = new Thickness(0);
            m_cmbWorkspaces.VerticalAlignment = VerticalAlignment.Center;
            m_cmbWorkspaces.Height = 24;
            m_pnlWorkspaces.Children.Add(m_cmbWorkspaces);

            var sourceNode = (XElement)m_Context.ApplicationValues["APPLICATION$WORKSPACEAVAILABLEFORUSERTABLE"];
            m_pnlWorkspaces.Visibility = sourceNode.HasElements ? Visibility.Visible : Visibility.Collapsed;

            m_cmbWorkspaces.SelectionChanged -= new SelectionChangedEventHandler(m_cmbWorkspaces_SelectionChanged);

            m_cmbWorkspaces.Items.Clear();
            foreach (XElement dataRow in sourceNode.Nodes())
            {
                var item = new ComboBoxItem();
                item.Content = dataRow.Attribute("Name").Value;
                // Tag holds the parsed integer, and Equals on a boxed int matches only another
                // boxed int of the same value: a current workspace id stored as the int 5 selects
                // the item whose WorkspaceId attribute is 5.
                item.Tag = int.Parse(dataRow.Attribute("WorkspaceId").Value);
                m_cmbWorkspaces.Items.Add(item);
                if (item.Tag.Equals(m_Context.ApplicationValues["APPLICATION$CURRENTWORKSPACEID"]))
                {
                    m_cmbWorkspaces.SelectedItem = item;
                }
            }

            // Subscribed only after the current workspace is selected, so filling the list does
            // not start a save and reload.
            m_cmbWorkspaces.SelectionChanged += new SelectionChangedEventHandler(m_cmbWorkspaces_SelectionChanged);
        }

        /// <summary>
        /// Raised by the context when the available workspaces change; rebuilds the combo box.
        /// </summary>
        private void m_Context_WorkspaceListChanged(object sender, EventArgs e)
        {
            UpdateWorkspacesList();
        }

        private void btnFavorites_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            bookmarksList.Init(CxAppContext.Instance.FrameStack.ActiveFrame);
            ShowFavoritesList();
        }

        /// <summary>
        /// Same sizing as the site map, a third of the page wide and 80 pixels shorter than it: 400
        /// by 820 on a 1200 by 900 page.
        /// </summary>
        private void ShowFavoritesList()
        {
            HtmlPage.Window.Invoke("HideAllFrames");
            clickCollector.Visibility = Visibility.Visible;
            bookmarksList.Visibility = Visibility.Visible;
            bookmarksList.Height = ActualHeight - 80;
            bookmarksList.Width = ActualWidth / 3;
        }

        /// <summary>
        /// Clearing SelectedItem lets the same mark be picked again the next time the list opens;
        /// ShowAllFrames undoes the HideAllFrames call made on showing.
        /// </summary>
        private void HideFavoritesList()
        {
            clickCollector.Visibility = Visibility.Collapsed;
            bookmarksList.Visibility = Visibility.Collapsed;
            bookmarksList.SelectedItem = null;
            HtmlPage.Window.Invoke("ShowAllFrames");
        }

        private void ShowHistoryList()
        {
            HtmlPage.Window.Invoke("HideAllFrames");
            clickCollector.Visibility = Visibility.Visible;
            historyList.Visibility = Visibility.Visible;
            historyList.Height = ActualHeight - 80;
            historyList.Width = ActualWidth / 3;
        }

        private void HideHistoryList()
        {
            clickCollector.Visibility = Visibility.Collapsed;
            historyList.Visibility = Visibility.Collapsed;
            historyList.SelectedItem = null;
            HtmlPage.Window.Invoke("ShowAllFrames");
        }

        private void btnHistory_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ShowHistoryList();
        }

        /// <summary>
        /// Both lists are hidden whichever one is closing; hiding one that is already collapsed
        /// just calls ShowAllFrames once more.
        /// </summary>
        private void HistoryOrFavoritesList_Close(object sender, EventArgs e)
        {
            HideHistoryList();
            HideFavoritesList();
        }

        /// <summary>
        /// The local history is cleared only when the server call succeeded; on error it is left as
        /// it is.
        /// </summary>
        protected virtual void ClearHistoryCompleted(CxModel model, System.Guid contextId)
        {
            if (model.Error == null)
            {
                m_EntityMarks.History.Clear();
            }
        }

        /// <summary>
        /// Asks the server to clear the history; the local list is cleared in
        /// ClearHistoryCompleted.
        /// </summary>
        private void historyList_RemnoveAllItemsClicked(object sender, EventArgs e)
        {
            CxClearHistoryHandler handler = new CxClearHistoryHandler(ClearHistoryCompleted);
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), Guid.NewGuid());
        }

        /// <summary>
        /// The mark is kept in m_SelectedEntityMark and the list selection reset at once; if the
        /// reset raises this handler again, the null check returns there.
        /// </summary>
        private void historyList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (historyList.SelectedItem == null)
                return;

            m_SelectedEntityMark = historyList.SelectedItem;
            historyList.SelectedItem = null;

            BeginOpenFrameByEntityMark();
        }

        /// <summary>
        /// Only frames that allow entity marks can be added; the request carries the entity id, the
        /// primary key values of the frame's last query and the open mode as its enum name.
        /// </summary>
        private void bookmarksList_AddToFavoritesClicked(object sender, EventArgs e)
        {
            CxBaseFrame frame = CxAppContext.Instance.FrameStack.ActiveFrame;
            if (frame == null || !frame.IsEntityMarksAllowed)
                return;

            CxAddToBookmarksHandler handler = new CxAddToBookmarksHandler(AddToFavoritesCompleted);
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(),
                                 new List<object>
                                     {
                                         frame.EntityUsage.EntityMetadata.Id, 
                                         frame.LastQueryParams.PrimaryKeysValues,
                                         Enum.GetName(typeof (NxOpenMode), frame.OpenMode)
                                     }, Guid.NewGuid());
        }

        /// <summary>
        /// For each bookmark the server reports as added, any favorite with the same UniqueId is
        /// removed and the new mark is placed first, so the list keeps one mark per UniqueId with
        /// the newest on top; SingleOrDefault throws if two entries already share that id.
        /// </summary>
        protected virtual void AddToFavoritesCompleted(CxModel model, System.Guid contextId)
        {
            foreach (CxClientEntityMark mark in model.EntityMarks.AddedBookmarkItems)
            {
                var entityMark = new CxEntityMark(mark);
                entityMark.IsDeletedChanged += new EventHandler(favorite_IsDeletedChanged);
                CxEntityMark existMark = m_EntityMarks.Favorites.SingleOrDefault(item => item.UniqueId == mark.UniqueId);
                if (existMark != null)
                {
                    m_EntityMarks.Favorites.Remove(existMark);
                }
                
                m_EntityMarks.Favorites.Insert(0, entityMark);
            }
        }

        /// <summary>
        /// Does nothing when there are no favorites; otherwise the local list is emptied in
        /// RemoveAllBookmarksCompleted.
        /// </summary>
        private void bookmarksList_RemnoveAllItemsClicked(object sender, EventArgs e)
        {
            if (m_EntityMarks.Favorites.Count == 0)
                return;

            CxRemoveAllBookmarksHandler handler = new CxRemoveAllBookmarksHandler(RemoveAllBookmarksCompleted);
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), Guid.NewGuid());
        }

        /// <summary>
        /// On success, each favorite's handler is detached before the list is cleared.
        /// </summary>
        protected virtual void RemoveAllBookmarksCompleted(CxModel model, System.Guid contextId)
        {
            if (model.Error == null)
            {
                foreach (CxEntityMark favorite in m_EntityMarks.Favorites)
                {
                    favorite.IsDeletedChanged -= new EventHandler(favorite_IsDeletedChanged);
                }
                m_EntityMarks.Favorites.Clear();
            }
        }

        /// <summary>
        /// Removes locally each bookmark the server reports as removed, matched by UniqueId; ids
        /// not in the list are skipped.
        /// </summary>
        protected virtual void RemoveBookmarkCompleted(CxModel model, System.Guid contextId)
        {
            if (model.Error == null)
            {
                foreach (CxClientEntityMark removedBookmark in model.EntityMarks.RemovedBookmarkItems)
                {
                    CxEntityMark mark = m_EntityMarks.Favorites.FirstOrDefault(item => item.UniqueId == removedBookmark.UniqueId);
                    if (mark != null)
                    {
                        mark.IsDeletedChanged -= new EventHandler(favorite_IsDeletedChanged);
                        m_EntityMarks.Favorites.Remove(mark);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as historyList_SelectedItemChanged, applied to the favorites list.
        /// </summary>
        private void bookmarksList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (bookmarksList.SelectedItem == null)
                return;

            m_SelectedEntityMark = bookmarksList.SelectedItem;
            bookmarksList.SelectedItem = null;

            BeginOpenFrameByEntityMark();
        }

        /// <summary>
        /// Puts the selected section's tree into the tree area and makes sure it has a selection. A
        /// tree with nodes but no Selected node gets the node flagged IsSelected, searched depth
        /// first, if that node differs from the context's current node; otherwise it gets its first
        /// root node. A tree that already has a Selected node has it cleared and set again.
        /// </summary>
        private void m_toolBox_SelectedSectionChanged(object sender, CxSelectedSectionChangedEventArgs e)
        {
            m_navigCaption.Text = toolBox.SelectedItemText;
            if (toolBox.SelectedItem != null)
            {
                m_Context.SelectedSectionId = (string)toolBox.SelectedItem.Tag;

                m_treePlace.Children.Clear();
                CxTreeView treeView = toolBox.SelectedItem.TreeView;
                m_treePlace.Children.Add(treeView);

                if (treeView.tvMain.Selected == null && treeView.tvMain.Nodes.Count > 0)
                {
                    Node selectedNode = FindSelectedNode(treeView.tvMain.Nodes);
                    if (selectedNode != null && m_Context.SelectedTreeNode != selectedNode)
                    {
                        selectedNode.IsSelected = false;
                        treeView.tvMain.SetSelected(selectedNode);
                    }
                    else
                    {
                        treeView.tvMain.SetSelected(treeView.tvMain.Nodes[0]);
                    }
                }
                else
                {
                    Node prevNode = treeView.tvMain.Selected;
                    treeView.tvMain.Selected = null;
                    treeView.tvMain.SetSelected(prevNode);
                }
            }
        }

        /// <summary>
        /// Depth first and pre-order: a node is checked before its children, and the first flagged
        /// node found is returned, or null when none is flagged.
        /// </summary>
        Node FindSelectedNode(IEnumerable<Node> rootList)
        {
            foreach(Node node in rootList)
            {
                if(node.IsSelected)
                    return node;

                Node innerSelect = FindSelectedNode(node.Nodes);
                if(innerSelect != null)
                    return innerSelect;
            }

            return null;
        }

        /// <summary>
        /// Switches to the section and tree item the context reports. SelectedSectionChanged is
        /// detached while the section changes, so m_toolBox_SelectedSectionChanged does not pick a
        /// node of its own. The tree's SelectionChanged is detached around SetSelected, so
        /// selecting e.TreeItem here does not open a frame through TreeView_SelectionChanged.
        /// </summary>
        private void m_context_NavigationChanged(object sender, CxNavigationChangedEventArgs e)
        {
            toolBox.SelectedSectionChanged -= new DxSelectedSectionChangedHandler(m_toolBox_SelectedSectionChanged);

            toolBox.SelectedSectionId = e.SectionId;
            m_Context.SelectedSectionId = (string)toolBox.SelectedItem.Tag;

            m_treePlace.Children.Clear();
            var treeView = toolBox.SelectedItem.TreeView;
            m_treePlace.Children.Add(treeView);

            toolBox.SelectedSectionChanged += new DxSelectedSectionChangedHandler(m_toolBox_SelectedSectionChanged);

            toolBox.SelectedItem.TreeView.tvMain.SelectionChanged -= new TreeEventHandler(TreeView_SelectionChanged);
            toolBox.SelectedItem.TreeView.tvMain.SetSelected(e.TreeItem);
            e.TreeItem.ExpandOut();
            toolBox.SelectedItem.TreeView.tvMain.SelectionChanged += new TreeEventHandler(TreeView_SelectionChanged);
        }

        /// <summary>
        /// Recurses through every level; nodes added to a tree after this call are not hooked.
        /// </summary>
        private void SetMouseDownInTreeNode(IEnumerable<Node> rootNodes)
        {
            foreach (var node in rootNodes)
            {
                node.NodeIconMouseDown += new MouseEventHandler(node_NodeIconMouseDown);
                node.NodeTextMouseDown += new EventHandler(node_NodeTextMouseDown);
                node.MouseLeftButtonDown += new MouseButtonEventHandler(node_MouseLeftButtonDown);

                SetMouseDownInTreeNode(node.Nodes);
            }
        }

        private void node_NodeTextMouseDown(object sender, EventArgs e)
        {
            NodeMouseDown((Node)sender);
        }

        /// <summary>
        /// An icon click flags the node as selected, whereas a text click does not; both open the
        /// node's frame through NodeMouseDown.
        /// </summary>
        void node_NodeIconMouseDown(object sender, MouseEventArgs e)
        {
            Node node = (Node)sender;
            node.IsSelected = true;

            NodeMouseDown(node);
        }

        /// <summary>
        /// Sets the context's node and opens its frame without comparing it with the previous node,
        /// unlike TreeView_SelectionChanged.
        /// </summary>
        void NodeMouseDown(Node node)
        {
            m_Context.SelectedTreeNode = node;
            OpenFrameBySelectedTreeNode((CxTreeItem)m_Context.SelectedTreeNode.Tag);
        }

        /// <summary>
        /// Marking the button-down as handled stops it from routing further up from the node to
        /// parent elements.
        /// </summary>
        void node_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Sends a remove request for the mark's UniqueId; the favorites list itself is updated in
        /// RemoveBookmarkCompleted.
        /// </summary>
        void favorite_IsDeletedChanged(object sender, EventArgs e)
        {
            CxEntityMark mark = (CxEntityMark)sender;

            CxRemoveBookmarkHandler handler = new CxRemoveBookmarkHandler(RemoveBookmarkCompleted);
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<object> { mark.UniqueId }, Guid.NewGuid());
        }

        /// <summary>
        /// Handles the save started in m_cmbWorkspaces_SelectionChanged; the handler is detached
        /// first, so later saves of this frame do not reload the portal again.
        /// </summary>
        void ActiveFrame_FrameDataSaved(object sender, EventArgs e)
        {
            var frame = (CxBaseFrame)sender;
            frame.FrameDataSaved -= new EventHandler(ActiveFrame_FrameDataSaved);
            m_Context.FrameContainer.UnloadFrame(frame);

            CxGetPortalHandler getPortalHandler = new CxGetPortalHandler(GetPortalMetadataCompleted);
            // Reloads the portal for the workspace chosen in the combo box, whose item Tag, the
            // parsed WorkspaceId, was kept when it was chosen: a reply during the save may rebuild
            // the combo box. This runs only after the active frame has saved its data and been
            // unloaded, so no unsaved edits are lost when the sections are rebuilt.
            getPortalHandler.InvokeMethod(m_Context.GetServiceClientInstance(),
                                         new List<object> { m_ChosenWorkspaceId },
                                         Guid.NewGuid());
        }

        /// <summary>
        /// Opens the frame for a newly selected tree node; selecting the node the context already
        /// holds does nothing.
        /// </summary>
        void TreeView_SelectionChanged(object sender, TreeEventArgs e)
        {
            // disallow deselect or selecting root node of closed section
            if (e.Target == null)
                return;

            if (m_Context.SelectedTreeNode == e.Target)
                return;

            m_Context.SelectedTreeNode = e.Target;

            OpenFrameBySelectedTreeNode((CxTreeItem)e.Target.Tag);
        }

        /// <summary>
        /// Entity id only gives a grid frame for that entity, opened with Autodetect. Frame class
        /// only gives an instance of that class with no InitFrame call. Both give an instance of
        /// the class initialised with the entity and Autodetect. Neither throws
        /// ExApplicationException naming the tree item id. In each case the frame is marked as root
        /// before CxTreeClickNavigation shows it.
        /// </summary>
        void OpenFrameBySelectedTreeNode(CxTreeItem selectedTreeItem)
        {
            string entityUsageId = selectedTreeItem.TreeItemMetadata.EntityMetadataId;
            string frameId = selectedTreeItem.TreeItemMetadata.FrameClassId;
            CxBaseFrame frame = null;

            if (!string.IsNullOrEmpty(entityUsageId) && string.IsNullOrEmpty(frameId))
            {
                CxGridFrame gridFrame = new CxGridFrame();
                CxFrameData data = new CxFrameData();
                data.EntityUsageId = selectedTreeItem.TreeItemMetadata.EntityMetadataId;
                data.OpenMode = NxOpenMode.Autodetect;
                gridFrame.InitFrame(data);
                gridFrame.IsRoot = true;
                frame = gridFrame;
            }

            if (string.IsNullOrEmpty(entityUsageId) && !string.IsNullOrEmpty(frameId))
            {
                var activatedFrame = (CxBaseFrame)CxTypeActivator.CreateInstance(frameId);
                activatedFrame.IsRoot = true;
                frame = activatedFrame;
            }

            if (!string.IsNullOrEmpty(entityUsageId) && !string.IsNullOrEmpty(frameId))
            {
                var activatedFrame = (CxBaseFrame)CxTypeActivator.CreateInstance(frameId);
                CxFrameData data = new CxFrameData();
                data.EntityUsageId = entityUsageId;
                data.OpenMode = NxOpenMode.Autodetect;
                activatedFrame.InitFrame(data);
                activatedFrame.IsRoot = true;
                frame = activatedFrame;
            }

            if (frame == null)
            {
                throw new  ExApplicationException("Frame class is not defined for tree item '{0}'.", selectedTreeItem.TreeItemMetadata.Id);
            }

            var clickNavigation = new CxTreeClickNavigation();
            clickNavigation.BeginFrameShowing(frame);
        }

        /// <summary>
        /// Uses the entity usage cached in the context when present and otherwise fetches the
        /// entity metadata from the server; both paths continue in GetEntityMetadataCompleted.
        /// </summary>
        void BeginOpenFrameByEntityMark()
        {
            if (m_Context.EntityUsages[m_SelectedEntityMark.EntityUsageId] == null)
            {
                CxGetEntityMetadataHandler handler = new CxGetEntityMetadataHandler(GetEntityMetadataCompleted);
                handler.InvokeMethod(m_Context.GetServiceClientInstance(), 
                    new List<object> { m_SelectedEntityMark.EntityUsageId }, Guid.NewGuid());
            }
            else
            {
                GetEntityMetadataCompleted(m_Context.EntityUsages[m_SelectedEntityMark.EntityUsageId].EntityMetadata, Guid.NewGuid());
            }
        }

        void GetEntityMetadataCompleted(CxClientEntityMetadata metadata, System.Guid contextId)
        {
            // Without metadata there is no frame to open.
            if (metadata == null)
                return;

            // Caches a usage built from fetched metadata, so later marks of the same entity skip
            // the server call.
            if (m_Context.EntityUsages[metadata.Id] == null)
            {
                var entityUsage = new CxEntityUsage(metadata);
                m_Context.EntityUsages[metadata.Id] = entityUsage;
            }

            CxEntityUsage usage = m_Context.EntityUsages[metadata.Id];
            // load primary keys before navigation to details
            var frame = CxTypeActivator.GetDetailsFrame(usage.EntityMetadata.EditFrameId);
            frame.IsCreatedByEntityMark = true;
            CxFrameData data = new CxFrameData();
            data.EntityUsageId = usage.EntityMetadata.Id;
            data.OpenMode = m_SelectedEntityMark.OpenMode;
            frame.InitFrame(data);
            CxQueryParams queryParams = new CxQueryParams();
            queryParams.PrimaryKeysValues = new Dictionary<string, object>();
            // The index counts every attribute, key or not, so each key's value is read at that
            // attribute's position: with attributes Id as key, Name, and Code as key, the keys
            // take PrimaryKeyValues[0] and PrimaryKeyValues[2].
            int index = 0;
            foreach (CxClientAttributeMetadata attribute in metadata.Attributes.Values)
            {
                if (attribute.PrimaryKey)
                {
                    queryParams.PrimaryKeysValues.Add(attribute.Id, m_SelectedEntityMark.PrimaryKeyValues[index]);
                }
                index++;
            }
            frame.LastQueryParams = queryParams;

            var clickNavigation = new CxEntityMarkClickNavigation();
            // The overlays are closed only when the navigation reports completion.
            clickNavigation.NavigationComplete += new EventHandler(navigation_NavigationComplete);
            clickNavigation.BeginFrameShowing(frame);
        }

        /// <summary>
        /// Detaches itself from the finished navigation, then closes both overlays.
        /// </summary>
        void navigation_NavigationComplete(object sender, EventArgs e)
        {
            var clickNavigation = (CxEntityMarkClickNavigation)sender;
            clickNavigation.NavigationComplete -= new EventHandler(navigation_NavigationComplete);

            HideFavoritesList();
            HideHistoryList();
        }

        /// <summary>
        /// Fills the root with the backdrop and places the spinner 100 pixels up and left of
        /// centre: with a 1000 by 800 root and a 100 by 100 spinner, Top is 400 - 50 - 100 = 250
        /// and Left is 500 - 50 - 100 = 350.
        /// </summary>
        void CalculatesSpinner()
        {
            waitSpinnerBack.Width = LayoutRoot.ActualWidth;
            waitSpinnerBack.Height = LayoutRoot.ActualHeight;

            waitSpinner.SetValue(Canvas.TopProperty, waitSpinnerBack.Height / 2 - waitSpinner.ActualHeight / 2 - 100);
            waitSpinner.SetValue(Canvas.LeftProperty, waitSpinnerBack.Width / 2 - waitSpinner.ActualWidth / 2 - 100);
        }

        /// <summary>
        /// Stops the spinner and all three storyboards, so the next ShowWaitingControl plays them
        /// from the beginning.
        /// </summary>
        public void HideWaitingControl()
        {
            waitSpinner.Stop();
            waitSpinnerBack.Visibility = Visibility.Collapsed;
            waitSpinner.Visibility = Visibility.Collapsed;
            spinnerBackShowBorder.Stop();
            spinnerShowBorder.Stop();
            beforSpinnerShowShowBorder.Stop();
        }

        /// <summary>
        /// Only the first storyboard starts here; the other two start when it completes.
        /// </summary>
        public void ShowWaitingControl()
        {
            waitSpinnerBack.Visibility = Visibility.Visible;
            waitSpinner.Visibility = Visibility.Visible;
            waitSpinner.Start();
            beforSpinnerShowShowBorder.Begin();
        }

        /// <summary>
        /// Stopping before Begin restarts both storyboards from the start, even if they are still
        /// running.
        /// </summary>
        void beforSpinnerShowShowBorder_Completed(object sender, EventArgs e)
        {
            spinnerBackShowBorder.Stop();
            spinnerShowBorder.Stop();
            spinnerBackShowBorder.Begin();
            spinnerShowBorder.Begin();
        }

        public event EventHandler CancelWaiting;

        /// <summary>
        /// Subscribers to CancelWaiting are notified before the control is hidden.
        /// </summary>
        void waitSpinner_Cancel(object sender, EventArgs e)
        {
            if (CancelWaiting != null)
            {
                CancelWaiting(this, EventArgs.Empty);
            }

            HideWaitingControl();
        }
        
        public event EventHandler ApplicationStarting;

        /// <summary>
        /// InitializeComponent must run first, since every field used below is assigned there. The
        /// page then registers with the context as dispatcher owner, frame holder, root dialog
        /// container, hints canvas and waiting control; startup continues in Page_Loaded.
        /// </summary>
        public CxMainPage()
        {
            InitializeComponent();

            dialogPlaceHolder.RootUi = this;
            m_Context = CxAppContext.Instance;
            m_Context.UiThreadDispatcher = Dispatcher;
            m_Context.NavigationChanged += new DxNavigationChanged(m_context_NavigationChanged);
            m_Context.WorkspaceListChanged += new EventHandler(m_Context_WorkspaceListChanged);

            CxAppContext.Instance.FrameContainer = m_frameHolder;
            CxAppContext.Instance.RootDialogContainer = dialogPlaceHolder;

            toolBox.SelectedSectionChanged += new DxSelectedSectionChangedHandler(m_toolBox_SelectedSectionChanged);
            this.Loaded += new RoutedEventHandler(Page_Loaded);

            toolBox.DataContext = m_Context;
            m_historyTree.DataContext = m_Context;

            m_Context.HintsCanvas = hintsCanvas;
            m_Context.RootWaitingControl = this;
        }

        /// <summary>
        /// Recomputes the toolbox column and the spinner position whenever the page resizes.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            MeasureSplitter();
            
            CalculatesSpinner();
        }

        /// <summary>
        /// On a 1000-pixel-wide page the toolbox column becomes 180 wide with a maximum of 950;
        /// because Width is reset on each resize, a width set by dragging the splitter does not
        /// survive a resize.
        /// </summary>
        private void MeasureSplitter()
        {
            clmToolBox.Width = new GridLength(ActualWidth * 18 / 100);
            clmToolBox.MaxWidth = ActualWidth * 95 / 100;
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            MeasureSplitter();
        }
        /// <summary>
        /// Replaces the context's static row sources and its assembly, class, layout and image
        /// tables with the portal's; each is cleared first so ids from a previous load do not
        /// remain. A null portal leaves them all unchanged.
        /// </summary>
        private void SaveStaticMetadata(CxClientPortalMetadata portal)
        {
            if (portal == null)
            {
                return;
            }

            m_Context.StaticRowSources.Clear();
            m_Context.StaticRowSources.AddRange(portal.StaticRowsources);

            m_Context.AssembliesMetadata.Clear();
            foreach (CxClientAssemblyMetadata asm in portal.Assemblies)
            {
                m_Context.AssembliesMetadata.Add(asm.Id, asm);
            }

            m_Context.ClassesMetadata.Clear();
            foreach (CxClientClassMetadata cls in portal.Classes)
            {
                m_Context.ClassesMetadata.Add(cls.Id, cls);
            }

            m_Context.LayoutMetadata.Clear();
            foreach (CxLayoutElement managedFrame in portal.Frames)
            {
                m_Context.LayoutMetadata.Add(managedFrame.Id, managedFrame);
            }

            m_Context.ImagesMetadata.Clear();
            foreach (CxClientImageMetadata image in portal.Images)
            {
                m_Context.ImagesMetadata.Add(image.Id, image);
            }
            

            // The main assembly is registered again under its fixed key after the clear; then each
            // downloaded byte array is loaded through AssemblyPart and stored under its key.
            CxAppContext.Instance.Assemblies.Clear();
            CxAppContext.Instance.Assemblies["APP.SILVERLIGHT.CLIENT"] = CxAppContext.Instance.MainAssembly;
            foreach (KeyValuePair<string, byte[]> kvp in portal.AssembliesData)
            {
                using (var stream = new MemoryStream())
                {
                    stream.Write(kvp.Value, 0, kvp.Value.Length);
                    // Loaded from its start, not from where the write ended.
                    stream.Position = 0;
                    var part = new AssemblyPart();
                    var asm = part.Load(stream);
                    CxAppContext.Instance.Assemblies.Add(kvp.Key, asm);
                }
            }
        }

        /// <summary>
        /// Global Search works as placeholder text: it is removed, with black text, on focus, and
        /// restored in light gray when the box is left empty or holds only whitespace.
        /// </summary>
        private void tbSearch_GotFocus(object sender, RoutedEventArgs e)
        {
            if (tbSearch.Text == "Global Search")
            {
                tbSearch.Text = string.Empty;
                tbSearch.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        private void tbSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbSearch.Text.Trim()))
            {
                tbSearch.Text = "Global Search";
                tbSearch.Foreground = new SolidColorBrush(Colors.LightGray);
            }

        }

        /// <summary>
        /// The four toolbar images come from the default image provider by numeric key; the
        /// provider is created from its class id on every portal reload.
        /// </summary>
        private void InitMainMenu()
        {
            IxImageProvider provider = (IxImageProvider)CxTypeActivator.CreateInstance(m_Context.DefaultImageProviderClassId);
            btnRefresh.Image.Source = new BitmapImage(new Uri(provider[701], UriKind.RelativeOrAbsolute));
            btnHistory.Image.Source = new BitmapImage(new Uri(provider[702], UriKind.RelativeOrAbsolute));
            btnFavorites.Image.Source = new BitmapImage(new Uri(provider[703], UriKind.RelativeOrAbsolute));
            btnSiteMap.Image.Source = new BitmapImage(new Uri(provider[704], UriKind.RelativeOrAbsolute));
        }

        private void btnRefresh_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_Context.RefreshActiveFrame();
        }

        private void CxGlassButton_Click(object sender, EventArgs e)
        {
            m_Menu.Show();
        }

        /// <summary>
        /// A click anywhere on the page closes the main menu unless a dialog is loaded.
        /// </summary>
        private void MainPage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!dialogPlaceHolder.DialogLoaded)
            {
                m_Menu.Hide();
            }
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                throw new ExUnderConstructionException();
            }
        }

        /// <summary>
        /// On leaving the control, cancels the drag of every Thumb in the visual tree, so a drag in
        /// progress does not continue once the pointer is outside.
        /// </summary>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            CancelScrollingDrag(this);
        }
        /// <summary>
        /// Descends into every element except Thumbs, whose own children are not searched.
        /// </summary>
        private void CancelScrollingDrag(DependencyObject root)
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(root);
            for (int index = 0; index < childrenCount; index++)
            {
                var child = VisualTreeHelper.GetChild(root, index);
                var thumb = child as System.Windows.Controls.Primitives.Thumb;
                if (thumb != null)
                {
                    thumb.CancelDrag();
                }
                else
                {
                    CancelScrollingDrag(child);
                }
            }
        }

        /// <summary>
        /// The HideAllFrames script function is called while the splitter is pressed, and
        /// ShowAllFrames is called on release.
        /// </summary>
        private void vSplitter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Invoke("HideAllFrames");
        }

        private void vSplitter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HtmlPage.Window.Invoke("ShowAllFrames");
        }
        /// <summary>
        /// Hints are removed whenever a popup dialog loads.
        /// </summary>
        private void dialogPlaceHolder_PopupDialogLoaded(object sender, EventArgs e)
        {
            hintsCanvas.Children.Clear();
        }

        /// <summary>
        /// The click-catching canvas closes every overlay at once, whichever one is open.
        /// </summary>
        private void clickCollector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideFavoritesList();
            HideHistoryList();
            HideSiteMap();
        }
        #endregion
        private void btnLogout_MouseLeftDown(object sender, MouseButtonEventArgs e)
        {
            CxAppContext.Instance.Logout();
        }
    }
}
