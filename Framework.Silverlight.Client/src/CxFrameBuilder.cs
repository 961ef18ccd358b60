/*
 * Builds the UI for "frame" layout elements. An element with a FrameClassId becomes a frame
 * instance: it gets the parent entity, that entity's usage id and key values, and the child form
 * of the open mode, and is added to the root frame's ChilfFames list. Any other element becomes a
 * grid. A grid with an empty but non-null Children list is swapped for the layout registered under
 * its Id, and a grid with children has each child built by the builder for that child's type.
 * Frames found among the children are added to ChilfFames once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows.Media;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Инкапсулирует создание элементов интерфейса на основе метаданных фреймов.
    /// Поддерживает вложенные клиентские фреймы. 
    /// Не поддерживает вложенные фреймы, лежащие на серверной стороне (в частности, фантомные фреймы).
    /// </summary>
    public class CxFrameBuilder : CxLayoutBuilder
    {
        /// <summary>
        /// Every frame this builder creates gets this root frame as its ParentFrame.
        /// </summary>
        public CxFrameBuilder(CxAutoLayoutFrame rootFrame)
            : base(rootFrame)
        {
            m_RootFrame = rootFrame;
        }

        public override string TargetType
        {
            get { return "frame"; }
        }

        public override FrameworkElement GetUiElement(CxLayoutElement element, CxEntityUsage entityUsage, CxBaseEntity entity, NxOpenMode openMode)
        {
            if (string.IsNullOrEmpty(element.FrameClassId) == false)
            {
                // The created type must derive from CxBaseFrame, or the cast throws
                // InvalidCastException.
                CxBaseFrame frame = (CxBaseFrame)CxTypeActivator.CreateInstance(element.FrameClassId);
                frame.OpenMode = openMode;
                frame.ParentFrame = m_RootFrame;
                SetRowAndColumn(frame, element);
                // Init frame state.
                CxFrameData frameData = new CxFrameData();
                frameData.EntityUsageId = element.EntityUsageId;

                // Set filter attribute values.
                frameData.ParentEntity = entity;
                frameData.ParentEntityUsageId = entityUsage.EntityMetadata.Id;
                // Copies every primary-key attribute of the parent usage through the entity
                // indexer, which throws if the entity lacks any of them.
                foreach (CxClientAttributeMetadata attr in entityUsage.EntityMetadata.Attributes.Values)
                {
                    if (attr.PrimaryKey == true)
                    {
                        frameData.ParentPks.Add(attr.Id, entity[attr.Id]);
                    }
                }

                // Edit, View and New and their child forms map to ChildEdit, ChildView and
                // ChildNew; any other mode leaves frameData.OpenMode at its default, while the
                // frame itself keeps the unmapped openMode set above.
                if (openMode == NxOpenMode.Edit || openMode == NxOpenMode.ChildEdit)
                    frameData.OpenMode = NxOpenMode.ChildEdit;
                if (openMode == NxOpenMode.View || openMode == NxOpenMode.ChildView)
                    frameData.OpenMode = NxOpenMode.ChildView;
                if (openMode == NxOpenMode.New || openMode == NxOpenMode.ChildNew)
                    frameData.OpenMode = NxOpenMode.ChildNew;

                // Called only after frameData is fully filled, so the frame initialises with its
                // parent keys in place.
                frame.InitFrame(frameData);

                m_rootFrame.ChilfFames.Add(frame);

                return frame;
            }
            else
            {
                Grid grid = GetLayoutGrid(element);

                grid.Background = (Brush)CxAppContext.Instance.Resources["DetailsViewBackBrush"];

                // nested layout
                if (element.Children != null)
                {
                    // A null Children list gives an empty grid; an empty list marks a reference to
                    // a layout stored in LayoutMetadata under this element's Id.
                    if (element.Children.Count == 0)
                    {
                        CxAppContext context = CxAppContext.Instance;
                        if (context.LayoutMetadata.ContainsKey(element.Id) == false)
                        {
                            throw new ExApplicationException("The Frame with Id '{0}' is not defined.", element.Id);
                        }

                        // The builder is chosen by the referencing element's Type, but it receives
                        // the element from metadata.
                        CxLayoutBuilder nestedBuilder = GetBuilder(element.Type);
                        CxLayoutElement newElement = context.LayoutMetadata[element.Id];
                        FrameworkElement newFrame = nestedBuilder.GetUiElement(newElement, entityUsage, entity, openMode);
                        // Placement comes from the referencing element; the built element is
                        // returned in place of the grid, which is dropped.
                        SetRowAndColumn(newFrame, element);
                        CxBaseFrame frame = newFrame as CxBaseFrame;
                        // The nested frame builder has already listed a frame it created.
                        if (frame != null && !m_rootFrame.ChilfFames.Contains(frame))
                            m_rootFrame.ChilfFames.Add(frame);

                        return newFrame;

                    }

                    // Each child is built recursively with the same entity and open mode; the
                    // Contains check keeps a frame from being listed twice when a nested builder
                    // has already added it.
                    foreach (CxLayoutElement childElement in element.Children)
                    {
                        CxLayoutBuilder nestedBuilder = GetBuilder(childElement.Type);

                        FrameworkElement uiControl = nestedBuilder.GetUiElement(childElement, entityUsage, entity, openMode);

                        CxBaseFrame frame = uiControl as CxBaseFrame;
                        if (frame != null && !m_rootFrame.ChilfFames.Contains(frame))
                            m_rootFrame.ChilfFames.Add(frame);

                        grid.Children.Add(uiControl);
                    }
                }

                return grid;
            }
        }

        private readonly CxBaseFrame m_RootFrame;
    }
}
