/*
 * Section metadata extended with client-side selection state: whether the section is selected and
 * which navigation item inside it is selected.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	class CxExSectionMetadata : CxClientSectionMetadata
	{
		private bool m_IsSelected;

		private string m_SelectedNavigationItemId;

		#region Ctor

		/// <summary>
		/// Copies Id, ImageId, Text, TreeItems and UiProviderClassId from the given metadata. The
		/// two selection properties keep their defaults, false and null.
		/// </summary>
		public CxExSectionMetadata(CxClientSectionMetadata sectionMetadata)
		{
			Id = sectionMetadata.Id;
			ImageId = sectionMetadata.ImageId;
			Text = sectionMetadata.Text;
			TreeItems = sectionMetadata.TreeItems;
			UiProviderClassId = sectionMetadata.UiProviderClassId;
		}

		#endregion

		#region Properties

		public bool IsSelected
		{
			get
			{
				return m_IsSelected;
			}
			set
			{
				m_IsSelected = value;
			}
		}

		public string SelectedNavigationItemId
		{
			get
			{
				return m_SelectedNavigationItemId;
			}
			set
			{
				m_SelectedNavigationItemId = value;
			}
		}

		#endregion
	}
}
