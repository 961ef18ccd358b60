using System;
using System.Linq;
using System.Xml.Linq;
using Framework.Silverlight.Client.AppServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The service's contract, portal, entity metadata, logout and SQL console, through the generated proxy.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void PingAndPortalOfSignedInUser()
        {
            using (var web = new CxWebClient())
            {
                web.SignIn();
                var service = new CxServiceClient(web);
                Assert.Equal(1, service.Call<PingCompletedEventArgs>("Ping").Result);

                var portal = service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", int.MinValue).Result;
                Assert.Null(portal.Error);
                var tracker = portal.Sections.Single(s => s.Id == "TRACKER");
                Assert.Equal(new[] { "Itr_Project", "Itr_Version", "Itr_Issue" }, tracker.TreeItems.Select(t => t.EntityMetadataId));
                Assert.Contains(portal.Classes, c => c.Id == "DEFAULTIMAGEPROVIDER" && c.AssemblyId == "APP.SILVERLIGHT.CLIENT");
                Assert.Contains(portal.Frames, f => f.Id == "DEFAULTDETAILSLAYOUT");
                Assert.Contains(portal.StaticRowsources, r => r.RowSourceId == "ITR_STATUSES" && r.RowSourceData.Any(i => (int)i.Value == 1020));
                Assert.Empty(portal.ClientEntityMarks.AllBookmarkItems);

                var values = portal.ApplicationValues;
                Assert.Equal(1, values["APPLICATION$USERID"]);
                Assert.Equal("Administrator", values["APPLICATION$USERNAME"]);
                Assert.Equal(new[] { "APPLICATION$USERID", "APPLICATION$USERNAME", "APPLICATION$CURRENTWORKSPACEID", "APPLICATION$WORKSPACEAVAILABLEFORUSERTABLE" }, values.Keys);
                var workspaces = XElement.Parse((string)values["APPLICATION$WORKSPACEAVAILABLEFORUSERTABLE"]).Elements().ToList();
                Assert.Equal(new[] { "1", "2" }, workspaces.Select(w => w.Attribute("WorkspaceId").Value));
                Assert.All(workspaces, w => Assert.NotNull(w.Attribute("Name")));
            }
        }

        [Fact]
        public void WorkspaceSwitchStaysForTheUser()
        {
            var service = CxServiceClient.SignInNewUser();
            var values = service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", int.MinValue).Result.ApplicationValues;
            Assert.Equal(1, values["APPLICATION$CURRENTWORKSPACEID"]);
            values = service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", 2).Result.ApplicationValues;
            Assert.Equal(2, values["APPLICATION$CURRENTWORKSPACEID"]);
            values = service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", int.MinValue).Result.ApplicationValues;
            Assert.Equal(2, values["APPLICATION$CURRENTWORKSPACEID"]);
            Assert.NotNull(service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", 99).Result.Error);
        }

        [Fact]
        public void EntityMetadataOfIssue()
        {
            var service = CxServiceClient.SignInNewUser();
            var metadata = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Issue").Result;
            Assert.Null(metadata.Error);
            Assert.Equal("Itr_Issue", metadata.Id);
            Assert.Equal("ISSUEID", metadata.Attributes.Keys.First());
            Assert.True(metadata.Attributes["ISSUEID"].PrimaryKey);
            Assert.Equal("ITR_VERSIONS", metadata.Attributes["VERSIONID"].RowSourceId);
            Assert.Equal(new[] { "VERSIONID" }, metadata.Attributes["PROJECTID"].DependentAttributesIds);
            Assert.Equal(new[] { "Equal", "Like", "StartsWith" }, metadata.Attributes["NAME"].FilterOperations);
            Assert.Equal(new[] { "NEW", "VIEW", "EDIT", "SAVE", "DELETE" }, metadata.Commands.Select(c => c.Id));
            Assert.Contains("ATTACHMENT", metadata.EditableAttributes);

            var unknown = service.Call<GetEntityMetadataCompletedEventArgs>("GetEntityMetadata", "Itr_Nothing").Result;
            Assert.Contains("Itr_Nothing", unknown.Error.Message);
        }

        [Fact]
        public void LogoutSignsOut()
        {
            var service = CxServiceClient.SignInNewUser();
            var model = service.Call<LogoutCompletedEventArgs>("Logout", Guid.NewGuid()).Result;
            Assert.Null(model.Error);
            Assert.True(model.ApplicationValues.ContainsKey("APPLICATION$USERID"));
            Assert.Null(model.ApplicationValues["APPLICATION$USERID"]);
        }

        [Fact]
        public void SqlConsoleRunsSelectAndReportsBadSql()
        {
            var service = CxServiceClient.SignInNewUser();
            var result = XElement.Parse(service.Call<F1CompletedEventArgs>("F1", "select PROJECTID, NAME from Itr_Project order by PROJECTID").Result);
            var table = result.Elements("t").Single();
            Assert.Null(table.Attribute("isError"));
            Assert.Equal(new[] { "PROJECTID", "NAME" }, table.Elements("c").Select(c => c.Attribute("n").Value));
            Assert.Equal(new[] { "Tracker", "Website" }, table.Elements("c").Last().Elements("i").Take(2).Select(i => i.Value));

            var error = XElement.Parse(service.Call<F1CompletedEventArgs>("F1", "select NAME from nowhere").Result).Elements("t").Single();
            Assert.NotNull(error.Attribute("isError"));
            Assert.Contains("nowhere", error.Value);
        }

        [Fact]
        public void CallWithoutSignInIsRefused()
        {
            var service = new CxServiceClient(null);
            Assert.Contains("not signed in", service.Call<GetPortalMetadataCompletedEventArgs>("GetPortalMetadata", int.MinValue).Result.Error.Message);
            Assert.Contains("not signed in", service.Call<F1CompletedEventArgs>("F1", "select 1").Result);
        }
    }
}
