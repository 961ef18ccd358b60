/*
 * Wraps a TabControl, exposing its items; selecting a tab whose content is a CxTabContent makes
 * that content load its inner frames.
 */
using System.Windows.Controls;
using System.Windows;

namespace Framework.Silverlight.Client
{
    public partial class CxTabControl : UserControl
    {
        public CxTabControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every selection, so the same tab's frames may be loaded repeatedly; other
        /// content and an empty selection are ignored.
        /// </summary>
        private void m_tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabItem selItem = m_tabControl.SelectedItem as TabItem;
            if (selItem != null)
            {
                CxTabContent tabContent = selItem.Content as CxTabContent;
                if (tabContent != null)
                {
                    tabContent.LoadInnerFrames();
                }
            }
        }

        #region Public Properties

        public ItemCollection Items
        {
            get { return m_tabControl.Items; }
        }

        #endregion
    }
}
