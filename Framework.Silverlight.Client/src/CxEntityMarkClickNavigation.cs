namespace Framework.Silverlight.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;

    /// <summary>
    /// Handles naviagation using the entity mark click
    /// </summary>
    public class CxEntityMarkClickNavigation : CxFrameNavigation
    {
        /// <summary>
        /// Handles frame data load competed
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Addtional event data</param>
        protected override void FrameDataLoadCompleted(object sender, EventArgs e)
        {
            CxBaseFrame frame = (CxBaseFrame)sender;
            frame.FrameDataLoded -= FrameDataLoadCompleted;
            // The data load handler is detached so this completion runs only once per frame.
            UnloadActiveFrame();

            //When back navigation (that is supported by popup) we have EntityMarkClick created frame variety
            if (m_FrameStack.Items.Count > 1 && m_FrameStack.Items[m_FrameStack.Items.Count - 1].IsCreatedByEntityMark)
                m_FrameStack.Items.Remove(m_FrameStack.Items[m_FrameStack.Items.Count - 1]);

            CxFramePersistanceInfo info = m_FrameStack.Items.FirstOrDefault(openInfo => openInfo.Equals(m_WaitingToAdd.FramePersistanceInfo));
            // A frame already on the stack is moved to the top instead of being added again,
            // keeping one entry per frame.
            if (info != null)
            {
                m_FrameStack.Items.Remove(info);
                m_FrameStack.Items.Add(info);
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

        /// <summary>
        /// Public event handler
        /// </summary>
        public event EventHandler NavigationComplete;
    }
}
