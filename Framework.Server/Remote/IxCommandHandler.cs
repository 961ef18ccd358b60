namespace Framework.Remote
{
    /// <summary>
    /// Server handler of a command.
    /// </summary>
    public interface IxCommandHandler
    {
        void ExecuteCommand(CxCommandController commandController, CxCommandData commandData);

        void ExecuteBatch(CxCommandController commandController, CxCommandData commandData);
    }
}
