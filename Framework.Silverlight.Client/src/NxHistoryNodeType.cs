using System.Windows.Browser;
using Framework.Silverlight.Client.AppServer;
using System.Windows;


namespace Framework.Silverlight.Client
{
    #region Node Types

    /// <summary>
    ///Node type for a history node
    /// </summary>
    public enum NxHistoryNodeType : int
    {
        /// <summary>
        /// Recentframe
        /// </summary>
        RecentFrame = 0,
        /// <summary>
        /// Bookmark
        /// </summary>
        Bookmark = 1
    }

    #endregion Node Types


}
