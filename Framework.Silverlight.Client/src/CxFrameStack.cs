/*
 * Keeps the navigation history as an observable list of frame persistence records, together with
 * the frame currently shown. Navigation handlers change Items directly and set ActiveFrame.
 * MoveToTop and UpdateStack are the helpers here that reorder or prune the list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Framework.Silverlight.Client
{
  
  public class CxFrameStack
  {
    private readonly ObservableCollection<CxFramePersistanceInfo> m_Items = new ObservableCollection<CxFramePersistanceInfo>();

    private CxBaseFrame m_ActiveFrame = null;

    public CxBaseFrame ActiveFrame
    {
      get { return m_ActiveFrame; }
      set 
      {
        if (value != m_ActiveFrame)
        {
          m_ActiveFrame = value;
          
        }
      }
    }

    public ObservableCollection<CxFramePersistanceInfo> Items
    {
      get { return m_Items; }
    }

    public void UpdateStack(CxFramePersistanceInfo persistanceInfo)
    {
      // Matching records are gathered first and removed after the loop, because removing from the
      // ObservableCollection while enumerating it would throw.
      List<CxFramePersistanceInfo> records = new List<CxFramePersistanceInfo>(Items.Count);

      foreach (CxFramePersistanceInfo info in m_Items)
      {
        if (info == persistanceInfo)
        {
          if (persistanceInfo.IsDeleted)
          {
            records.Add(info);
            continue;
          }
        }

        if (persistanceInfo.QueryParams != null && info.QueryParams.EntityUsageId == persistanceInfo.QueryParams.EntityUsageId &&
            info.ComparePrimaryKeys(persistanceInfo.QueryParams.PrimaryKeysValues))
        {
        }
      }

      foreach (CxFramePersistanceInfo info in records)
      {
        m_Items.Remove(info);
      }
    }

    /// <summary>
    /// The last position counts as the top. If the record is not in Items, Remove does nothing and
    /// the record is simply appended.
    /// </summary>
    public void MoveToTop(CxFramePersistanceInfo framePersistanceInfo)
    {
      Items.Remove(framePersistanceInfo);
      Items.Add(framePersistanceInfo);
    }
  }
}
