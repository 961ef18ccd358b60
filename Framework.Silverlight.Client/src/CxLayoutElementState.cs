/*
 * Keeps a layout element from Save. Restore assigns it as the Layout of the given frame, which
 * must be a CxAutoLayoutFrame; the toRestore argument is not used.
 */
using Framework.Silverlight.Client.AppServer;
namespace Framework.Silverlight.Client {
    public class CxLayoutElementState : CxViewStateItem {
        private CxLayoutElement m_layoutElement;

        public override void Save(CxBaseFrame frame, object toSave) {
            m_layoutElement = TryToCast<CxLayoutElement>(toSave);
        }

        public override void Restore(CxBaseFrame frame, object toRestore) {
            CxAutoLayoutFrame cxAutoLayoutFrame = TryToCast<CxAutoLayoutFrame>(frame);
            cxAutoLayoutFrame.Layout = m_layoutElement;
        }
    }
}
