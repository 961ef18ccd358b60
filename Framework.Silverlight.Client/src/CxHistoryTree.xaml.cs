/*
 * Shows a tree with two fixed folder nodes, Recent Frames and Bookmarks, each tagged with its
 * NxHistoryNodeType. Clicking a recent-frame node rebuilds a frame from the CxFramePersistanceInfo
 * in that node's Tag. A new CxRecentClickNavigation then shows the frame and trims the frame
 * stack.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public partial class CxHistoryTree : UserControl
  {
    #region Private Members

    private readonly CxAppContext m_context = CxAppContext.Instance;

    private readonly Liquid.Node m_recentNode;
    private readonly Liquid.Node m_bookmarksNode;

    

    #endregion
    #region Constructor

    public CxHistoryTree()
    {
      InitializeComponent();

      m_recentNode = new Liquid.Node("Recent_Frames_Node", "Recent Frames", false);
      m_recentNode.Icon = "Folder_16x16.png";
      m_recentNode.Tag = NxHistoryNodeType.RecentFrame;
      m_tree.Nodes.Add(m_recentNode);

      m_bookmarksNode = new Liquid.Node("Bookmarks_Node", "Bookmarks", false);
      m_bookmarksNode.Icon = "Folder_16x16.png";
      m_bookmarksNode.Tag = NxHistoryNodeType.Bookmark;
      m_tree.Nodes.Add(m_bookmarksNode);
    }

    /// <summary>
    /// Expects sender to be a node whose Tag is a CxFramePersistanceInfo. The two folder nodes
    /// carry an NxHistoryNodeType instead, so this cast would throw for them.
    /// </summary>
    private void RecentNode_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      m_tree.Selected = null;
      Liquid.Node node = (Liquid.Node)sender;
      CxFramePersistanceInfo framePersistanceInfo = (CxFramePersistanceInfo) node.Tag;
      CxBaseFrame frame = framePersistanceInfo.CreateFrame();
      

      // A new navigation object is made per click. Its FrameDataLoadCompleted override does the
      // unloading and stack trimming after the frame's data has loaded.
      CxRecentClickNavigation navigation = new CxRecentClickNavigation();
      navigation.BeginFrameShowing(frame);
    }

    #endregion
  }
}
