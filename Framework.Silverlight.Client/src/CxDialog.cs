/*
 * Provides a base dialog that builds its button row from the Buttons setting, shows itself through
 * the application's root dialog container and reports which button closed it. ShowDialog asks
 * RootDialogContainer.LoadDialog to take the dialog. Only if that returns true does OnShowing
 * rebuild the buttons, focus the default one and make the control visible. Each generated button
 * carries its own NxDialogResult, and a click copies that result into DialogResult, unloads the
 * dialog and then raises DialogResultChanged. Subclasses supply their own buttons by choosing a
 * Buttons value outside the built-in sets and overriding CreateCustomButtons.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Framework.Silverlight.Client
{
  public partial class CxDialog : UserControl
  {
    /// <summary>
    /// Starts as Cancel, so a dialog closed by CloseDialog without a button click reports Cancel.
    /// If the instance was shown before, it reports the result of the earlier click instead.
    /// </summary>
    private NxDialogResult m_dialogResult = NxDialogResult.Cancel;
    
    private NxDialogButtons m_buttons = NxDialogButtons.OK;
    private NxDialogDefaultButton m_defButton = NxDialogDefaultButton.Button1;
    /// <summary>
    /// Holds the buttons currently shown and is rebuilt on every OnShowing. PutButtons finds the
    /// default button in it by index, and button_Loaded finds it by TabIndex.
    /// </summary>
    private List<Button> m_btns = new List<Button>();
    private bool m_bIsFixedSize = false;

    private bool m_bIsHandled = false;

    public event DxDialogResultChangedHandler DialogResultChanged;

    int m_sizePercent = 80;
    public int HoldSizePercent
    {
      get { return m_sizePercent; }
      set { m_sizePercent = value; }
    }

    public CxDialog()
    {
      InitializeComponent();
    }
    public void ShowDialog()
    {
      if ( CxAppContext.Instance.RootDialogContainer.LoadDialog(this) )
      {
        OnShowing();
      }
    }

    protected virtual void OnShowing()
    {
      // Detaches the handlers from the previous set, so buttons from an earlier showing no longer
      // call back into this dialog. CreateButtons repeats this detach before clearing the list.
      foreach ( Button b in m_btns )
      {
        b.Click -= OnDialogButtonClick;
        b.Loaded -= this.button_Loaded;
      }
      m_btnsStack.Children.Clear();
      CreateButtons(m_buttons);
      PutButtons(m_btns);
      this.Visibility = Visibility.Visible;
    }

    public void CloseDialog()
    {
      // The container is unloaded before OnClosing hides the control. When a button was clicked,
      // this also happens before the result event is raised.
      CxAppContext.Instance.RootDialogContainer.UnloadDialog();
      OnClosing();
    }

    protected virtual void OnClosing()
    {
      this.Visibility = Visibility.Collapsed;
    }

    protected virtual void OnDialogResultChanged(CxDialogResultChangedEventArgs e)
    {
      if ( DialogResultChanged != null )
      {
        DialogResultChanged(this, e);
      }
    }

    public NxDialogResult DialogResult
    {
      get { return m_dialogResult; }
      protected set { m_dialogResult = value; }
    }

    public NxDialogDefaultButton DefaultButton
    {
      get { return m_defButton; }
      set { m_defButton = value; }
    }

    public NxDialogButtons Buttons
    {
      get { return m_buttons; }
      set { m_buttons = value; }
    }

    protected virtual void PutButtons(IEnumerable<Button> buttons)
    {
      this.m_btnsStack.Children.Clear();
      foreach ( Button button in buttons )
      {
        this.m_btnsStack.Children.Add(button);
      }
      // Focus is chosen by position in m_btns, not in the buttons argument. A default index beyond
      // the button count leaves focus unchanged; for example, Button3 with OKCancel has only two
      // buttons.
      switch ( this.m_defButton )
      {
        case NxDialogDefaultButton.Button1:
          if (m_btns.Count >= 1)
          {
            this.m_btns[0].Focus();
          }
          break;
        case NxDialogDefaultButton.Button2:
          if (m_btns.Count >= 2)
          {
            this.m_btns[1].Focus();
          }
          break;
        case NxDialogDefaultButton.Button3:
          if (m_btns.Count >= 3)
          {
            this.m_btns[2].Focus();
          }
          break;
      }
    }

    protected void CreateButtons(NxDialogButtons dialogButtons)
    {
      foreach ( Button b in this.m_btns )
      {
        b.Click -= this.OnDialogButtonClick;
        b.Loaded -= this.button_Loaded;
      }
      m_btns.Clear();

      switch ( dialogButtons )
      {
        case NxDialogButtons.OK:
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.OK,
                                            Content = "OK", TabIndex = 0 });
          break;
        case NxDialogButtons.Cancel:
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.Cancel, 
                                            Content = "Cancel", TabIndex = 0 });
          break;
        case NxDialogButtons.OKCancel:
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.OK, 
                                            Content = "OK", TabIndex = 0 });
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.Cancel, 
                                            Content = "Cancel", TabIndex = 1 });
          break;
        case NxDialogButtons.YesNo:
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.YES,
                                            Content = "Yes", TabIndex = 0 });
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.NO,
                                            Content = "No", TabIndex = 1 });
          break;
        case NxDialogButtons.YesNoCancel:
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.YES, 
                                            Content = "Yes", TabIndex = 0 });
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.NO,  
                                            Content = "No", TabIndex = 1 });
          m_btns.Add(new CxDialogButton() { DialogResult = NxDialogResult.Cancel,
                                            Content = "Cancel", TabIndex = 2 });
          break;
        default:
          // Any value not listed, including Custom, replaces m_btns with the list from the
          // override. The base version returns an empty list, which gives a dialog with no
          // buttons.
          m_btns = CreateCustomButtons();
          break;
      }

      foreach ( Button button in m_btns )
      {
        // Built-in and custom buttons alike get the fixed width, the margin and both handlers
        // here, so CreateCustomButtons does not need to attach OnDialogButtonClick itself.
        button.Width = 85;
        button.Margin = new Thickness(10, 10, 10, 10);
        button.Click += this.OnDialogButtonClick;
        button.Loaded += this.button_Loaded;
      }
    }

    /// <summary>
    /// Repeats the default-button focus once each button has loaded, matching by TabIndex: 0, 1 or
    /// 2 for Button1 to Button3. With YesNoCancel and Button2, only the No button (TabIndex 1)
    /// takes focus.
    /// </summary>
    void button_Loaded(object sender, RoutedEventArgs e)
    {
      Button button = sender as Button;
      if ( button == null )
      {
        return;
      }

      if ( m_defButton == NxDialogDefaultButton.Button1 )
      {
        if ( button.TabIndex == 0 )
        {
          button.Focus();
        }
      }
      if ( m_defButton == NxDialogDefaultButton.Button2 )
      {
        if ( button.TabIndex == 1 )
        {
          button.Focus();
        }
      }
      if ( m_defButton == NxDialogDefaultButton.Button3 )
      {
        if ( button.TabIndex == 2 )
        {
          button.Focus();
        }
      }
    }

    protected virtual void OnDialogButtonClick(object sender, RoutedEventArgs e)
    {
      CxDialogButton button = sender as CxDialogButton;
      if ( button != null )
      {
        // Only CxDialogButton senders carry a result. Other Button types in a custom list do
        // nothing here.
        this.m_dialogResult = button.DialogResult;

        // The dialog is unloaded before DialogResultChanged fires, so handlers run with the dialog
        // already closed.
        this.CloseDialog();
        this.OnDialogResultChanged(new CxDialogResultChangedEventArgs(m_dialogResult));
      }
    }
    /// <summary>
    /// This is the override point for NxDialogButtons values that have no built-in layout. The
    /// returned list becomes m_btns directly.
    /// </summary>
    protected virtual List<Button> CreateCustomButtons()
    {
      return new List<Button>();
    }

    public string Title
    {
      get { return this.m_Title.Text; }
      set { this.m_Title.Text = value; }
    }

    public bool IsFixedSize
    {
      get
      {
        return this.m_bIsFixedSize;
      }
      set
      {
        this.m_bIsFixedSize = value;
      }
    }

    public bool IsHandled
    {
      get
      {
        return m_bIsHandled;
      }
      set
      {
        m_bIsHandled = value;
      }
    }
  }
}
