using System;
using System.Collections.Generic;
using System.Linq;
using Framework.Silverlight.Client.AppServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The user's bookmarks and recent items, kept by the service and returned in the portal.
    /// </summary>
    public class EntityMarksTests
    {
        /// <summary>
        /// Bookmarks an entity by a single key/value pair opened in the given mode.
        /// </summary>
        static CxModel AddToBookmarks(CxServiceClient service, string entityUsageId, string keyId, int key, string openMode)
        {
            return service.Call<AddToBookmarksCompletedEventArgs>("AddToBookmarks", entityUsageId, new Dictionary<string, object> { { keyId, key } }, openMode).Result;
        }

        static CxClientEntityMarks Portal(CxServiceClient service)
        {
            // int.MinValue is passed as the argument here; only the marks are read from the
            // portal.
            return service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", int.MinValue).Result.ClientEntityMarks;
        }

        static CxModel OpenIssue(CxServiceClient service, int issueId, string openMode)
        {
            // QueryType is set here, unlike in DataTests.Query.
            var prms = new CxQueryParams
            {
                EntityUsageId = "Itr_Issue",
                QueryType = "EntityFromPk",
                OpenMode = openMode,
                PrimaryKeysValues = new Dictionary<string, object> { { "ISSUEID", issueId } },
                StartRecordIndex = -1,
                RecordsAmount = -1
            };
            return service.Call<GetEntityFromPkCompletedEventArgs>("GetEntityFromPk", Guid.NewGuid(), prms).Result;
        }

        /// <summary>
        /// The mark's keys as the client reads them (CxMainPage.GetEntityMetadataCompleted): by position among all the attributes.
        /// </summary>
        static Dictionary<string, object> KeysOf(CxServiceClient service, CxClientEntityMark mark)
        {
            var attributes = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", mark.EntityUsageId).Result.Attributes.Values.ToList();
            // PrimaryKeyValues has one slot per attribute, with null in every non-key slot.
            Assert.Equal(attributes.Count, mark.PrimaryKeyValues.Count);
            Assert.All(attributes.Where(a => !a.PrimaryKey), a => Assert.Null(mark.PrimaryKeyValues[attributes.IndexOf(a)]));
            return attributes.Where(a => a.PrimaryKey).ToDictionary(a => a.Id, a => mark.PrimaryKeyValues[attributes.IndexOf(a)]);
        }

        [Fact]
        public void BookmarksAreKeptOncePerEntityAndUser()
        {
            var service = CxServiceClient.SignInNewUser();
            var issue = AddToBookmarks(service, "Itr_Issue", "ISSUEID", 1, "View").EntityMarks.AddedBookmarkItems.Single();
            Assert.Equal(new object[] { "Itr_Issue", "Login page shows no title", "ISSUEID=1", "ISSUE", "View", "B" },
                new object[] { issue.EntityUsageId, issue.Name, issue.PrimaryKeyText, issue.ImageId, issue.OpenMode, issue.MarkType });
            Assert.Equal(new Dictionary<string, object> { { "ISSUEID", 1 } }, KeysOf(service, issue));
            AddToBookmarks(service, "Itr_Project", "PROJECTID", 2, "Edit");
            // Bookmarking the same issue again keeps its UniqueId and replaces the open mode, so
            // the list has one ISSUEID=1 with Edit.
            var again = AddToBookmarks(service, "Itr_Issue", "ISSUEID", 1, "Edit").EntityMarks.AddedBookmarkItems.Single();
            Assert.Equal(issue.UniqueId, again.UniqueId);

            var bookmarks = Portal(service).AllBookmarkItems;
            // Bookmarks keep the order they were first added in.
            Assert.Equal(new[] { "ISSUEID=1:Edit", "PROJECTID=2:Edit" }, bookmarks.Select(m => m.PrimaryKeyText + ":" + m.OpenMode));
            Assert.Equal("Website", bookmarks[1].Name);
            // Bookmarks belong to the user, so a new user has none.
            Assert.Empty(Portal(CxServiceClient.SignInNewUser()).AllBookmarkItems);
        }

        [Fact]
        public void RemoveBookmarkAndRemoveAll()
        {
            var service = CxServiceClient.SignInNewUser();
            var first = AddToBookmarks(service, "Itr_Issue", "ISSUEID", 1, "View").EntityMarks.AddedBookmarkItems.Single();
            AddToBookmarks(service, "Itr_Issue", "ISSUEID", 2, "View");
            var removed = service.Call<RemoveBookmarkCompletedEventArgs>("RemoveBookmark", first.UniqueId).Result.EntityMarks.RemovedBookmarkItems;
            Assert.Equal(first.UniqueId, removed.Single().UniqueId);
            Assert.Equal(new[] { "ISSUEID=2" }, Portal(service).AllBookmarkItems.Select(m => m.PrimaryKeyText));

            Assert.Null(service.Call<RemoveAllBookmarksCompletedEventArgs>("RemoveAllBookmarks").Result.Error);
            Assert.Empty(Portal(service).AllBookmarkItems);
        }

        [Fact]
        public void OpeningAnIssueRecordsItInTheHistory()
        {
            var service = CxServiceClient.SignInNewUser();
            OpenIssue(service, 1, "View");
            OpenIssue(service, 2, "Edit");
            var recent = OpenIssue(service, 1, "View").EntityMarks.AllRecentItems;
            // Recent items are newest first; reopening issue 1 moves it to the front without
            // duplicating it.
            Assert.Equal(new[] { "ISSUEID=1", "ISSUEID=2" }, recent.Select(m => m.PrimaryKeyText));
            Assert.Equal(new object[] { "Login page shows no title", "R", "View" }, new object[] { recent[0].Name, recent[0].MarkType, recent[0].OpenMode });
            Assert.Equal(new Dictionary<string, object> { { "ISSUEID", 1 } }, KeysOf(service, recent[0]));
            // Opening a new entity adds nothing to the history, so the count stays at 2.
            OpenIssue(service, int.MinValue, "New");
            Assert.Equal(2, Portal(service).AllRecentItems.Count);
            Assert.Empty(Portal(CxServiceClient.SignInNewUser()).AllRecentItems);

            Assert.Null(service.Call<ClearHistoryCompletedEventArgs>("ClearHistory").Result.Error);
            Assert.Empty(Portal(service).AllRecentItems);
        }
    }
}
