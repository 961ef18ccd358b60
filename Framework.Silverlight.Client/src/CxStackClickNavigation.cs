/*
 * Runs after a frame reached from the frame stack has loaded its data. It unhooks the load
 * handler, unloads the current frame and cuts the stack back to the chosen record. It then makes
 * that frame active, loads it into the container and quietly syncs the section and tree selection.
 */
using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
  public class CxStackClickNavigation : CxFrameNavigation
  {
    protected override void FrameDataLoadCompleted(object sender, EventArgs e)
    {
      CxBaseFrame frame = (CxBaseFrame)sender;
      // Unhooking first keeps a later data load of the same frame from running this stack update
      // again.
      frame.FrameDataLoded -= FrameDataLoadCompleted;

      UnloadActiveFrame();

      if (!m_FrameStack.Items.Contains(m_WaitingToAdd.FramePersistanceInfo))
      {
        m_FrameStack.Items.Clear();
        m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
      }
      else
      {
        // Removal starts at the record itself and runs to the end. With A,B,C,D and B chosen, only
        // A remains, and appending B gives A,B.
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
