/*
 * Shows a frame like button-click navigation but never starts a save of the active frame.
 * Uncommitted changes go straight to the saved-completion handler; otherwise the new frame starts
 * loading.
 */
namespace Framework.Silverlight.Client {
    using System;

    public class CxCancelClickNavigation : CxFrameButtonsClickNavigation {

        #region Show frame
        public override void BeginFrameShowing(CxBaseFrame toShow) {
            m_WaitingToAdd = toShow;
            toShow.FrameDataLoded += FrameDataLoadCompleted;
            if (null != m_FrameStack.ActiveFrame
                && null != m_FrameStack.ActiveFrame.Data
                && m_FrameStack.ActiveFrame.Data.HasChanges && !m_FrameStack.ActiveFrame.Data.IsCommited) {
                // BeginSaveData is not called; the handler runs with empty args as if a save had
                // already finished.
                FrameDataSavedCompleted(m_FrameStack.ActiveFrame, EventArgs.Empty);
                return;
            }
            m_WaitingToAdd.BeginLoadData();
        }
        #endregion
    }
}
