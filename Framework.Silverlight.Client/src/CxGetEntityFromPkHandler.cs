/*
 * Calls the application server's GetEntityFromPkAsync through the base web-service handler and
 * passes the resulting CxModel to the result handler given in the constructor.
 * AddAsyncEventHandler subscribes to the completed event and Detach removes it. Before the call,
 * every CxQueryParams in the argument list has its query type set to ENTITY_FROM_PK, whatever the
 * caller put there.
 */
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxGetEntityFromPkHandler :
        CxCallWebserviceHandler<IxAppServerClient, GetEntityFromPkCompletedEventArgs, CxModel>
    {
        public CxGetEntityFromPkHandler(AsyncResultHandler<CxModel> resultHandler) : base(resultHandler)
        {
        }

        protected override string MethodName
        {
            get { return "GetEntityFromPkAsync"; }
        }

        protected override void AddAsyncEventHandler()
        {
            ServiceClient.GetEntityFromPkCompleted += AsyncInvokeCompleted;
        }

        public override void InvokeMethod(IxAppServerClient serviceClient, System.Collections.Generic.List<object> prms, System.Guid contextId)
        {
            foreach (var pr in prms)
            {
                CxQueryParams queryParams = pr as CxQueryParams;
                if (queryParams != null)
                {
                    queryParams.QueryType = CxQueryTypes.ENTITY_FROM_PK;
                }
            }
            base.InvokeMethod(serviceClient, prms, contextId);
        }

        protected override void Detach(System.Guid marker)
        {
            ServiceClient.GetEntityFromPkCompleted -= AsyncInvokeCompleted;
            // Unsubscribes before the base detach, so this handler stops receiving completions.
            base.Detach(marker);
        }
    }
}
