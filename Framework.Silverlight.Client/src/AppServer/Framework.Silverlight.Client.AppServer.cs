namespace Framework.Silverlight.Client.AppServer {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IxAppServerClient : System.ServiceModel.ClientBase<IxAppServer>, IxAppServer {
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetPortalMetadataDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetPortalMetadataDelegate;
        
        private System.Threading.SendOrPostCallback onGetPortalMetadataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetEntityMetadataDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetEntityMetadataDelegate;
        
        private System.Threading.SendOrPostCallback onGetEntityMetadataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginExecuteCommandDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndExecuteCommandDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteCommandCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetEntityListDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetEntityListDelegate;
        
        private System.Threading.SendOrPostCallback onGetEntityListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetChildEntityListDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetChildEntityListDelegate;
        
        private System.Threading.SendOrPostCallback onGetChildEntityListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetEntityFromPkDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetEntityFromPkDelegate;
        
        private System.Threading.SendOrPostCallback onGetEntityFromPkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetFilterFormRowSourcesDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetFilterFormRowSourcesDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilterFormRowSourcesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetRowSourceDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetRowSourceDelegate;
        
        private System.Threading.SendOrPostCallback onGetRowSourceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginLogoutDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginGetAssemblyDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndGetAssemblyDelegate;
        
        private System.Threading.SendOrPostCallback onGetAssemblyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginCalculateExpressionsDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndCalculateExpressionsDelegate;
        
        private System.Threading.SendOrPostCallback onCalculateExpressionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginUploadDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndUploadDelegate;
        
        private System.Threading.SendOrPostCallback onUploadCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginPingDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndPingDelegate;
        
        private System.Threading.SendOrPostCallback onPingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginExportToCsvDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndExportToCsvDelegate;
        
        private System.Threading.SendOrPostCallback onExportToCsvCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginAddToBookmarksDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndAddToBookmarksDelegate;
        
        private System.Threading.SendOrPostCallback onAddToBookmarksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginRemoveAllBookmarksDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndRemoveAllBookmarksDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveAllBookmarksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginRemoveBookmarkDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndRemoveBookmarkDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveBookmarkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginClearHistoryDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndClearHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onClearHistoryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginF1Delegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndF1Delegate;
        
        private System.Threading.SendOrPostCallback onF1CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public IxAppServerClient() {
        }
        
        public IxAppServerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IxAppServerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxAppServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IxAppServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<GetPortalMetadataCompletedEventArgs> GetPortalMetadataCompleted;
        
        public event System.EventHandler<GetEntityMetadataCompletedEventArgs> GetEntityMetadataCompleted;
        
        public event System.EventHandler<ExecuteCommandCompletedEventArgs> ExecuteCommandCompleted;
        
        public event System.EventHandler<GetEntityListCompletedEventArgs> GetEntityListCompleted;
        
        public event System.EventHandler<GetChildEntityListCompletedEventArgs> GetChildEntityListCompleted;
        
        public event System.EventHandler<GetEntityFromPkCompletedEventArgs> GetEntityFromPkCompleted;
        
        public event System.EventHandler<GetFilterFormRowSourcesCompletedEventArgs> GetFilterFormRowSourcesCompleted;
        
        public event System.EventHandler<GetRowSourceCompletedEventArgs> GetRowSourceCompleted;
        
        public event System.EventHandler<LogoutCompletedEventArgs> LogoutCompleted;
        
        public event System.EventHandler<GetAssemblyCompletedEventArgs> GetAssemblyCompleted;
        
        public event System.EventHandler<CalculateExpressionsCompletedEventArgs> CalculateExpressionsCompleted;
        
        public event System.EventHandler<UploadCompletedEventArgs> UploadCompleted;
        
        public event System.EventHandler<PingCompletedEventArgs> PingCompleted;
        
        public event System.EventHandler<ExportToCsvCompletedEventArgs> ExportToCsvCompleted;
        
        public event System.EventHandler<AddToBookmarksCompletedEventArgs> AddToBookmarksCompleted;
        
        public event System.EventHandler<RemoveAllBookmarksCompletedEventArgs> RemoveAllBookmarksCompleted;
        
        public event System.EventHandler<RemoveBookmarkCompletedEventArgs> RemoveBookmarkCompleted;
        
        public event System.EventHandler<ClearHistoryCompletedEventArgs> ClearHistoryCompleted;
        
        public event System.EventHandler<F1CompletedEventArgs> F1Completed;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetPortalMetadata(object workspaceId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPortalMetadata(workspaceId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxClientPortalMetadata IxAppServer.EndGetPortalMetadata(System.IAsyncResult result) {
            return base.Channel.EndGetPortalMetadata(result);
        }
        
        private System.IAsyncResult OnBeginGetPortalMetadata(object[] inValues, System.AsyncCallback callback, object asyncState) {
            object workspaceId = ((object)(inValues[0]));
            return ((IxAppServer)(this)).BeginGetPortalMetadata(workspaceId, callback, asyncState);
        }
        
        private object[] OnEndGetPortalMetadata(System.IAsyncResult result) {
            CxClientPortalMetadata retVal = ((IxAppServer)(this)).EndGetPortalMetadata(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPortalMetadataCompleted(object state) {
            if ((this.GetPortalMetadataCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPortalMetadataCompleted(this, new GetPortalMetadataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPortalMetadataAsync(object workspaceId) {
            this.GetPortalMetadataAsync(workspaceId, null);
        }
        
        public void GetPortalMetadataAsync(object workspaceId, object userState) {
            if ((this.onBeginGetPortalMetadataDelegate == null)) {
                this.onBeginGetPortalMetadataDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetPortalMetadata);
            }
            if ((this.onEndGetPortalMetadataDelegate == null)) {
                this.onEndGetPortalMetadataDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetPortalMetadata);
            }
            if ((this.onGetPortalMetadataCompletedDelegate == null)) {
                this.onGetPortalMetadataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPortalMetadataCompleted);
            }
            base.InvokeAsync(this.onBeginGetPortalMetadataDelegate, new object[] {
                        workspaceId}, this.onEndGetPortalMetadataDelegate, this.onGetPortalMetadataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetEntityMetadata(string entityUsageId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEntityMetadata(entityUsageId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxClientEntityMetadata IxAppServer.EndGetEntityMetadata(System.IAsyncResult result) {
            return base.Channel.EndGetEntityMetadata(result);
        }
        
        private System.IAsyncResult OnBeginGetEntityMetadata(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string entityUsageId = ((string)(inValues[0]));
            return ((IxAppServer)(this)).BeginGetEntityMetadata(entityUsageId, callback, asyncState);
        }
        
        private object[] OnEndGetEntityMetadata(System.IAsyncResult result) {
            CxClientEntityMetadata retVal = ((IxAppServer)(this)).EndGetEntityMetadata(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEntityMetadataCompleted(object state) {
            if ((this.GetEntityMetadataCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEntityMetadataCompleted(this, new GetEntityMetadataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEntityMetadataAsync(string entityUsageId) {
            this.GetEntityMetadataAsync(entityUsageId, null);
        }
        
        public void GetEntityMetadataAsync(string entityUsageId, object userState) {
            if ((this.onBeginGetEntityMetadataDelegate == null)) {
                this.onBeginGetEntityMetadataDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetEntityMetadata);
            }
            if ((this.onEndGetEntityMetadataDelegate == null)) {
                this.onEndGetEntityMetadataDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetEntityMetadata);
            }
            if ((this.onGetEntityMetadataCompletedDelegate == null)) {
                this.onGetEntityMetadataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEntityMetadataCompleted);
            }
            base.InvokeAsync(this.onBeginGetEntityMetadataDelegate, new object[] {
                        entityUsageId}, this.onEndGetEntityMetadataDelegate, this.onGetEntityMetadataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginExecuteCommand(System.Guid marker, CxCommandParameters commandParams, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExecuteCommand(marker, commandParams, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndExecuteCommand(System.IAsyncResult result) {
            return base.Channel.EndExecuteCommand(result);
        }
        
        private System.IAsyncResult OnBeginExecuteCommand(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            CxCommandParameters commandParams = ((CxCommandParameters)(inValues[1]));
            return ((IxAppServer)(this)).BeginExecuteCommand(marker, commandParams, callback, asyncState);
        }
        
        private object[] OnEndExecuteCommand(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndExecuteCommand(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExecuteCommandCompleted(object state) {
            if ((this.ExecuteCommandCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteCommandCompleted(this, new ExecuteCommandCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExecuteCommandAsync(System.Guid marker, CxCommandParameters commandParams) {
            this.ExecuteCommandAsync(marker, commandParams, null);
        }
        
        public void ExecuteCommandAsync(System.Guid marker, CxCommandParameters commandParams, object userState) {
            if ((this.onBeginExecuteCommandDelegate == null)) {
                this.onBeginExecuteCommandDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginExecuteCommand);
            }
            if ((this.onEndExecuteCommandDelegate == null)) {
                this.onEndExecuteCommandDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndExecuteCommand);
            }
            if ((this.onExecuteCommandCompletedDelegate == null)) {
                this.onExecuteCommandCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExecuteCommandCompleted);
            }
            base.InvokeAsync(this.onBeginExecuteCommandDelegate, new object[] {
                        marker,
                        commandParams}, this.onEndExecuteCommandDelegate, this.onExecuteCommandCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetEntityList(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEntityList(marker, prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndGetEntityList(System.IAsyncResult result) {
            return base.Channel.EndGetEntityList(result);
        }
        
        private System.IAsyncResult OnBeginGetEntityList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            CxQueryParams prms = ((CxQueryParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginGetEntityList(marker, prms, callback, asyncState);
        }
        
        private object[] OnEndGetEntityList(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndGetEntityList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEntityListCompleted(object state) {
            if ((this.GetEntityListCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEntityListCompleted(this, new GetEntityListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEntityListAsync(System.Guid marker, CxQueryParams prms) {
            this.GetEntityListAsync(marker, prms, null);
        }
        
        public void GetEntityListAsync(System.Guid marker, CxQueryParams prms, object userState) {
            if ((this.onBeginGetEntityListDelegate == null)) {
                this.onBeginGetEntityListDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetEntityList);
            }
            if ((this.onEndGetEntityListDelegate == null)) {
                this.onEndGetEntityListDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetEntityList);
            }
            if ((this.onGetEntityListCompletedDelegate == null)) {
                this.onGetEntityListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEntityListCompleted);
            }
            base.InvokeAsync(this.onBeginGetEntityListDelegate, new object[] {
                        marker,
                        prms}, this.onEndGetEntityListDelegate, this.onGetEntityListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetChildEntityList(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetChildEntityList(marker, prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndGetChildEntityList(System.IAsyncResult result) {
            return base.Channel.EndGetChildEntityList(result);
        }
        
        private System.IAsyncResult OnBeginGetChildEntityList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            CxQueryParams prms = ((CxQueryParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginGetChildEntityList(marker, prms, callback, asyncState);
        }
        
        private object[] OnEndGetChildEntityList(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndGetChildEntityList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetChildEntityListCompleted(object state) {
            if ((this.GetChildEntityListCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetChildEntityListCompleted(this, new GetChildEntityListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetChildEntityListAsync(System.Guid marker, CxQueryParams prms) {
            this.GetChildEntityListAsync(marker, prms, null);
        }
        
        public void GetChildEntityListAsync(System.Guid marker, CxQueryParams prms, object userState) {
            if ((this.onBeginGetChildEntityListDelegate == null)) {
                this.onBeginGetChildEntityListDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetChildEntityList);
            }
            if ((this.onEndGetChildEntityListDelegate == null)) {
                this.onEndGetChildEntityListDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetChildEntityList);
            }
            if ((this.onGetChildEntityListCompletedDelegate == null)) {
                this.onGetChildEntityListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChildEntityListCompleted);
            }
            base.InvokeAsync(this.onBeginGetChildEntityListDelegate, new object[] {
                        marker,
                        prms}, this.onEndGetChildEntityListDelegate, this.onGetChildEntityListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetEntityFromPk(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEntityFromPk(marker, prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndGetEntityFromPk(System.IAsyncResult result) {
            return base.Channel.EndGetEntityFromPk(result);
        }
        
        private System.IAsyncResult OnBeginGetEntityFromPk(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            CxQueryParams prms = ((CxQueryParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginGetEntityFromPk(marker, prms, callback, asyncState);
        }
        
        private object[] OnEndGetEntityFromPk(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndGetEntityFromPk(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEntityFromPkCompleted(object state) {
            if ((this.GetEntityFromPkCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEntityFromPkCompleted(this, new GetEntityFromPkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEntityFromPkAsync(System.Guid marker, CxQueryParams prms) {
            this.GetEntityFromPkAsync(marker, prms, null);
        }
        
        public void GetEntityFromPkAsync(System.Guid marker, CxQueryParams prms, object userState) {
            if ((this.onBeginGetEntityFromPkDelegate == null)) {
                this.onBeginGetEntityFromPkDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetEntityFromPk);
            }
            if ((this.onEndGetEntityFromPkDelegate == null)) {
                this.onEndGetEntityFromPkDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetEntityFromPk);
            }
            if ((this.onGetEntityFromPkCompletedDelegate == null)) {
                this.onGetEntityFromPkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEntityFromPkCompleted);
            }
            base.InvokeAsync(this.onBeginGetEntityFromPkDelegate, new object[] {
                        marker,
                        prms}, this.onEndGetEntityFromPkDelegate, this.onGetEntityFromPkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetFilterFormRowSources(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilterFormRowSources(marker, prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndGetFilterFormRowSources(System.IAsyncResult result) {
            return base.Channel.EndGetFilterFormRowSources(result);
        }
        
        private System.IAsyncResult OnBeginGetFilterFormRowSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            CxQueryParams prms = ((CxQueryParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginGetFilterFormRowSources(marker, prms, callback, asyncState);
        }
        
        private object[] OnEndGetFilterFormRowSources(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndGetFilterFormRowSources(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFilterFormRowSourcesCompleted(object state) {
            if ((this.GetFilterFormRowSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFilterFormRowSourcesCompleted(this, new GetFilterFormRowSourcesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFilterFormRowSourcesAsync(System.Guid marker, CxQueryParams prms) {
            this.GetFilterFormRowSourcesAsync(marker, prms, null);
        }
        
        public void GetFilterFormRowSourcesAsync(System.Guid marker, CxQueryParams prms, object userState) {
            if ((this.onBeginGetFilterFormRowSourcesDelegate == null)) {
                this.onBeginGetFilterFormRowSourcesDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetFilterFormRowSources);
            }
            if ((this.onEndGetFilterFormRowSourcesDelegate == null)) {
                this.onEndGetFilterFormRowSourcesDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetFilterFormRowSources);
            }
            if ((this.onGetFilterFormRowSourcesCompletedDelegate == null)) {
                this.onGetFilterFormRowSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilterFormRowSourcesCompleted);
            }
            base.InvokeAsync(this.onBeginGetFilterFormRowSourcesDelegate, new object[] {
                        marker,
                        prms}, this.onEndGetFilterFormRowSourcesDelegate, this.onGetFilterFormRowSourcesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetRowSource(string attributeId, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRowSource(attributeId, prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxClientRowSource IxAppServer.EndGetRowSource(System.IAsyncResult result) {
            return base.Channel.EndGetRowSource(result);
        }
        
        private System.IAsyncResult OnBeginGetRowSource(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string attributeId = ((string)(inValues[0]));
            CxQueryParams prms = ((CxQueryParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginGetRowSource(attributeId, prms, callback, asyncState);
        }
        
        private object[] OnEndGetRowSource(System.IAsyncResult result) {
            CxClientRowSource retVal = ((IxAppServer)(this)).EndGetRowSource(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRowSourceCompleted(object state) {
            if ((this.GetRowSourceCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRowSourceCompleted(this, new GetRowSourceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRowSourceAsync(string attributeId, CxQueryParams prms) {
            this.GetRowSourceAsync(attributeId, prms, null);
        }
        
        public void GetRowSourceAsync(string attributeId, CxQueryParams prms, object userState) {
            if ((this.onBeginGetRowSourceDelegate == null)) {
                this.onBeginGetRowSourceDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetRowSource);
            }
            if ((this.onEndGetRowSourceDelegate == null)) {
                this.onEndGetRowSourceDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetRowSource);
            }
            if ((this.onGetRowSourceCompletedDelegate == null)) {
                this.onGetRowSourceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRowSourceCompleted);
            }
            base.InvokeAsync(this.onBeginGetRowSourceDelegate, new object[] {
                        attributeId,
                        prms}, this.onEndGetRowSourceDelegate, this.onGetRowSourceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginLogout(System.Guid marker, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(marker, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid marker = ((System.Guid)(inValues[0]));
            return ((IxAppServer)(this)).BeginLogout(marker, callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndLogout(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogoutAsync(System.Guid marker) {
            this.LogoutAsync(marker, null);
        }
        
        public void LogoutAsync(System.Guid marker, object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        marker}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginGetAssembly(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAssembly(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxAssemblyContainer IxAppServer.EndGetAssembly(System.IAsyncResult result) {
            return base.Channel.EndGetAssembly(result);
        }
        
        private System.IAsyncResult OnBeginGetAssembly(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string id = ((string)(inValues[0]));
            return ((IxAppServer)(this)).BeginGetAssembly(id, callback, asyncState);
        }
        
        private object[] OnEndGetAssembly(System.IAsyncResult result) {
            CxAssemblyContainer retVal = ((IxAppServer)(this)).EndGetAssembly(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAssemblyCompleted(object state) {
            if ((this.GetAssemblyCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAssemblyCompleted(this, new GetAssemblyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAssemblyAsync(string id) {
            this.GetAssemblyAsync(id, null);
        }
        
        public void GetAssemblyAsync(string id, object userState) {
            if ((this.onBeginGetAssemblyDelegate == null)) {
                this.onBeginGetAssemblyDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginGetAssembly);
            }
            if ((this.onEndGetAssemblyDelegate == null)) {
                this.onEndGetAssemblyDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndGetAssembly);
            }
            if ((this.onGetAssemblyCompletedDelegate == null)) {
                this.onGetAssemblyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssemblyCompleted);
            }
            base.InvokeAsync(this.onBeginGetAssemblyDelegate, new object[] {
                        id}, this.onEndGetAssemblyDelegate, this.onGetAssemblyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginCalculateExpressions(CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCalculateExpressions(prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxExpressionResult IxAppServer.EndCalculateExpressions(System.IAsyncResult result) {
            return base.Channel.EndCalculateExpressions(result);
        }
        
        private System.IAsyncResult OnBeginCalculateExpressions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CxQueryParams prms = ((CxQueryParams)(inValues[0]));
            return ((IxAppServer)(this)).BeginCalculateExpressions(prms, callback, asyncState);
        }
        
        private object[] OnEndCalculateExpressions(System.IAsyncResult result) {
            CxExpressionResult retVal = ((IxAppServer)(this)).EndCalculateExpressions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCalculateExpressionsCompleted(object state) {
            if ((this.CalculateExpressionsCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CalculateExpressionsCompleted(this, new CalculateExpressionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CalculateExpressionsAsync(CxQueryParams prms) {
            this.CalculateExpressionsAsync(prms, null);
        }
        
        public void CalculateExpressionsAsync(CxQueryParams prms, object userState) {
            if ((this.onBeginCalculateExpressionsDelegate == null)) {
                this.onBeginCalculateExpressionsDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginCalculateExpressions);
            }
            if ((this.onEndCalculateExpressionsDelegate == null)) {
                this.onEndCalculateExpressionsDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndCalculateExpressions);
            }
            if ((this.onCalculateExpressionsCompletedDelegate == null)) {
                this.onCalculateExpressionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCalculateExpressionsCompleted);
            }
            base.InvokeAsync(this.onBeginCalculateExpressionsDelegate, new object[] {
                        prms}, this.onEndCalculateExpressionsDelegate, this.onCalculateExpressionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginUpload(CxUploadData uploadData, CxUploadParams uploadParams, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpload(uploadData, uploadParams, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxUploadResponse IxAppServer.EndUpload(System.IAsyncResult result) {
            return base.Channel.EndUpload(result);
        }
        
        private System.IAsyncResult OnBeginUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CxUploadData uploadData = ((CxUploadData)(inValues[0]));
            CxUploadParams uploadParams = ((CxUploadParams)(inValues[1]));
            return ((IxAppServer)(this)).BeginUpload(uploadData, uploadParams, callback, asyncState);
        }
        
        private object[] OnEndUpload(System.IAsyncResult result) {
            CxUploadResponse retVal = ((IxAppServer)(this)).EndUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadCompleted(object state) {
            if ((this.UploadCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadCompleted(this, new UploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadAsync(CxUploadData uploadData, CxUploadParams uploadParams) {
            this.UploadAsync(uploadData, uploadParams, null);
        }
        
        public void UploadAsync(CxUploadData uploadData, CxUploadParams uploadParams, object userState) {
            if ((this.onBeginUploadDelegate == null)) {
                this.onBeginUploadDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginUpload);
            }
            if ((this.onEndUploadDelegate == null)) {
                this.onEndUploadDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndUpload);
            }
            if ((this.onUploadCompletedDelegate == null)) {
                this.onUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadCompleted);
            }
            base.InvokeAsync(this.onBeginUploadDelegate, new object[] {
                        uploadData,
                        uploadParams}, this.onEndUploadDelegate, this.onUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginPing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPing(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IxAppServer.EndPing(System.IAsyncResult result) {
            return base.Channel.EndPing(result);
        }
        
        private System.IAsyncResult OnBeginPing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxAppServer)(this)).BeginPing(callback, asyncState);
        }
        
        private object[] OnEndPing(System.IAsyncResult result) {
            int retVal = ((IxAppServer)(this)).EndPing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPingCompleted(object state) {
            if ((this.PingCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.PingCompleted(this, new PingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.onBeginPingDelegate == null)) {
                this.onBeginPingDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginPing);
            }
            if ((this.onEndPingDelegate == null)) {
                this.onEndPingDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndPing);
            }
            if ((this.onPingCompletedDelegate == null)) {
                this.onPingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPingCompleted);
            }
            base.InvokeAsync(this.onBeginPingDelegate, null, this.onEndPingDelegate, this.onPingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginExportToCsv(CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportToCsv(prms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxExportToCsvInfo IxAppServer.EndExportToCsv(System.IAsyncResult result) {
            return base.Channel.EndExportToCsv(result);
        }
        
        private System.IAsyncResult OnBeginExportToCsv(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CxQueryParams prms = ((CxQueryParams)(inValues[0]));
            return ((IxAppServer)(this)).BeginExportToCsv(prms, callback, asyncState);
        }
        
        private object[] OnEndExportToCsv(System.IAsyncResult result) {
            CxExportToCsvInfo retVal = ((IxAppServer)(this)).EndExportToCsv(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExportToCsvCompleted(object state) {
            if ((this.ExportToCsvCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportToCsvCompleted(this, new ExportToCsvCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportToCsvAsync(CxQueryParams prms) {
            this.ExportToCsvAsync(prms, null);
        }
        
        public void ExportToCsvAsync(CxQueryParams prms, object userState) {
            if ((this.onBeginExportToCsvDelegate == null)) {
                this.onBeginExportToCsvDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginExportToCsv);
            }
            if ((this.onEndExportToCsvDelegate == null)) {
                this.onEndExportToCsvDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndExportToCsv);
            }
            if ((this.onExportToCsvCompletedDelegate == null)) {
                this.onExportToCsvCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportToCsvCompleted);
            }
            base.InvokeAsync(this.onBeginExportToCsvDelegate, new object[] {
                        prms}, this.onEndExportToCsvDelegate, this.onExportToCsvCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginAddToBookmarks(string entityUsageId, System.Collections.Generic.Dictionary<string, object> pkValues, string openMode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddToBookmarks(entityUsageId, pkValues, openMode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndAddToBookmarks(System.IAsyncResult result) {
            return base.Channel.EndAddToBookmarks(result);
        }
        
        private System.IAsyncResult OnBeginAddToBookmarks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string entityUsageId = ((string)(inValues[0]));
            System.Collections.Generic.Dictionary<string, object> pkValues = ((System.Collections.Generic.Dictionary<string, object>)(inValues[1]));
            string openMode = ((string)(inValues[2]));
            return ((IxAppServer)(this)).BeginAddToBookmarks(entityUsageId, pkValues, openMode, callback, asyncState);
        }
        
        private object[] OnEndAddToBookmarks(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndAddToBookmarks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddToBookmarksCompleted(object state) {
            if ((this.AddToBookmarksCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AddToBookmarksCompleted(this, new AddToBookmarksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddToBookmarksAsync(string entityUsageId, System.Collections.Generic.Dictionary<string, object> pkValues, string openMode) {
            this.AddToBookmarksAsync(entityUsageId, pkValues, openMode, null);
        }
        
        public void AddToBookmarksAsync(string entityUsageId, System.Collections.Generic.Dictionary<string, object> pkValues, string openMode, object userState) {
            if ((this.onBeginAddToBookmarksDelegate == null)) {
                this.onBeginAddToBookmarksDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginAddToBookmarks);
            }
            if ((this.onEndAddToBookmarksDelegate == null)) {
                this.onEndAddToBookmarksDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndAddToBookmarks);
            }
            if ((this.onAddToBookmarksCompletedDelegate == null)) {
                this.onAddToBookmarksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddToBookmarksCompleted);
            }
            base.InvokeAsync(this.onBeginAddToBookmarksDelegate, new object[] {
                        entityUsageId,
                        pkValues,
                        openMode}, this.onEndAddToBookmarksDelegate, this.onAddToBookmarksCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginRemoveAllBookmarks(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAllBookmarks(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndRemoveAllBookmarks(System.IAsyncResult result) {
            return base.Channel.EndRemoveAllBookmarks(result);
        }
        
        private System.IAsyncResult OnBeginRemoveAllBookmarks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxAppServer)(this)).BeginRemoveAllBookmarks(callback, asyncState);
        }
        
        private object[] OnEndRemoveAllBookmarks(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndRemoveAllBookmarks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRemoveAllBookmarksCompleted(object state) {
            if ((this.RemoveAllBookmarksCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveAllBookmarksCompleted(this, new RemoveAllBookmarksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveAllBookmarksAsync() {
            this.RemoveAllBookmarksAsync(null);
        }
        
        public void RemoveAllBookmarksAsync(object userState) {
            if ((this.onBeginRemoveAllBookmarksDelegate == null)) {
                this.onBeginRemoveAllBookmarksDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginRemoveAllBookmarks);
            }
            if ((this.onEndRemoveAllBookmarksDelegate == null)) {
                this.onEndRemoveAllBookmarksDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndRemoveAllBookmarks);
            }
            if ((this.onRemoveAllBookmarksCompletedDelegate == null)) {
                this.onRemoveAllBookmarksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAllBookmarksCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveAllBookmarksDelegate, null, this.onEndRemoveAllBookmarksDelegate, this.onRemoveAllBookmarksCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginRemoveBookmark(string uniqueId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveBookmark(uniqueId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndRemoveBookmark(System.IAsyncResult result) {
            return base.Channel.EndRemoveBookmark(result);
        }
        
        private System.IAsyncResult OnBeginRemoveBookmark(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string uniqueId = ((string)(inValues[0]));
            return ((IxAppServer)(this)).BeginRemoveBookmark(uniqueId, callback, asyncState);
        }
        
        private object[] OnEndRemoveBookmark(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndRemoveBookmark(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRemoveBookmarkCompleted(object state) {
            if ((this.RemoveBookmarkCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveBookmarkCompleted(this, new RemoveBookmarkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveBookmarkAsync(string uniqueId) {
            this.RemoveBookmarkAsync(uniqueId, null);
        }
        
        public void RemoveBookmarkAsync(string uniqueId, object userState) {
            if ((this.onBeginRemoveBookmarkDelegate == null)) {
                this.onBeginRemoveBookmarkDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginRemoveBookmark);
            }
            if ((this.onEndRemoveBookmarkDelegate == null)) {
                this.onEndRemoveBookmarkDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndRemoveBookmark);
            }
            if ((this.onRemoveBookmarkCompletedDelegate == null)) {
                this.onRemoveBookmarkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveBookmarkCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveBookmarkDelegate, new object[] {
                        uniqueId}, this.onEndRemoveBookmarkDelegate, this.onRemoveBookmarkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginClearHistory(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearHistory(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CxModel IxAppServer.EndClearHistory(System.IAsyncResult result) {
            return base.Channel.EndClearHistory(result);
        }
        
        private System.IAsyncResult OnBeginClearHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IxAppServer)(this)).BeginClearHistory(callback, asyncState);
        }
        
        private object[] OnEndClearHistory(System.IAsyncResult result) {
            CxModel retVal = ((IxAppServer)(this)).EndClearHistory(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClearHistoryCompleted(object state) {
            if ((this.ClearHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ClearHistoryCompleted(this, new ClearHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearHistoryAsync() {
            this.ClearHistoryAsync(null);
        }
        
        public void ClearHistoryAsync(object userState) {
            if ((this.onBeginClearHistoryDelegate == null)) {
                this.onBeginClearHistoryDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginClearHistory);
            }
            if ((this.onEndClearHistoryDelegate == null)) {
                this.onEndClearHistoryDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndClearHistory);
            }
            if ((this.onClearHistoryCompletedDelegate == null)) {
                this.onClearHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginClearHistoryDelegate, null, this.onEndClearHistoryDelegate, this.onClearHistoryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IxAppServer.BeginF1(string p1, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginF1(p1, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IxAppServer.EndF1(System.IAsyncResult result) {
            return base.Channel.EndF1(result);
        }
        
        private System.IAsyncResult OnBeginF1(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string p1 = ((string)(inValues[0]));
            return ((IxAppServer)(this)).BeginF1(p1, callback, asyncState);
        }
        
        private object[] OnEndF1(System.IAsyncResult result) {
            string retVal = ((IxAppServer)(this)).EndF1(result);
            return new object[] {
                    retVal};
        }
        
        private void OnF1Completed(object state) {
            if ((this.F1Completed != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.F1Completed(this, new F1CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void F1Async(string p1) {
            this.F1Async(p1, null);
        }
        
        public void F1Async(string p1, object userState) {
            if ((this.onBeginF1Delegate == null)) {
                this.onBeginF1Delegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginF1);
            }
            if ((this.onEndF1Delegate == null)) {
                this.onEndF1Delegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndF1);
            }
            if ((this.onF1CompletedDelegate == null)) {
                this.onF1CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnF1Completed);
            }
            base.InvokeAsync(this.onBeginF1Delegate, new object[] {
                        p1}, this.onEndF1Delegate, this.onF1CompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IxAppServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IxAppServer>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IxAppServer>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IxAppServer CreateChannel() {
            return new IxAppServerClientChannel(this);
        }
        
        private class IxAppServerClientChannel : System.ServiceModel.ClientBase<IxAppServer>.ChannelBase<IxAppServer>, IxAppServer {
            
            public IxAppServerClientChannel(System.ServiceModel.ClientBase<IxAppServer> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetPortalMetadata(object workspaceId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = workspaceId;
                System.IAsyncResult _result = base.BeginInvoke("GetPortalMetadata", _args, callback, asyncState);
                return _result;
            }
            
            public CxClientPortalMetadata EndGetPortalMetadata(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxClientPortalMetadata _result = ((CxClientPortalMetadata)(base.EndInvoke("GetPortalMetadata", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEntityMetadata(string entityUsageId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = entityUsageId;
                System.IAsyncResult _result = base.BeginInvoke("GetEntityMetadata", _args, callback, asyncState);
                return _result;
            }
            
            public CxClientEntityMetadata EndGetEntityMetadata(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxClientEntityMetadata _result = ((CxClientEntityMetadata)(base.EndInvoke("GetEntityMetadata", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginExecuteCommand(System.Guid marker, CxCommandParameters commandParams, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marker;
                _args[1] = commandParams;
                System.IAsyncResult _result = base.BeginInvoke("ExecuteCommand", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndExecuteCommand(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("ExecuteCommand", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEntityList(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marker;
                _args[1] = prms;
                System.IAsyncResult _result = base.BeginInvoke("GetEntityList", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndGetEntityList(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("GetEntityList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetChildEntityList(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marker;
                _args[1] = prms;
                System.IAsyncResult _result = base.BeginInvoke("GetChildEntityList", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndGetChildEntityList(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("GetChildEntityList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEntityFromPk(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marker;
                _args[1] = prms;
                System.IAsyncResult _result = base.BeginInvoke("GetEntityFromPk", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndGetEntityFromPk(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("GetEntityFromPk", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFilterFormRowSources(System.Guid marker, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = marker;
                _args[1] = prms;
                System.IAsyncResult _result = base.BeginInvoke("GetFilterFormRowSources", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndGetFilterFormRowSources(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("GetFilterFormRowSources", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetRowSource(string attributeId, CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = attributeId;
                _args[1] = prms;
                System.IAsyncResult _result = base.BeginInvoke("GetRowSource", _args, callback, asyncState);
                return _result;
            }
            
            public CxClientRowSource EndGetRowSource(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxClientRowSource _result = ((CxClientRowSource)(base.EndInvoke("GetRowSource", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogout(System.Guid marker, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = marker;
                System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("Logout", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAssembly(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetAssembly", _args, callback, asyncState);
                return _result;
            }
            
            public CxAssemblyContainer EndGetAssembly(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxAssemblyContainer _result = ((CxAssemblyContainer)(base.EndInvoke("GetAssembly", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCalculateExpressions(CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = prms;
                System.IAsyncResult _result = base.BeginInvoke("CalculateExpressions", _args, callback, asyncState);
                return _result;
            }
            
            public CxExpressionResult EndCalculateExpressions(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxExpressionResult _result = ((CxExpressionResult)(base.EndInvoke("CalculateExpressions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpload(CxUploadData uploadData, CxUploadParams uploadParams, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = uploadData;
                _args[1] = uploadParams;
                System.IAsyncResult _result = base.BeginInvoke("Upload", _args, callback, asyncState);
                return _result;
            }
            
            public CxUploadResponse EndUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxUploadResponse _result = ((CxUploadResponse)(base.EndInvoke("Upload", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Ping", _args, callback, asyncState);
                return _result;
            }
            
            public int EndPing(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("Ping", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginExportToCsv(CxQueryParams prms, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = prms;
                System.IAsyncResult _result = base.BeginInvoke("ExportToCsv", _args, callback, asyncState);
                return _result;
            }
            
            public CxExportToCsvInfo EndExportToCsv(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxExportToCsvInfo _result = ((CxExportToCsvInfo)(base.EndInvoke("ExportToCsv", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddToBookmarks(string entityUsageId, System.Collections.Generic.Dictionary<string, object> pkValues, string openMode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = entityUsageId;
                _args[1] = pkValues;
                _args[2] = openMode;
                System.IAsyncResult _result = base.BeginInvoke("AddToBookmarks", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndAddToBookmarks(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("AddToBookmarks", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRemoveAllBookmarks(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("RemoveAllBookmarks", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndRemoveAllBookmarks(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("RemoveAllBookmarks", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRemoveBookmark(string uniqueId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = uniqueId;
                System.IAsyncResult _result = base.BeginInvoke("RemoveBookmark", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndRemoveBookmark(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("RemoveBookmark", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginClearHistory(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ClearHistory", _args, callback, asyncState);
                return _result;
            }
            
            public CxModel EndClearHistory(System.IAsyncResult result) {
                object[] _args = new object[0];
                CxModel _result = ((CxModel)(base.EndInvoke("ClearHistory", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginF1(string p1, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = p1;
                System.IAsyncResult _result = base.BeginInvoke("F1", _args, callback, asyncState);
                return _result;
            }
            
            public string EndF1(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("F1", _args, result)));
                return _result;
            }
        }
    }
}
