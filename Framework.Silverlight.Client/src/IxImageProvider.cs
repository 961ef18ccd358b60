namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Interface for a provider of images.
	/// Used by <see cref="CxVisualTemplateImage"/>s to get URLs (relative to the application root) for the images.
	/// </summary>
	public interface IxImageProvider
	{
		/// <summary>
		/// Gets the location of the image with a certain key.
		/// </summary>
		/// <param name="key">The key of the requested image.</param>
		/// <returns>The image location of the image with the specified key, or <c>null</c> if the image provider does not contain an image with that key.</returns>
		string this[int key] { get; }
	}
}
