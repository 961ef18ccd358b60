/*
 * Text box control that, on every text change, uses reflection to write the text into the property
 * named by DinamicPropertyName on its data context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Reflection;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
    public partial class CxTextBox : UserControl {
        public CxTextBox() {
            InitializeComponent();
        }

        /// <summary>
        /// For an entity, the named property must hold a CxAttributeValue, and that value's Value
        /// receives the text. For a filter item, the property itself is set to the text string. A
        /// data context of neither type is ignored.
        /// </summary>
        private void tbMain_TextChanged(object sender, TextChangedEventArgs e) {
            CxBaseEntity entity = tbMain.DataContext as CxBaseEntity;

            if (entity != null) {                
                // DinamicPropertyName must name a public property of the context's runtime type;
                // otherwise GetProperty returns null and the next line throws.
                var propertyInfo = entity.GetType().GetProperty(DinamicPropertyName);
                var attributevalue = (CxAttributeValue)propertyInfo.GetValue(entity, null);
                attributevalue.Value = tbMain.Text;
            }

            var filterItem = tbMain.DataContext as CxFilterItem;

            if (filterItem != null) {
                var propertyInfo = filterItem.GetType().GetProperty(DinamicPropertyName);
                propertyInfo.SetValue(filterItem, tbMain.Text, null);
            }

        }

        public string DinamicPropertyName {
            get;
            set;
        }
    }
}
