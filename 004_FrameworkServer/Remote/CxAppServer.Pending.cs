using System;
using System.Collections.Generic;
using Framework.Db;

namespace Framework.Remote
{
    public partial class CxAppServer
    {
        protected CxClientEntityMarks GetEntityMarks(CxDbConnection conn, CxUser user)
        {
            return new CxClientEntityMarks { AllBookmarkItems = new List<CxClientEntityMark>(), AllRecentItems = new List<CxClientEntityMark>() };
        }
        public CxModel ExecuteCommand(Guid marker, CxCommandParameters commandParams) { throw new NotImplementedException(); }
        public CxModel GetEntityList(Guid marker, CxQueryParams prms) { throw new NotImplementedException(); }
        public CxModel GetChildEntityList(Guid marker, CxQueryParams prms) { throw new NotImplementedException(); }
        public CxModel GetEntityFromPk(Guid marker, CxQueryParams prms) { throw new NotImplementedException(); }
        public CxModel GetFilterFormRowSources(Guid marker, CxQueryParams prms) { throw new NotImplementedException(); }
        public CxClientRowSource GetRowSource(string attributeId, CxQueryParams prms) { throw new NotImplementedException(); }
        public CxExpressionResult CalculateExpressions(CxQueryParams prms) { throw new NotImplementedException(); }
        public CxUploadResponse Upload(CxUploadData uploadData, CxUploadParams uploadParams) { throw new NotImplementedException(); }
        public CxExportToCsvInfo ExportToCsv(CxQueryParams prms) { throw new NotImplementedException(); }
        public CxModel AddToBookmarks(string entityUsageId, Dictionary<string, object> pkValues, string openMode) { throw new NotImplementedException(); }
        public CxModel RemoveAllBookmarks() { throw new NotImplementedException(); }
        public CxModel RemoveBookmark(string uniqueId) { throw new NotImplementedException(); }
        public CxModel ClearHistory() { throw new NotImplementedException(); }
    }
}
