/*
 * Each test inserts its own rows with CreateProject, signs in a new user and sends queries built
 * by Query and Filter through CxServiceClient.Call. It then reads single columns out of the
 * answered flat data with Column. CommandTests uses the same helpers, so the shape of the returned
 * key array and the always-present empty collections are shared there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Framework.Silverlight.Client.AppServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Entity lists, entities by key, row sources, dependent values and CSV export, through the generated proxy.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// A new project with versions "1" and "2" and, in version "1", the issues of the given names.
        /// </summary>
        public static int[] CreateProject(params string[] issueNames)
        {
            using (var conn = CxWebClient.OpenDb())
            {
                // All keys come from GetNextId, and the result holds project, version "1" and
                // version "2" in that order; callers index into it by these positions.
                int projectId = conn.GetNextId(), version1 = conn.GetNextId(), version2 = conn.GetNextId();
                conn.ExecuteCommand("insert into Itr_Project (PROJECTID, NAME) values (:id, :name)", projectId, "P" + projectId);
                conn.ExecuteCommand("insert into Itr_Version (VERSIONID, PROJECTID, NAME) values (:id, :project, '1')", version1, projectId);
                conn.ExecuteCommand("insert into Itr_Version (VERSIONID, PROJECTID, NAME) values (:id, :project, '2')", version2, projectId);
                foreach (var name in issueNames)
                    conn.ExecuteCommand("insert into Itr_Issue (ISSUEID, PROJECTID, VERSIONID, NAME, STATUSID) values (:id, :project, :version, :name, 1020)",
                        conn.GetNextId(), projectId, version1, name);
                return new[] { projectId, version1, version2 };
            }
        }

        public static CxQueryParams Query(string entityUsageId, params CxFilterItem[] filter)
        {
            // The collections start empty rather than null, and -1 for both start and amount
            // answers the whole list, as the unfiltered query in PageOfIssuesSortedAndFiltered
            // shows.
            return new CxQueryParams
            {
                EntityUsageId = entityUsageId,
                FilterItems = new ObservableCollection<CxFilterItem>(filter),
                JoinValues = new Dictionary<string, object>(),
                WhereValues = new Dictionary<string, object>(),
                ParentPks = new Dictionary<string, object>(),
                PrimaryKeysValues = new Dictionary<string, object>(),
                StartRecordIndex = -1,
                RecordsAmount = -1
            };
        }

        public static CxFilterItem Filter(string name, string operation, object value1 = null, object value2 = null)
        {
            // Values always holds two entries, so a single-value operation leaves the second null
            // and IsNull or IsNotNull leave both null.
            return new CxFilterItem { Name = name, OperationAsString = operation, Values = new ObservableCollection<object> { value1, value2 } };
        }

        /// <summary>
        /// The values of one attribute in the model's rows.
        /// </summary>
        public static List<object> Column(CxClientEntityMetadata metadata, CxModel model, string attributeId)
        {
            // Data lists the rows one after another, each with one value per attribute in the
            // order of Attributes.Keys. With 3 attributes, NAME at index 1 and 6 values, the
            // result is the values at positions 1 and 4. An unknown attribute gives index -1,
            // which no position matches, so the list is empty.
            int index = metadata.Attributes.Keys.ToList().IndexOf(attributeId), count = metadata.Attributes.Count;
            return model.Data.Where((v, i) => i % count == index).ToList();
        }

        [Fact]
        public void PageOfIssuesSortedAndFiltered()
        {
            // The NotEqual filter drops x, and the STATUSID filter with operation None is expected
            // not to restrict anything, which leaves 4 records.
            var project = CreateProject("b", "d", "a", "c", "x");
            var service = CxServiceClient.SignInNewUser();
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            var query = Query("Itr_Issue", Filter("PROJECTID", "Equal", project[0]), Filter("NAME", "NotEqual", "x"), Filter("STATUSID", "None"));
            query.SortDescriptions = new ObservableCollection<CxSortDescription> { new CxSortDescription { AttributeId = "NAME", Direction = NxListSortDirection.Descending } };
            // Sorted descending, the four names run d, c, b, a; starting at index 1 and taking 2
            // gives c and b, and only those two rows come back.
            query.StartRecordIndex = 1;
            query.RecordsAmount = 2;
            var model = service.Call<GetEntityListCompletedEventArgs>("GetEntityList", Guid.NewGuid(), query).Result;
            Assert.Equal("Itr_Issue", model.EntityUsageId);
            Assert.Equal(4, model.TotalDataRecordAmount);
            Assert.Equal(new object[] { "c", "b" }, Column(metadata, model, "NAME"));
            Assert.Equal(2 * metadata.Attributes.Count, model.Data.Count);
            Assert.Equal("NAME", model.SortDescriptions.Single().AttributeId);

            query = Query("Itr_Issue", Filter("PROJECTID", "Equal", project[0]));
            model = service.Call<GetEntityListCompletedEventArgs>("GetEntityList", Guid.NewGuid(), query).Result;
            // Without sort descriptions, the answer comes sorted ascending by NAME and reports
            // that sort back.
            Assert.Equal(new object[] { "a", "b", "c", "d", "x" }, Column(metadata, model, "NAME"));
            Assert.Equal(NxListSortDirection.Ascending, model.SortDescriptions.Single().Direction);
        }

        [Fact]
        public void FilterOperations()
        {
            var project = CreateProject("alpha", "beta", "gamma");
            var service = CxServiceClient.SignInNewUser();
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            Func<CxFilterItem, IEnumerable<object>> names = item => Column(metadata,
                service.Call<GetEntityListCompletedEventArgs>("GetEntityList", Guid.NewGuid(), Query("Itr_Issue", Filter("PROJECTID", "Equal", project[0]), item)).Result, "NAME");
            // Each query also keeps the project filter. Like matches a substring anywhere: lph in
            // alpha, mm in gamma.
            Assert.Equal(new object[] { "alpha", "gamma" }, names(Filter("NAME", "Like", "lph")).Concat(names(Filter("NAME", "Like", "mm"))));
            Assert.Equal(new object[] { "beta" }, names(Filter("NAME", "StartsWith", "b")));
            Assert.Equal(new object[] { "alpha", "gamma" }, names(Filter("NAME", "NotLike", "bet")));
            // Between b and h keeps beta and gamma and drops alpha, which sorts before b.
            Assert.Equal(new object[] { "beta", "gamma" }, names(Filter("NAME", "Between", "b", "h")));
            Assert.Equal(new object[] { "alpha", "beta", "gamma" }, names(Filter("NAME", "Between", "b", "")));
            // A second PROJECTID filter with the value int.MinValue is expected to leave the list
            // as it is.
            Assert.Equal(new object[] { "alpha", "beta", "gamma" }, names(Filter("PROJECTID", "Equal", int.MinValue)));
            // CreateProject sets no DESCRIPTION and no ATTACHMENTNAME, so IsNotNull finds none and
            // IsNull finds all three.
            Assert.Empty(names(Filter("DESCRIPTION", "IsNotNull")));
            Assert.Equal(3, names(Filter("ATTACHMENTNAME", "IsNull")).Count());
            // An unknown operation name still completes the call, but the model's Error message
            // names the operation.
            var error = service.Call<GetEntityListCompletedEventArgs>("GetEntityList", Guid.NewGuid(), Query("Itr_Issue", Filter("NAME", "Sounds", "x"))).Result.Error;
            Assert.Contains("Sounds", error.Message);
        }

        [Fact]
        public void VersionsOfProjectAsChildList()
        {
            var project = CreateProject();
            var service = CxServiceClient.SignInNewUser();
            var query = Query("Itr_Version");
            query.JoinValues.Add("PROJECTID", project[0]);
            query.ParentEntityUsageId = "Itr_Project";
            query.ParentPks.Add("PROJECTID", project[0]);
            var model = service.Call<GetChildEntityListCompletedEventArgs>("GetChildEntityList", Guid.NewGuid(), query).Result;
            Assert.Equal(2, model.TotalDataRecordAmount);
            // Each row holds VERSIONID, PROJECTID and NAME in that order, and version "1" comes
            // first.
            Assert.Equal(new object[] { project[1], project[0], "1", project[2], project[0], "2" }, model.Data);
        }

        [Fact]
        public void IssueByKeyAndNewIssueWithDefaults()
        {
            var service = CxServiceClient.SignInNewUser();
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            var query = Query("Itr_Issue");
            query.OpenMode = "View";
            query.PrimaryKeysValues.Add("ISSUEID", 1);
            var model = service.Call<GetEntityFromPkCompletedEventArgs>("GetEntityFromPk", Guid.NewGuid(), query).Result;
            Assert.False(model.IsNewEntity);
            Assert.Equal(new object[] { "Login page shows no title" }, Column(metadata, model, "NAME"));

            query = Query("Itr_Issue");
            query.OpenMode = "ChildNew";
            // ChildNew with the key int.MinValue and a parent VERSIONID asks for a new issue. The
            // answer carries a newly assigned ISSUEID above 10000, defaults for status, severity
            // and importance, and VERSIONID taken from the parent key.
            query.PrimaryKeysValues.Add("ISSUEID", int.MinValue);
            query.ParentPks.Add("VERSIONID", 2);
            model = service.Call<GetEntityFromPkCompletedEventArgs>("GetEntityFromPk", Guid.NewGuid(), query).Result;
            Assert.True(model.IsNewEntity);
            Assert.True((int)Column(metadata, model, "ISSUEID").Single() > 10000);
            Assert.Equal(new object[] { 1020, 1042, 1034, 2 },
                new[] { "STATUSID", "SEVERITYID", "IMPORTANCEID", "VERSIONID" }.Select(id => Column(metadata, model, id).Single()));
        }

        [Fact]
        public void RowSourcesOfIssueFormAndDependentVersions()
        {
            var project = CreateProject();
            var service = CxServiceClient.SignInNewUser();
            var rowSources = service.Call<GetFilterFormRowSourcesCompletedEventArgs>("GetFilterFormRowSources", Guid.NewGuid(), Query("Itr_Issue")).Result.UnfilteredRowSources;
            // ITR_VERSIONS is expected to be the only unfiltered row source of the issue filter
            // form, and it lists versions of any project, including the one just made.
            Assert.Equal(new[] { "ITR_VERSIONS" }, rowSources.Keys);
            Assert.Contains(rowSources["ITR_VERSIONS"].RowSourceData, i => Equals(i.Value, project[2]));

            var query = Query("Itr_Issue");
            query.EntityValues = new Dictionary<string, object> { { "ISSUEID", 1 }, { "PROJECTID", project[0] }, { "VERSIONID", 1 } };
            var versions = service.Call<GetRowSourceCompletedEventArgs>("GetRowSource", "VERSIONID", query).Result;
            // The versions offered for VERSIONID are those of the entity's project, after an
            // int.MinValue entry.
            Assert.Equal(new object[] { int.MinValue, project[1], project[2] }, versions.RowSourceData.Select(i => i.Value));
            Assert.Equal("VERSIONID", versions.OwnerAttributeId);

            query.ChangedAttributeId = "PROJECTID";
            // With PROJECTID named as the changed attribute, the version list is rebuilt for that
            // project and the VERSIONID of 1 is cleared to null, while the key keeps 1.
            var result = service.Call<CalculateExpressionsCompletedEventArgs>("CalculateExpressions", query).Result;
            Assert.Null(result.Error);
            Assert.Equal(new object[] { int.MinValue, project[1], project[2] }, result.FilteredRowSources.Single(r => r.OwnerAttributeId == "VERSIONID").RowSourceData.Select(i => i.Value));
            Assert.Null(result.Entity.Single(p => p.Key.Id == "VERSIONID").Value);
            Assert.Equal(1, result.Entity.Single(p => p.Key.PrimaryKey).Value);

            // VERSIONID is sent as a double. The check below holds only if the answer converts it
            // back to int, since a boxed int never equals a boxed double.
            query.EntityValues["VERSIONID"] = (double)project[2];
            result = service.Call<CalculateExpressionsCompletedEventArgs>("CalculateExpressions", query).Result;
            Assert.Equal(project[2], result.Entity.Single(p => p.Key.Id == "VERSIONID").Value);
        }

        [Fact]
        public void CsvExportFetchedOnceThroughDownload()
        {
            var project = CreateProject("plain", "with, comma");
            var service = CxServiceClient.SignInNewUser();
            var info = service.Call<ExportToCsvCompletedEventArgs>("ExportToCsv", Query("Itr_Issue", Filter("PROJECTID", "Equal", project[0]))).Result;
            // A second fetch of the same StreamId at the end must not answer OK, so each export
            // stream can be downloaded only once.
            var response = service.Web.Get("Download.ashx?cmd=expToCsv&streamId=" + info.StreamId);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var lines = response.Content.ReadAsStringAsync().Result.Trim().Split('\n');
            Assert.StartsWith("Id,Project,Version,Name,", lines[0]);
            // There is a header plus one line per issue, and the name holding a comma is quoted so
            // the line keeps its column count.
            Assert.Equal(3, lines.Length);
            Assert.Contains(",\"with, comma\",", lines[2]);
            Assert.NotEqual(HttpStatusCode.OK, service.Web.Get("Download.ashx?cmd=expToCsv&streamId=" + info.StreamId).StatusCode);
        }
    }
}
