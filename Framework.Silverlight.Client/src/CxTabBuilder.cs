/*
 * Builds a tab's content from a "tab" layout element. The result is a CxTabContent whose root grid
 * is sized from the element, and each child element is built by the builder for its own type and
 * added to that grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public class CxTabBuilder: CxLayoutBuilder {
        public CxTabBuilder(CxAutoLayoutFrame rootFrame) : base(rootFrame) {}

        public override string TargetType {
            get { return "tab"; }
        }

        public override FrameworkElement GetUiElement(CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity, NxOpenMode openMode) {
            CxTabContent tabContent = new CxTabContent();
            // Row and column placement is applied to the inner LayoutRoot, not to the returned
            // CxTabContent.
            SetRowAndColumn(tabContent.LayoutRoot, element);
            //Init tab layout grid with children
            InitLayoutGrid(tabContent.LayoutRoot, element);
            foreach (CxLayoutElement child in element.Children) {
                // A child with an unknown type makes GetBuilder throw, which stops the whole tab
                // from building.
                CxLayoutBuilder builder = GetBuilder(child.Type);
                FrameworkElement uiChild = builder.GetUiElement(child, entityUsage, entity, openMode);
                tabContent.LayoutRoot.Children.Add(uiChild);
            }
            return tabContent;
        }
    }
}
