using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public class CxTabControlBuilder: CxLayoutBuilder {
        public CxTabControlBuilder(CxAutoLayoutFrame rootFrame) : base(rootFrame) {}

        public override string TargetType {
            get { return "tab_control"; }
        }

        /// <summary>
        /// Builds a CxTabControl with one tab per child element, headed by the child's Text; the
        /// child's own builder makes the tab content. The inner tab control is registered with the
        /// root frame so that its selected tab is saved and restored with the frame state. Frames
        /// inside a tab are loaded when the tab gets selected (CxTabControl), the first tab as
        /// soon as it is added.
        /// </summary>
        public override FrameworkElement GetUiElement(CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity, NxOpenMode openMode) {
            CxTabControl tabControl = new CxTabControl();
            SetRowAndColumn(tabControl, element);
            foreach (CxLayoutElement child in element.Children) {
                CxLayoutBuilder builder = GetBuilder(child.Type);
                TabItem tabItem = new TabItem {
                    Header = child.Text,
                    Content = builder.GetUiElement(child, entityUsage, entity, openMode)
                };
                tabControl.Items.Add(tabItem);
            }
            m_rootFrame.TabControls.Add(tabControl.m_tabControl);
            return tabControl;
        }
    }
}
