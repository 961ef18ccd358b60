namespace Framework.Remote
{
    /// <summary>
    /// Runs commands on the server.
    /// </summary>
    public class CxCommandController
    {
    }
}
