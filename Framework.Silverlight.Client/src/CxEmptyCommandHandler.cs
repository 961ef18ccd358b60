namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Handler thtat does not have any action
    /// (may be usefull when need to load form without remmote request)
    /// </summary>
    public class CxEmptyCommandHandler : IxCommandHandler
    {

        #region IxCommandHandler Members

        /// <summary>
        /// Does nothing, so commandData, including Command.HasServerHandler, stays exactly as
        /// passed in.
        /// </summary>
        public void ExecuteCommand(CxCommandController commandController, CxCommandData commandData)
        {
            /* Do nothing...*/
        }

        #endregion


        #region IxCommandHandler Members


        public void ExecuteBatch(CxCommandController commandController, CxCommandData commandData)
        {
            /*Do Noting*/
        }

        #endregion
    }
}
