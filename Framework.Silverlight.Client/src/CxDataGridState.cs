/*
 * Remembers a data grid's selection as primary-key snapshots and puts it back later. Save stores
 * one list of key snapshots for each selected entity. Restore first prefers the frame's live
 * SelectedEntities, then looks the saved keys up in the frame's data, and failing both selects the
 * first entity.
 */
using System.Collections.Generic;

namespace Framework.Silverlight.Client {
    public class CxDataGridState : CxViewStateItem {
        private readonly IList<IList<CxAttributeSnapShot>> m_selectedList = new List<IList<CxAttributeSnapShot>>();

        public override void Save(CxBaseFrame frame, object toSave) {
            // Clearing first means a repeated Save replaces the earlier selection instead of
            // adding to it.
            m_selectedList.Clear();
            CxDataGrid dataGrid = TryToCast<CxDataGrid>(toSave);

            foreach (CxBaseEntity entity in dataGrid.SelectedItems) {
                List<CxAttributeSnapShot> list = new List<CxAttributeSnapShot>(entity.PrimaryKeys.Count);
                m_selectedList.Add(list);
                foreach (CxAttributeValue attr in entity.PrimaryKeys.Values) {
                    list.Add(new CxAttributeSnapShot(attr));
                }
            }
        }

        public override void Restore(CxBaseFrame frame, object toRestore) {
            CxDataGrid dataGrid = TryToCast<CxDataGrid>(toRestore);
            // The live selection wins only when the grid already has an items source to select
            // from.
            if (frame.SelectedEntities.Count > 0 && dataGrid.ItemsSource != null) {
                dataGrid.SelectedItems.Clear();
                foreach (CxBaseEntity entity in frame.SelectedEntities) {
                    dataGrid.SelectedItems.Add(entity);
                }
            } else if (m_selectedList.Count > 0) {
                List<CxBaseEntity> entities = new List<CxBaseEntity>();

                foreach (IList<CxAttributeSnapShot> attList in m_selectedList) {
                    // A saved key that no longer matches any entity is skipped without error.
                    CxBaseEntity entity = frame.Data.FindEntityByPk(attList);
                    if (entity != null) {
                        entities.Add(entity);
                    }
                }

                // Found entities go into the frame's selection, not the grid's. The snapshots are
                // then cleared, so they are used at most once.
                frame.SelectedEntities.AddRange(entities);
                m_selectedList.Clear();
            } else if (frame.Data.Entities.Count > 0) {
                // With nothing saved or selected, the first loaded entity becomes the selection.
                dataGrid.SelectedItems.Add(frame.Data.Entities[0]);
            }
        }
    }
}
