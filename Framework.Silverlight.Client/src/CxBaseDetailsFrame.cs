/*
 * Provides the shared layout and behaviour of detail forms: a scrollable grid inside the frame,
 * the Save and Close and Cancel commands, and loading one entity by its primary keys.
 * CollectQueryParams builds the key query and stores it in LastQueryParams.
 * OnEntityUsageMetadataCompleted sends that query through CxGetEntityFromPkHandler.
 * GetModelCompleted then writes the loaded entity's keys back into LastQueryParams, so later loads
 * reuse them. The open mode decides the title, which commands are visible, and whether saving and
 * entity marks are offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    // HINT: foundation class for detail forms
    public class CxBaseDetailsFrame : CxBaseFrame
    {

        /// <summary>
        /// Protected so subclasses can fill it; it becomes the content of the scroll viewer built
        /// in the constructor.
        /// </summary>
        protected Grid m_RootGrid = new Grid();

        public CxBaseDetailsFrame()
        {
            m_RootGrid.Background = (Brush)CxAppContext.Instance.Resources["DetailsViewBackBrush"];

            // Two auto-height rows that size to their content.
            RowDefinition rd = new RowDefinition
            {
                Height = new GridLength(0, GridUnitType.Auto)
            };
            m_RootGrid.RowDefinitions.Add(rd);

            rd = new RowDefinition
            {
                Height = new GridLength(0, GridUnitType.Auto)
            };
            m_RootGrid.RowDefinitions.Add(rd);

            ScrollViewer scrollViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = m_RootGrid,
                Padding = new Thickness(0)
            };

            // Puts the scroll viewer in row 2 of the base frame's LayoutRoot.
            scrollViewer.SetValue(Grid.RowProperty, 2);
            LayoutRoot.Children.Add(scrollViewer);

            // Because this virtual call runs from the constructor, an override executes before the
            // subclass's own constructor body and sees OpenMode as it is at construction time.
            CreateFrameButtons();
        }

        protected virtual void CreateFrameButtons()
        {
            // Clearing first stops repeated calls from adding the buttons twice.
            m_CommandsBar.ClearInternalCommands();

            // Button images come from the default image provider, looked up by numeric key: 3000
            // for save and 3001 for cancel.
            IxImageProvider imageProvider =
                (IxImageProvider)CxTypeActivator.CreateInstance(CxAppContext.Instance.DefaultImageProviderClassId);

            // ChildView also counts as a view form; every other mode, including New and ChildNew,
            // gets the save command.
            bool isViewForm = (OpenMode == NxOpenMode.View || OpenMode == NxOpenMode.ChildView);


            if (!isViewForm) // for editing forms we need OK command
            {
                CxInternalCommandItem okCmd = new CxInternalCommandItem
                {
                    Text = "Save and Close",
                };


                okCmd.Image.Source = new BitmapImage(new Uri(imageProvider[3000], UriKind.RelativeOrAbsolute));


                m_CommandsBar.AddInternalCommand(okCmd);
                okCmd.Click += okCmd_Click;

            }

            CxInternalCommandItem cancelCmd = new CxInternalCommandItem
            {
                Text = "Cancel"
            };
            cancelCmd.Image.Source = new BitmapImage(new Uri(imageProvider[3001], UriKind.RelativeOrAbsolute));
            // On view forms the cancel command is labelled Close but still calls OnCancel.
            if (isViewForm)
                cancelCmd.Text = "Close";
            m_CommandsBar.AddInternalCommand(cancelCmd);
            cancelCmd.Click += cancelCmd_Click;
        }

        void cancelCmd_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        void okCmd_Click(object sender, EventArgs e)
        {
            OnOk();
        }

        protected override void OnSaveData()
        {
            CxBaseEntity entity = CurrentEntity;
            // && binds tighter than ||, so this means (entity present, changed and not committed)
            // or the data is a new entity. A new entity is saved even with no changes, and
            // Validate is skipped when the entity is null.
            if (entity != null && entity.HasChanges && !entity.IsCommited || Data.IsNewEntity)
            {
                // Changes are only validated here; they are accepted once the save succeeds, so a
                // failed save keeps them.
                if (entity != null)
                    entity.Validate();  
                // The save runs through the command controller as a SAVE command for
                // SlSaveCommandHandler; IsNewEntity is true only in New mode, not in ChildNew.
                CxCommandData cmdData = new CxCommandData()
                {
                    Command = new CxCommand("SAVE", "SlSaveCommandHandler"),
                    CurrentEntity = entity,
                    EditController = EditController,
                    EntityUsage = EntityUsage,
                    IsNewEntity = (OpenMode == NxOpenMode.New)
                };

                // Copies the frame's current selection so the save handler sees it.
                cmdData.SelectedEntities.AddRange(SelectedEntities);

                CommandController.HandleCommand(cmdData);
            }
            else
                base.OnSaveData();

        }

        protected override CxQueryParams CollectQueryParams()
        {
            // Takes a copy of the previous query's keys before base.CollectQueryParams runs.
            Dictionary<string, object> primaryKeysValues = new Dictionary<string,object>();
            if (LastQueryParams!=null&&LastQueryParams.PrimaryKeysValues!=null&&LastQueryParams.PrimaryKeysValues.Count>0)
            {
                foreach (KeyValuePair<String, Object> entry in LastQueryParams.PrimaryKeysValues)
                    primaryKeysValues.Add(entry.Key, entry.Value);
            }


            CxQueryParams queryParams = base.CollectQueryParams();

            queryParams.EntityUsageId = EntityUsage.EntityMetadata.Id;
            queryParams.QueryType = CxQueryTypes.ENTITY_FROM_PK;
            // Earlier keys take priority, so once a query has run, reloads use those keys even if
            // CurrentEntity has changed since.
            if (primaryKeysValues.Count > 0)
            {
                queryParams.PrimaryKeysValues = new Dictionary<string, object>();
                foreach (KeyValuePair<String, Object> entry in primaryKeysValues)
                    queryParams.PrimaryKeysValues.Add(entry.Key, entry.Value);
            }
            else
            {
                queryParams.PrimaryKeysValues = new Dictionary<string, object>();
                // With no earlier keys, each primary-key attribute takes CurrentEntity's value, or
                // int.MinValue in New mode. For example, key ID=42 gives {ID: 42} in Edit and {ID:
                // int.MinValue} in New.
                foreach (CxClientAttributeMetadata attrMeta in EntityUsage.EntityMetadata.Attributes.Values)
                {
                    if (attrMeta.PrimaryKey && OpenMode != NxOpenMode.New)
                    {
                        queryParams.PrimaryKeysValues.Add(attrMeta.Id, CurrentEntity[attrMeta.Id]);
                    }
                    if (attrMeta.PrimaryKey && OpenMode == NxOpenMode.New)
                    {
                        queryParams.PrimaryKeysValues.Add(attrMeta.Id, int.MinValue);
                    }
                }
            }
            // The open mode is sent as its enum name, for example "Edit".
            queryParams.OpenMode = Enum.GetName(typeof(NxOpenMode), OpenMode);

            // Stored so the next call and OnEntityUsageMetadataCompleted reuse these parameters.
            LastQueryParams = queryParams;
            return queryParams;
        }

        protected override void OnEntityUsageMetadataCompleted()
        {
            // A new id for each request, passed both as the first argument and as the call's
            // context id.
            Guid contextId = Guid.NewGuid();
            // Parameters are built only when none exist yet; later loads reuse LastQueryParams,
            // whose keys GetModelCompleted keeps up to date.
            if (LastQueryParams == null)
            {
                CollectQueryParams();
            }


            // The loaded model arrives in GetModelCompleted.
            CxGetEntityFromPkHandler handler = new CxGetEntityFromPkHandler(new AsyncResultHandler<CxModel>(GetModelCompleted));
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(),
                                 new List<object> { contextId, LastQueryParams }, contextId);
        }

        protected override string GetFrameTitle()
        {
            string title = string.Empty;

            // Modes not listed here, such as the child modes, get no prefix.
            switch (OpenMode)
            {
                case NxOpenMode.Edit:
                    title = "Edit ";
                    break;
                case NxOpenMode.New:
                    title = "New ";
                    break;
                case NxOpenMode.View:
                    title = "View ";
                    break;
            }

            // Returns empty when there is no entity usage or its plural caption is empty;
            // otherwise the singular caption is appended.
            if (EntityUsage != null && !string.IsNullOrEmpty(EntityUsage.EntityMetadata.PluralCaption))
                title = title + EntityUsage.EntityMetadata.SingleCaption;
            else
                return string.Empty;

            // In New mode the title is just the prefix and caption, for example "New Order".
            if (OpenMode == NxOpenMode.New)
            {
                return title;
            }
            else
            {
                if (CurrentEntity != null)
                {
                    // In other modes, each FormCaptionPart attribute adds ": value" in the
                    // attributes' dictionary order; for example, Edit with Number=17 gives "Edit
                    // Order: 17". With no CurrentEntity, only the prefix and caption remain.
                    IEnumerable<CxClientAttributeMetadata> formAttributes =
                        EntityUsage.EntityMetadata.Attributes.Values.Where(attrMetadata => attrMetadata.FormCaptionPart);

                    IList<string> attributeIds = formAttributes.Select(attrMetadata => attrMetadata.Id).ToList();

                    foreach (string attributeId in attributeIds)
                        title = title + ": " + CurrentEntity[attributeId];
                }

                return title;
            }
        }

        protected override CxEntityList CreateEntityList(CxModel model)
        {
            // Detail forms list attributes in details-view order.
            return EntityUsage.CreateEntityList(model, NxAttributesOrder.DetailsViewOrder);
        }

        public override bool IsEntityMarksAllowed
        {
            get
            {
                // Marks are off right after a DELETE or NEW command, and while the form is in New
                // or ChildNew mode.
                if (CommandController != null && CommandController.LastExecutedCommandId == "DELETE")
                    return false;

                if (CommandController != null && CommandController.LastExecutedCommandId == "NEW")
                    return false;

                if (OpenMode == NxOpenMode.New || OpenMode == NxOpenMode.ChildNew)
                    return false;

                return true;
            }
        }

        public override bool IsFrameStackAllowed
        {
            get
            {
                // Uses the same command checks as IsEntityMarksAllowed, but ignores the open mode.
                if (CommandController != null && CommandController.LastExecutedCommandId == "DELETE")
                    return false;

                if (CommandController != null && CommandController.LastExecutedCommandId == "NEW")
                    return false;

                return true;
            }
        }


        public override void RefreshCommand(CxCommand command)
        {
            // The base class sets visibility first; the checks below can only collapse commands.
            base.RefreshCommand(command);

            // EDIT is hidden when already editing or creating, VIEW when already viewing or
            // creating, NEW in every listed mode except ChildNew, and DELETE for a new entity.
            if (command.Id == "EDIT" && (OpenMode == NxOpenMode.Edit || OpenMode == NxOpenMode.ChildEdit || OpenMode == NxOpenMode.New))
                command.IsVisibleInContext = Visibility.Collapsed;

            if (command.Id == "VIEW" && (OpenMode == NxOpenMode.View || OpenMode == NxOpenMode.ChildView|| OpenMode == NxOpenMode.New))
                command.IsVisibleInContext = Visibility.Collapsed;

            if (command.Id == "NEW" && (OpenMode == NxOpenMode.View || OpenMode == NxOpenMode.ChildView || OpenMode == NxOpenMode.Edit || OpenMode == NxOpenMode.ChildEdit || OpenMode==NxOpenMode.New))
                command.IsVisibleInContext = Visibility.Collapsed;

            if (command.Id == "DELETE" && OpenMode == NxOpenMode.New)
                command.IsVisibleInContext = Visibility.Collapsed;
        }

        protected override void RestoreState()
        {
            base.RestoreState();
            // Recomputes command visibility after the base restore.
            CommandController.RefreshCommands();
        }

        protected override void GetModelCompleted(CxModel model, Guid contextId)
        {
            base.GetModelCompleted(model, contextId);
            // If nothing is selected, the first loaded entity is selected and the commands are
            // refreshed to reflect that selection.
            if (Data != null && Data.Entities.Count > 0 && SelectedEntities.Count == 0)
            {
                SelectedEntities.Add(Data.Entities[0]);
                CommandController.RefreshCommands();
            }

            if (Data != null && Data.Entities.Count > 0)
            {
                // Replaces the keys in LastQueryParams with the first loaded entity's primary-key
                // values, so the next CollectQueryParams reloads that entity rather than using
                // int.MinValue from a New-mode query.
                LastQueryParams.PrimaryKeysValues.Clear();
                foreach (KeyValuePair<string, CxClientAttributeMetadata> entry in EntityUsage.EntityMetadata.Attributes)
                {
                    if (entry.Value.PrimaryKey)
                    {
                        LastQueryParams.PrimaryKeysValues.Add(entry.Key, Data.Entities[0][entry.Key]);
                    }
                }
            }
        }

    }
}
