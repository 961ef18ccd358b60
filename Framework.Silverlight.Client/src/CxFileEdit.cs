using System.Windows;
using System.Windows.Data;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Editor of file (blob) attributes over CxFileControl. The control works on the entity in its
    /// DataContext (download link, queued upload, queued delete), so the binding is not used; the
    /// filter control is the base text box.
    /// </summary>
    public class CxFileEdit : CxEditCreator
    {
        private CxEditController m_EditController;

        /// <summary>
        /// Handed on to every control created afterwards.
        /// </summary>
        public CxEditController EditController
        {
            get { return m_EditController; }
            set { m_EditController = value; }
        }

        /// <summary>
        /// A file cell has no value to edit in place.
        /// </summary>
        public override object PrepareControlForEdit(CxAttribute attribute, FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            return null;
        }

        protected override FrameworkElement CreateViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateFileControl(attribute, true);
        }

        protected override FrameworkElement CreateEditControl(CxAttribute attribute, Binding binding)
        {
            return CreateFileControl(attribute, attribute.AttributeMetadata.ReadOnly);
        }

        protected override FrameworkElement CreateGridViewControl(CxAttribute attribute, Binding binding)
        {
            return CreateFileControl(attribute, true);
        }

        protected override FrameworkElement CreateGridEditControl(CxAttribute attribute, Binding binding)
        {
            return CreateFileControl(attribute, attribute.AttributeMetadata.ReadOnly);
        }

        /// <summary>
        /// A read-only control keeps only the download link.
        /// </summary>
        private FrameworkElement CreateFileControl(CxAttribute attribute, bool isReadonly)
        {
            CxFileControl control = new CxFileControl
            {
                EditController = EditController,
                Attribute = attribute,
                IsReadonly = isReadonly
            };
            return control;
        }
    }
}
