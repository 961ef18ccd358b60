using Framework.Silverlight.Client.AppServer;
using System.Windows;
using System.Windows.Controls;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents grid frame with detail tab.
	/// </summary>
	public class CxGridDetailFrame : CxGridFrame
	{
		private readonly TabControl m_Tabs = new TabControl();

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CxGridDetailFrame"/> class.
		/// </summary>
		public CxGridDetailFrame()
		{
			m_Tabs.Visibility = Visibility.Collapsed;
			// The detail tabs take a row of their own below the grid, empty while they are hidden.
			LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			m_Tabs.SetValue(Grid.RowProperty, 3);
			LayoutRoot.Children.Add(m_Tabs);
		}
		#endregion

		#region Public functions


		/// <summary>
		/// Calls when entity usage metadata from server has downloaded and disposed.
		/// <see cref="CxBaseEntityFrame.GetEntityUsageMetadata"/>
		/// </summary>
		protected override void OnEntityUsageMetadataCompleted()
		{
			base.OnEntityUsageMetadataCompleted();
			// One child grid frame per child entity, keyed to the current row's primary key
			// values; a null current row fails on the key lookup. Each is shown on a tab of its own.
			m_Tabs.Items.Clear();
			foreach (CxClientEntityMetadata item in EntityUsage.EntityMetadata.ChildEntities)
			{
				CxGridFrame frame = new CxGridFrame();
				CxFrameData frameData = new CxFrameData()
				{
					EntityUsageId = item.Id,
					ParentEntity = CurrentEntity,
					ParentEntityUsageId = EntityUsage.EntityMetadata.Id
				};
				foreach (CxClientAttributeMetadata attrMeta in EntityUsage.EntityMetadata.Attributes.Values)
				{
					if (attrMeta.PrimaryKey)
					{
						frameData.ParentPks.Add(attrMeta.Id, CurrentEntity[attrMeta.Id]);
					}
				}
				frame.InitFrame(frameData);
				m_Tabs.Items.Add(new TabItem { Header = item.PluralCaption, Content = frame });
				m_Tabs.Visibility = Visibility.Visible;
			}
		}

		#endregion

	}
}
