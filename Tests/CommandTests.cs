/*
 * Each test signs in a fresh user and builds CxCommandParameters with Command, then sends them
 * with ExecuteCommand or Upload through CxServiceClient.Call. It checks the outcome by reading the
 * issue back with ReadIssue, by downloading, or by querying the database directly. Projects come
 * from DataTests.CreateProject, and values are picked out of the flat row data with
 * DataTests.Column. Errors the service reports inside the answered model are asserted here, while
 * a failure of the call itself already fails inside Call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Framework.Silverlight.Client.AppServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Save, delete, server command handlers and file upload, through the generated proxy.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// The entity is both the current and the only selected entity, and isNew marks the save as
        /// the first one of that entity.
        /// </summary>
        static CxCommandParameters Command(string commandId, string entityUsageId, Dictionary<string, object> entity, bool isNew = false)
        {
            return new CxCommandParameters
            {
                CommandId = commandId,
                EntityUsageId = entityUsageId,
                CurrentEntity = entity,
                SelectedEntities = new ObservableCollection<Dictionary<string, object>> { entity },
                IsNewEntity = isNew
            };
        }

        /// <summary>
        /// Reads in Edit mode by ISSUEID; when no issue has that key, the answered Data is empty,
        /// which the delete check relies on.
        /// </summary>
        static CxModel ReadIssue(CxServiceClient service, object issueId)
        {
            var query = DataTests.Query("Itr_Issue");
            query.OpenMode = "Edit";
            query.PrimaryKeysValues.Add("ISSUEID", issueId);
            return service.Call<GetEntityFromPkCompletedEventArgs>("GetEntityFromPk", Guid.NewGuid(), query).Result;
        }

        [Fact]
        public void IssueSavedReadBackChangedAndDeleted()
        {
            var project = DataTests.CreateProject();
            var service = CxServiceClient.SignInNewUser();
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            var query = DataTests.Query("Itr_Issue");
            query.OpenMode = "New";
            // In New mode the service answers a row of default values, including the fresh ISSUEID
            // that the later saves, reads and the delete all use.
            var row = service.Call<GetEntityFromPkCompletedEventArgs>("GetEntityFromPk", Guid.NewGuid(), query).Result.Data;
            // This pairs each attribute id, in the order of Attributes.Keys, with the row value at
            // the same position, the same layout DataTests.Column assumes.
            var entity = metadata.Attributes.Keys.Select((id, i) => new { id, value = row[i] }).ToDictionary(p => p.id, p => p.value);
            entity["NAME"] = "Saved issue";
            // These values go out in other types than the columns hold: a double, a string and
            // int.MinValue. The read back below expects VERSIONID as the int key and SEVERITYID as
            // null.
            entity["PROJECTID"] = (double)project[0];
            entity["VERSIONID"] = project[1].ToString();
            entity["SEVERITYID"] = int.MinValue;
            var saved = service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("SAVE", "Itr_Issue", entity, true)).Result;
            Assert.Null(saved.Error);
            Assert.Equal(new object[] { "Saved issue" }, DataTests.Column(metadata, saved, "NAME"));
            var read = ReadIssue(service, entity["ISSUEID"]);
            Assert.Equal(new object[] { project[1], null }, new[] { "VERSIONID", "SEVERITYID" }.Select(id => DataTests.Column(metadata, read, id).Single()));

            entity["NAME"] = "Changed issue";
            // Saving without isNew changes the existing issue; the answer is not inspected, only
            // the read back.
            service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("SAVE", "Itr_Issue", entity));
            Assert.Equal(new object[] { "Changed issue" }, DataTests.Column(metadata, ReadIssue(service, entity["ISSUEID"]), "NAME"));

            service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("DELETE", "Itr_Issue", entity));
            Assert.Empty(ReadIssue(service, entity["ISSUEID"]).Data);
        }

        [Fact]
        public void SaveOfWrongTypeIsAnsweredWithError()
        {
            var service = CxServiceClient.SignInNewUser();
            var entity = new Dictionary<string, object> { { "ISSUEID", 1 }, { "PROJECTID", "not a number" }, { "NAME", "x" } };
            // PROJECTID cannot be read as a number, so the call completes but the model comes back
            // with Error set.
            var model = service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("SAVE", "Itr_Issue", entity)).Result;
            Assert.NotNull(model.Error);
            // Issue 1 keeps its existing name, so the failed save left the row unchanged.
            Assert.Equal(new object[] { "Login page shows no title" }, DataTests.Column(
                service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result, ReadIssue(service, 1), "NAME"));
        }

        [Fact]
        public void CreateStubsWritesTwoThousandIssuesInVersion()
        {
            var project = DataTests.CreateProject();
            var service = CxServiceClient.SignInNewUser();
            var version = new Dictionary<string, object> { { "VERSIONID", project[2] }, { "PROJECTID", project[0] }, { "NAME", "2" } };
            var model = service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("ITR_CREATESTUBS", "Itr_Version", version)).Result;
            Assert.Null(model.Error);
            using (var conn = CxWebClient.OpenDb())
            {
                // Convert.ToInt64 keeps the check independent of the numeric type the count is
                // returned as.
                Assert.Equal(2000L, Convert.ToInt64(conn.ExecuteScalar("select count(*) from Itr_Issue where VERSIONID = :v and PROJECTID = :p and STATUSID = 1020", project[2], project[0])));
                // The names carry five zero-padded digits, so by text order the first and last of
                // the numbers 0 to 1999 are Bug 00000 and Bug 01999.
                Assert.Equal("Bug 00000", conn.ExecuteScalar("select min(NAME) from Itr_Issue where VERSIONID = :v", project[2]));
                Assert.Equal("Bug 01999", conn.ExecuteScalar("select max(NAME) from Itr_Issue where VERSIONID = :v", project[2]));
            }
        }

        [Fact]
        public void FileUploadedInChunksSavedAndDownloaded()
        {
            var service = CxServiceClient.SignInNewUser();
            // With 102400-byte chunks, the 250000 bytes split into chunk 0 (bytes 0 to 102399),
            // chunk 1 (102400 to 204799) and a short chunk 2 of 45200 bytes.
            var bytes = Enumerable.Range(0, 250000).Select(i => (byte)(i % 251)).ToArray();
            const int chunkSize = 102400;
            Guid uploadId = Guid.Empty;
            // Chunk 1 is sent twice, so a repeated chunk must be accepted; the download below
            // shows it is not stored twice. Each answer's CheckSum must be the SHA-1 of just that
            // chunk.
            foreach (int chunk in new[] { 0, 1, 1, 2 })
            {
                var data = bytes.Skip(chunk * chunkSize).Take(chunkSize).ToArray();
                // The first chunk goes with an empty UploadId and names the entity usage and
                // attribute. Later chunks carry the UploadId the service answered and leave both
                // names null.
                var response = service.Call<UploadCompletedEventArgs>("Upload",
                    new CxUploadData { ChunkNumber = chunk, Data = data, UploadId = uploadId },
                    new CxUploadParams { EntityUsageId = chunk == 0 ? "Itr_Issue" : null, AttributeId = chunk == 0 ? "ATTACHMENT" : null, FileLenght = bytes.Length, ChunkSize = chunkSize }).Result;
                Assert.Null(response.Error);
                Assert.Equal(SHA1.Create().ComputeHash(data), response.CheckSum);
                uploadId = response.UploadId;
            }
            var entity = new Dictionary<string, object> { { "ISSUEID", 2 }, { "ATTACHMENT", uploadId }, { "ATTACHMENTNAME", "report.bin" } };
            Assert.Null(service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("SAVE", "Itr_Issue", entity)).Result.Error);

            var xml = "<DownloadParams><EntityUsageId>Itr_Issue</EntityUsageId><AttributeId>ATTACHMENT</AttributeId><PrimaryKeys><PK name=\"ISSUEID\" value=\"2\" type=\"int\" /></PrimaryKeys></DownloadParams>";
            // The XML parameters are Base64-encoded from UTF-8 and then URL-encoded, since Base64
            // text can hold characters that need escaping in a query string.
            var download = service.Web.Get("Download.ashx?cmd=download&params=" + HttpUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(xml))));
            Assert.Contains("filename=\"report.bin\"", download.Content.Headers.GetValues("Content-Disposition").Single());
            Assert.Equal(bytes, download.Content.ReadAsByteArrayAsync().Result);
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            Assert.Equal(new object[] { "BLOB_PRESENT_IN_DB" }, DataTests.Column(metadata, ReadIssue(service, 2), "ATTACHMENTSTATE"));
            Assert.Equal(new object[] { bytes.Length }, DataTests.Column(metadata, ReadIssue(service, 2), "ATTACHMENTSIZE"));

            // A null ATTACHMENT with the state REMOVE_BLOB_FROM_DB removes the stored file, after
            // which the state reads back as null.
            entity = new Dictionary<string, object> { { "ISSUEID", 2 }, { "ATTACHMENT", null }, { "ATTACHMENTSTATE", "REMOVE_BLOB_FROM_DB" } };
            service.Call<ExecuteCommandCompletedEventArgs>("ExecuteCommand", Guid.NewGuid(), Command("SAVE", "Itr_Issue", entity));
            Assert.Equal(new object[] { null }, DataTests.Column(metadata, ReadIssue(service, 2), "ATTACHMENTSTATE"));
        }
    }
}
