/*
 * Specializes the shared web-service call handler for GetChildEntityListAsync with a CxModel
 * result. Before the call is passed to the base, every CxQueryParams among the parameters is
 * marked as a CHILD_ENTITY_LIST query. The completion event is hooked to the base
 * AsyncInvokeCompleted and removed again in Detach.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxGetChildEntityListHandler : CxCallWebserviceHandler<IxAppServerClient, GetChildEntityListCompletedEventArgs, CxModel>
  {

    #region Constructors

    public CxGetChildEntityListHandler(AsyncResultHandler<CxModel> resultHandler)
      : base(resultHandler) { }

    #endregion

    #region Attributes
    protected override string MethodName
    {
      get { return "GetChildEntityListAsync"; }
    }
    #endregion

    protected override void AddAsyncEventHandler()
    {
      this.ServiceClient.GetChildEntityListCompleted += new EventHandler<GetChildEntityListCompletedEventArgs>(AsyncInvokeCompleted);
    }

    public override void InvokeMethod(IxAppServerClient serviceClient, List<object> prms, Guid contextId) {
      CxQueryParams qp;
      // Other parameter types pass through unchanged. CxQueryParams is a reference type, so the
      // caller's own objects are modified.
      foreach (object prm in prms) {
        qp = prm as CxQueryParams;
        if (qp != null)
          qp.QueryType = CxQueryTypes.CHILD_ENTITY_LIST;
      }
      base.InvokeMethod(serviceClient, prms, contextId);
    }

    protected override void Detach(Guid marker) {
      this.ServiceClient.GetChildEntityListCompleted -= new EventHandler<GetChildEntityListCompletedEventArgs>(AsyncInvokeCompleted);
      base.Detach(marker);
    }

  }
}
