/*
 * Shows the title of the currently selected tree node and a grid of links, one per child node,
 * laid out two per row. The constructor reads CxAppContext.Instance.SelectedTreeNode directly, so
 * that node must be set before the panel is created. The links canvas tracks LayoutRoot's size,
 * and each canvas resize centres the link grid within it. Loaded also starts the linksBoard
 * storyboard. Dispose disposes each link control in the grid.
 */
#region using directives
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using Liquid;
using Framework.Silverlight.Client.AppServer;
#endregion

namespace Framework.Silverlight.Client
{
    public partial class CxLinkedFramePanel : UserControl, IDisposable
   {
        public CxLinkedFramePanel()
        {            
            InitializeComponent();
            this.CreateLinks();
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            // The canvas is sized to match LayoutRoot before the storyboard starts.
            cnvLinks.Width = LayoutRoot.ActualWidth;
            cnvLinks.Height = LayoutRoot.ActualHeight;
            linksBoard.Begin();
        }

        private void cnvLinks_SizeChanged(object sender, SizeChangedEventArgs e)
        {            
            // Centres the grid on the canvas: a canvas 800 wide and a grid 300 wide give Left =
            // 400 - 150 = 250.
            grdLinks.SetValue(Canvas.LeftProperty, cnvLinks.Width / 2 - grdLinks.ActualWidth / 2);
            grdLinks.SetValue(Canvas.TopProperty, cnvLinks.Height / 2 - grdLinks.ActualHeight / 2);
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            cnvLinks.Width = LayoutRoot.ActualWidth;
            cnvLinks.Height = LayoutRoot.ActualHeight;            
        }

        private void CreateLinks()
        {
            Node node = CxAppContext.Instance.SelectedTreeNode;
            this.title.Text = node.Title;
            this.CreateLinksRecursive(node.Nodes);
        }

        /// <summary>
        /// Places the nodes two per row, in list order. Each pass of the while loop adds a
        /// RowDefinition before it checks for remaining nodes. With 3 nodes, row 0 holds nodes 0
        /// and 1 and row 1 holds node 2. With 4 nodes, a third row is added and stays empty. With 0
        /// nodes, the grid gets a single empty row.
        /// </summary>
        private void CreateLinksRecursive(IList<Node> nodes)
        {
            int i = 0;            
            int row = 0;
            bool next = true;

            while (next)
            {
                RowDefinition rowDef = new RowDefinition();
                grdLinks.RowDefinitions.Add(rowDef);
                for (int j = 0; j < 2; j++)
                {
                    if (i < nodes.Count)
                    {
                        Node node = nodes[i];
                        CxTreeNodeLink link = new CxTreeNodeLink(node);
                        // Even indexes go to column 0 and odd ones to column 1, which matches j
                        // because exactly two nodes fill each row.
                        if (i % 2 > 0)
                            link.SetValue(Grid.ColumnProperty, 1);
                        else
                            link.SetValue(Grid.ColumnProperty, 0);
                        link.SetValue(Grid.RowProperty, row);
                        grdLinks.Children.Add(link);                        
                        i += 1;
                    }
                    else
                    {
                        next = false;
                        break;
                    }
                }
                row += 1;
            }            
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Only CxTreeNodeLink children are disposed; other grid children are skipped.
            foreach (UIElement e in grdLinks.Children)
            {
                CxTreeNodeLink lnk = e as CxTreeNodeLink;
                if (lnk != null)
                    lnk.Dispose();
            }
        }

        #endregion
    }
}
