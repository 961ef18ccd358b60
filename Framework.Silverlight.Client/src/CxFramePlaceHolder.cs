using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// The main page's frame area, registered as CxAppContext.FrameContainer. It shows one frame
    /// at a time: loading a frame replaces whatever is shown.
    /// </summary>
    public class CxFramePlaceHolder : Grid, IxFrameContainer
    {
        public void LoadFrame(CxBaseFrame frame)
        {
            Children.Clear();
            Children.Add(frame);
        }

        /// <summary>
        /// A frame that is not shown here is ignored.
        /// </summary>
        public void UnloadFrame(CxBaseFrame frame)
        {
            Children.Remove(frame);
        }
    }
}
