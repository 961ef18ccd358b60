using System;
using System.Collections.Generic;
using Framework.Silverlight.Client.AppServer;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Messaging;
using System.Windows.Browser;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents base class for grid frames.
	/// </summary>
	public class CxGridFrame : CxBaseFrame
	{
		#region Constants

		/// <summary>
		/// State object uniq id for storing selected rows of grid.
		/// </summary>
		protected const string SELECTED_GRID_ITEMS_STATE = "{347EED4B-BC58-408c-A8BF-5F70FE4B41FF}";

		/// <summary>
		/// State object uniq id for storing filter form.
		/// </summary>
		protected const string FILTER_FORM_STATE = "{7BA257ED-6D49-427f-B516-D67281C64309}";

		#endregion

		#region Protected fields

		/// <summary>
		/// Store frame disposing state.
		/// </summary>
		private bool m_IsDisposed;

		private SortDescriptionCollection m_SortDescriptions;

		/// <summary>
		/// Gets or sets current entity sort descriptions.
		/// </summary>
		protected SortDescriptionCollection SortDescriptions
		{
			get { return m_SortDescriptions; }
			set { m_SortDescriptions = value; }
		}

		CxMessageBox m_SaveRecordDialog = new CxMessageBox();
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CxGridFrame" /> class.
		/// </summary>
		public CxGridFrame()
		{
			// The layout sits in row 2 of the frame's root grid; its navigation bar drives paging,
			// page size and CSV export for this frame.
			Layout = new CxGridFrameLayout();
			Layout.SetValue(Grid.RowProperty, 2);
			Layout.nbMain.PageIndexChanged += nbMain_PageIndexChanged;
			Layout.nbMain.PageSizeChanged += nbMain_PageSizeChanged;
			Layout.nbMain.ExportToCsvClick += nbMain_ExportToCsvClick;
			LayoutRoot.Children.Add(Layout);
			GridControl = Layout.DataGrid;
			GridControl.Frame = this;
			// Selection changes go through the save prompt, so a row with unsaved edits is not
			// left silently.
			GridControl.dataGrid.SelectionChanged += m_Grid_SelectionChanged;
			GridControl.SaveClicked += GridControl_SaveClicked;
			GridControl.CancelClicked += GridControl_CancelClicked;
			m_SaveRecordDialog.DialogResultChanged += SaveRecordDialog_DialogResultChanged;
		}
		
		#endregion

		#region Event handlers


		void GridControl_CancelClicked(object sender, EventArgs e)
		{
			// The current row and then the whole data set are rolled back, so the grid and the
			// frame data agree again.
			CurrentEntity.RejectChanges();
			Data.RejectChanges();
		}

		void GridControl_SaveClicked(object sender, EventArgs e)
		{
			BeginSaveData();
		}
	

		/// <summary>
		/// Callback method for getting model from server.
		/// </summary>
		protected override void GetModelCompleted(CxModel model, Guid contextId)
		{
			// Sort order is rebuilt from the server model on each load; each attribute maps to its
			// dynamic property's ".Value" path, the form the grid sorts on.
			SortDescriptions = new SortDescriptionCollection();

			if (model != null && model.SortDescriptions != null)
			{
				foreach (CxSortDescription item in model.SortDescriptions)
				{
					string propertyName = EntityUsage.GetDynamicPropertyName(item.AttributeId) + ".Value";
					SortDescriptions.Add(new SortDescription(propertyName,
						item.Direction == NxListSortDirection.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending));
				}
			}

			base.GetModelCompleted(model, contextId);

			// Base processing may dispose the frame, in which case the layout is already gone and
			// must not be touched.
			if (m_IsDisposed)
				return;

            Layout.ffMain.SetSearchResultCount(Data.Entities.Count);
		}

		/// <summary>
		/// Gets or sets reference to frame layout.
		/// </summary>
		public CxGridFrameLayout Layout { get; protected set; }

		/// <summary>
		/// Gets reference to grid control.
		/// </summary>
		public CxDataGrid GridControl { get; private set; }

		#endregion

		#region Public functions

		/// <summary>
		/// Resets the current page index of navigation bar.
		/// </summary>
		public void ResetCurrentPageIndex()
		{
			Layout.nbMain.ResetCurrentPageIndex();
		}

		/// <summary>
		/// Hadles page size changed event of the navigation bar.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="Framework.Silverlight.Client.CxPageSizeChangedArgs"/> instance containing the event data.</param>
		void nbMain_PageSizeChanged(object sender, CxPageSizeChangedArgs args)
		{
			CxGridNavigationBar navigationBar = (CxGridNavigationBar)sender;
			// Updates are suspended while the page index resets to the first page, so the reset
			// does not fire its own refresh before the one below.
			navigationBar.BeginUpdate();
			try
			{
				navigationBar.ResetCurrentPageIndex();
				Refresh();
			}
			finally
			{
				navigationBar.EndUpdate();
			}
		}

		/// <summary>
		/// Handles page index changed event of the navigation bar.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="Framework.Silverlight.Client.CxPageIndexChangedArgs"/> instance containing the event data.</param>
		void nbMain_PageIndexChanged(object sender, CxPageIndexChangedArgs args)
		{
			Refresh();
		}

		/// <summary>
		/// Handles selection changed event of the grid.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
		void m_Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

			// The previous row loses its current mark before the prompt, even when the user later
			// cancels.
			if(CurrentEntity != null)
				CurrentEntity.IsCurrent = false;
			if (CurrentEntity != null && CurrentEntity.HasChanges)
			{
				// The third button (Cancel) is the default, so dismissing the prompt keeps the
				// current row.
				m_SaveRecordDialog.Show("Current row has changes.\nDo you want to save changes?", "Question", NxDialogButtons.YesNoCancel,
												  NxMessageBoxIcon.Question, NxDialogDefaultButton.Button3);
			}
			else
			{
				CurrentEntity = (CxBaseEntity)GridControl.SelectedItem;
				if (CurrentEntity != null)
					CurrentEntity.IsCurrent = true;
				SelectedEntities.Clear();
				foreach (CxBaseEntity item in GridControl.SelectedItems)
				{
					SelectedEntities.Add(item);
				}
				CommandController.RefreshCommands();
			}

		}

		/// <summary>
		/// Yes saves and keeps the selection logic to the save completion; No discards edits and
		/// accepts the new selection; Cancel restores the old row.
		/// </summary>
		void SaveRecordDialog_DialogResultChanged(object sender, CxDialogResultChangedEventArgs e)
		{
			if (e.DialogResult == NxDialogResult.YES)
			{
				BeginSaveData();
			}
			if (e.DialogResult == NxDialogResult.NO)
			{
				if (CurrentEntity != null)
				{
					CurrentEntity.RejectChanges();
				}
				CurrentEntity = (CxBaseEntity)GridControl.SelectedItem;
				SelectedEntities.Clear();
				foreach (CxBaseEntity item in GridControl.SelectedItems)
				{
					SelectedEntities.Add(item);
				}
				CommandController.RefreshCommands();
			}
			if(e.DialogResult == NxDialogResult.Cancel)
			{
				// The handler is detached while restoring the old row, otherwise setting
				// SelectedItem would raise the save prompt again.
				GridControl.dataGrid.SelectionChanged -= m_Grid_SelectionChanged;
				GridControl.SelectedItem = CurrentEntity;
				GridControl.dataGrid.SelectionChanged += m_Grid_SelectionChanged;
			}
		}

		/// <summary>
		/// Shows frame when it contains data.
		/// </summary>
		protected override void ShowWithData()
		{
			if (m_IsDisposed)
				return;
			GridControl.Visibility = Visibility.Visible;
			m_noDataText.Visibility = Visibility.Collapsed;
			GridControl.CreateGridColumns();
			// A fresh view is built per load, seeded with the stored sort so the grid shows the
			// same order the server applied.
			CxGridCollectionView<CxBaseEntity> source = new CxGridCollectionView<CxBaseEntity>();
			foreach (CxBaseEntity entity in Data.Entities)
			{
				source.Add(entity);
			}
			source.SortDescriptions.Clear();
			foreach (SortDescription sortDescription in SortDescriptions)
			{
				source.SortDescriptions.Add(sortDescription);
			}
			// The view reports a user sort change through OnRefresh, which reloads the page from
			// the server with the new order.
			source.OnRefresh += source_OnRefresh;
			GridControl.ItemsSource = source;
			// The previous current row is reselected if present; otherwise the first row is
			// selected, and an empty view selects nothing.
			if(CurrentEntity != null)
			{
				GridControl.SelectedItem = CurrentEntity;	
			}
			if(CurrentEntity == null && source.Count > 0)
			{
				GridControl.SelectedItem = source[0];
			}
			if (EntityUsage.EntityMetadata.IsFilterEnabled && FilterEntity != null
				&& (FilterEntity.AdvancedItems.Count > 0 || FilterEntity.GeneralItems.Count > 0))
			{
				Layout.ffMain.Initialize(FilterEntity, this);
				Layout.ffMain.Visibility = Visibility.Visible;
			}
			else
			{
				Layout.ffMain.Visibility = Visibility.Collapsed;
			}
			Layout.nbMain.TotalRecordAmount = TotalDataRecordAmount;
		
		}

		/// <summary>
		/// Handles Refresh event of the data source.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Framework.Silverlight.Client.CxRefreshEventArgs"/> instance containing the event data.</param>
		void source_OnRefresh(object sender, CxRefreshEventArgs e)
		{
			CxGridCollectionView<CxBaseEntity> source = sender as CxGridCollectionView<CxBaseEntity>;
			// The handler unsubscribes from the old view because a new view is built on every
			// reload.
			if (source != null)
				source.OnRefresh -= source_OnRefresh;
			SortDescriptions.Clear();
			foreach (SortDescription sortDescription in e.SortDescriptions)
			{
				SortDescriptions.Add(sortDescription);
			}
			Refresh();
		}

		/// <summary>
		/// Collects the query params.
		/// </summary>
		/// <returns>Query parameters.</returns>
		protected override CxQueryParams CollectQueryParams()
		{
			CxQueryParams result = base.CollectQueryParams();
			// Page index is 1-based: page 3 with page size 20 gives a start index of 40.
			result.StartRecordIndex = (Layout.nbMain.CurrentPageIndex - 1) * Layout.nbMain.PageSize;
			result.RecordsAmount = Layout.nbMain.PageSize;
			result.SortDescriptions = new ObservableCollection<CxSortDescription>();
			if (SortDescriptions != null)
			{
				foreach (SortDescription item in SortDescriptions)
				{
					result.SortDescriptions.Add(new CxSortDescription()
					{
						AttributeId = EntityUsage.GetAttributeIdByPropertyName(item.PropertyName),
						Direction =
							item.Direction == ListSortDirection.Ascending
							? NxListSortDirection.Ascending
							: NxListSortDirection.Descending
					});
				}
			}
			return result;
		}

		/// <summary>
		/// Calls when entity usage metadata from server has downloaded and disposed.
		/// <see cref="CxBaseEntityFrame.GetEntityUsageMetadata"/>
		/// </summary>
		protected override void OnEntityUsageMetadataCompleted()
		{
			Guid marker = Guid.NewGuid();

			// Data is requested when a filter was applied, a default filter applies, or filtering
			// on start is not required; otherwise an empty model is shown so the user can filter
			// first.
			if (FilterEntity.WasApplied || (EntityUsage.EntityMetadata.ApplyDefaultFilter || (!EntityUsage.EntityMetadata.SlFilterOnStart)))
			{
				// Join parameters plus a parent entity mean this grid lists children of that
				// parent.
				if (EntityUsage.EntityMetadata.JoinParamsNames != null
					&& EntityUsage.EntityMetadata.JoinParamsNames.Count > 0
					&& ParentEntity != null)
				{
					CxGetChildEntityListHandler handler = new CxGetChildEntityListHandler(GetModelCompleted);

					handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(),
										new List<Object>() { marker, LastQueryParams }, marker);
				}
				else
				{
					CxGetEntityListHandler handler = new CxGetEntityListHandler(GetModelCompleted);

					handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(),
										new List<Object>() { marker, LastQueryParams }, marker);
				}
			}
			else
			{
				// An empty model still runs the normal completion path, so the frame shows its
				// no-data state and filter form.
				GetModelCompleted(new CxModel(), Guid.NewGuid());
			}
		}

		/// <summary>
		/// Gets the frame title.
		/// </summary>
		protected override string GetFrameTitle()
		{
			if (EntityUsage != null
				&& !string.IsNullOrEmpty(EntityUsage.EntityMetadata.PluralCaption))
			{
				return EntityUsage.EntityMetadata.PluralCaption;
			}
			return string.Empty;
		}
		/// <summary>
		/// Executes after the server execute ExecuteCommand method and return Model object.
		/// <see cref="CxBaseFrame.BeginExecuteCommand"/>
		/// </summary>
		/// <param name="model">Model object contains entity metadata and data those was changed within execute command method.</param>
		/// <param name="contextId">The context id.</param>
		public override void ExecuteCommandCompleted(CxModel model, Guid contextId)
		{
			if (CommandController.LastExecutedCommandId == "SAVE")
			{
				// Accepted changes clear the row's dirty state before the reload, so the next
				// selection change does not prompt again.
				CurrentEntity.AcceptChanges();
				CurrentEntity = (CxBaseEntity)GridControl.SelectedItem;
				SelectedEntities.Clear();
				foreach (CxBaseEntity item in GridControl.SelectedItems)
				{
					SelectedEntities.Add(item);
				}
                CommandController.RefreshCommands();
                Refresh();
			}
            if (CommandController.LastExecutedCommandId == "DELETE")
            {
                Refresh();
            }
		}

		/// <summary>
		/// Calls when frame does not contain data.
		/// </summary>
		protected override void ShowWithoutData()
		{

			if (EntityUsage.EntityMetadata.IsFilterEnabled && FilterEntity != null
				&& (FilterEntity.AdvancedItems.Count > 0 || FilterEntity.GeneralItems.Count > 0))
			{
				Layout.ffMain.Initialize(FilterEntity, this);
				Layout.ffMain.Visibility = Visibility.Visible;
			}
			else
			{
				Layout.ffMain.Visibility = Visibility.Collapsed;
			}
			
			GridControl.CreateGridColumns();
			GridControl.Visibility = Visibility.Visible;
			GridControl.ItemsSource = null;
			m_noDataText.Visibility = Visibility.Visible;
			Layout.nbMain.TotalRecordAmount = TotalDataRecordAmount;
		}

		/// <summary>
		/// Inits the frame, sets frame data.
		/// </summary>
		/// <see cref="CxBaseFrame.InitFrame"/>
		public override void InitFrame(CxFrameData frameData)
		{
			base.InitFrame(frameData);
			// Edit and ChildView open the grid read-only; New and ChildEdit make it editable;
			// other modes keep the grid's current setting.
			if (OpenMode == NxOpenMode.Edit || OpenMode == NxOpenMode.ChildView)
			{
				GridControl.IsReadOnly = true;
			}
			if (OpenMode == NxOpenMode.New || OpenMode == NxOpenMode.ChildEdit)
			{
				GridControl.IsReadOnly = false;
			}
		}

		/// <summary>
		/// Creates the entity list.
		/// </summary>
		/// <param name="model">The model.</param>
		protected override CxEntityList CreateEntityList(CxModel model)
		{
			return EntityUsage.CreateEntityList(model, NxAttributesOrder.GridOrder);
		}

		/// <summary>
		/// Saves frame state to state storage.
		/// </summary>
		public override void SaveState()
		{
			base.SaveState();
			FramePersistanceInfo.Save(this, GridControl, SELECTED_GRID_ITEMS_STATE);
			FramePersistanceInfo.Save(this, Layout.ffMain, FILTER_FORM_STATE);
		}

		/// <summary>
		/// Restores frame state from state storage.
		/// </summary>
		protected override void RestoreState()
		{
			base.RestoreState();
			// Restoring the selection must not trigger the save prompt or replace the current
			// entity, so the handler is detached meanwhile.
			GridControl.dataGrid.SelectionChanged -= m_Grid_SelectionChanged;
			FramePersistanceInfo.Restore(this, GridControl, SELECTED_GRID_ITEMS_STATE);
			GridControl.dataGrid.SelectionChanged += m_Grid_SelectionChanged;
			FramePersistanceInfo.Restore(this, Layout.ffMain, FILTER_FORM_STATE);
			CommandController.RefreshCommands();
		}

		/// <summary>
		/// Refreshes the frame data.
		/// </summary>
		public override void Refresh()
		{
			if (LastQueryParams != null && EntityUsage != null)
			{
				// The result is discarded here; the call only matters if the base refresh relies
				// on it.
				CollectQueryParams();
			}
			base.Refresh();
		
			
		}

        /// <summary>
        /// Calls when frame save current data to the database.
        /// </summary>
        protected override void OnSaveData()
        {
            base.OnSaveData();
            // Saving applies to a dirty, uncommitted current row or to a new entity; && binds
            // tighter than ||, so a new entity saves even with no current row.
            if (CurrentEntity != null && CurrentEntity.HasChanges && !CurrentEntity.IsCommited || Data.IsNewEntity)
            {
            	if (CurrentEntity != null)
            		CurrentEntity.Validate();
                CxCommandData data = new CxCommandData()
                {
                    Command = new CxCommand("SAVE"),
                    CurrentEntity = CurrentEntity,
                    EditController = EditController,
                    EntityUsage = EntityUsage,
                    IsNewEntity = OpenMode == NxOpenMode.New ? true : false
                };
                data.SelectedEntities.AddRange(SelectedEntities);
                this.CommandController.HandleCommand(data);

            }
            
        }

		/// <summary>
		/// Handles ExportToCsvClick event of the nbMain.
		/// </summary>
		/// <param name="sender">Sender of event; usually it's a <see cref="CxGridNavigationBar"/> object.</param>
		/// <param name="e">Event data</param>
		void nbMain_ExportToCsvClick(object sender, EventArgs e)
		{
			CxExportToCsvHandler handler = new CxExportToCsvHandler(ExportToCsvComplete);
			handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<object> { LastQueryParams }, Guid.NewGuid());
		}

		private void ExportToCsvComplete(CxExportToCsvInfo exportInfo, Guid marker)
		{
			// The export streams from the configured download address by the stream id the server
			// returned.
			String url = CxConfig.Instance["DownloadUrl"];
			url += "?cmd=expToCsv&streamId=" + exportInfo.StreamId;
			String browser = HtmlPage.BrowserInformation.Name;
			// Internet Explorer goes through a page-side script function; other browsers open the
			// address in a new window.
			if (!String.IsNullOrEmpty(browser) && browser.ToUpper().Contains("INTERNET EXPLORER"))
				HtmlPage.Window.Invoke("GoToExportPage", url);
			else
				HtmlPage.Window.Invoke("open", url);
		}
		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Performs defined actions before closing the frame.
		/// </summary>
		public override void Dispose()
		{
			// Repeated calls do nothing; every subscription made in the constructor and in
			// ShowWithData is undone so the frame can be collected.
			if (!m_IsDisposed)
			{
				base.Dispose();
				// Read before GridControl.Dispose, while the items source is still attached.
				CxGridCollectionView<CxBaseEntity> source = GridControl.ItemsSource as CxGridCollectionView<CxBaseEntity>;
				if (source != null)
				{
					source.OnRefresh -= source_OnRefresh;
				}
				GridControl.Dispose();
				GridControl.LayoutRoot.Children.Clear();
				Layout.nbMain.PageIndexChanged -= nbMain_PageIndexChanged;
				Layout.nbMain.PageSizeChanged -= nbMain_PageSizeChanged;
				Layout.nbMain.ExportToCsvClick -= nbMain_ExportToCsvClick;
				GridControl.dataGrid.SelectionChanged -= m_Grid_SelectionChanged;
				GridControl.SaveClicked -= GridControl_SaveClicked;
				GridControl.CancelClicked -= GridControl_CancelClicked;
				m_SaveRecordDialog.DialogResultChanged -= SaveRecordDialog_DialogResultChanged;
				GridControl.Frame = null;
				LayoutRoot.Children.Remove(Layout);
				Layout.Dispose();
				Layout = null;
				if (SortDescriptions != null)
				{
					SortDescriptions.Clear();
				}
				m_IsDisposed = true;
			}
		}
	

		#endregion

		#region CxBaseFrame overridables

		/// <summary>
		/// Gets a value indicating whether entity marks are allowed.
		/// </summary>
		/// <returns>Always false.</returns>
		public override bool IsEntityMarksAllowed
		{
			get
			{
				return false;
			}
		}

		#endregion

}
}
