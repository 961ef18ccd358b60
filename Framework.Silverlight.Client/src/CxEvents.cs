using System;
using System.Windows;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Handler signature raised once navigation has finished.
    /// </summary>
    public delegate void DxNavigationFinished(object sender, CxNavigationFinishedEventArgs e);


    public delegate void DxAttributeValueChangedHandler(object sender, AttributeValueChangedEventArgs e);

    public delegate void DxPageIndexChanged(object sender, CxPageIndexChangedArgs args);

    public delegate void DxPageSizeChanged(object sender, CxPageSizeChangedArgs args);

    public delegate void DxSelectedSectionChangedHandler(object sender, CxSelectedSectionChangedEventArgs e);

    public delegate void DxCommandClickHandler(object sender, CxCommandClickEventArgs e);

    /// <summary>
    /// In the save handler CxUploader raises this on the upload thread. Handlers must move to the
    /// UI thread before touching controls.
    /// </summary>
    public delegate void DxUploadProgressChanged(object sender, CxUploadProgressChangedEventArgs e);

    #region Sorting Events

    /// <summary>
    /// Explicit values. Default is a third ordering, separate from both the grid order and the
    /// details view order.
    /// </summary>
    public enum NxAttributesOrder : int
    {
        GridOrder = 0,
        DetailsViewOrder = 1,
        Default = 2,
    }

    #endregion

    #region MessageDirection 

    /// <summary>
    /// Direction of a message: toward the view or toward the model.
    /// </summary>
    public enum NxMessageDirection : int
    {
        ToView = 0,
        ToModel = 1,
    }

    #endregion

    #region Open mode

    /// <summary>
    /// Open mood of the frame
    /// </summary>
    public enum NxOpenMode : int
    {
        /// <summary>
        /// Inactive view
        /// </summary>
        View = 0,
        /// <summary>
        /// Active view
        /// </summary>
        Edit = 1,
        /// <summary>
        /// New active object
        /// </summary>
        New = 2,
        /// <summary>
        /// Auto-detection by drawer engine
        /// </summary>
        Autodetect = 3,
        /// <summary>
        /// Child view
        /// </summary>
        ChildView = 4,
        /// <summary>
        /// Child Edit
        /// </summary>
        ChildEdit = 5,
        /// <summary>
        /// Child New
        /// </summary>
        ChildNew = 6

    }


    #endregion

    #region Command And Command Handler

    /// <summary>
    /// Command execution result
    /// </summary>
    public enum NxCommandResult : int
    {
        /// <summary>
        /// Result OK
        /// </summary>
        OK = 0,
        /// <summary>
        /// Action Failed.
        /// </summary>
        Fail = 1

    }

    /// <summary>
    /// Command States
    /// </summary>
    public enum NxCommandState : int
    {
        /// <summary>
        /// Command is enabled and you can call it processing
        /// </summary>
        Enabled = 0,

        /// <summary>
        /// Command is disabled and shows unaligible
        /// </summary>
        Disabled = 1,

        /// <summary>
        /// Command is hidden
        /// </summary>
        Hidden = 2
    }

    #endregion

}
