namespace Framework.Silverlight.Client.AppServer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NxListSortDirection", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
    public enum NxListSortDirection : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ascending = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descending = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AppServer.IxAppServer")]
    public interface IxAppServer {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetPortalMetadata", ReplyAction="http://tempuri.org/IxAppServer/GetPortalMetadataResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientEntityMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientImageMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientAttributeMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientEntityMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientCommandMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientCommandMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxCommandParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxQueryParams))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxLayoutElement))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxFilterItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxSortDescription>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxSortDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.NxListSortDirection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxAssemblyContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxExpressionResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxUploadData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxUploadParams))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxUploadResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxExportToCsvInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, byte[]>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, Framework.Silverlight.Client.AppServer.CxClientAttributeMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.Dictionary<string, object>>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, Framework.Silverlight.Client.AppServer.CxClientRowSource>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<Framework.Silverlight.Client.AppServer.CxClientAttributeMetadata, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientRowSourceItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientRowSourceItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientPortalMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientAssemblyMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientAssemblyMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientClassMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientClassMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientEntityMarks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientEntityMark>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientEntityMark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxExceptionDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxLayoutElement>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxFilterItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientImageMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientSectionMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientSectionMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientTreeItemMetadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientTreeItemMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Framework.Silverlight.Client.AppServer.CxClientRowSource>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Framework.Silverlight.Client.AppServer.CxClientRowSource))]
        System.IAsyncResult BeginGetPortalMetadata(object workspaceId, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxClientPortalMetadata EndGetPortalMetadata(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetEntityMetadata", ReplyAction="http://tempuri.org/IxAppServer/GetEntityMetadataResponse")]
        System.IAsyncResult BeginGetEntityMetadata(string entityUsageId, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxClientEntityMetadata EndGetEntityMetadata(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/ExecuteCommand", ReplyAction="http://tempuri.org/IxAppServer/ExecuteCommandResponse")]
        System.IAsyncResult BeginExecuteCommand(System.Guid marker, Framework.Silverlight.Client.AppServer.CxCommandParameters commandParams, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndExecuteCommand(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetEntityList", ReplyAction="http://tempuri.org/IxAppServer/GetEntityListResponse")]
        System.IAsyncResult BeginGetEntityList(System.Guid marker, Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndGetEntityList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetChildEntityList", ReplyAction="http://tempuri.org/IxAppServer/GetChildEntityListResponse")]
        System.IAsyncResult BeginGetChildEntityList(System.Guid marker, Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndGetChildEntityList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetEntityFromPk", ReplyAction="http://tempuri.org/IxAppServer/GetEntityFromPkResponse")]
        System.IAsyncResult BeginGetEntityFromPk(System.Guid marker, Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndGetEntityFromPk(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetFilterFormRowSources", ReplyAction="http://tempuri.org/IxAppServer/GetFilterFormRowSourcesResponse")]
        System.IAsyncResult BeginGetFilterFormRowSources(System.Guid marker, Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndGetFilterFormRowSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetRowSource", ReplyAction="http://tempuri.org/IxAppServer/GetRowSourceResponse")]
        System.IAsyncResult BeginGetRowSource(string attributeId, Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxClientRowSource EndGetRowSource(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/Logout", ReplyAction="http://tempuri.org/IxAppServer/LogoutResponse")]
        System.IAsyncResult BeginLogout(System.Guid marker, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/GetAssembly", ReplyAction="http://tempuri.org/IxAppServer/GetAssemblyResponse")]
        System.IAsyncResult BeginGetAssembly(string id, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxAssemblyContainer EndGetAssembly(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/CalculateExpressions", ReplyAction="http://tempuri.org/IxAppServer/CalculateExpressionsResponse")]
        System.IAsyncResult BeginCalculateExpressions(Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxExpressionResult EndCalculateExpressions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/Upload", ReplyAction="http://tempuri.org/IxAppServer/UploadResponse")]
        System.IAsyncResult BeginUpload(Framework.Silverlight.Client.AppServer.CxUploadData uploadData, Framework.Silverlight.Client.AppServer.CxUploadParams uploadParams, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxUploadResponse EndUpload(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/Ping", ReplyAction="http://tempuri.org/IxAppServer/PingResponse")]
        System.IAsyncResult BeginPing(System.AsyncCallback callback, object asyncState);
        
        int EndPing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/ExportToCsv", ReplyAction="http://tempuri.org/IxAppServer/ExportToCsvResponse")]
        System.IAsyncResult BeginExportToCsv(Framework.Silverlight.Client.AppServer.CxQueryParams prms, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxExportToCsvInfo EndExportToCsv(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/AddToBookmarks", ReplyAction="http://tempuri.org/IxAppServer/AddToBookmarksResponse")]
        System.IAsyncResult BeginAddToBookmarks(string entityUsageId, System.Collections.Generic.Dictionary<string, object> pkValues, string openMode, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndAddToBookmarks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/RemoveAllBookmarks", ReplyAction="http://tempuri.org/IxAppServer/RemoveAllBookmarksResponse")]
        System.IAsyncResult BeginRemoveAllBookmarks(System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndRemoveAllBookmarks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/RemoveBookmark", ReplyAction="http://tempuri.org/IxAppServer/RemoveBookmarkResponse")]
        System.IAsyncResult BeginRemoveBookmark(string uniqueId, System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndRemoveBookmark(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/ClearHistory", ReplyAction="http://tempuri.org/IxAppServer/ClearHistoryResponse")]
        System.IAsyncResult BeginClearHistory(System.AsyncCallback callback, object asyncState);
        
        Framework.Silverlight.Client.AppServer.CxModel EndClearHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IxAppServer/F1", ReplyAction="http://tempuri.org/IxAppServer/F1Response")]
        System.IAsyncResult BeginF1(string p1, System.AsyncCallback callback, object asyncState);
        
        string EndF1(System.IAsyncResult result);
    }
}
