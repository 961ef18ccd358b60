namespace Framework.Silverlight.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Framework.Silverlight.Client.AppServer;

    /// <summary>
    /// Command controller class
    /// </summary>
    public class CxCommandController : IDisposable
    {
        /// <summary>
        /// Holds if confirm handled
        /// </summary>
        private bool m_ConfirmHandled;

        /// <summary>
        /// Holds last executed command name
        /// </summary>
        private string m_LastExecutedCommand;

        /// <summary>
        /// Holds is disposed
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Collection of commands
        /// </summary>
        public List<CxCommand> Commands { get; private set; }
        /// <summary>
        /// Entity controller for current frame
        /// </summary>
        public CxEditController EditController { get; private set; }
        /// <summary>
        /// Active frame
        /// </summary>
        public CxBaseFrame Frame { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commands">Collection of command metadata objectcs</param>
        /// <param name="editController">Entity controller for current frame</param>
        /// <param name="frame">Active frame</param>
        public CxCommandController(IEnumerable<CxClientCommandMetadata> commands, CxEditController editController, CxBaseFrame frame)
        {
            // Frame must be set before RefreshCommands, which reads its selection and refreshes
            // each command in it.
            Frame = frame;
            Commands = new List<CxCommand>();
            foreach (CxClientCommandMetadata command in commands)
            {
                Commands.Add(new CxCommand(command));
            }
            foreach (CxCommand command in Commands)
            {
                command.CommandClick += command_CommandClick;
            }
            EditController = editController;
            
            RefreshCommands();

            // Command visibility is recomputed whenever the edit controller's current entity
            // changes.
            editController.CurrentEntityChanged += editController_CurrentEntityChanged;
        }

        /// <summary>
        /// Releases resources that are helding by object
        /// </summary>
        public virtual void Dispose()
        {
            if (!m_IsDisposed)
            {
                EditController.CurrentEntityChanged -= editController_CurrentEntityChanged;
                EditController = null;
                foreach (CxCommand command in Commands)
                {
                    command.CommandClick -= command_CommandClick;
                    command.ImageSource = null;
                }
                Commands.Clear();
                Frame = null;
            }
            // Marked disposed outside the guard; a second call does nothing because the guard
            // already skips the body.
            this.m_IsDisposed = true;
        }

        /// <summary>
        /// Occrus when CurrentEntityChanged
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void editController_CurrentEntityChanged(object sender, EventArgs e)
        {
            RefreshCommands();
        }

        /// <summary>
        /// Occrus when CommandClick
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void command_CommandClick(object sender, CxCommandClickEventArgs e)
        {
            // First throws if a click arrives for an id not in Commands, for example after Dispose
            // cleared the list.
            CxCommand cmd = Commands.Where(c => c.Id == e.CommandId).First();
            CxCommandData data = new CxCommandData();
            data.Command = cmd;
            data.CurrentEntity = Frame.CurrentEntity;
            data.EditController = EditController;
            data.EntityUsage = Frame.EntityUsage;
            data.SelectedEntities.AddRange(Frame.SelectedEntities);
            HandleCommand(data);
        }

        /// <summary>
        /// Refreshes all commands visibility and enabled status
        /// </summary>
        public void RefreshCommands()
        {
            foreach (CxCommand cmd in Commands)
            {
                // Single-entity commands are hidden unless exactly one entity is selected.
                if (cmd.IsEntityInstanceRequired && !cmd.IsMultiple && !cmd.IsHandlerBatch && Frame.SelectedEntities.Count != 1)
                {
                    cmd.IsVisibleInContext = System.Windows.Visibility.Collapsed;
                    Frame.RefreshCommand(cmd);
                }
                else if (cmd.IsEntityInstanceRequired && (cmd.IsMultiple || cmd.IsHandlerBatch) && Frame.SelectedEntities.Count < 1)
                {
                    cmd.IsVisibleInContext = System.Windows.Visibility.Collapsed;
                    Frame.RefreshCommand(cmd);
                }
                else
                {
                    cmd.IsVisibleInContext = cmd.IsVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    Frame.RefreshCommand(cmd);
                }
            }
        }

        /// <summary>
        /// Creates command handler defined by the command metadata
        /// </summary>
        /// <param name="command">Command metadata instance</param>
        /// <returns>Command handler type instance</returns>
        protected IxCommandHandler CreateCommandHandler(CxCommand command)
        {
            // A command with no handler class gets a handler that does nothing, so the server step
            // can still run.
            if (String.IsNullOrEmpty(command.HandlerClassId))
            {
                return new CxEmptyCommandHandler();
            }
            return (IxCommandHandler)CxTypeActivator.CreateInstance(command.HandlerClassId);
        }

        /// <summary>
        /// Executes client command
        /// </summary>
        /// <param name="commandData">Command data holder instance</param>
        public void HandleCommand(CxCommandData commandData)
        {
            m_LastExecutedCommand = commandData.Command.Id;
            // A command with confirmation text first shows a dialog; the Yes answer sets
            // m_ConfirmHandled and re-enters this method to run it.
            if (!String.IsNullOrEmpty(commandData.Command.ConfirmationText) && !m_ConfirmHandled)
                DoBeforeCommand(commandData);
            else
            {
                // Cleared before execution so the next command asks for confirmation again, even
                // when this one throws.
                m_ConfirmHandled = false;
                // Multiple mode is used only when more than one entity is selected; with one, the
                // single-entity path runs.
                commandData.IsMultiple = commandData.Command.IsEntityInstanceRequired && commandData.Command.IsMultiple && commandData.SelectedEntities.Count > 1;
                // Batch handlers run once for the whole selection rather than once per entity.
                if (commandData.Command.IsHandlerBatch && commandData.Command.IsEntityInstanceRequired && commandData.Command.HandlerClassId != null)
                {
                    if (commandData.Command.IsEntityInstanceRequired && commandData.SelectedEntities.Count == 0)
                        throw new ExApplicationException("Command with Id '{0}' marked as 'IsEntityInstanceRequired' but no entity is selected.",
                                                         commandData.Command.Id);
                    foreach (CxBaseEntity baseEntity in commandData.SelectedEntities)
                    {
                        CxCommand cmd = baseEntity.GetCommand(commandData.Command.Id);
                        CheckCommandDisableConditions(cmd, baseEntity.EntityUsage, baseEntity);
                    }
                    IxCommandHandler commandHandler = CreateCommandHandler(commandData.Command);
                    commandHandler.ExecuteBatch(this, commandData);
                    DoAfterCommand(commandData);
                    ExecuteOnServer(commandData);
                }
                else
                {
                    if (commandData.IsMultiple)
                    {
                        CxBaseEntity currentEntity = commandData.CurrentEntity;
                        for (int i = 0; i < commandData.SelectedEntities.Count; i++)
                        {
                            // The handler runs once per selected entity, with that entity as the
                            // current one; the server step gets the frame's current entity back.
                            CxCommand cmd = commandData.SelectedEntities[i].GetCommand(commandData.Command.Id);
                            IxCommandHandler commandHandler = CreateCommandHandler(commandData.Command);
                            commandData.CurrentEntity = commandData.SelectedEntities[i];
                            commandHandler.ExecuteCommand(this, commandData);
                        }
                        commandData.CurrentEntity = currentEntity;
                        DoAfterCommand(commandData);
                        ExecuteOnServer(commandData);
                    }
                    else
                    {
                        IxCommandHandler commandHandler = CreateCommandHandler(commandData.Command);
                        commandHandler.ExecuteCommand(this, commandData);
                        DoAfterCommand(commandData);
                        ExecuteOnServer(commandData);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if command has to be disabled
        /// </summary>
        /// <param name="command">Command instance to be checked</param>
        /// <param name="entityUsage">Entity usage instance for which we check if the command has to be disabled</param>
        /// <param name="entity">Entity instance for which we check if the command has to be disabled</param>
        protected void CheckCommandDisableConditions(CxCommand command, CxEntityUsage entityUsage, CxBaseEntity entity)
        {
        }

        /// <summary>
        /// Handles confirmation if command is marked to have confirmation
        /// </summary>
        /// <param name="commandData">Command data instance</param>
        protected void DoBeforeCommand(CxCommandData commandData)
        {
            CxMessageBox<CxCommandData> confirmBox = new CxMessageBox<CxCommandData>();
            // The handler is removed when the dialog answers, so each dialog calls back at most
            // once; No leaves the command unexecuted.
            confirmBox.DialogResultChanged += confirmBox_DialogResultChanged;
            confirmBox.Context = commandData;
            // Placeholders in the confirmation text are resolved against the current entity usage.
            String confirmationText = commandData.EntityUsage.ReplacePlaceholders(commandData.Command.ConfirmationText);
            confirmBox.Show(confirmationText, "Question", NxDialogButtons.YesNo, NxMessageBoxIcon.Question, NxDialogDefaultButton.Button2);
        }

        /// <summary>
        /// Occurs when DialogResultChanged
        /// </summary>
        /// <param name="sender">Event raiser</param>
        /// <param name="e">Additional event data</param>
        void confirmBox_DialogResultChanged(object sender, CxDialogResultChangedEventArgs e)
        {
            CxMessageBox<CxCommandData> confirmBox = (CxMessageBox<CxCommandData>)sender;
            confirmBox.DialogResultChanged -= confirmBox_DialogResultChanged;
            if (confirmBox.DialogResult == NxDialogResult.YES)
            {
                m_ConfirmHandled = true;
                HandleCommand(confirmBox.Context);
            }
        }

        /// <summary>
        /// Called for all commands after handler is executed
        /// </summary>
        /// <param name="commandData">Data related to the command</param>
        protected void DoAfterCommand(CxCommandData commandData)
        {
        }

       /// <summary>
        /// Executes the command on application server
        /// </summary>
        /// <param name="commandData">Data related to the command that will be executed on server</param>
        public virtual void ExecuteOnServer(CxCommandData commandData)
        {
            m_LastExecutedCommand = commandData.Command.Id;
            // Commands without a server handler, or not allowed on the server, finish after the
            // client-side handler.
            if (!commandData.Command.HasServerHandler) return;
            if (!commandData.Command.CanRunOnServer) return;
            // The same request id is sent as a parameter and used to match the asynchronous reply,
            // which goes to the frame.
            Guid requestId = Guid.NewGuid();
            CxExecuteCommandHandler handler = new CxExecuteCommandHandler(new AsyncResultHandler<CxModel>(Frame.ExecuteCommandCompleted));
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<object>() { requestId, commandData.GetCommandParameters() }, requestId);
        }

        /// <summary>
        /// Gets last executed command
        /// </summary>
        public String LastExecutedCommandId
        {
            get { return m_LastExecutedCommand; }
        }

        /// <summary>
        /// Finds and returns command by specified command id
        /// </summary>
        /// <param name="commandId">Command id</param>
        /// <returns>Command if found in command collection</returns>
        public CxCommand FindCommandById(string commandId)
        {
            // Returns the first command with the given id, or null when none matches.
            List<CxCommand> commands = Commands.Where(cmd => (cmd.Id == commandId)).ToList();
            if (commands.Count > 0) return commands[0];
            return null;
        }
    }
}
