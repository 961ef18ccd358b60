/*
 * Finishes showing a frame picked from the recent list once its data has loaded. It detaches
 * itself from the frame, unloads the active frame and trims the frame stack. It then makes the new
 * frame active, loads it and quietly selects its section and tree item.
 */
using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
  public class CxRecentClickNavigation : CxFrameNavigation
  {
    protected override void FrameDataLoadCompleted(object sender, EventArgs e)
    {
      CxBaseFrame frame = (CxBaseFrame)sender;
      frame.FrameDataLoded -= FrameDataLoadCompleted;

      UnloadActiveFrame();

      if (!m_FrameStack.Items.Contains(m_WaitingToAdd.FramePersistanceInfo))
      {
        m_FrameStack.Items.Clear();
        m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
      }
      else
      {
        // Cuts the stack at the record's position. With A,B,C,D and C picked, C and D are removed
        // and C is appended, giving A,B,C. A record not yet in the stack replaces the whole stack.
        int toObserveIndex = m_FrameStack.Items.IndexOf(m_WaitingToAdd.FramePersistanceInfo);

        List<CxFramePersistanceInfo> itemsToBeRemoved = new List<CxFramePersistanceInfo>();

        for (int i = toObserveIndex; i < m_FrameStack.Items.Count; i++)
        {
          itemsToBeRemoved.Add(m_FrameStack.Items[i]);
        }

        foreach (CxFramePersistanceInfo info in itemsToBeRemoved)
        {
          m_FrameStack.Items.Remove(info);
        }

        m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
      }


      m_FrameStack.ActiveFrame = m_WaitingToAdd;
      m_FrameContainer.LoadFrame(m_WaitingToAdd);
      CxAppContext.Instance.QuietSetSelected(m_FrameStack.ActiveFrame.FramePersistanceInfo.SectionId, m_FrameStack.ActiveFrame.FramePersistanceInfo.TreeItem);
    }
  }
}
