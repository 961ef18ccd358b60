/*
 * Defines the operation contract that the client's proxy is generated against. WCF routes each
 * SOAP action to the matching member of an implementing class. ServiceKnownType names the contract
 * types and the generic lists and dictionaries that may appear behind object-typed members (model
 * Data, dictionary values, workspaceId), because DataContractSerializer refuses a runtime type it
 * was not told about. Calls fall into start-up metadata, entity data calls taking a Guid marker,
 * and utility calls for row sources, expressions, uploads, export and bookmarks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Framework.Remote
{
    /// <summary>
    /// The service the Silverlight client calls (its proxy: Framework.Silverlight.Client/src/AppServer).
    /// Operation and parameter names are wire names. Actions are the defaults,
    /// http://tempuri.org/IxAppServer/&lt;Op&gt; and &lt;Op&gt;Response, as the proxy expects.
    /// Errors are returned in the result's Error, not as faults.
    /// </summary>
    [ServiceContract(Name = "IxAppServer", Namespace = "http://tempuri.org/")]
    [ServiceKnownType(typeof(CxClientEntityMetadata))]
    [ServiceKnownType(typeof(List<CxClientImageMetadata>))]
    [ServiceKnownType(typeof(CxClientAttributeMetadata))]
    [ServiceKnownType(typeof(List<CxClientEntityMetadata>))]
    [ServiceKnownType(typeof(List<CxClientCommandMetadata>))]
    [ServiceKnownType(typeof(CxClientCommandMetadata))]
    [ServiceKnownType(typeof(CxCommandParameters))]
    [ServiceKnownType(typeof(CxQueryParams))]
    [ServiceKnownType(typeof(CxLayoutElement))]
    [ServiceKnownType(typeof(CxFilterItem))]
    [ServiceKnownType(typeof(List<CxSortDescription>))]
    [ServiceKnownType(typeof(CxSortDescription))]
    [ServiceKnownType(typeof(NxListSortDirection))]
    [ServiceKnownType(typeof(CxModel))]
    [ServiceKnownType(typeof(CxAssemblyContainer))]
    [ServiceKnownType(typeof(CxExpressionResult))]
    [ServiceKnownType(typeof(CxUploadData))]
    [ServiceKnownType(typeof(CxUploadParams))]
    [ServiceKnownType(typeof(CxUploadResponse))]
    [ServiceKnownType(typeof(CxExportToCsvInfo))]
    [ServiceKnownType(typeof(Dictionary<string, object>))]
    [ServiceKnownType(typeof(Dictionary<string, byte[]>))]
    [ServiceKnownType(typeof(List<object>))]
    [ServiceKnownType(typeof(Dictionary<string, CxClientAttributeMetadata>))]
    [ServiceKnownType(typeof(List<string>))]
    [ServiceKnownType(typeof(List<Dictionary<string, object>>))]
    [ServiceKnownType(typeof(Dictionary<string, CxClientRowSource>))]
    [ServiceKnownType(typeof(Dictionary<CxClientAttributeMetadata, object>))]
    [ServiceKnownType(typeof(CxClientRowSourceItem))]
    [ServiceKnownType(typeof(List<CxClientRowSourceItem>))]
    [ServiceKnownType(typeof(CxClientPortalMetadata))]
    [ServiceKnownType(typeof(List<CxClientAssemblyMetadata>))]
    [ServiceKnownType(typeof(CxClientAssemblyMetadata))]
    [ServiceKnownType(typeof(List<CxClientClassMetadata>))]
    [ServiceKnownType(typeof(CxClientClassMetadata))]
    [ServiceKnownType(typeof(CxClientEntityMarks))]
    [ServiceKnownType(typeof(List<CxClientEntityMark>))]
    [ServiceKnownType(typeof(CxClientEntityMark))]
    [ServiceKnownType(typeof(CxExceptionDetails))]
    [ServiceKnownType(typeof(List<CxLayoutElement>))]
    [ServiceKnownType(typeof(List<CxFilterItem>))]
    [ServiceKnownType(typeof(CxClientImageMetadata))]
    [ServiceKnownType(typeof(List<CxClientSectionMetadata>))]
    [ServiceKnownType(typeof(CxClientSectionMetadata))]
    [ServiceKnownType(typeof(List<CxClientTreeItemMetadata>))]
    [ServiceKnownType(typeof(CxClientTreeItemMetadata))]
    [ServiceKnownType(typeof(List<CxClientRowSource>))]
    [ServiceKnownType(typeof(CxClientRowSource))]
    public interface IxAppServer
    {
        /// <summary>workspaceId is int.MinValue on the first call, else the chosen workspace id.</summary>
        [OperationContract]
        CxClientPortalMetadata GetPortalMetadata(object workspaceId);

        // Takes only the usage id, with neither a marker nor CxQueryParams.
        [OperationContract]
        CxClientEntityMetadata GetEntityMetadata(string entityUsageId);

        // Returns CxModel, so a command's outcome or failure comes back in the same shape as a
        // list query.
        [OperationContract]
        CxModel ExecuteCommand(Guid marker, CxCommandParameters commandParams);

        // Entity list, child list, single-entity and filter-form calls share the signature of a
        // Guid marker plus CxQueryParams and all return CxModel.
        [OperationContract]
        CxModel GetEntityList(Guid marker, CxQueryParams prms);

        [OperationContract]
        CxModel GetChildEntityList(Guid marker, CxQueryParams prms);

        [OperationContract]
        CxModel GetEntityFromPk(Guid marker, CxQueryParams prms);

        [OperationContract]
        CxModel GetFilterFormRowSources(Guid marker, CxQueryParams prms);

        // The attribute id is passed beside prms rather than inside it.
        [OperationContract]
        CxClientRowSource GetRowSource(string attributeId, CxQueryParams prms);

        // Takes only the marker and still returns CxModel, so a failure comes back in its Error.
        [OperationContract]
        CxModel Logout(Guid marker);

        // The id selects the assembly, whose bytes come back in CxAssemblyContainer.Data.
        [OperationContract]
        CxAssemblyContainer GetAssembly(string id);

        [OperationContract]
        CxExpressionResult CalculateExpressions(CxQueryParams prms);

        // Each call carries one CxUploadData together with its CxUploadParams.
        [OperationContract]
        CxUploadResponse Upload(CxUploadData uploadData, CxUploadParams uploadParams);

        // Returns a bare int with no Error member to carry a failure.
        [OperationContract]
        int Ping();

        // Returns a StreamId string inside CxExportToCsvInfo, not the CSV content itself.
        [OperationContract]
        CxExportToCsvInfo ExportToCsv(CxQueryParams prms);

        // Bookmark and history calls return CxModel, whose EntityMarks member can carry the
        // bookmark and recent-item lists.
        [OperationContract]
        CxModel AddToBookmarks(string entityUsageId, Dictionary<string, object> pkValues, string openMode);

        [OperationContract]
        CxModel RemoveAllBookmarks();

        [OperationContract]
        CxModel RemoveBookmark(string uniqueId);

        // Takes no arguments, like RemoveAllBookmarks.
        [OperationContract]
        CxModel ClearHistory();

        /// <summary>Runs the SQL text p1 (the client's SQL console) and returns the result as XML.</summary>
        [OperationContract]
        string F1(string p1);
    }
}
