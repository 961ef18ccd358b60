/*
 * Saves and restores the selected tab of each TabControl in a list, matched by position. Save
 * records one index per control. Restore applies the indexes in the same order, turning -1 (no
 * selection) into the first tab.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Framework.Silverlight.Client.AppServer;


namespace Framework.Silverlight.Client
{
    public class CxTabControlState : CxViewStateItem
    {
        private List<int> m_selectedTabIndexes;

        public override void Save(CxBaseFrame frame, object toSave)
        {
            IList<TabControl> tabControls = TryToCast<IList<TabControl>>(toSave);
            m_selectedTabIndexes = new List<int>(tabControls.Count);
            foreach (TabControl tabControl in tabControls)
            {
                m_selectedTabIndexes.Add(tabControl.SelectedIndex);
            }
        }

        public override void Restore(CxBaseFrame frame, object toRestore)
        {
            IList<TabControl> tabControls = TryToCast<IList<TabControl>>(toRestore);
            for (int i = 0; i < tabControls.Count; i++)
            {
                // Save must run first, and the list being restored must not contain more controls
                // than were saved.
                tabControls[i].SelectedIndex = m_selectedTabIndexes[i] != -1 ? m_selectedTabIndexes[i] : 0;
            }
        }
    }
}
