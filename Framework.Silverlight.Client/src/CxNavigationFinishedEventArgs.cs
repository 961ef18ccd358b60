/*
 * Event data that carries the frame that is active once navigation has finished; the frame can be
 * set only through the constructor.
 */
using System;

namespace Framework.Silverlight.Client
{
    public class CxNavigationFinishedEventArgs : EventArgs
    {
        private CxBaseFrame m_activeFrame;
        public CxNavigationFinishedEventArgs(CxBaseFrame activeFrame) { ActiveFrame = activeFrame; }

        public CxBaseFrame ActiveFrame 
		{ 
			get { return m_activeFrame; } 
			private set { m_activeFrame = value; } 
		}
    }
}
