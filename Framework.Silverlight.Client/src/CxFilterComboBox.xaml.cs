/*
 * Wraps a ComboBox that lists an attribute's row source and exposes the chosen item's Value as the
 * SelectedValue dependency property. On load it takes its entity from DataContext. It fills the
 * list from the attribute's own row source, or, for attributes with a row-source filter, from a
 * row source cached on the entity's attribute value, first fetching that from the service if none
 * is cached. Each fill rebuilds the inner ComboBox from scratch, and callers then set
 * SelectedValue to reselect the entity's current value. User choices flow out through
 * innerCmb_SelectionChanged. Programmatic selections detach that handler so they do not echo back.
 */
namespace Framework.Silverlight.Client {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    public partial class CxFilterComboBox : UserControl {
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(CxFilterComboBox), null);

        public CxFilterComboBox() {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the descriptor's Value, not the descriptor itself. Clearing the selection writes
        /// null.
        /// </summary>
        private void innerCmb_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (m_InnerCmb.SelectedItem != null) {
                SetValue(SelectedValueProperty, ((CxRowSourceItemDescriptor)m_InnerCmb.SelectedItem).Value);
            } else {
                SetValue(SelectedValueProperty, null);
            }
        }

        public virtual object SelectedValue {
            get {
                return GetValue(SelectedValueProperty);
            }
            // The value is stored before matching so SelectItemByValue can read it back. Matching
            // may then replace it with the first item's value.
            set {
                SetValue(SelectedValueProperty, value);
                SelectItemByValue();
            }
        }

        /// <summary>
        /// Compares values by ToString, so an int 5 matches the string "5". When nothing matches,
        /// including a null SelectedValue, the first item is selected and its value is written
        /// back, with int.MinValue turned into null. With no items, nothing changes. Relies on
        /// m_InnerCmb having been created by FillComboBox.
        /// </summary>
        private void SelectItemByValue() {
            if (m_InnerCmb.Items.Count > 0) {
                foreach (CxRowSourceItemDescriptor descriptor in m_InnerCmb.Items) {
                    if (descriptor.Value != null && SelectedValue != null) {
                        string sVal = descriptor.Value.ToString();
                        string sSel = SelectedValue.ToString();
                        if (sVal == sSel) {
                            m_InnerCmb.SelectionChanged -= innerCmb_SelectionChanged;
                            m_InnerCmb.SelectedItem = descriptor;
                            m_InnerCmb.SelectionChanged += innerCmb_SelectionChanged;
                            return;
                        }
                    }
                }

                if (m_InnerCmb.Items.Count > 0) {
                    m_InnerCmb.SelectionChanged -= innerCmb_SelectionChanged;
                    m_InnerCmb.SelectedItem = m_InnerCmb.Items[0];
                    object val = ((CxRowSourceItemDescriptor)m_InnerCmb.Items[0]).Value;
                    if (val != null && val.Equals(int.MinValue))
                        val = null;
                    SetValue(SelectedValueProperty, val);
                    m_InnerCmb.SelectionChanged += innerCmb_SelectionChanged;
                }
            }
        }

        private CxAttribute m_Attribute;

        public CxAttribute Attribute {
            get {
                return m_Attribute;
            }
            set {
                m_Attribute = value;
                FillComboBox(value.RowSource);
            }
        }

        private CxBaseEntity m_Entity;
        private ComboBox m_InnerCmb;

        /// <summary>
        /// Builds a new ComboBox on every call. The previous one is unhooked and removed, the item
        /// template comes from resources, and each row source item is wrapped in a descriptor. No
        /// item is selected afterwards, so callers follow with SelectedValue.
        /// </summary>
        public void FillComboBox(AppServer.CxClientRowSource rowSource) {
            if (m_InnerCmb != null) {
                m_InnerCmb.SelectionChanged -= new SelectionChangedEventHandler(innerCmb_SelectionChanged);
                LayoutRoot.Children.Remove(m_InnerCmb);
            }
            m_InnerCmb = new ComboBox();
            m_InnerCmb.ItemTemplate = (DataTemplate)Resources["rsComboBoxTemplate"];
            LayoutRoot.Children.Add(m_InnerCmb);
            System.Collections.Generic.List<CxRowSourceItemDescriptor> list = new System.Collections.Generic.List<CxRowSourceItemDescriptor>();
            foreach (AppServer.CxClientRowSourceItem item in rowSource.RowSourceData) {
                list.Add(new CxRowSourceItemDescriptor(item));
            }
            m_InnerCmb.ItemsSource = list;
            m_InnerCmb.SelectionChanged += new SelectionChangedEventHandler(innerCmb_SelectionChanged);
        }

        /// <summary>
        /// Completion of the asynchronous row source request. The result is cached on the attribute
        /// value, so a later load takes the cached branch instead of asking again.
        /// </summary>
        private void GetRowsourceComplete(AppServer.CxClientRowSource rowSource, System.Guid contextId) {
            CxAttributeValue val = m_Entity.GetDynamicProperty(m_Attribute.AttributeMetadata.Id);
            val.RowSource = rowSource;
            FillComboBox(val.RowSource);
			SelectedValue = val.Value;
        }

        /// <summary>
        /// Attribute must be set before the control loads, because every branch reads m_Attribute.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e) {
            m_Entity = DataContext as CxBaseEntity;
            if (m_Entity != null) {
                CxAttributeValue val = m_Entity.GetDynamicProperty(m_Attribute.AttributeMetadata.Id);
                // Subscribed once however often the control loads.
                val.RowSourceChanged -= new System.EventHandler(attributeValue_RowSourceChanged);
                val.RowSourceChanged += new System.EventHandler(attributeValue_RowSourceChanged);
                if (m_Attribute.AttributeMetadata.HasRowSourceFilter && val.RowSource == null) {
                    // The request carries the entity usage id and a snapshot of every attribute
                    // value of the entity, keyed by attribute id.
                    AppServer.CxQueryParams queryParams = new AppServer.CxQueryParams();
                    queryParams.EntityUsageId = m_Entity.EntityUsage.EntityMetadata.Id;
					queryParams.EntityValues = new System.Collections.Generic.Dictionary<string, object>();
					foreach(CxAttribute attr in m_Entity.EntityUsage.AllAttributes) {
						queryParams.EntityValues.Add(attr.AttributeMetadata.Id, m_Entity[attr.AttributeMetadata.Id]);
					}

                    CxGetRowSourceHandler h = new CxGetRowSourceHandler(GetRowsourceComplete);
                    h.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new System.Collections.Generic.List<object> 
                        { m_Attribute.AttributeMetadata.Id, queryParams }, 
                        System.Guid.NewGuid()
                        );                
                }
                else if (!m_Attribute.AttributeMetadata.HasRowSourceFilter) {
                    FillComboBox(m_Attribute.RowSource);
                    SelectedValue = val.Value;
                } else {
                    FillComboBox(val.RowSource);
                    SelectedValue = val.Value;
                }
            }
        }

        private void attributeValue_RowSourceChanged(object sender, System.EventArgs e) {
            CxAttributeValue val = m_Entity.GetDynamicProperty(m_Attribute.AttributeMetadata.Id);
            FillComboBox(val.RowSource);
            SelectedValue = val.Value;
        }

        /// <summary>
        /// Returns the list to the attribute's unfiltered row source. No selection is made here.
        /// </summary>
        public void ResetFilter() {
            if (m_Attribute != null) {
                FillComboBox(m_Attribute.RowSource);
            }
        }

        private bool m_isFilter;

        public bool IsFilter {
            get => m_isFilter;
            set => m_isFilter = value;
        }
    }
}
