using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Bar of command buttons. Its DataContext is a CxCommandController, whose Commands fill
    /// m_commandsPnl with one CxCommandBarItem each; the frame's own buttons (Save and Close,
    /// Cancel) sit in front of them in a panel of their own.
    /// </summary>
    public partial class CxCommandBar : UserControl
    {
        public CxCommandBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes only the frame's own buttons; the command items come from the binding.
        /// </summary>
        public void ClearInternalCommands()
        {
            m_internalCommandsPnl.Children.Clear();
        }

        public void AddInternalCommand(CxInternalCommandItem commandItem)
        {
            m_internalCommandsPnl.Children.Add(commandItem);
        }
    }
}
