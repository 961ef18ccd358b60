/*
 * Moves between frames using a history stack. Showing a frame first saves the active frame if it
 * has uncommitted changes or is a new entity, and then returns. Otherwise the target starts
 * loading, and when loading finishes the history is cut back to the target, the old frame is
 * unloaded, and the new one becomes active with the tree selection updated. Closing shows the
 * previous history entry or, at the root, a frame rebuilt from the tree item's metadata.
 */
namespace Framework.Silverlight.Client {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;

    public class CxFrameButtonsClickNavigation : CxFrameNavigation {

        #region Show frame

        public override void BeginFrameShowing(CxBaseFrame toShow) {
            m_WaitingToAdd = toShow;
            toShow.FrameDataLoded += FrameDataLoadCompleted;
            // && binds tighter than ||, so this reads as "has uncommitted changes" or "is a new
            // entity", each guarded by its own null checks.
            if (null != m_FrameStack.ActiveFrame
                && null != m_FrameStack.ActiveFrame.Data
                && m_FrameStack.ActiveFrame.Data.HasChanges && !m_FrameStack.ActiveFrame.Data.IsCommited
                || null != m_FrameStack.ActiveFrame && null != m_FrameStack.ActiveFrame.Data && m_FrameStack.ActiveFrame.Data.IsNewEntity) {

                // The handler is subscribed before the save starts so its completion is not
                // missed; this method then returns without loading the new frame.
                m_FrameStack.ActiveFrame.FrameDataSaved += FrameDataSavedCompleted;
                m_FrameStack.ActiveFrame.BeginSaveData();
                return;
            }
            m_WaitingToAdd.BeginLoadData();
        }

        protected override void FrameDataLoadCompleted(object sender, EventArgs e) {
            CxBaseFrame loadedFrame = (CxBaseFrame)sender;
            // Unsubscribing stops a later reload of the same frame from running this handler
            // again.
            loadedFrame.FrameDataLoded -= FrameDataLoadCompleted;
            UnloadActiveFrame();

            // If the target's info is already in the history, it and every entry after it are
            // removed and the target is re-added at the end; for example [A,B,C,D] with target B
            // becomes [A,B]. If the target is absent, the history is cleared.
            int i = m_FrameStack.Items.IndexOf(m_WaitingToAdd.FramePersistanceInfo);
            if(-1 != i) {
                // Entries are collected first, because removing them from Items during the index
                // loop would shift the positions.
                List<CxFramePersistanceInfo> itemsToRemove = new List<CxFramePersistanceInfo>();
                for(int n = i; n < m_FrameStack.Items.Count; n++) {
                    itemsToRemove.Add(m_FrameStack.Items[n]);
                }
                foreach(CxFramePersistanceInfo info in itemsToRemove) {
                    m_FrameStack.Items.Remove(info);
                }
                m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
            } else {
                m_FrameStack.Items.Clear();
            }

            // After a clear, the history restarts with the new frame as its only entry.
            if(!m_FrameStack.Items.Contains(m_WaitingToAdd.FramePersistanceInfo)) {
                m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
            }

            m_FrameStack.ActiveFrame = m_WaitingToAdd;
            m_FrameContainer.LoadFrame(m_WaitingToAdd);
            // Moves the section and tree selection to the newly active frame's entries.
            CxAppContext.Instance.QuietSetSelected(
                m_FrameStack.ActiveFrame.FramePersistanceInfo.SectionId
                , m_FrameStack.ActiveFrame.FramePersistanceInfo.TreeItem
            );
        }

        #endregion

        #region Close frame 

        public override void BeginFrameClosing(CxBaseFrame toClose) {
            CxBaseFrame wantedFrame = null;
            // With two or more entries, the second-to-last entry is recreated; for example closing
            // from [A,B,C] rebuilds B.
            if(m_FrameStack.Items.Count > 1) {
                CxFramePersistanceInfo frameInfo = m_FrameStack.Items[m_FrameStack.Items.Count - 2];
                wantedFrame = frameInfo.CreateFrame();
            } else {
                // With one entry, the root frame is rebuilt from the CxTreeItem held in the Tag of
                // the closing frame's tree element.
                CxTreeItem treeItem = (CxTreeItem)((FrameworkElement)toClose.FramePersistanceInfo.TreeItem).Tag;
                string entityMetadataId = treeItem.TreeItemMetadata.EntityMetadataId;
                string frameClassId = treeItem.TreeItemMetadata.FrameClassId;

                wantedFrame = GetRootFrame(entityMetadataId, frameClassId);
            };
            // The replacement goes through the normal show path, so pending changes in the active
            // frame are saved first.
            this.BeginFrameShowing(wantedFrame);
        }
        #endregion
        /// <summary>
        /// An entity id alone gives a root grid frame on that entity usage. A class id alone gives
        /// an instance of that class with no frame data. Both give that class initialised with the
        /// entity usage. Neither gives null.
        /// </summary>
        private CxBaseFrame GetRootFrame(string entityMetadataId, string frameClassId) {
            CxBaseFrame wantedFrame = null;
            if (!string.IsNullOrEmpty(entityMetadataId) && string.IsNullOrEmpty(frameClassId)) {
                CxGridFrame gridFrame = new CxGridFrame();
                CxFrameData data = new CxFrameData {
                    EntityUsageId = entityMetadataId,
                    OpenMode = NxOpenMode.Autodetect
                };
                gridFrame.InitFrame(data);
                gridFrame.IsRoot = true;
                wantedFrame = gridFrame;
            }

            if (string.IsNullOrEmpty(entityMetadataId) && !string.IsNullOrEmpty(frameClassId)) {
                CxBaseFrame frame = (CxBaseFrame)CxTypeActivator.CreateInstance(frameClassId);
                frame.IsRoot = true;
                wantedFrame = frame;
            }

            if (!string.IsNullOrEmpty(entityMetadataId) && !string.IsNullOrEmpty(frameClassId)) {
                CxBaseFrame frame = (CxBaseFrame)CxTypeActivator.CreateInstance(frameClassId);
                CxFrameData data = new CxFrameData {
                    EntityUsageId = entityMetadataId,
                    OpenMode = NxOpenMode.Autodetect
                };
                frame.InitFrame(data);
                frame.IsRoot = true;
                wantedFrame = frame;
            }

            return wantedFrame;
        }
    }
}
