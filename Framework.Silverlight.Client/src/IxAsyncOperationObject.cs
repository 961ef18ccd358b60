/*
 * Contract for an asynchronous operation that can be started and cancelled, reports progress, and
 * raises a typed completion event. It also exposes a ManualResetEvent along with a timeout and its
 * message.
 */
using System.Threading;

namespace Framework.Silverlight.Client
{
    public delegate void DxAsyncOperationComplete<AsyncResultData>(object sender, AsyncOperationCompleteEventArgs<AsyncResultData> e);

    public interface IxAsyncOperationObject<AsyncResultData>
    {
        ManualResetEvent ManualResetEvent { get; }

        void BeginAsyncOpepation();

        void CancelAsyncOpepation();

        event DxAsyncOperationComplete<AsyncResultData> AsyncOperationComplete;

        int Timeout { get; }

        string TimeoutMessage { get; }

        /// <summary>
        /// This function shold return indicator of progress
        /// </summary>
        object GetAsyncOpepationProgress();
    }
}
