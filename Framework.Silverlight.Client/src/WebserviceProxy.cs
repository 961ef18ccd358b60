/*
 * Provides blocking-style wrappers around the app server's asynchronous operations. Each _Cx
 * handler class adapts one operation to _CxCallWebserviceHandler: it names the async method,
 * attaches AsyncInvokeCompleted to that method's Completed event, and starts the call with a
 * client from m_Context.GetServiceClientInstance and a new Guid. CxWebserviceProxy builds the
 * matching handler with the call's arguments, passes it to a CxWaitHandler typed on the completion
 * args, and returns the Result of what WaitOne gives back. To add an operation, write a handler
 * class and a proxy method that follow the same steps.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
    {
    /// <summary>
    /// Adapter for the portal metadata operation; its generic arguments tie it to the client type
    /// and that operation's completion args.
    /// </summary>
    public class _CxGetPortalMetadata : _CxCallWebserviceHandler<IxAppServerClient, GetPortalMetadataCompletedEventArgs>
        {
        /// <summary>
        /// The arguments are forwarded unchanged to the base class, so their order must match what
        /// the base passes to the operation.
        /// </summary>
        public _CxGetPortalMetadata(params object[] methodParams)
            : base(methodParams)
            {
            }

        protected override string MethodName
            {
            // The base class uses this name to find the client's async method, so it must match
            // the generated method name exactly.
            get { return "GetPortalMetadataAsync"; }
            }

        protected override void AddAsyncEventHandler()
            {
            // The subscription is to this operation's own Completed event; hooking a different
            // event would leave the waiting call without its result.
            ServiceClient.GetPortalMetadataCompleted += AsyncInvokeCompleted;
            }

        /// <summary>
        /// Each start uses a new Guid, so separate calls never share an id.
        /// </summary>
        public override void BeginAsyncOpepation()
            {
            this.InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
            }
        }

    /// <summary>
    /// Same pattern as the portal metadata adapter, for the child entity list operation.
    /// </summary>
    public class _CxGetChildEntityListHandler : _CxCallWebserviceHandler<IxAppServerClient, GetChildEntityListCompletedEventArgs>
        {
        public _CxGetChildEntityListHandler(params object[] methodParams)
            : base(methodParams)
            {
            }

        protected override string MethodName
            {
            get { return "GetChildEntityListAsync"; }
            }

        protected override void AddAsyncEventHandler()
            {
            ServiceClient.GetChildEntityListCompleted += AsyncInvokeCompleted;
            }

        public override void BeginAsyncOpepation()
            {
            this.InvokeMethod(m_Context.GetServiceClientInstance(), Guid.NewGuid());
            }
        }

    /// <summary>
    /// Each method follows the same three steps: build the operation's handler, wait on a
    /// CxWaitHandler typed for its completion args, and return that args' Result.
    /// </summary>
    public class CxWebserviceProxy
        {
        public CxClientPortalMetadata GetPortalMetadata(object workspaceId)
            {
            _CxGetPortalMetadata lHandler;
            CxWaitHandler<GetPortalMetadataCompletedEventArgs> hlHandle;
            GetPortalMetadataCompletedEventArgs lRes;

            // The workspace id is the only argument; unlike the list queries, no Guid is placed
            // first.
            lHandler = new _CxGetPortalMetadata(workspaceId);
            hlHandle = new CxWaitHandler<GetPortalMetadataCompletedEventArgs>();
            // WaitOne takes the handler and returns its completion args, so the method returns
            // only after the result is available.
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;            
            }

        public CxClientEntityMetadata GetEntityMetadata(string entityUsageId)
            {
            _CxGetEntityMetadataHandler lHandler;
            CxWaitHandler<GetEntityMetadataCompletedEventArgs> hlHandle;
            GetEntityMetadataCompletedEventArgs lRes;

            lHandler = new _CxGetEntityMetadataHandler(entityUsageId);
            hlHandle = new CxWaitHandler<GetEntityMetadataCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel ExecuteCommand(CxCommandParameters commandParams)
            {
            _CxExecuteCommandHandler lHandler;
            CxWaitHandler<ExecuteCommandCompletedEventArgs> hlHandle;
            ExecuteCommandCompletedEventArgs lRes;

            // A new Guid comes before the command parameters as the first argument, just as the
            // entity list, child list, primary-key and row-source queries do.
            lHandler = new _CxExecuteCommandHandler(Guid.NewGuid(), commandParams);
            hlHandle = new CxWaitHandler<ExecuteCommandCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel GetEntityList(CxQueryParams prms)
            {
            _CxGetEntityListHandler lHandler;
            CxWaitHandler<GetEntityListCompletedEventArgs> hlHandle;
            GetEntityListCompletedEventArgs lRes;

            lHandler = new _CxGetEntityListHandler(Guid.NewGuid(), prms);
            hlHandle = new CxWaitHandler<GetEntityListCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel GetChildEntityList(CxQueryParams prms)
            {
            _CxGetChildEntityListHandler lHandler;
            CxWaitHandler<GetChildEntityListCompletedEventArgs> hlHandle;
            GetChildEntityListCompletedEventArgs lRes;

            lHandler = new _CxGetChildEntityListHandler(Guid.NewGuid(), prms);
            hlHandle = new CxWaitHandler<GetChildEntityListCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel GetEntityFromPk(CxQueryParams prms)
            {
            _CxGetEntityFromPkHandler lHandler;
            CxWaitHandler<GetEntityFromPkCompletedEventArgs> hlHandle;
            GetEntityFromPkCompletedEventArgs lRes;

            lHandler = new _CxGetEntityFromPkHandler(Guid.NewGuid(), prms);
            hlHandle = new CxWaitHandler<GetEntityFromPkCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel GetFilterFormRowSources(CxQueryParams prms)
            {
            _CxGetRowSourcesHandler lHandler;
            CxWaitHandler<GetFilterFormRowSourcesCompletedEventArgs> hlHandle;
            GetFilterFormRowSourcesCompletedEventArgs lRes;

            // Uses _CxGetRowSourcesHandler, the plural handler, and returns the full model rather
            // than a single row source.
            lHandler = new _CxGetRowSourcesHandler(Guid.NewGuid(), prms);
            hlHandle = new CxWaitHandler<GetFilterFormRowSourcesCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxModel Logout()
            {
            _CxLogoutHandler lHandler;
            CxWaitHandler<LogoutCompletedEventArgs> hlHandle;
            LogoutCompletedEventArgs lRes;

            // The only argument is a new Guid; CxAppContext.Logout reaches the same service
            // through a callback instead of waiting.
            lHandler = new _CxLogoutHandler(Guid.NewGuid());
            hlHandle = new CxWaitHandler<LogoutCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxAssemblyContainer GetAssembly(string id)
            {
            _CxGetAssemblyHandler lHandler;
            CxWaitHandler<GetAssemblyCompletedEventArgs> hlHandle;
            GetAssemblyCompletedEventArgs lRes;

            // Passes only the id; there is no leading Guid.
            lHandler = new _CxGetAssemblyHandler(id);
            hlHandle = new CxWaitHandler<GetAssemblyCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxExpressionResult CalculateExpressions(CxQueryParams prms)
            {
            _CxCalculateExpressionsHandler lHandler;
            CxWaitHandler<CalculateExpressionsCompletedEventArgs> hlHandle;
            CalculateExpressionsCompletedEventArgs lRes;

            // Takes the query parameters alone, with no Guid, and returns an expression result
            // rather than a model.
            lHandler = new _CxCalculateExpressionsHandler(prms);
            hlHandle = new CxWaitHandler<CalculateExpressionsCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxClientRowSource GetRowSource(string attributeId, CxQueryParams prms)
            {
            _CxGetRowSourceHandler lHandler;
            CxWaitHandler<GetRowSourceCompletedEventArgs> hlHandle;
            GetRowSourceCompletedEventArgs lRes;

            // Passes the attribute id before the query parameters, in the order the handler
            // forwards them.
            lHandler = new _CxGetRowSourceHandler(attributeId, prms);
            hlHandle = new CxWaitHandler<GetRowSourceCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }

        public CxUploadResponse Upload(CxUploadData uploadData, CxUploadParams uploadParams)
            {
            _CxUploadHandler lHandler;
            CxWaitHandler<UploadCompletedEventArgs> hlHandle;
            UploadCompletedEventArgs lRes;

            // Sends the data and its parameters together in one call and returns the server's
            // upload response.
            lHandler = new _CxUploadHandler(uploadData, uploadParams);
            hlHandle = new CxWaitHandler<UploadCompletedEventArgs>();
            lRes = hlHandle.WaitOne(lHandler);
            return lRes.Result;
            }
        }
    }
