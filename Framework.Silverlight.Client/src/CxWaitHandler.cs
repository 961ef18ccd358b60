namespace Framework.Silverlight.Client
{
	using System;
	using System.Threading;

	/// <summary>
	/// Blocks the calling thread until an async operation signals completion or its timeout runs
	/// out.
	/// </summary>
	public class CxWaitHandler<AsyncResultData>
	{
		private ManualResetEvent m_resetEvent;

		private AsyncResultData m_asyncResult;

		//The time of spending of the operation
		private TimeSpan m_spendTime;

		public virtual AsyncResultData WaitOne(IxAsyncOperationObject<AsyncResultData> asyncOperationObject)
		{
			// The completion handler sets this event, so it must be stored before the operation
			// starts.
			m_resetEvent = asyncOperationObject.ManualResetEvent;

			asyncOperationObject.AsyncOperationComplete += asyncOperationObject_AsyncOperationComplete;

			asyncOperationObject.BeginAsyncOpepation();

			ManualResetEvent[] events = new[] {m_resetEvent};

			DateTime startTime = DateTime.Now;

			// Polls every 50 ms so the elapsed time can be checked between waits.
			while (!WaitHandle.WaitAll(events, 50))
			{
				// A Timeout of -1 means wait with no limit; otherwise Timeout is in milliseconds,
				// e.g. 30000 cancels after just over 30 s.
				if (asyncOperationObject.Timeout != -1)
				{
					m_spendTime = DateTime.Now - startTime;

					if (m_spendTime > new TimeSpan(0, 0, 0, 0, asyncOperationObject.Timeout))
					{
						asyncOperationObject.CancelAsyncOpepation();

						throw new ExTimeoutException(asyncOperationObject.TimeoutMessage);
					}
				}
			}

			return m_asyncResult;
		}

		/// <summary>
		/// Result must be stored before Set, or WaitOne could return the old value.
		/// </summary>
		private void asyncOperationObject_AsyncOperationComplete(object sender, AsyncOperationCompleteEventArgs<AsyncResultData> e)
		{
			m_asyncResult = e.AsyncResult;

			m_resetEvent.Set();
		}
	}
}
