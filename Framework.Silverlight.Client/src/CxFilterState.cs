/*
 * Saves and restores whether a filter form's General and Advanced expanders are open, keeping the
 * two flags between Save and Restore. Both flags start false, so a Restore with no earlier Save
 * collapses both expanders.
 */
namespace Framework.Silverlight.Client {
    public class CxFilterState : CxViewStateItem {
        private bool m_generalExpanded;
        private bool m_advancedExpanded;

        public override void Save(CxBaseFrame frame, object toSave) {
            CxFilterForm filter = TryToCast<CxFilterForm>(toSave);
            m_generalExpanded = filter.m_expGeneral.IsExpanded;
            m_advancedExpanded = filter.m_expAdvanced.IsExpanded;
        }

        public override void Restore(CxBaseFrame frame, object toRestore) {
            CxFilterForm filter = TryToCast<CxFilterForm>(toRestore);
            filter.m_expGeneral.IsExpanded = m_generalExpanded;
            filter.m_expAdvanced.IsExpanded = m_advancedExpanded;
        }
    }
}
