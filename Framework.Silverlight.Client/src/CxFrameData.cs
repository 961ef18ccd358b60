/*
 * Groups what is known about a frame being opened: its entity usage, current entity, parent value
 * provider, parent usage id, parent primary keys and open mode.
 */
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
	public class CxFrameData
	{
		/// <summary>
		/// This is a public field rather than a property, unlike the other values here.
		/// </summary>
		public string ParentEntityUsageId;

		private string m_EntityUsageId;

		private CxBaseEntity m_CurrentEntity;

		private IxValueProvider m_ParentEntity;

		private NxOpenMode m_OpenMode;

		public string EntityUsageId
		{
			get
			{
				return m_EntityUsageId;
			}
			set
			{
				m_EntityUsageId = value;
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

		public IxValueProvider ParentEntity
		{
			get
			{
				return m_ParentEntity;
			}
			set
			{
				m_ParentEntity = value;
			}
		}

		public NxOpenMode OpenMode
		{
			get
			{
				return m_OpenMode;
			}
			set
			{
				m_OpenMode = value;
			}
		}

		/// <summary>
		/// Each instance starts with its own empty dictionary, so callers can add keys without a
		/// null check.
		/// </summary>
		public Dictionary<string, object> ParentPks = new Dictionary<string, object>();
	}
}
