/*
 * Keeps frame persistence infos with the most recent first. AddToRecents puts an item at the
 * front, moving it there if it is already listed, and RemoveFromRecents drops it; both raise
 * ItemsChanged. UpdateStack removes an item marked deleted without raising the event.
 */
using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
    public class CxRecentItemsList
    {
        public event EventHandler ItemsChanged;

        protected virtual void OnItemsChanged()
        {
            if (ItemsChanged != null)
                ItemsChanged(this, EventArgs.Empty);
        }

        public void AddToRecents(CxFramePersistanceInfo persistanceInfo)
        {
            // Both branches put the item at index 0, and the event fires even if the item was
            // already first; for example, adding B to [A, B] gives [B, A].
            if (m_Items.Contains(persistanceInfo) == false)
            {
                if (m_Items.Count == 0)
                {
                    m_Items.Add(persistanceInfo);
                }
                else
                {
                    m_Items.Insert(0, persistanceInfo);
                }
                OnItemsChanged();
            }
            else
            {
                m_Items.Remove(persistanceInfo);
                m_Items.Insert(0, persistanceInfo);
                OnItemsChanged();
            }
        }

        public void RemoveFromRecents(CxFramePersistanceInfo persistanceInfo)
        {
            if (m_Items.Remove(persistanceInfo))
            {
                if (ItemsChanged != null) ItemsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The live list: changes made through it raise no ItemsChanged.
        /// </summary>
        public List<CxFramePersistanceInfo> Items
        {
            get { return m_Items; }
        }

        public void UpdateStack(CxFramePersistanceInfo persistanceInfo)
        {
            // Matches are gathered first because removing from m_Items inside the foreach would
            // throw InvalidOperationException.
            List<CxFramePersistanceInfo> removeList = new List<CxFramePersistanceInfo>(m_Items.Count);

            foreach (CxFramePersistanceInfo persistanceInfoItem in m_Items)
            {
                // An item is matched with == and removed only if the passed info is marked
                // IsDeleted; no ItemsChanged is raised.
                if (persistanceInfoItem == persistanceInfo)
                {
                    if (persistanceInfo.IsDeleted == true)
                    {
                        removeList.Add(persistanceInfoItem);
                    }
                }
            }

            foreach (CxFramePersistanceInfo persistanceInfoItem in removeList)
            {
                m_Items.Remove(persistanceInfoItem);
            }
        }

        readonly List<CxFramePersistanceInfo> m_Items = new List<CxFramePersistanceInfo>();

    }
}
