/*
 * Saves a frame's selected entities as lists of primary-key snapshots and later reselects them by
 * looking those keys up in the frame's data. Save replaces any earlier snapshot, and Restore
 * consumes it. When nothing was saved, Restore selects the first loaded entity instead.
 * CxAttributeSnapShot pairs an attribute id with the value it held when saved.
 */
using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{
    public class CxSelectedItemsState : CxViewStateItem
    {
        private readonly IList<IList<CxAttributeSnapShot>> m_selectedList = new List<IList<CxAttributeSnapShot>>();

        public override void Save(CxBaseFrame frame, object toSave)
        {
            m_selectedList.Clear();
            foreach (CxBaseEntity entity in frame.SelectedEntities)
            {
                // Null entries in the selection are skipped, so they leave no empty key list
                // behind.
                if (entity == null)
                    continue;
                List<CxAttributeSnapShot> entityPKs = new List<CxAttributeSnapShot>(entity.PrimaryKeys.Count);
                m_selectedList.Add(entityPKs);
                foreach (CxAttributeValue attrValue in entity.PrimaryKeys.Values)
                {
                    // Holds the id and value as they were at save time; later reassignment on the
                    // attribute object does not change the snapshot.
                    entityPKs.Add(new CxAttributeSnapShot(attrValue));
                }
            }
        }

        public override void Restore(CxBaseFrame frame, object toRestore)
        {
            // Reached when nothing was saved or every saved selection was null. If the data is
            // also empty, the current selection is left untouched.
            if (m_selectedList.Count == 0)
            {
                if (frame.Data.Entities.Count > 0)
                {
                    frame.SelectedEntities.Clear();
                    frame.SelectedEntities.Add(frame.Data.Entities[0]);
                }
            }
            else
            {
                frame.SelectedEntities.Clear();
                foreach (IList<CxAttributeSnapShot> pKs in m_selectedList)
                {
                    // Entities whose keys are no longer found are dropped, so the restored
                    // selection may shrink or end up empty.
                    var entity = frame.Data.FindEntityByPk(pKs);
                    if (entity != null)
                    {
                        frame.SelectedEntities.Add(entity);
                    }
                }
                // Clearing here means a second Restore without a new Save falls back to selecting
                // the first entity.
                m_selectedList.Clear();
            }
        }

    }

    public class CxAttributeSnapShot
    {
        private String m_attributeId;

        public CxAttributeSnapShot(CxAttributeValue attributeValue)
        {
            this.m_attributeId = attributeValue.AttributeId;
            this.m_attributeValue = attributeValue.Value;
        }

        private Object m_attributeValue;

        public String AttributeId
        {
            get { return m_attributeId; }
            set { m_attributeId = value; }
        }

        public Object AttributeValue
        {
            get { return m_attributeValue; }
            set { m_attributeValue = value; }
        }
    }

}
