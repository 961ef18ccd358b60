/*
 * Control that shows or hides a waiting indicator and raises cancellation.
 */
using System;

namespace Framework.Silverlight.Client
{
	public interface IxWaitControl
	{
		void ShowWaitingControl();
		void HideWaitingControl();
		event EventHandler CancelWaiting;
	}
}
