/*
 * List of sections the user can pick from. Sections are added to an observable collection bound as
 * the list's items source, so additions and clears show up at once. Selection changes are passed
 * on through SelectedSectionChanged.
 */
using System;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace Framework.Silverlight.Client
{
	public partial class CxSectionsList : UserControl
	{
		#region Поля

		private readonly ObservableCollection<CxSectionDescriptor> m_Sections = new ObservableCollection<CxSectionDescriptor>();

		#endregion

		#region События

		public event EventHandler SelectedSectionChanged;

		#endregion

		#region Конструкторы

		public CxSectionsList()
		{
			InitializeComponent();
			// Binding the collection once here is why AddSection and ClearSections need no extra
			// refresh.
			sectionsList.ItemsSource = m_Sections;
		}

		#endregion

		#region Методы

		public void AddSection(CxSectionDescriptor section)
		{
			// Contains compares with Equals, so a section already in the list is ignored.
			if (!m_Sections.Contains(section))
			{
				m_Sections.Add(section);
			}
		}

		public void ClearSections()
		{
			m_Sections.Clear();
		}

		private void sectionsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (SelectedSectionChanged != null)
			{
				// No details are passed; handlers read SelectedSection to find the new choice.
				SelectedSectionChanged(this, EventArgs.Empty);
			}
		}

		public CxSectionDescriptor SelectedSection
		{
			get
			{
				// Returns null when nothing is selected.
				return (CxSectionDescriptor)sectionsList.SelectedItem;
			}
		}

		/// <summary>
		/// Выбор секции по ее Id
		/// </summary>
		public void SelectSectionById(string sectionId)
		{
			foreach (CxSectionDescriptor sectionDescriptor in sectionsList.Items)
			{
				// The first section whose Id matches is selected. If none matches, the selection
				// stays as it was. A section with a null Id would make this throw.
				if (sectionDescriptor.Id.Equals(sectionId))
				{
					sectionsList.SelectedItem = sectionDescriptor;
					break;
				}
			}
		}


		#endregion
	}
}
