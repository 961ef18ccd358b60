/*
 * Base for builders that turn layout metadata elements into Silverlight UI. GetBuilder picks a
 * concrete builder from an element's type string, and every builder shares the same root frame.
 * Subclasses call InitLayoutGrid to create grid rows and columns from the element's counts and
 * size lists, then SetRowAndColumn to place built elements within their parent grid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public abstract class CxLayoutBuilder {
        public abstract string TargetType {get;}
        /// <summary>
        /// Passed unchanged to every child builder that GetBuilder creates.
        /// </summary>
        protected CxAutoLayoutFrame m_rootFrame;
        public abstract FrameworkElement GetUiElement(CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity, NxOpenMode openMode);

        protected CxLayoutBuilder(CxAutoLayoutFrame rootFrame) {
            m_rootFrame = rootFrame;
        }

        protected CxLayoutBuilder GetBuilder(string type) {
            // Type matching is exact and case-sensitive; any other string, null included, reaches
            // the throw below.
            switch (type) {
                case "frame":
                    return new CxFrameBuilder(m_rootFrame);
                case "panel":
                    return new CxPanelBuilder(m_rootFrame);
                case "tab_control":
                    return new CxTabControlBuilder(m_rootFrame);
                case "tab":
                    return new CxTabBuilder(m_rootFrame);
                case "hint":
                    return new CxHintBuilder(m_rootFrame);
            }
            throw new ExApplicationException("The Layout Builder for layout element '{0}' is not defined.", type);
        }

        protected void InitLayoutGrid(Grid grid, CxLayoutElement element) {
            // A count of zero or less still yields one row or column.
            int rowsCount = element.RowsCount > 0 ? element.RowsCount : 1;
            int columnsCount = element.ColumnsCount > 0 ? element.ColumnsCount : 1;
            IList<object> rowsHeight = ParseGridLengthArray(element.RowsHeight);
            IList<object> columnsWidth = ParseGridLengthArray(element.ColumnsWidth);

            // Each row starts at one star. An auto or * entry becomes GridLength(1, that unit), a
            // number becomes pixels, and a missing entry keeps the default. For three rows with
            // RowsHeight "auto, 40", the rows are Auto, 40 px and 1*; entries beyond the count are
            // ignored.
            for (int i = 0; i < rowsCount; i++) {
                RowDefinition rowDefinition = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };
                if (rowsHeight.Count - 1 >= i && rowsHeight[i] is GridUnitType) {
                    rowDefinition.Height = new GridLength(1, (GridUnitType)rowsHeight[i]);
                }
                if (rowsHeight.Count - 1 >= i && rowsHeight[i] is double) {
                    rowDefinition.Height = new GridLength((double)rowsHeight[i], GridUnitType.Pixel);
                }
                grid.RowDefinitions.Add(rowDefinition);
            }
            
            // Columns follow the same rules as rows, using ColumnsWidth.
            for (int i = 0; i < columnsCount; i++) {
                ColumnDefinition columnDefinition = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
                if (columnsWidth.Count - 1 >= i && columnsWidth[i] is GridUnitType) {
                    columnDefinition.Width = new GridLength(1, (GridUnitType)columnsWidth[i]);
                }
                if (columnsWidth.Count - 1 >= i && columnsWidth[i] is double) {
                    columnDefinition.Width = new GridLength((double)columnsWidth[i], GridUnitType.Pixel);
                }
                grid.ColumnDefinitions.Add(columnDefinition);
            }
        }

        protected virtual Grid GetLayoutGrid(CxLayoutElement element) {
            Grid grid = new Grid();
            InitLayoutGrid(grid, element);
            return grid;
        }

        /// <summary>
        /// Splits on commas, removes spaces and lower-cases each entry. It yields a GridUnitType
        /// for auto or * and a double otherwise, or an empty list for null or empty markup. "Auto,
        /// 120,*" gives Auto, 120.0 and Star. An empty entry, as in "40,,*", fails number parsing
        /// and throws.
        /// </summary>
        private IList<object> ParseGridLengthArray(string markup) {
            List<object> ret = new List<object>();
            if (String.IsNullOrEmpty(markup)) {
                return ret;
            }

            string[] sizes = markup.Split(',');
            string trimmedSize;

            foreach (string s in sizes) {
                trimmedSize = s.Replace(" ", String.Empty);
                trimmedSize = trimmedSize.ToLower();

                switch (trimmedSize) {
                    case "auto":
                        ret.Add(GridUnitType.Auto);
                        continue;
                    case "*":
                        ret.Add(GridUnitType.Star);
                        continue;
                }

                try {
                    // Parsed with the invariant culture, as the metadata writes it; any other text
                    // throws and names the bad entry.
                    ret.Add(Convert.ToDouble(trimmedSize, CultureInfo.InvariantCulture));
                } catch (Exception ex) {
                    throw new ExApplicationException(ex, "Invalid parameter in string of columns size definitions: '{0}'", trimmedSize);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the Grid attached properties from the element's metadata; they take effect once the
        /// element sits in a parent Grid.
        /// </summary>
        protected virtual void SetRowAndColumn(FrameworkElement uiElement, CxLayoutElement layoutElement) {
            uiElement.SetValue(Grid.RowProperty, layoutElement.Row);
            uiElement.SetValue(Grid.ColumnProperty, layoutElement.Column);
            uiElement.SetValue(Grid.RowSpanProperty, layoutElement.RowSpan);
            uiElement.SetValue(Grid.ColumnSpanProperty, layoutElement.ColumnSpan);
        }
    }
}
