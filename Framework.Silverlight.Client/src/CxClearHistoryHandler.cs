/*
 * Specializes the shared web-service call handler for the ClearHistoryAsync method of
 * IxAppServerClient, with a CxModel result. The base AsyncInvokeCompleted is subscribed to the
 * client's ClearHistoryCompleted event, and Detach unsubscribes it before the base detach runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxClearHistoryHandler : CxCallWebserviceHandler<IxAppServerClient, ClearHistoryCompletedEventArgs, CxModel>
  {

    #region Constructors

    public CxClearHistoryHandler(AsyncResultHandler<CxModel> resultHandler)
      : base(resultHandler) { }

    #endregion

    #region Attributes
    protected override string MethodName
    {
      get { return "ClearHistoryAsync"; }
    }
    #endregion

    protected override void AddAsyncEventHandler()
    {
      this.ServiceClient.ClearHistoryCompleted += new EventHandler<ClearHistoryCompletedEventArgs>(AsyncInvokeCompleted);
    }

    protected override void Detach(Guid marker) {
      // A new delegate instance still removes the handler added in AddAsyncEventHandler, because
      // delegates compare equal by target and method.
      this.ServiceClient.ClearHistoryCompleted -= new EventHandler<ClearHistoryCompletedEventArgs>(AsyncInvokeCompleted);
      base.Detach(marker);
    }

  }
}
