/*
 * Republishes the base collection's CollectionChanged event, so handlers attached or detached here
 * go straight to the base event.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace Framework.Silverlight.Client
{
  public class CxCustomSortDescriptionCollection : SortDescriptionCollection
  {
    public new event NotifyCollectionChangedEventHandler CollectionChanged
    {
      add { base.CollectionChanged += value; }
      remove { base.CollectionChanged -= value; }
    }
  }
}
