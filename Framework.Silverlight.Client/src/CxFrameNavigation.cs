using System;
using System.Collections.Generic;

namespace Framework.Silverlight.Client
{

    /// <summary>
    /// Родитель, представляющий способ добавления нового фрейма во фрейм-стек
    /// </summary>
    public abstract class CxFrameNavigation
    {
        #region Элементы

		/// <summary>
		/// Начало добавление нового фрейма во фрейм-стек
		/// </summary>
		/// <param name="toShow">Показываемый фрейм</param>
        public virtual void BeginFrameShowing(CxBaseFrame toShow)
		{
			// Only one pending frame is held. Calling this again before loading finishes replaces
			// it, while the earlier frame's handler stays attached.
			m_WaitingToAdd = toShow;
            toShow.FrameDataLoded += new System.EventHandler(FrameDataLoadCompleted);
			// The active frame is closed and saved first, and only then does the new frame load.
			// This keeps the old state from being overwritten.
			if (m_FrameStack.ActiveFrame != null)
			{
                m_FrameStack.ActiveFrame.FrameDataSaved += new System.EventHandler(FrameDataSavedCompleted);
				m_FrameStack.ActiveFrame.BeginCloseFrame();
			}
            else
			    m_WaitingToAdd.BeginLoadData();
		}

		/// <summary>
		/// Обработчик начала сохранения фрейма, который скрывается
		/// </summary>
		/// <param name="toShow">Показываемый фрейм</param>
        protected virtual void BeginFrameDataSaving(CxBaseFrame toShow)
		{ }

        /// <summary>
        /// Обработчик события окончания загрузки фрейма
        /// </summary>
		/// <param name="sender">Загруженный фрейм</param>
		/// <param name="e">Аргументы события</param>
        protected virtual void FrameDataLoadCompleted(object sender, System.EventArgs e)
        { }

		/// <summary>
		/// Обработчик события окончания сохранения данных фрейма
		/// на котором что-то сохранялось при скрытии
		/// </summary>
		/// <param name="sender">Закрытый фрейм</param>
		/// <param name="e">Аргументы события</param>
        protected virtual void FrameDataSavedCompleted(object sender, System.EventArgs e)
		{
			CxBaseFrame closeFrame = (CxBaseFrame)sender;
			// Unsubscribes so a later save of the same frame does not trigger another load.
			closeFrame.FrameDataSaved -= new System.EventHandler(FrameDataSavedCompleted);
			m_WaitingToAdd.BeginLoadData();
		}

        /// <summary>
        /// Начало скрытия фрейма
        /// </summary>
		/// <param name="toClose">Скрываемый фрейм</param>
        public virtual void BeginFrameClosing(CxBaseFrame toClose)
		{ }

        /// <summary>
        /// Скрытие активного фрейма
        /// </summary>
		protected virtual void UnloadActiveFrame()
		{
			// Order matters: the stack is updated, the frame is unloaded, an entry no longer
			// allowed in the stack is removed, then the stack is updated again before Dispose.
			// That final update reads FramePersistanceInfo while the frame is still alive.
			if (m_FrameStack.ActiveFrame != null)
            {
                // обновляем состояние фрейма в фрейм-стеке только в том случае,
                // если для фрейма разрешено использовать метки сущностей
                if (m_FrameStack.ActiveFrame.IsEntityMarksAllowed)
                {
                    m_FrameStack.UpdateStack(m_FrameStack.ActiveFrame.FramePersistanceInfo);
                }

                // выгружаем фрейм из фрейм-контейнера
                m_FrameContainer.UnloadFrame(m_FrameStack.ActiveFrame);

                // если фрейм больше не нужно добавлять во фрейм-стек, удаляем его оттуда
                if (!m_FrameStack.ActiveFrame.IsFrameStackAllowed)
                {
                    m_FrameStack.Items.Remove(m_FrameStack.ActiveFrame.FramePersistanceInfo);
                }

                m_FrameStack.UpdateStack(m_FrameStack.ActiveFrame.FramePersistanceInfo);

                // освобождаем фрейм
                m_FrameStack.ActiveFrame.Dispose();
            }
		}
        #endregion
		
        #region Ссылки

        /// <summary>
        /// Фрейм, ожидающий добавления во фрейм-стек
        /// </summary>
        protected CxBaseFrame m_WaitingToAdd;

        /// <summary>
        /// Фрейм-стек с загруженными во фрейм-контейнер фреймами
        /// </summary>
        protected CxFrameStack m_FrameStack = CxAppContext.Instance.FrameStack;

		/// <summary>
		/// Фрейм-контейнер, куда нужно загружать новые фреймы
		/// </summary>
        protected IxFrameContainer m_FrameContainer = CxAppContext.Instance.FrameContainer;
        #endregion
    }
}
