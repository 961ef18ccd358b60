namespace Framework.Utils
{
    /// <summary>
    /// Provides values by name.
    /// </summary>
    public interface IxValueProvider
    {
        object this[string name] { get; }
    }
}
