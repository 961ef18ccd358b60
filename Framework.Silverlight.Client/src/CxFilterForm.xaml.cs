using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Filter form of a grid frame: one CxFilterEditor per filter item, the general items in
    /// m_expGeneral and the advanced ones in m_expAdvanced. Search applies what the items hold by
    /// refreshing the frame from its first page.
    /// </summary>
    public partial class CxFilterForm : UserControl
    {
        private CxBaseFrame m_frame;
        private readonly List<CxFilterEditor> m_editors = new List<CxFilterEditor>();

        public CxFilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every load of the frame, so the editors are built anew each time. Values and
        /// chosen operations are kept in the filter items and so survive the rebuild.
        /// </summary>
        public void Initialize(CxFilterEntity filterEntity, CxBaseFrame frame)
        {
            m_frame = frame;
            m_editors.Clear();
            FillPanel(m_grdGeneral, filterEntity.GeneralItems);
            FillPanel(m_grdAdvanced, filterEntity.AdvancedItems);
            m_expGeneral.Visibility = filterEntity.GeneralItems.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            m_expAdvanced.Visibility = filterEntity.AdvancedItems.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// One grid row per item: the item's caption in column 0 and its editor in column 1.
        /// </summary>
        private void FillPanel(Grid panel, List<CxFilterItem> items)
        {
            panel.Children.Clear();
            panel.RowDefinitions.Clear();
            foreach (CxFilterItem item in items)
            {
                panel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) });
                int row = panel.RowDefinitions.Count - 1;

                TextBlock label = new TextBlock
                {
                    Text = item.Text,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(0, 2, 10, 2)
                };
                label.SetValue(Grid.RowProperty, row);
                panel.Children.Add(label);

                CxFilterEditor editor = new CxFilterEditor { Margin = new Thickness(0, 2, 0, 2) };
                editor.SetValue(Grid.RowProperty, row);
                editor.SetValue(Grid.ColumnProperty, 1);
                panel.Children.Add(editor);
                editor.Initialize(item, m_frame);
                m_editors.Add(editor);
            }
        }

        public void SetSearchResultCount(int resultCount)
        {
            m_txtResultCount.Text = string.Format("Found: {0}", resultCount);
        }

        /// <summary>
        /// The frame rebuilds its query from the filter items on Refresh; a grid frame goes back
        /// to page 1 first, since the old page may not exist in the new result.
        /// </summary>
        private void m_btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CxGridFrame gridFrame = m_frame as CxGridFrame;
            if (gridFrame != null)
                gridFrame.ResetCurrentPageIndex();
            m_frame.Refresh();
        }

        private void m_btnReset_Click(object sender, RoutedEventArgs e)
        {
            foreach (CxFilterEditor editor in m_editors)
            {
                editor.ResetFilter();
            }
        }
    }
}
