/*
 * Wraps a DataGrid whose columns and commands come from a CxBaseFrame. Entities in the items
 * source report state through StatePropertyChanged, and a "show_cmd_bar" marker places a floating
 * command bar beside the row. Starting a cell edit launches a 200 ms storyboard loop that shows a
 * floating save/cancel panel while the selected entity has changes; its buttons raise SaveClicked
 * and CancelClicked. Frame must be set before CreateGridColumns and before ItemsSource, or the
 * entities are not hooked to the command bar. Dispose unhooks entities and handlers and drops
 * references.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public partial class CxDataGrid : UserControl, IDisposable
  {
    /// <summary>
    /// CreateGridColumns dereferences this without a check, so it must be assigned first.
    /// </summary>
    private CxBaseFrame m_Frame = null;
    /// <summary>
    /// Row where the last edit began; timer_Completed uses it to position the save/cancel panel.
    /// </summary>
    private DataGridRow m_EditingRow = null;

    #region EventsAndHandlers

    public event EventHandler SaveClicked;
    public event EventHandler CancelClicked;

    #endregion

    public CxDataGrid()
    {
      InitializeComponent();
      // The storyboard acts as a 200 ms tick: timer_Completed restarts it each time it finishes.
      timer.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 200));
      floatCmdBar.m_commandsPnl.MouseLeftButtonDown += new MouseButtonEventHandler(m_commandsPnl_MouseLeftButtonDown);
      dataGrid.MouseLeftButtonDown += new MouseButtonEventHandler(dataGrid_MouseLeftButtonDown);
    }

    /// <summary>
    /// Select datagrid item after cmdBar click
    /// </summary>
    private void m_commandsPnl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Selects the entity whose state change last opened the bar, so commands act on that row.
      dataGrid.SelectedItem = m_entityUnderCmdBar;
    }

    /// <summary>
    /// Hack for MouseLeve/MouseEnter events bug
    /// </summary>
    private void dataGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      HideCmdBar();
    }

    public CxBaseFrame Frame
    {
      get
      {
        return m_Frame;
      }
      set
      {
        m_Frame = value;
      }
    }
    
    public virtual void CreateGridColumns()
    {
      // Clearing first keeps repeated calls from duplicating columns, and the cursor column is
      // always first.
      dataGrid.Columns.Clear();

      CxGridCursorColumn CursorColumn = new CxGridCursorColumn(this);
      dataGrid.Columns.Add(CursorColumn);

      // Columns follow GridOrderedAttributes order, and only attributes with VisibleInGrid are
      // added, each built by the frame's edit controller.
      foreach (CxAttribute attribute in Frame.EntityUsage.GridOrderedAttributes.Values)
      {
        if (attribute.VisibleInGrid)
        {
          dataGrid.Columns.Add(Frame.EditController.CreateGridColumn(attribute));
        }
      }
    }

    public object SelectedItem
    {
      get { return dataGrid.SelectedItem; }
      set { dataGrid.SelectedItem = value; }
    }
    public IList SelectedItems
    {
        get { return dataGrid.SelectedItems; }
    }
    public IEnumerable ItemsSource
    {
      get { return dataGrid.ItemsSource; }
      set { 
          // The entities of the previous source are let go before the new one is set.
          if (dataGrid.ItemsSource != null)
              foreach (CxBaseEntity entity in dataGrid.ItemsSource)
                  entity.StatePropertyChanged -= entity_StatePropertyChanged;
          dataGrid.ItemsSource = value;
          InitCommandPanel();
          // The "no data" text shows for null or an IList with zero items; a non-list enumerable
          // hides it even when empty.
          var source = value as IList;
          if ((source != null && source.Count == 0) || value == null)
              noDataText.Visibility = Visibility.Visible;
          else
              noDataText.Visibility = Visibility.Collapsed;
      }

    }

    private void InitCommandPanel()
    {
      if (dataGrid.ItemsSource != null && Frame != null &&
        Frame.CommandController != null && Frame.CommandController.Commands != null)
      {
        // Every entity in the source must be a CxBaseEntity or the cast throws. Handlers are added
        // on each assignment and removed when the source is replaced or in Dispose.
        foreach (CxBaseEntity entity in dataGrid.ItemsSource)
        {
          entity.StatePropertyChanged += new EventHandler(entity_StatePropertyChanged);
        }
        ObservableCollection<CxCommand> cmds = new ObservableCollection<CxCommand>();
        foreach (CxCommand command in Frame.CommandController.Commands)
        {
          // NEW is left out of the floating bar, which acts on existing rows.
          if (command.Id != "NEW") cmds.Add(command);
        }

        var editCommand = Frame.CommandController.Commands.FirstOrDefault(cmd => cmd.Id == "EDIT");
        // The grid becomes read-only when EDIT is missing, hidden or disabled; nothing here sets
        // it back to writable.
        if (editCommand == null || !editCommand.IsVisible || !editCommand.IsEnabled)
        {
          dataGrid.IsReadOnly = true;
      
        }
        floatCmdBar.m_commandsPnl.ItemsSource = cmds;
      }
    }

    private void entity_StatePropertyChanged(object sender, EventArgs e)
    {
      CxBaseEntity entity = (CxBaseEntity)sender;
      // Only entities whose UiBridgeProperty contains "show_cmd_bar" open the bar, and only while
      // the save/cancel panel is hidden.
      if (entity.UiBridgeProperty != null && entity.UiBridgeProperty.Contains("show_cmd_bar") && !(floatBorder.Visibility == Visibility.Visible))
      {
          m_entityUnderCmdBar = entity;
          ResizeRedrawCommandBar(entity.UiBridgeProperty);
      }
    }


    public bool IsReadOnly
    {
      get { return dataGrid.IsReadOnly; }
      set { dataGrid.IsReadOnly = value; }
    }

    private void dataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
    {
      m_EditingRow = e.Row;
      timer.Begin();
    }

    private void ResizeRedrawCommandBar(string toShowData)
    {
      string[] nameAndParams = toShowData.Split(':');
      string[] parameters = nameAndParams[1].Split(';');
      double top = Convert.ToDouble(parameters[1]);
      floatCmdBar.SetValue(Canvas.LeftProperty, 17.0);
      floatCmdBar.SetValue(Canvas.TopProperty, top);
      floatCmdBar.Visibility = Visibility.Visible;
      imgEmptyPointer.SetValue(Canvas.LeftProperty, 7.0);
      imgEmptyPointer.SetValue(Canvas.TopProperty, top + 6.0);
      // Stopping the hide timer keeps a pending hide from collapsing the bar that was just shown.
      hineCmdTimer.Stop();
      cmdPanelBoard.Begin();
      cursorBoard.Begin();
    }

    private void ResizeRedrawFloatPanel(DataGridRow row)
    {
      Point point = new Point(0,0);
      try
      {
        // If the transform throws, for example when the row is not in the visual tree, point stays
        // (0,0) and the panel sits at top 28.
        point = dataGrid.TransformToVisual(row).Transform(new Point());
      }
      catch
      {
      }
      floatBorder.SetValue(Canvas.LeftProperty, 13.0);
      // point.Y - point.Y * 2 equals -point.Y; for example point.Y = -100 gives a top of 128.
      floatBorder.SetValue(Canvas.TopProperty, (point.Y - point.Y * 2) + 28);
      floatBorder.Visibility = Visibility.Visible;
    }

    private void timer_Completed(object sender, EventArgs e)
    {
      // The panel shows only while the selected entity has unsaved changes; otherwise it
      // collapses.
      if (dataGrid.SelectedItem!=null && ((CxBaseEntity)dataGrid.SelectedItem).HasChanges)
      {
        ResizeRedrawFloatPanel(m_EditingRow);
      }
      else
      {
        floatBorder.Visibility = Visibility.Collapsed;
        timer.Stop();        
      }
      // The timer is begun again in both branches, so the check repeats every 200 ms.
      timer.Begin();
    }

    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
      if (SaveClicked != null)
      {
        SaveClicked(this, EventArgs.Empty);
      }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
      if (CancelClicked != null)
      {
        CancelClicked(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Entity handlers are removed before ItemsSource is cleared, because afterwards the entities
    /// can no longer be enumerated to unhook them.
    /// </summary>
    public void Dispose()
    {
      if (dataGrid.ItemsSource != null)
      {
        foreach (CxBaseEntity entity in dataGrid.ItemsSource)
        {
          entity.StatePropertyChanged -= entity_StatePropertyChanged;
        }
      }

      foreach (DataGridColumn col in dataGrid.Columns)
      {
        // Only columns that implement IDisposable are disposed, before the column list is cleared.
        if (col is IDisposable) ((IDisposable)col).Dispose();
      }
      dataGrid.Columns.Clear();
      floatCmdBar.m_commandsPnl.MouseLeftButtonDown -= m_commandsPnl_MouseLeftButtonDown;
      dataGrid.MouseLeftButtonDown -= dataGrid_MouseLeftButtonDown;
      floatCmdBar.m_commandsPnl.ItemsSource = null;
      dataGrid.ItemsSource = null;
      m_Frame = null;
      m_entityUnderCmdBar = null;
      m_EditingRow = null;
    }

    private CxBaseEntity m_entityUnderCmdBar = null;

    private void floatCmdBar_MouseLeave(object sender, MouseEventArgs e)
    {
      // Leaving the bar dims it and starts the hide timer; entering it again cancels the hide and
      // restores full opacity.
      floatCmdBar.Opacity = 0.65;
      hineCmdTimer.Begin();
    }

    private void HideCmdBar()
    {
      // The show animations are stopped first so they cannot bring the bar's opacity back after it
      // is hidden.
      cmdPanelBoard.Stop();
      cursorBoard.Stop();
      floatCmdBar.Opacity = 0.0;
      floatCmdBar.Visibility = Visibility.Collapsed;
    }

    private void floatCmdBar_MouseEnter(object sender, MouseEventArgs e)
    {
      hineCmdTimer.Stop();
      cmdPanelBoard.Stop();
      floatCmdBar.Opacity = 1.0;
    }

    private void hineCmdTimer_Completed(object sender, EventArgs e)
    {
      HideCmdBar();
    }

    private void UserControl_MouseLeave(object sender, MouseEventArgs e)
    {
      HideCmdBar();
    }

  }
}
