/*
 * A SQL console. Run clears earlier output and sends the query text to the server through
 * CxF1Handler. The completion callback parses the XML reply and adds one CxSqlConsoleGrid per "t"
 * element to pnlResult. Clear empties pnlResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using Framework.Silverlight.Client.AppServer;


namespace Framework.Silverlight.Client
{
    public partial class CxSqlConsole : UserControl
    {
        public CxSqlConsole()
        {
            InitializeComponent();
        }
        
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            pnlResult.Children.Clear();
            resultGrid.Children.Clear();
            resultGrid.RowDefinitions.Clear();
            CxF1Handler handler = new CxF1Handler(GetQueryResultCompleted);
            // The query text is the only argument, and a new GUID serves as the call's context id.
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<object> { txtSql.Text }, Guid.NewGuid());
        }

        private void GetQueryResultCompleted(string result, Guid contextId)
        {
            // A null or empty reply leaves the result area as Run cleared it.
            if (string.IsNullOrEmpty(result))
                return;
            
            XElement doc = XElement.Parse(result);
            // Only direct children named "t" become result grids; any other elements are ignored.
            List<XElement> tables = doc.Elements().Where(table => table.Name == "t").ToList();

            int i = 0;
            foreach (var table in tables) {
                CxSqlConsoleGrid grid = new CxSqlConsoleGrid();
                grid.Init(table);
                
                RowDefinition rd = new RowDefinition();
                resultGrid.RowDefinitions.Add(rd);
                
                // Each grid gets row index i, and resultGrid gains one row per table, while the
                // grid itself is added to pnlResult.
                grid.SetValue(Grid.RowProperty, i);
                pnlResult.Children.Add(grid);

                i++;
            }
        }


        private void btnclear_Click(object sender, RoutedEventArgs e)
        {
            // Only pnlResult is emptied; resultGrid keeps its rows until the next Run.
            pnlResult.Children.Clear();
        }
    }
}
