/*
 * A bindable model of one filter field built from attribute metadata. It parses the allowed
 * operations, picks a default operation that is also the initial selection, and starts the current
 * values from the metadata defaults. Only Value1 and Value2 raise PropertyChanged, so bindings
 * notice value edits but not changes to SelectedOperation or the other properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;
using System.Windows;
using System.ComponentModel;

namespace Framework.Silverlight.Client
{
    public class CxFilterItem : INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// The default operation is FilterDefaultOperation when it is given. Otherwise it is the
        /// first listed operation, or None when the list is empty. For example, an empty default
        /// with operations ["Equal","Like"] gives Equal. Parsing ignores case, and a name that is
        /// not an NxFilterOperation member throws ArgumentException.
        /// </summary>
        public CxFilterItem(CxClientAttributeMetadata metadata)
        {
            Id = metadata.Id;
            Text = metadata.Caption;
            if (string.IsNullOrEmpty(metadata.FilterDefaultOperation))
            {
                if (metadata.FilterOperations.Count > 0)
                {
                    DefaultOperation = (NxFilterOperation)Enum.Parse(typeof(NxFilterOperation), metadata.FilterOperations[0], true);
                    m_selectedOperation = DefaultOperation;
                }
                else
                {
                    DefaultOperation = NxFilterOperation.None;
                    m_selectedOperation = DefaultOperation;
                }
            }
            else
            {
                DefaultOperation = (NxFilterOperation)Enum.Parse(typeof(NxFilterOperation), metadata.FilterDefaultOperation, true);
                m_selectedOperation = DefaultOperation;
            }
            
            // Operations are appended in metadata order. Duplicates are kept.
            foreach (string opStr in metadata.FilterOperations)
            {
                m_operatios.Add((NxFilterOperation)Enum.Parse(typeof(NxFilterOperation), opStr, true));
            }

		    // The current values start equal to the defaults, so IsEmpty reflects the defaults
		    // until the user edits.
		    m_value1 = DefaultValue1 = metadata.FilterDefault1;
		    m_value2 = DefaultValue2 = metadata.FilterDefault2;
            FilterMandatory = metadata.FilterMandatory;
        }
		
        public string Id { get; set; }       
        public string Text { get; set; }
        public NxFilterOperation DefaultOperation { get; set; }
		
		private NxFilterOperation m_selectedOperation = NxFilterOperation.None;
        public NxFilterOperation SelectedOperation 
		{ 
			get {
				return m_selectedOperation;
			} 
			set {
				m_selectedOperation = value;
			} 
		}

		/// <summary>
		/// Initialised here, so Operations is non-null unless a caller assigns null through the
		/// setter.
		/// </summary>
		private List<NxFilterOperation> m_operatios = new List<NxFilterOperation>();
        public List<NxFilterOperation> Operations
        {
			get {
				return m_operatios;
			}
			set {
				m_operatios = value;
			}
		}
        public string DefaultValue1 { get; set; }
        public string DefaultValue2 { get; set; }

		private Object m_value1;
        public object Value1
        {
            get
            {
                return m_value1;
            }
            set
            {
                m_value1 = value;
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Value1"));
				}
            }
        }

		private Object m_value2;
        public object Value2
        {
            get
            {
                return m_value2;
            }
            set
            {
                m_value2 = value;
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Value2"));
				}
            }
        }
        public bool FilterMandatory { get; set; }

        /// <summary>
        /// True only when both values are null or both are empty strings. Mixed cases such as null
        /// with "" return false, and so does any non-string value.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (m_value1 == null && m_value2 == null)
                    return true;
                if (m_value1 is string && m_value2 is string && (string)m_value1 == String.Empty && (string)m_value2 == String.Empty)
                    return true;

                return false;
            }
        }
    }
}
