/*
 * Passes the result of an asynchronous operation to its handlers. The generic delegate receives
 * the sender and an event-args object whose AsyncResult is fixed in the constructor and read-only
 * to callers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public delegate void AsyncOperationCompleteHandlerR<ResultType>(object sender, AsyncOperationCompleteEventArgs<ResultType> e);

  public class AsyncOperationCompleteEventArgs<AsyncResultData>
  {
    public AsyncOperationCompleteEventArgs(AsyncResultData asyncResult) {
      this.AsyncResult = asyncResult;
    }
    private AsyncResultData asyncResult;
    public AsyncResultData AsyncResult {
      get => asyncResult;
      private set => asyncResult = value;
    }
  }
}
