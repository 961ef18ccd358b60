namespace Framework.Silverlight.Client
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Framework.Silverlight.Client.AppServer;

    /// <summary>
    /// Auto layout frame
    /// </summary>
    public class CxAutoLayoutFrame : CxBaseDetailsFrame
    {
        /// <summary>
        /// Id of object to store laoyout state
        /// </summary>
        protected const string ROOT_LAYOUT_ELEMENT_STATE = "{2A7C51B2-5478-45c5-B367-821912F1D6D0}";
        /// <summary>
        /// Id of object to store tab control state
        /// </summary>
        protected const string TAB_CONTROL_STATE = "{2B00E047-6A8D-489f-A120-54D7E3A8F9C5}";

        /// <summary>
        /// Holds frm layout instance
        /// </summary>
        private CxLayoutElement m_Layout;
        /// <summary>
        /// Holds is disposed
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// collections of tab control instances
        /// </summary>
        private List<TabControl> m_TabControls = new List<TabControl>();

        /// <summary>
        /// Child frame collection
        /// </summary>
        private List<CxBaseFrame> m_ChilfFames = new List<CxBaseFrame>();

        /// <summary>
        /// Constructor
        /// </summary>
        public CxAutoLayoutFrame()
        {
            MinWidth = 600;
            MinHeight = 400;
        }

        /// <summary>
        /// Creates frame layout with elements defined
        /// </summary>
        private void CreateLayuout()
        {
            // The grid and tab list are rebuilt from scratch, so earlier tab controls are dropped
            // before the builder registers new ones.
            m_RootGrid.Children.Clear();
            m_RootGrid.Background = (Brush)Application.Current.Resources["EmptyAreaBackBrush"];
            TabControls.Clear();

            CreateFrameButtons();

            CxFrameBuilder frameBuilder = new CxFrameBuilder(this);
            FrameworkElement root = frameBuilder.GetUiElement(m_Layout, EntityUsage, CurrentEntity, OpenMode);
            root.SetValue(Grid.RowProperty, 0);
            m_RootGrid.Children.Add(root);

            // Tab state is restored after the builder has created the tab controls it applies to.
            FramePersistanceInfo.Restore(this, m_TabControls, TAB_CONTROL_STATE);
        }

        /// <summary>
        /// Gets layout definition
        /// </summary>
        public CxLayoutElement Layout
        {
            get { return m_Layout; }
            set { m_Layout = value; }
        }

        /// <summary>
        /// Show frame with data
        /// </summary>
        protected override void ShowWithData()
        {
            // Assumes at least one loaded entity; the first becomes the one shown.
            CurrentEntity = Data.Entities[0];
            if (Layout == null)
            {
                // Stored layout and tab state are restored only when no layout was assigned
                // beforehand.
                FramePersistanceInfo.Restore(this, Layout, ROOT_LAYOUT_ELEMENT_STATE);
                FramePersistanceInfo.Restore(this, m_TabControls, TAB_CONTROL_STATE);
            }
            CreateLayuout();
            base.ShowWithData();
        }

        /// <summary>
        /// Creates entity list
        /// </summary>
        /// <param name="model">Model containing entities</param>
        /// <returns>Entity list instance</returns>
        protected override CxEntityList CreateEntityList(CxModel model)
        {
            return EntityUsage.CreateEntityList(model, NxAttributesOrder.DetailsViewOrder);
        }

        /// <summary>
        /// Stores frame state
        /// </summary>
        public override void SaveState()
        {
            // Layout and tab state are saved under fixed keys so RestoreState can find them again.
            base.SaveState();
            FramePersistanceInfo.Save(this, Layout, ROOT_LAYOUT_ELEMENT_STATE);
            FramePersistanceInfo.Save(this, m_TabControls, TAB_CONTROL_STATE);
        }

        /// <summary>
        /// Restore frame state
        /// </summary>
        protected override void RestoreState()
        {
            base.RestoreState();
            FramePersistanceInfo.Restore(this, Layout, ROOT_LAYOUT_ELEMENT_STATE);
            FramePersistanceInfo.Restore(this, m_TabControls, TAB_CONTROL_STATE);
        }

        /// <summary>
        /// Show frame without data
        /// </summary>
        protected override void ShowWithoutData()
        {
            TextBlock noDataTextBlock = new TextBlock();
            noDataTextBlock.HorizontalAlignment = HorizontalAlignment.Center;
            noDataTextBlock.VerticalAlignment = VerticalAlignment.Center;
            noDataTextBlock.Text = "There is no data to view.";
            this.m_RootGrid.Children.Add(noDataTextBlock);
        }

        /// <summary>
        /// Gets TabControl collection
        /// </summary>
        public List<TabControl> TabControls
        {
            get { return m_TabControls; }
        }

        /// <summary>
        /// Gets child frame collection
        /// </summary>
        public List<CxBaseFrame> ChilfFames
        {
            get { return m_ChilfFames; }
        }

        /// <summary>
        /// Releases resources that are helding by object
        /// </summary>
        public override void Dispose()
        {
            if (!m_IsDisposed)
            {
                // The base frame is disposed first, then the layout visuals; child frames are
                // disposed last.
                base.Dispose();
                m_Layout = null;
                m_TabControls.Clear();
                m_TabControls = null;
                this.m_RootGrid.Children.Clear();
                // Assumes the root grid sits directly inside a ScrollViewer; anything else throws
                // here.
                ScrollViewer scrollViewer = (ScrollViewer)this.m_RootGrid.Parent;
                scrollViewer.Content = null;
                this.LayoutRoot.Children.Clear();
                foreach (CxBaseFrame baseFrame in m_ChilfFames)
                {
                    baseFrame.Dispose();
                }
                this.ChilfFames.Clear();
                m_IsDisposed = true;
            }
        }
    }
}
