using System.Collections;
using System.Windows.Controls;
using System.Collections.Generic;
using System;
using Liquid;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Класс загрузки нового фрейма по нажатию на элемент меню
    /// </summary>
    public class CxTreeClickNavigation : CxFrameNavigation
    {
        #region Элементы

        /// <summary>
        /// Обработчик события окончания загрузки фрейма
        /// </summary>
        /// <param name="sender">Загружаемый фрейм</param>
        /// <param name="e">Аргументы события</param>
        protected override void FrameDataLoadCompleted(object sender, System.EventArgs e)
        {
            CxBaseFrame toAdd = (CxBaseFrame)sender;
            // One-shot handler, so it is detached before any work is done.
            toAdd.FrameDataLoded -= new System.EventHandler(FrameDataLoadCompleted);
            // The old frame is unloaded before Clear, so its UpdateStack calls operate on the old
            // stack contents.
            UnloadActiveFrame();
            // очищаем фрейм-стек и добавляем в него новый фрейм
            m_FrameStack.Items.Clear();
            m_FrameStack.Items.Add(m_WaitingToAdd.FramePersistanceInfo);
            // делаем новый фрейм активным
            m_FrameStack.ActiveFrame = m_WaitingToAdd;
            // добавляем фрейм во фрейм-контейнер
            m_FrameContainer.LoadFrame(m_WaitingToAdd);

            // When IsEmptyFrameNavigation is set, selection in the tree is left unchanged.
            if (CxAppContext.Instance.SelectedTreeNode != null && !IsEmptyFrameNavigation)
            {
                // Снимаем выделение со всех элементов дерева, кроме выбранного.
                CxNode node = (CxNode)CxAppContext.Instance.SelectedTreeNode;
                UnselectAllRecursive(node.Tree.tvMain.Nodes);
            }
        }

        /// <summary>
        /// Clears the selection on every node at every depth except the one stored as
        /// SelectedTreeNode.
        /// </summary>
        private void UnselectAllRecursive(IEnumerable<Node> nodes)
        {
            foreach (Node node in nodes)
            {
                if (node != CxAppContext.Instance.SelectedTreeNode)
                {
                    node.IsSelected = false;
                }

                UnselectAllRecursive(node.Nodes);
            }
        }

        public bool IsEmptyFrameNavigation
        {
            get;
            set;
        }

        #endregion
    }
}
