using System.Collections.Generic;
using System.Collections.ObjectModel;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Everything a command handler needs about one command run: the command, the entity usage,
	/// the current and selected entities and the edit controller of the frame it came from.
	/// </summary>
	public class CxCommandData
	{
		private CxCommand m_Command;

		private CxBaseEntity m_CurrentEntity;

		private CxEditController m_EditController;

		private CxEntityUsage m_EntityUsage;

		private bool m_IsNewEntity;

		private bool m_IsMultiple;

		/// <summary>
		/// Starts empty on each instance, so callers can AddRange into it at once.
		/// </summary>
		private readonly List<CxBaseEntity> m_SelectedEntities = new List<CxBaseEntity>();

		public CxCommand Command
		{
			get
			{
				return m_Command;
			}
			set
			{
				m_Command = value;
			}
		}

		public CxBaseEntity CurrentEntity
		{
			get
			{
				return m_CurrentEntity;
			}
			set
			{
				m_CurrentEntity = value;
			}
		}

		public CxEditController EditController
		{
			get
			{
				return m_EditController;
			}
			set
			{
				m_EditController = value;
			}
		}

		public CxEntityUsage EntityUsage
		{
			get
			{
				return m_EntityUsage;
			}
			set
			{
				m_EntityUsage = value;
			}
		}

		public bool IsNewEntity
		{
			get
			{
				return m_IsNewEntity;
			}
			set
			{
				m_IsNewEntity = value;
			}
		}

		public bool IsMultiple
		{
			get
			{
				return m_IsMultiple;
			}
			set
			{
				m_IsMultiple = value;
			}
		}

		public List<CxBaseEntity> SelectedEntities
		{
			get
			{
				return m_SelectedEntities;
			}
		}

		/// <summary>
		/// Builds what ExecuteCommand sends to the server. Each entity goes as a map from attribute
		/// id to its current value, covering every attribute of its own entity usage; a null
		/// current entity is sent as null and null selection entries are left out.
		/// </summary>
		public CxCommandParameters GetCommandParameters()
		{
			CxCommandParameters parameters = new CxCommandParameters();
			parameters.CommandId = Command.Id;
			parameters.EntityUsageId = EntityUsage.EntityMetadata.Id;
			parameters.IsNewEntity = IsNewEntity;
			parameters.CurrentEntity = GetEntityValues(CurrentEntity);
			parameters.SelectedEntities = new ObservableCollection<Dictionary<string, object>>();
			foreach (CxBaseEntity entity in SelectedEntities)
			{
				if (entity != null)
					parameters.SelectedEntities.Add(GetEntityValues(entity));
			}
			return parameters;
		}

		private Dictionary<string, object> GetEntityValues(CxBaseEntity entity)
		{
			if (entity == null)
				return null;

			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach (CxClientAttributeMetadata attributeMetadata in entity.EntityUsage.EntityMetadata.Attributes.Values)
			{
				values.Add(attributeMetadata.Id, entity[attributeMetadata.Id]);
			}
			return values;
		}
	}
}
