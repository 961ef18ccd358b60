/*
 * Handles the entity-list service call. Before passing the call to the base handler, it marks
 * every CxQueryParams argument as an ENTITY_LIST query. Completion arrives through
 * AsyncInvokeCompleted, which is subscribed to GetEntityListCompleted and removed again on Detach.
 */
using System;
using System.Collections.Generic;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxGetEntityListHandler :  CxCallWebserviceHandler<IxAppServerClient, GetEntityListCompletedEventArgs, CxModel>
    {
        #region Methods

        /// <summary>
        /// Sets QueryType in place on the caller's CxQueryParams objects. Other argument types are
        /// passed through untouched, and a null list throws in the foreach.
        /// </summary>
        public override void InvokeMethod(IxAppServerClient serviceClient, List<object> prms, Guid contextId)
        {
            foreach (var prm in prms)
            {
                var param = prm as CxQueryParams;
                if(param != null)
                {
                    param.QueryType = CxQueryTypes.ENTITY_LIST;
                }
            }
            
            base.InvokeMethod(serviceClient, prms, contextId);
        }

        #endregion

        #region Constructors

        public CxGetEntityListHandler(AsyncResultHandler<CxModel> resultHandler) : base(resultHandler)
		{
		}
		#endregion


		#region CxCallWebserviceHandler<IxAppServerClient> Members

        protected override string MethodName
        {
            get { return "GetEntityListAsync"; }
        }
		protected override void AddAsyncEventHandler()
		{
			ServiceClient.GetEntityListCompleted += new EventHandler<GetEntityListCompletedEventArgs>(AsyncInvokeCompleted);
		}
		protected override void Detach(Guid marker)
		{
			// The unsubscription happens before base.Detach, so no completion reaches this handler
			// after detaching.
			ServiceClient.GetEntityListCompleted -= new EventHandler<GetEntityListCompletedEventArgs>(AsyncInvokeCompleted);
			base.Detach(marker);
		}

		#endregion 
    }
}
