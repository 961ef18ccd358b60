namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Interface for a provider of values.
	/// Used by <see cref="CxVisualTemplateElement"/> in order to get the values of its bound controls.
	/// </summary>
	public interface IxValueProvider
	{
		/// <summary>
		/// Gets the value with a certain name from the value provider.
		/// </summary>
		/// <param name="name">The name of the requested value (case insensitive).</param>
		/// <returns>The value with the specified name, or <c>null</c> if the value provider does not contain a value with that name.</returns>
		object this[string name] { get; }
	}
}
