namespace Framework.Silverlight.Client
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Frame hosting the SQL console
    /// </summary>
    public class CxSqlConsoleFrame : CxEmptyFrame
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CxSqlConsoleFrame()
        {
            // The console is placed in the third row of the frame's layout grid.
            CxSqlConsole sqlConsole = new CxSqlConsole();
            sqlConsole.SetValue(Grid.RowProperty, 2);
            LayoutRoot.Children.Add(sqlConsole);
        }
    }
}
