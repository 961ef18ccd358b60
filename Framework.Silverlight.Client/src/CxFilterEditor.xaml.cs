/*
 * Edits one filter condition: a combo of operations plus up to two value editors bound to the
 * filter item's Value1 and Value2. Initialize must run first. It lists the allowed operations,
 * picks the starting one, writes it back to the item and builds the editors. Each later operation
 * change rebuilds the editors through InitializeInternal, with the frame's edit controller
 * supplying each editor. ResetFilter returns the values, the combo editors and the operation to
 * their defaults.
 */
namespace Framework.Silverlight.Client {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public partial class CxFilterEditor : UserControl {
        private CxFilterItem m_filterItem;
        private CxBaseFrame m_frame;
        private int m_valuesCount;

        public CxFilterEditor() {
            InitializeComponent();
        }

        public CxFilterItem FilterItem {
            get {
                return m_filterItem;
            }
        }

        public int ValuesCount {
            get {
                return m_valuesCount;
            }
        }

        public void Initialize(CxFilterItem filterItem, CxBaseFrame frame) {
            m_filterItem = filterItem;
            m_frame = frame;
            // None is never offered as a choice.
            foreach (NxFilterOperation op in filterItem.Operations) {
                if (op == NxFilterOperation.None)
                    continue;
                ComboBoxItem item = new ComboBoxItem();
                item.Content = CxEditController.GetFilterOperationText(op);
                item.Tag = op;
                m_cmbOperation.Items.Add(item);
            }
            // Choice order: the default operation when nothing is selected yet, otherwise the
            // previously selected operation, otherwise the first item. If the wanted operation is
            // not among the items, nothing gets selected.
            if (filterItem.DefaultOperation != NxFilterOperation.None && filterItem.SelectedOperation == NxFilterOperation.None) {
                foreach (ComboBoxItem item in m_cmbOperation.Items) {
                    if ((NxFilterOperation)item.Tag == filterItem.DefaultOperation) {
                        m_cmbOperation.SelectedItem = item;
                    }
                }
            } else {
                if (filterItem.SelectedOperation != NxFilterOperation.None) {
                    foreach (ComboBoxItem item in m_cmbOperation.Items) {
                        if ((NxFilterOperation)item.Tag == filterItem.SelectedOperation) {
                            m_cmbOperation.SelectedItem = item;
                        }
                    }
                } else if (m_cmbOperation.SelectedItem == null && m_cmbOperation.Items.Count > 0) {
                    m_cmbOperation.SelectedItem = m_cmbOperation.Items[0];
                }
            }

            if (m_cmbOperation.SelectedItem != null)
                m_filterItem.SelectedOperation = (NxFilterOperation)((ComboBoxItem)m_cmbOperation.SelectedItem).Tag;

            // Subscribed only after the initial selection, so the setup above triggers no rebuild.
            // InitializeInternal is called once explicitly instead.
            m_cmbOperation.SelectionChanged += new SelectionChangedEventHandler(m_cmbOperation_SelectionChanged);

            InitializeInternal();
        }

        /// <summary>
        /// Only null and the empty string count as empty. 0, false and whitespace do not.
        /// </summary>
        private bool IsValueEmpty(object filterValue) {
            if (filterValue == null)
                return true;
            if (filterValue is string && (string)filterValue == string.Empty)
                return true;

            return false;
        }

        /// <summary>
        /// With no selected operation, the previous count is kept, starting from 0. Empty values
        /// are filled from their defaults before binding. Example: an operation with a count of 2
        /// gives two editors, bound TwoWay to Value1 and Value2, in columns 0 and 1.
        /// </summary>
        private void InitializeInternal() {
            if (m_cmbOperation.SelectedItem != null) {
                m_valuesCount = CxEditController.GetFilterOperationValueCount((NxFilterOperation)((ComboBoxItem)m_cmbOperation.SelectedItem).Tag);
            }
            m_grdEdit.Children.Clear();
            for (int i = 0; i < m_valuesCount; i++) {
                if (i == 0 && IsValueEmpty(m_filterItem.Value1)) {
                    m_filterItem.Value1 = m_filterItem.DefaultValue1;
                }
                if (i == 1 && IsValueEmpty(m_filterItem.Value2)) {
                    m_filterItem.Value2 = m_filterItem.DefaultValue2;
                }

                Binding binding = new Binding();
                binding.Mode = BindingMode.TwoWay;
                binding.Path = new PropertyPath("Value" + (i + 1));

                FrameworkElement control = m_frame.EditController.CreateFilterEditor(m_filterItem.Id, binding);
                control.DataContext = m_filterItem;
                InsertControl(control, i);

                CxFilterComboBox ctrlCombo = control as CxFilterComboBox;
                // Combo editors are given their own value explicitly: Value1 to the first editor,
                // Value2 to the second.
                object value = i == 0 ? m_filterItem.Value1 : m_filterItem.Value2;
                if (ctrlCombo != null && !IsValueEmpty(value)) {
                    ctrlCombo.SelectedValue = value;
                }
            }
        }

        /// <summary>
        /// Index 0 also collapses the second column to Auto, so a single editor takes the full
        /// width. Index 1 reopens that column as a star column. Any other index adds nothing.
        /// </summary>
        private void InsertControl(FrameworkElement control, int index) {
            if (index == 0) {
                m_clmFirstVal.Width = new GridLength(1, GridUnitType.Star);
                control.SetValue(Grid.ColumnProperty, 0);
                control.Margin = new Thickness(5, 0, 15, 0);
                m_grdEdit.Children.Add(control);
                m_clmSecondVal.Width = new GridLength(0, GridUnitType.Auto);
            }
            if (index == 1) {
                m_clmSecondVal.Width = new GridLength(1, GridUnitType.Star);
                control.SetValue(Grid.ColumnProperty, 1);
                control.Margin = new Thickness(5, 0, 15, 0);
                m_grdEdit.Children.Add(control);
            }
        }

        /// <summary>
        /// The editors are rebuilt before SelectedOperation is updated, so during the rebuild the
        /// item still holds the previous operation.
        /// </summary>
        private void m_cmbOperation_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            InitializeInternal();
            m_filterItem.SelectedOperation = (NxFilterOperation)((ComboBoxItem)m_cmbOperation.SelectedItem).Tag;
        }

        /// <summary>
        /// Combo editors are cleared and refilled from their unfiltered row source. If the default
        /// operation is already selected, SelectionChanged does not fire and the existing editors
        /// stay; otherwise they are rebuilt. Without a matching default, the first operation is
        /// chosen.
        /// </summary>
        public void ResetFilter() {
            FilterItem.Value1 = FilterItem.DefaultValue1;
            FilterItem.Value2 = FilterItem.DefaultValue2;
            foreach (UIElement control in m_grdEdit.Children) {
                CxFilterComboBox ctrlCombo = control as CxFilterComboBox;
                if (ctrlCombo != null) {
                    ctrlCombo.SelectedValue = null;
                    ctrlCombo.ResetFilter();
                }
            }
            foreach (ComboBoxItem item in m_cmbOperation.Items) {
                NxFilterOperation op = (NxFilterOperation)item.Tag;
                if (op == FilterItem.DefaultOperation) {
                    m_cmbOperation.SelectedItem = item;
                    return;
                }
            }
            if (m_cmbOperation.Items.Count > 0) {
                m_cmbOperation.SelectedItem = m_cmbOperation.Items[0];
            }
        }
    }
}
