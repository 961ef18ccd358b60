namespace Framework.Entity
{
    /// <summary>
    /// Message of the application's entities.
    /// </summary>
    public class Message
    {
    }
}
