/*
 * Replaces the shown frame with a new one in two asynchronous steps. BeginFrameShowing stores the
 * target and waits for its data load. If a frame is active, it first asks that frame to close and
 * save; if none is active, it starts loading at once. FrameDataLoadCompleted then updates the
 * frame stack and container and raises NavigationComplete.
 */
using System;

namespace Framework.Silverlight.Client
{
    public class CxCommandClickNavigation : CxFrameNavigation
    {
        public event EventHandler NavigationComplete;

        /// <summary>
        /// Unload actual frame and load toShow.
        /// </summary>
        /// <param name="toShow">Frame to load.</param>
        public void BeginFrameShowing(CxBaseFrame toShow, CxCommandController commandController, CxCommandData commandData)
        {
            m_commandData = commandData;
            m_commandController = commandController;
            m_commandData.Command.CanRunOnServer = false;

            m_WaitingToAdd = toShow;
            // Subscribed before any load can start, so a completion raised synchronously from
            // BeginLoadData is still caught.
            toShow.FrameDataLoded += FrameDataLoadCompleted;
            if (m_FrameStack.ActiveFrame != null)
            {
                m_FrameStack.ActiveFrame.FrameDataSaved += FrameDataSavedCompleted;
                m_FrameStack.ActiveFrame.BeginCloseFrame();
            }
            else
            {
                m_WaitingToAdd.BeginLoadData();
            }
        }

        private CxCommandData m_commandData;
        private CxCommandController m_commandController;

        protected override void FrameDataLoadCompleted(object sender, EventArgs e)
        {
            CxBaseFrame frameInfo = (CxBaseFrame)sender;
            // Unsubscribing keeps a later data load of the same frame from running this navigation
            // again.
            frameInfo.FrameDataLoded -= FrameDataLoadCompleted;
            UnloadActiveFrame();
            // A frame already on the stack is moved to the top instead of being added again, so
            // revisiting a frame adds no duplicate entry.
            if (m_FrameStack.Items.Contains(m_WaitingToAdd.FramePersistanceInfo))
            {
                m_FrameStack.MoveToTop(m_WaitingToAdd.FramePersistanceInfo);
            }
            else
            {
                m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
            }
            m_FrameStack.ActiveFrame = m_WaitingToAdd;
            m_FrameContainer.LoadFrame(m_WaitingToAdd);
            if (NavigationComplete != null)
                NavigationComplete(this, EventArgs.Empty);
        }
    }
}
