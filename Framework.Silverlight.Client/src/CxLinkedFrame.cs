/*
 * Frame with no data of its own; its layout root holds only a CxLinkedFramePanel in row 2, and
 * that panel is disposed before the frame.
 */
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
    public class CxLinkedFrame : CxEmptyFrame
    {

        private CxLinkedFramePanel pnl = new CxLinkedFramePanel();

        public CxLinkedFrame()
        {
            //Hide frame info
            LayoutRoot.Children.Clear();

            pnl.SetValue(Grid.RowProperty, 2);
            LayoutRoot.Children.Add(pnl);
        }


        public override void Dispose()
        {
            pnl.Dispose();
            base.Dispose();
        }

    }
    // End of class CxLinkedFrame

}
// End of namespace Framework.Silverlight.Client
