/*
 * Vertical section selector. Items added to m_items, through AddSection or Items, are sized, put
 * into pnlItems and hooked for clicks by the collection-change handler. A click marks that item
 * selected, unmarks the previous one and raises SelectedSectionChanged with the item's Tag as the
 * section id. The SelectedItem and SelectedSectionId setters go through the same click path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections;

using Framework.Silverlight.Client.AppServer;


namespace Framework.Silverlight.Client
{
  public partial class CxToolBox : UserControl
  {
    private ObservableCollection<CxToolBoxItem> m_items = new ObservableCollection<CxToolBoxItem>();
    /// <summary>
    /// Applied to each item when it is added; changing ItemsHeight later affects only items added
    /// afterwards.
    /// </summary>
    private int itemsHeight = 43;
    public ObservableCollection<CxSection> m_sections = new ObservableCollection<CxSection>();
    public ObservableCollection<CxSection> Sections
    {
        get { return m_sections; }
        set { m_sections = value; }
    }
    public CxToolBox()
    {
      InitializeComponent();
      m_items.CollectionChanged += new NotifyCollectionChangedEventHandler(items_CollectionChanged);

    }

    private void items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Add) { OnAddItems(e.NewItems); }
      if (e.Action == NotifyCollectionChangedAction.Remove) { OnRemoveItems(e.OldItems); }
      // Only Add, Remove and Reset change the panel.
      if (e.Action == NotifyCollectionChangedAction.Reset) { pnlItems.Children.Clear(); }

    }

    protected virtual void OnAddItems(IList itemsToAdd)
    {
      // Each added item must be a CxToolBoxItem or the cast throws.
      foreach (CxToolBoxItem i in itemsToAdd) {
        i.Height = itemsHeight;
        pnlItems.Children.Add(i);
        i.MouseLeftButtonUp += new MouseButtonEventHandler(item_MouseLeftButtonUp);
      }
    }

    /// <summary>
    /// When the selected item is removed, the first remaining item becomes the selected one,
    /// with selectedItem and the event updated; another item's removal keeps the selection.
    /// </summary>
    protected virtual void OnRemoveItems(IList itemsToRemove)
    {
      if (itemsToRemove == null) { return; }

      foreach (CxToolBoxItem i in itemsToRemove) {
        i.MouseLeftButtonUp -= item_MouseLeftButtonUp;
        pnlItems.Children.Remove(i);
      }

      if (m_items.Count > 0 && !m_items.Contains(selectedItem)) { SelectedItem = m_items[0]; }

    }

    private CxToolBoxItem selectedItem;
    private void item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      CxToolBoxItem toolBoxItem = sender as CxToolBoxItem;

      // Clicking the already-selected item does nothing and raises no event.
      if (selectedItem == toolBoxItem) return;

      if (selectedItem != null) { selectedItem.UnSelectItem(); }
      toolBoxItem.SelectItem();
      selectedItem = toolBoxItem;
      OnSelectedItemChanged();

    }

    protected virtual void OnSelectedItemChanged()
    {
      if (SelectedSectionChanged != null)
      {
        // AddSection stores the section id string in Tag, which is what this cast expects.
        SelectedSectionChanged(this, new CxSelectedSectionChangedEventArgs((string)selectedItem.Tag));
      }
    }
    public int ItemsHeight
    {
      get { return itemsHeight; }
      set { itemsHeight = value; }
    }

    public CxToolBoxItem SelectedItem
    {
      get { return selectedItem; }
      // Null, the current item and items not in the collection are ignored; the click handler is
      // reused with null event args.
      set { if ((value != null) && (selectedItem != value) && m_items.Contains(value)) { item_MouseLeftButtonUp(value, null); } }
    }

    public string SelectedItemText
    {
      get { return selectedItem != null ? selectedItem.Text : string.Empty; }
    }

    /// <summary>
    /// Включение обработчика события смены активной секции
    /// </summary>
    public event DxSelectedSectionChangedHandler SelectedSectionChanged;
    public string SelectedSectionId
    {
        // Throws if no item is selected.
        get { return (string)selectedItem.Tag; }
        set
        {
            // First throws when no item has this id, and ToString throws on an item with a null
            // Tag.
            CxToolBoxItem toolBoxItem = m_items.Where(ls => ls.Tag.ToString() == value).First();
            item_MouseLeftButtonUp(toolBoxItem, null);
        }
    }
    public void AddSection(Control item, string sectionId) {
        item.Tag = sectionId;
        // Adding raises CollectionChanged, which runs OnAddItems to size, place and hook the item.
        m_items.Add((CxToolBoxItem)item);
        
    }
    public ObservableCollection<CxToolBoxItem> Items {
        get { return m_items; }
    }
    
  }
}
