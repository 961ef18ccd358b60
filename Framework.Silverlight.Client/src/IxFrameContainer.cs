/*
 * Host that loads and unloads frames.
 */
namespace Framework.Silverlight.Client
{
	public interface IxFrameContainer
	{
		void LoadFrame(CxBaseFrame frame);

		void UnloadFrame(CxBaseFrame frame);
	}
}
