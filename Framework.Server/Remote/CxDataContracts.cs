/*
 * Declares the request and response shapes exchanged with the client as plain property bags; the
 * only logic is CxExceptionDetails.FromException. Requests travel as CxQueryParams,
 * CxCommandParameters and the upload types. Every response class here carries both an Error and an
 * ApplicationValues dictionary, so a failure or extra values come back inside the ordinary result.
 * Several types nest themselves (tree items, layout children, child entities, inner exceptions),
 * so the serializer walks graphs of any depth. Members are filled by the serializer and no
 * constructor sets defaults, so a reference-typed member the peer omits arrives null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

// Data contracts of the IxAppServer service. Their wire form (contract name, namespace
// http://schemas.datacontract.org/2004/07/Framework.Remote, member names) must match the
// Silverlight client's generated proxy in Framework.Silverlight.Client/src/AppServer, where
// lists are ObservableCollection<T> and the same Dictionary types are used. Only members the
// client reads or writes are declared.
namespace Framework.Remote
{
    /// <summary>
    /// Enum values are written on the wire by member name, so renaming a member changes the
    /// contract even if its number stays the same.
    /// </summary>
    [DataContract]
    public enum NxListSortDirection : int
    {
        [EnumMember] None = 0,
        [EnumMember] Ascending = 1,
        [EnumMember] Descending = 2,
    }

    [DataContract]
    public class CxExceptionDetails
    {
        /// <summary>
        /// Exception.ToString already includes inner exceptions and stack traces, so this one flat
        /// string repeats the nested data; unlike Message, its braces are not doubled.
        /// </summary>
        [DataMember] public string AsString { get; set; }
        /// <summary>
        /// Built by recursion in FromException, so the chain ends with null at the innermost
        /// exception.
        /// </summary>
        [DataMember] public CxExceptionDetails InnerException { get; set; }
        /// <summary>
        /// The client passes this text to string.Format, so braces are doubled by FromException.
        /// </summary>
        [DataMember] public string Message { get; set; }
        /// <summary>
        /// Null for an exception that was created but never thrown.
        /// </summary>
        [DataMember] public string StackTrace { get; set; }
        /// <summary>
        /// Full type name including namespace, for example System.InvalidOperationException.
        /// </summary>
        [DataMember] public string Type { get; set; }

        /// <summary>
        /// Describes ex and its inner exceptions; null for null. Message is never null.
        /// </summary>
        public static CxExceptionDetails FromException(Exception ex)
        {
            // The null check also ends the recursion through InnerException.
            if (ex == null)
                return null;
            // Example: the message "Expected {id}" becomes "Expected {{id}}", which string.Format
            // renders back as "Expected {id}" instead of throwing FormatException. A chain of
            // three exceptions yields three nested objects.
            return new CxExceptionDetails
            {
                Message = (ex.Message ?? "").Replace("{", "{{").Replace("}", "}}"),
                Type = ex.GetType().FullName,
                StackTrace = ex.StackTrace,
                AsString = ex.ToString(),
                InnerException = FromException(ex.InnerException)
            };
        }
    }

    /// <summary>
    /// Shared result of the list, single-entity, command, filter, logout and bookmark operations
    /// declared in IxAppServer.
    /// </summary>
    [DataContract]
    public class CxModel
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        /// <summary>
        /// Elements are typed as object, so each runtime element type must be one the serializer
        /// was told about through the ServiceKnownType list on IxAppServer; otherwise the response
        /// cannot be serialized.
        /// </summary>
        [DataMember] public List<object> Data { get; set; }
        /// <summary>
        /// Lets any CxModel-returning call carry bookmark and recent-item lists back along with its
        /// main result.
        /// </summary>
        [DataMember] public CxClientEntityMarks EntityMarks { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public bool IsNewEntity { get; set; }
        [DataMember] public List<CxSortDescription> SortDescriptions { get; set; }
        [DataMember] public int TotalDataRecordAmount { get; set; }
        [DataMember] public Dictionary<string, CxClientRowSource> UnfilteredRowSources { get; set; }
    }

    /// <summary>
    /// One parameter type serves many operations, so members a given call does not use may be left
    /// unset and arrive null or zero.
    /// </summary>
    [DataContract]
    public class CxQueryParams
    {
        [DataMember] public string ChangedAttributeId { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        /// <summary>
        /// Values are typed as object, like those in the other Dictionary&lt;string, object&gt;
        /// members, so each value's runtime type must be a primitive or a known type for the call
        /// to serialize.
        /// </summary>
        [DataMember] public Dictionary<string, object> EntityValues { get; set; }
        [DataMember] public List<CxFilterItem> FilterItems { get; set; }
        [DataMember] public Dictionary<string, object> JoinValues { get; set; }
        [DataMember] public string OpenMode { get; set; }
        [DataMember] public string ParentEntityUsageId { get; set; }
        [DataMember] public Dictionary<string, object> ParentPks { get; set; }
        [DataMember] public Dictionary<string, object> PrimaryKeysValues { get; set; }
        [DataMember] public string QueryType { get; set; }
        [DataMember] public int RecordsAmount { get; set; }
        [DataMember] public List<CxSortDescription> SortDescriptions { get; set; }
        [DataMember] public int StartRecordIndex { get; set; }
        [DataMember] public Dictionary<string, object> WhereValues { get; set; }
    }

    /// <summary>
    /// Result of GetPortalMetadata: sections, frames, images, assemblies, classes and static row
    /// sources in one response.
    /// </summary>
    [DataContract]
    public class CxClientPortalMetadata
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public List<CxClientAssemblyMetadata> Assemblies { get; set; }
        /// <summary>
        /// Byte arrays are written as Base64 text in the XML, so the payload grows by about a third
        /// over the raw assembly size.
        /// </summary>
        [DataMember] public Dictionary<string, byte[]> AssembliesData { get; set; }
        [DataMember] public List<CxClientClassMetadata> Classes { get; set; }
        [DataMember] public CxClientEntityMarks ClientEntityMarks { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public List<CxLayoutElement> Frames { get; set; }
        [DataMember] public List<CxClientImageMetadata> Images { get; set; }
        [DataMember] public List<CxClientSectionMetadata> Sections { get; set; }
        /// <summary>Wire name as the client spells it (lower-case "s").</summary>
        [DataMember] public List<CxClientRowSource> StaticRowsources { get; set; }
    }

    /// <summary>
    /// Each section holds the root level of a tree of CxClientTreeItemMetadata.
    /// </summary>
    [DataContract]
    public class CxClientSectionMetadata
    {
        [DataMember] public int DisplayOrder { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string ImageId { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public string Text { get; set; }
        [DataMember] public List<CxClientTreeItemMetadata> TreeItems { get; set; }
        [DataMember] public string UiProviderClassId { get; set; }
        [DataMember] public bool Visible { get; set; }
    }

    [DataContract]
    public class CxClientTreeItemMetadata
    {
        [DataMember] public string EntityMetadataId { get; set; }
        [DataMember] public bool Expanded { get; set; }
        [DataMember] public string FrameClassId { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string ImageId { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public string Text { get; set; }
        /// <summary>
        /// Recursive: each item holds its own sub-items, so a tree of any depth arrives as one
        /// nested graph.
        /// </summary>
        [DataMember] public List<CxClientTreeItemMetadata> TreeItems { get; set; }
        [DataMember] public string UiProviderClassId { get; set; }
        [DataMember] public bool Visible { get; set; }
    }

    [DataContract]
    public class CxClientImageMetadata
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public int ImageIndex { get; set; }
        [DataMember] public string ProviderClassId { get; set; }
    }

    [DataContract]
    public class CxClientAssemblyMetadata
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract]
    public class CxClientClassMetadata
    {
        [DataMember] public string AssemblyId { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
    }

    /// <summary>
    /// Children holds nested elements of the same type, so a whole frame layout arrives as one
    /// tree.
    /// </summary>
    [DataContract]
    public class CxLayoutElement
    {
        [DataMember] public List<CxLayoutElement> Children { get; set; }
        [DataMember] public int Column { get; set; }
        [DataMember] public int ColumnSpan { get; set; }
        [DataMember] public int ColumnsCount { get; set; }
        [DataMember] public string ColumnsWidth { get; set; }
        [DataMember] public string ControlClassId { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        [DataMember] public string FrameClassId { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public int Row { get; set; }
        [DataMember] public int RowSpan { get; set; }
        [DataMember] public int RowsCount { get; set; }
        [DataMember] public string RowsHeight { get; set; }
        [DataMember] public string Text { get; set; }
        [DataMember] public string Type { get; set; }
    }

    /// <summary>
    /// Result of GetEntityMetadata; Attributes is keyed by string, and ChildEntities nests further
    /// entity descriptions of this same type.
    /// </summary>
    [DataContract]
    public class CxClientEntityMetadata
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public bool ApplyDefaultFilter { get; set; }
        [DataMember] public Dictionary<string, CxClientAttributeMetadata> Attributes { get; set; }
        [DataMember] public List<CxClientEntityMetadata> ChildEntities { get; set; }
        [DataMember] public string ClientClassId { get; set; }
        [DataMember] public List<CxClientCommandMetadata> Commands { get; set; }
        [DataMember] public string EditControllerClassId { get; set; }
        [DataMember] public string EditFrameId { get; set; }
        [DataMember] public List<string> EditableAttributes { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public List<string> FilterableIds { get; set; }
        [DataMember] public List<string> GridOrderedAttributes { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string ImageId { get; set; }
        [DataMember] public bool IsFilterEnabled { get; set; }
        [DataMember] public List<string> JoinParamsNames { get; set; }
        [DataMember] public string PluralCaption { get; set; }
        [DataMember] public string SingleCaption { get; set; }
        [DataMember] public bool SlFilterOnStart { get; set; }
        [DataMember] public List<string> WhereParamsNames { get; set; }
    }

    [DataContract]
    public class CxClientAttributeMetadata
    {
        [DataMember] public string BlobFileNameAttributeId { get; set; }
        [DataMember] public string BlobFileSizeAttributeId { get; set; }
        [DataMember] public string Caption { get; set; }
        [DataMember] public int ControlHeight { get; set; }
        /// <summary>
        /// Wire name begins with a CYRILLIC capital Es (U+0421), as the client's property
        /// is spelled (CxPanelBuilder.cs uses that spelling).
        /// </summary>
        [DataMember(Name = "\u0421ontrolPlacement")] public string ControlPlacement { get; set; }
        [DataMember] public int ControlWidth { get; set; }
        [DataMember] public List<string> DependentAttributesIds { get; set; }
        [DataMember] public List<string> DependentMandatoryAttributesIds { get; set; }
        [DataMember] public List<string> DependentStateIds { get; set; }
        [DataMember] public bool Editable { get; set; }
        [DataMember] public bool FilterAdvanced { get; set; }
        [DataMember] public string FilterDefault1 { get; set; }
        [DataMember] public string FilterDefault2 { get; set; }
        [DataMember] public string FilterDefaultOperation { get; set; }
        [DataMember] public bool FilterMandatory { get; set; }
        [DataMember] public List<string> FilterOperations { get; set; }
        [DataMember] public string FormCaption { get; set; }
        [DataMember] public bool FormCaptionPart { get; set; }
        [DataMember] public int GridWidth { get; set; }
        [DataMember] public bool HasRowSourceFilter { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public int MaxLength { get; set; }
        /// <summary>
        /// Nullable, so a missing bound can be told apart from a bound of zero.
        /// </summary>
        [DataMember] public double? MaxValue { get; set; }
        [DataMember] public double? MinValue { get; set; }
        [DataMember] public bool Nullable { get; set; }
        [DataMember] public bool PrimaryKey { get; set; }
        [DataMember] public bool ReadOnly { get; set; }
        [DataMember] public string RowSourceId { get; set; }
        [DataMember] public string SlControl { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public bool Visible { get; set; }
    }

    /// <summary>
    /// Command descriptions sent to the client, listed per entity in
    /// CxClientEntityMetadata.Commands.
    /// </summary>
    [DataContract]
    public class CxClientCommandMetadata
    {
        [DataMember] public string CommandType { get; set; }
        [DataMember] public string ConfirmationText { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        [DataMember] public bool HasServerHandler { get; set; }
        [DataMember] public string Id { get; set; }
        [DataMember] public string ImageId { get; set; }
        [DataMember] public bool IsEnabled { get; set; }
        [DataMember] public bool IsEntityInstanceRequired { get; set; }
        /// <summary>
        /// Same name as the metadata flag CxCommandController reads to choose ExecuteBatch over
        /// ExecuteCommand.
        /// </summary>
        [DataMember] public bool IsHandlerBatch { get; set; }
        [DataMember] public bool IsMultiple { get; set; }
        [DataMember] public string SlHandlerClassId { get; set; }
        [DataMember] public string Text { get; set; }
        [DataMember] public bool Visible { get; set; }
    }

    /// <summary>
    /// Returned alone by GetRowSource and in lists or dictionaries by the model, portal and
    /// expression results.
    /// </summary>
    [DataContract]
    public class CxClientRowSource
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public bool IsFilteredRowSource { get; set; }
        [DataMember] public string OwnerAttributeId { get; set; }
        [DataMember] public List<CxClientRowSourceItem> RowSourceData { get; set; }
        [DataMember] public string RowSourceId { get; set; }
    }

    [DataContract]
    public class CxClientRowSourceItem
    {
        [DataMember] public string ImageId { get; set; }
        [DataMember] public string Text { get; set; }
        /// <summary>
        /// Typed as object, so the item's value must be a primitive or known type to serialize.
        /// </summary>
        [DataMember] public object Value { get; set; }
    }

    /// <summary>
    /// Returned inside CxModel.EntityMarks and CxClientPortalMetadata.ClientEntityMarks.
    /// </summary>
    [DataContract]
    public class CxClientEntityMarks
    {
        [DataMember] public List<CxClientEntityMark> AddedBookmarkItems { get; set; }
        [DataMember] public List<CxClientEntityMark> AddedRecentItems { get; set; }
        [DataMember] public List<CxClientEntityMark> AllBookmarkItems { get; set; }
        [DataMember] public List<CxClientEntityMark> AllRecentItems { get; set; }
        [DataMember] public List<CxClientEntityMark> RemovedBookmarkItems { get; set; }
        [DataMember] public List<CxClientEntityMark> RemovedRecentItems { get; set; }
    }

    [DataContract]
    public class CxClientEntityMark
    {
        [DataMember] public string EntityUsageId { get; set; }
        [DataMember] public string ImageId { get; set; }
        [DataMember] public string MarkType { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string OpenMode { get; set; }
        [DataMember] public string PrimaryKeyText { get; set; }
        /// <summary>
        /// Object-typed key parts, subject to the same known-type rule as other object members.
        /// </summary>
        [DataMember] public List<object> PrimaryKeyValues { get; set; }
        [DataMember] public string UniqueId { get; set; }
    }

    [DataContract]
    public class CxFilterItem
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string OperationAsString { get; set; }
        [DataMember] public List<object> Values { get; set; }
    }

    [DataContract]
    public class CxSortDescription
    {
        [DataMember] public string AttributeId { get; set; }
        /// <summary>
        /// Serialized by enum member name through NxListSortDirection's EnumMember attributes.
        /// </summary>
        [DataMember] public NxListSortDirection Direction { get; set; }
    }

    /// <summary>
    /// Argument of ExecuteCommand, filled by the client's CxCommandData.GetCommandParameters.
    /// </summary>
    [DataContract]
    public class CxCommandParameters
    {
        [DataMember] public string CommandId { get; set; }
        /// <summary>Attribute id to value of the current entity (null when there is none).</summary>
        [DataMember] public Dictionary<string, object> CurrentEntity { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        [DataMember] public bool IsNewEntity { get; set; }
        /// <summary>Attribute id to value of each selected entity.</summary>
        [DataMember] public List<Dictionary<string, object>> SelectedEntities { get; set; }
    }

    /// <summary>
    /// Result of GetAssembly: the requested assembly as raw bytes.
    /// </summary>
    [DataContract]
    public class CxAssemblyContainer
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public byte[] Data { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
    }

    [DataContract]
    public class CxExpressionResult
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        /// <summary>
        /// The serializer writes dictionaries as key/value pair lists, so each complex key is
        /// serialized whole. The class does not override Equals or GetHashCode, so after
        /// deserialization only the exact key instance finds an entry, and a lookup with another
        /// instance holding equal values misses.
        /// </summary>
        [DataMember] public Dictionary<CxClientAttributeMetadata, object> Entity { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public List<CxClientRowSource> FilteredRowSources { get; set; }
        [DataMember] public Dictionary<string, CxClientRowSource> UnfilteredRowSources { get; set; }
    }

    /// <summary>
    /// Upload takes one CxUploadData with one CxUploadParams per call.
    /// </summary>
    [DataContract]
    public class CxUploadData
    {
        [DataMember] public int ChunkNumber { get; set; }
        [DataMember] public byte[] Data { get; set; }
        [DataMember] public Guid UploadId { get; set; }
    }

    [DataContract]
    public class CxUploadParams
    {
        [DataMember] public string AttributeId { get; set; }
        /// <summary>
        /// ChunkSize is an int while FileLenght is a long, so the file length can exceed
        /// int.MaxValue even though a single chunk cannot.
        /// </summary>
        [DataMember] public int ChunkSize { get; set; }
        [DataMember] public string EntityUsageId { get; set; }
        /// <summary>Wire name as the client spells it.</summary>
        [DataMember] public long FileLenght { get; set; }
    }

    /// <summary>
    /// Error and UploadError are separate members on the wire, so a failure may be reported in
    /// either of them.
    /// </summary>
    [DataContract]
    public class CxUploadResponse
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public byte[] CheckSum { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public CxExceptionDetails UploadError { get; set; }
        [DataMember] public Guid UploadId { get; set; }
    }

    [DataContract]
    public class CxExportToCsvInfo
    {
        [DataMember] public Dictionary<string, object> ApplicationValues { get; set; }
        [DataMember] public CxExceptionDetails Error { get; set; }
        [DataMember] public string StreamId { get; set; }
    }
}
