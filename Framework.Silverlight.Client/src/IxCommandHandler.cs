namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Intrface for client command handler
    /// </summary>
    public interface IxCommandHandler 
    {
        /// <summary>
        /// ExecuteBatch may throw NotSupportedException, as CxSaveCommandHandler does.
        /// </summary>
        void ExecuteCommand(CxCommandController commandController, CxCommandData commandData);

        void ExecuteBatch(CxCommandController commandController, CxCommandData commandData);
    }
}
