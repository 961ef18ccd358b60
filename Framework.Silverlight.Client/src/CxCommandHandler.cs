/*
 * Runs metadata-defined commands by matching the command's Id string and calling a virtual handler
 * for it. EDIT and VIEW share one helper that opens a details frame for the current entity. NEW
 * opens a details frame in New mode, or first asks the user to save an uncommitted parent when
 * called from a child frame. DELETE and batch execution do nothing here, so subclasses override
 * them. Every path that opens a frame does the same steps: build a CxFrameData, call InitFrame,
 * add the current entity to SelectedEntities, then pass the frame to a new
 * CxCommandClickNavigation.
 */
using System;

namespace Framework.Silverlight.Client
{
    #region Command Interfaces

    /// <summary>
    /// XxCommandHandler implementation for handling commands that are specified in metadata
    /// </summary>
    public class CxCommandHandler : IxCommandHandler
    {
        #region Private members

        /// <summary>
        /// Takes the shared CxAppContext singleton when the handler is constructed.
        /// </summary>
        private readonly CxAppContext m_context = CxAppContext.Instance;

        #endregion

        #region ctor

        public CxCommandHandler()
        {
        }

        #endregion

        #region IxCommandHandler implementation

        /// <summary>
        /// Matching is exact and case-sensitive on Command.Id; any Id other than the four listed
        /// falls through the switch with no action and no error.
        /// </summary>
        public virtual void ExecuteCommand(CxCommandController commandController, CxCommandData commandData)
        {
            switch (commandData.Command.Id)
            {
                case "DELETE":
                    ExecuteDeleteCommand(commandController, commandData);
                    break;
                case "EDIT":
                    ExecuteEditCommand(commandController, commandData);
                    break;
                case "VIEW":
                    ExecuteViewCommand(commandController, commandData);
                    break;
                case "NEW":
                    ExecuteNewCommand(commandController, commandData);
                    break;
            }
        }

        /// <summary>
        /// Empty here; subclasses override it to run commands over several entities.
        /// </summary>
        public virtual void ExecuteBatch(CxCommandController commandController, CxCommandData commandData)
        {
        }

        #endregion

        #region Processing commands

        /// <summary>
        /// Handling command DELETE command
        /// </summary>
        /// <param name="commandController"></param>
        /// <param name="commandData"></param>
        protected virtual void ExecuteDeleteCommand(CxCommandController commandController, CxCommandData commandData)
        {
        }

        /// <summary>
        /// Handling command EDIT command
        /// </summary>
        /// <param name="commandController"></param>
        /// <param name="commandData"></param>
        protected virtual void ExecuteEditCommand(CxCommandController commandController, CxCommandData commandData)
        {
            // Same frame-building path as VIEW; only the open mode passed to the helper differs.
            OpenDetailsFrame(commandController, commandData, NxOpenMode.Edit);
        }

        /// <summary>
        /// Handling VIEW command
        /// </summary>
        /// <param name="commandController"></param>
        /// <param name="commandData"></param>
        protected virtual void ExecuteViewCommand(CxCommandController commandController, CxCommandData commandData)
        {
            OpenDetailsFrame(commandController, commandData, NxOpenMode.View);
        }


        /// <summary>
        /// Handling NEW command
        /// </summary>
        /// <param name="commandController"></param>
        /// <param name="commandData"></param>
        protected virtual void ExecuteNewCommand(CxCommandController commandController, CxCommandData commandData)
        {
            // The save prompt appears only when all three hold: the frame was opened as ChildNew,
            // it has no current entity yet, and the parent frame's entity is not committed. Any
            // other combination opens the New frame directly.
            if (commandController.Frame.OpenMode == NxOpenMode.ChildNew && commandController.Frame.CurrentEntity == null && !commandController.Frame.ParentFrame.CurrentEntity.IsCommited)
            {
                /// Actually ParentFrame never null for any childframe
                CxMessageBox<CxBaseFrame> isNotSavedDialog = new CxMessageBox<CxBaseFrame>();
                isNotSavedDialog.DialogResultChanged += IsNotSavedDialog_DialogResultChanged;
                // The parent frame is stored as the dialog's Context so the result handler can
                // reach it from the sender; this method itself opens no frame on this path.
                isNotSavedDialog.Context = commandController.Frame.ParentFrame;
                isNotSavedDialog.Show("The parent entity is not saved.\nTo create child entity you have to save parent entity.\nDo you want to save it right now?", "Not saved entity", NxDialogButtons.YesNo, NxMessageBoxIcon.Information);
            }
            else
            {
                CxEntityUsage eu = commandData.EntityUsage;
                // The concrete frame type comes from the entity metadata's EditFrameId.
                CxAutoLayoutFrame detailsFrame = CxTypeActivator.GetDetailsFrame(eu.EntityMetadata.EditFrameId);
                CxFrameData frameData = new CxFrameData();
                // Defaults to the metadata Id; a non-empty EntityUsageId on the command overrides
                // it, while a null or empty one keeps the metadata Id.
                frameData.EntityUsageId = eu.EntityMetadata.Id;
                if (!String.IsNullOrEmpty(commandData.Command.EntityUsageId))
                    frameData.EntityUsageId = commandData.Command.EntityUsageId;
                frameData.OpenMode = NxOpenMode.New;
                // Parent entity, usage id and keys are taken from the EditController's frame, not
                // from the commandController passed in.
                frameData.ParentEntity = commandData.EditController.Frame.ParentEntity;
                frameData.ParentEntityUsageId = commandData.EditController.Frame.ParentEntityUsageId;
                frameData.ParentPks = commandData.EditController.Frame.ParentPrimaryKeys;

                // InitFrame gets the frame data first; only afterwards is the command's current
                // entity, which this branch does not check for null, added to the selection.
                detailsFrame.InitFrame(frameData);
                detailsFrame.SelectedEntities.Add(commandData.CurrentEntity);

                CxCommandClickNavigation commandNavigation = new CxCommandClickNavigation();
                commandNavigation.BeginFrameShowing(detailsFrame, commandController, commandData);
            }
        }

        /// <summary>
        /// Only a YES result acts: the sender is cast back to the message box, and its Context, the
        /// parent frame set before Show, is asked to begin saving. Any other result does nothing.
        /// </summary>
        private void IsNotSavedDialog_DialogResultChanged(object sender, CxDialogResultChangedEventArgs e)
        {
            if (e.DialogResult == NxDialogResult.YES)
            {
                CxMessageBox<CxBaseFrame> box = (CxMessageBox<CxBaseFrame>)sender;
                box.Context.BeginSaveData();
            }
        }

        private void OpenDetailsFrame(CxCommandController commandController, CxCommandData commandData, NxOpenMode openMode)
        {
            CxEntityUsage eu = commandData.EntityUsage;
            // With no current entity nothing is opened and no error is raised.
            if (commandData.CurrentEntity != null)
            {
                CxAutoLayoutFrame detailsFrame = CxTypeActivator.GetDetailsFrame(eu.EntityMetadata.EditFrameId);
                CxFrameData frameData = new CxFrameData();
                frameData.EntityUsageId = eu.EntityMetadata.Id;
                if (!String.IsNullOrEmpty(commandData.Command.EntityUsageId))
                    frameData.EntityUsageId = commandData.Command.EntityUsageId;
                // Unlike the NEW path, the current entity is passed in the frame data as well as
                // being added to the selection.
                frameData.CurrentEntity = commandData.CurrentEntity;
                frameData.ParentEntity = commandData.EditController.Frame.ParentEntity;
                frameData.ParentEntityUsageId = commandData.EditController.Frame.ParentEntityUsageId;
                frameData.ParentPks = commandData.EditController.Frame.ParentPrimaryKeys;
                frameData.OpenMode = openMode;

                detailsFrame.InitFrame(frameData);
                detailsFrame.SelectedEntities.Add(commandData.CurrentEntity);

                CxCommandClickNavigation commandNavigation = new CxCommandClickNavigation();
                commandNavigation.BeginFrameShowing(detailsFrame, commandController, commandData);
            }
        }
        #endregion

    }
    #endregion


}
