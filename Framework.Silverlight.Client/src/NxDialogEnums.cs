using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    #region Dialog Result


    /// <summary>
    /// Predefined dialog results
    /// </summary>
    public enum NxDialogResult : int
    {
        /// <summary>
        /// YES
        /// </summary>
        YES = 0,
        /// <summary>
        /// NO
        /// </summary>
        NO = 1,
        /// <summary>
        /// Cancel operation
        /// </summary>
        Cancel = 2,
        /// <summary>
        /// OK
        /// </summary>
        OK = 3
    }

    /// <summary>
    /// Predefined message box icons
    /// </summary>
    public enum NxMessageBoxIcon : int
    {
        /// <summary>
        /// Explicit values, so reordering members does not renumber them.
        /// </summary>
        Error = 0,
        Information = 1,
        None = 2,
        Question = 3,
        Warning = 4
    }

    /// <summary>
    /// Predefined Dialog buttons
    /// </summary>
    public enum NxDialogButtons : int
    {
        /// <summary>
        /// Explicit values. Custom is the only choice that shows caller-supplied action buttons.
        /// </summary>
        OK = 0,
        Cancel = 1,
        OKCancel = 2,
        YesNo = 3,
        YesNoCancel = 4,

        /// <summary>
        /// Custom buttons. You must specify this value to add your controls as action buttons
        /// to dialog form
        /// </summary>
        Custom = 5
    }

    /// <summary>
    /// Default focuset button in message box
    /// </summary>
    public enum NxDialogDefaultButton : int
    {
        /// <summary>
        /// Button 1 focused by default
        /// </summary>
        Button1 = 0,
        /// <summary>
        /// Button 2 focused by default
        /// </summary>
        Button2 = 1,
        /// <summary>
        /// Button 3 focused by default
        /// </summary>
        Button3 = 2
    }

    #endregion


}
