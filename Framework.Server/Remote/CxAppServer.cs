/*
 * A WCF service, one instance per call and allowed to run under ASP.NET compatibility, that serves
 * the client's metadata, files and operations. Call opens a connection, finds the user from the
 * Forms authentication cookie in the raw HTTP request headers, runs the operation and turns any
 * exception into the result's Error. GetPortalMetadata copies the metadata holder's objects into
 * client shapes and adds the workspace list, the user's values and the entity marks. F1 runs a
 * given SQL text and reports results and errors as XML itself, without Call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Web;
using System.Web.Security;
using System.Xml.Linq;
using Framework.Db;
using Framework.Metadata;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// The service the Silverlight client calls. Each operation runs for the user whose Forms
    /// authentication cookie the call carries; errors are returned in the result's Error.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class CxAppServer : IxAppServer
    {
        /// <summary>
        /// Keys of the ApplicationValues that GetPortalMetadata and Logout send to the client.
        /// </summary>
        public const string UserIdKey = "APPLICATION$USERID";
        public const string UserNameKey = "APPLICATION$USERNAME";
        public const string CurrentWorkspaceIdKey = "APPLICATION$CURRENTWORKSPACEID";
        public const string WorkspacesKey = "APPLICATION$WORKSPACEAVAILABLEFORUSERTABLE";

        /// <summary>
        /// The signed-in user of the call.
        /// </summary>
        protected class CxUser
        {
            public int UserId;
            public string Login;
            public string FullName;
            /// <summary>
            /// Starts as the user's DefaultWorkspaceId; GetPortalMetadata changes it when it
            /// switches workspace.
            /// </summary>
            public int WorkspaceId;
        }

        protected CxMetadataHolder Holder
        {
            get
            {
                // Every operation that uses Holder fails here, and through Call into Error, while
                // no metadata is loaded.
                if (CxMetadataHolder.Current == null)
                    throw new ExException("The application's metadata is not loaded.");
                return CxMetadataHolder.Current;
            }
        }

        /// <summary>
        /// The login of the Forms authentication ticket in the call's cookie, or null.
        /// </summary>
        protected static string GetSignedInLogin()
        {
            object property;
            // Outside a WCF operation, or without an HTTP request property, there is no cookie to
            // read.
            if (OperationContext.Current == null
                || !OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                return null;
            string cookies = ((HttpRequestMessageProperty)property).Headers[HttpRequestHeader.Cookie] ?? string.Empty;
            // The header is split on ';' into "name=value" pieces, so "a=1; X=abc" gives "a=1" and
            // " X=abc", whose names are trimmed before comparison.
            foreach (var cookie in cookies.Split(';'))
            {
                int separator = cookie.IndexOf('=');
                // A piece without '=' or with another cookie's name is skipped.
                if (separator < 0 || cookie.Substring(0, separator).Trim() != FormsAuthentication.FormsCookieName)
                    continue;
                // A value that fails to decrypt, or an expired ticket, is passed over and the next
                // cookie tried; the first valid ticket wins.
                try
                {
                    var ticket = FormsAuthentication.Decrypt(cookie.Substring(separator + 1).Trim());
                    if (ticket != null && !ticket.Expired)
                        return ticket.Name;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        protected CxUser GetUser(CxDbConnection conn)
        {
            string login = GetSignedInLogin();
            // Only an existing, not deactivated login gives a user; a missing cookie, unknown
            // login or deactivated user all end in the same exception.
            if (login != null)
                using (var reader = conn.ExecuteReader(
                    "select UserId, [Login], FullName, DefaultWorkspaceId from Framework_Users where [Login] = :Login and IsDeactivated = 0", login))
                    if (reader.Read())
                        return new CxUser
                        {
                            UserId = Convert.ToInt32(reader[0]),
                            Login = reader.GetString(1),
                            FullName = reader.IsDBNull(2) ? null : reader.GetString(2),
                            WorkspaceId = Convert.ToInt32(reader[3])
                        };
            throw new ExException("The user is not signed in.");
        }

        /// <summary>
        /// Runs the operation for the signed-in user on an open connection; an exception is returned in the result's Error.
        /// </summary>
        protected T Call<T>(Func<CxDbConnection, CxUser, T> operation) where T : new()
        {
            // GetUser runs inside the try, so a caller who is not signed in also gets the result
            // with Error; the connection is disposed once the operation returns.
            try
            {
                using (var conn = CxDbConnections.CreateEntityConnection())
                    return operation(conn, GetUser(conn));
            }
            catch (Exception ex)
            {
                var result = new T();
                // T needs a public writable Error property of a type that takes
                // CxExceptionDetails; otherwise this line throws out of the catch.
                typeof(T).GetProperty("Error").SetValue(result, CxExceptionDetails.FromException(ex), null);
                return result;
            }
        }

        /// <summary>
        /// Needs no sign-in and no connection.
        /// </summary>
        public int Ping()
        {
            return 1;
        }

        public CxClientPortalMetadata GetPortalMetadata(object workspaceId)
        {
            return Call((conn, user) =>
            {
                // int.MinValue, the default passed to CxInt.Parse, or the current workspace means
                // no switch.
                int newWorkspaceId = CxInt.Parse(workspaceId, int.MinValue);
                if (newWorkspaceId != int.MinValue && newWorkspaceId != user.WorkspaceId)
                {
                    // The workspace must exist before it is stored as the user's default, which
                    // keeps the switch for later calls.
                    if (conn.ExecuteScalar("select WorkspaceId from Framework_Workspaces where WorkspaceId = :WorkspaceId", newWorkspaceId) == null)
                        throw new ExException(string.Format("Workspace {0} does not exist.", newWorkspaceId));
                    conn.ExecuteCommand("update Framework_Users set DefaultWorkspaceId = :WorkspaceId where UserId = :UserId", newWorkspaceId, user.UserId);
                    user.WorkspaceId = newWorkspaceId;
                }
                // For example <Workspaces><Workspace WorkspaceId="1" Name="Main" /></Workspaces>,
                // sent as a string under WorkspacesKey.
                var workspaces = new XElement("Workspaces");
                using (var reader = conn.ExecuteReader("select WorkspaceId, Name from Framework_Workspaces order by WorkspaceId"))
                    while (reader.Read())
                        workspaces.Add(new XElement("Workspace", new XAttribute("WorkspaceId", reader[0]), new XAttribute("Name", reader[1])));
                // Assembly bytes are left empty and fetched one by one through GetAssembly; only
                // row sources marked Static are read, without parameters; the user's name falls
                // back to the login when FullName is null.
                return new CxClientPortalMetadata
                {
                    Sections = Holder.ObjectsOf("section").Select(s => s.CopyTo(new CxClientSectionMetadata { Visible = true, TreeItems = GetTreeItems(s) })).ToList(),
                    Classes = Holder.ObjectsOf("class").Select(c => c.CopyTo(new CxClientClassMetadata())).ToList(),
                    Assemblies = Holder.ObjectsOf("assembly").Select(a => a.CopyTo(new CxClientAssemblyMetadata())).ToList(),
                    AssembliesData = new Dictionary<string, byte[]>(),
                    Frames = Holder.ObjectsOf("layout").Select(GetLayoutElement).ToList(),
                    Images = Holder.ObjectsOf("image").Select(i => i.CopyTo(new CxClientImageMetadata())).ToList(),
                    StaticRowsources = Holder.ObjectsOf("row_source").Where(r => r.GetBool("Static")).Select(r => GetRowSource(conn, r.Id, r["Sql"], null)).ToList(),
                    ClientEntityMarks = GetEntityMarks(conn, user),
                    ApplicationValues = new Dictionary<string, object>
                    {
                        { UserIdKey, user.UserId },
                        { UserNameKey, user.FullName ?? user.Login },
                        { CurrentWorkspaceIdKey, user.WorkspaceId },
                        { WorkspacesKey, workspaces.ToString() }
                    }
                };
            });
        }

        protected List<CxClientTreeItemMetadata> GetTreeItems(CxMetadataObject parent)
        {
            // Recurses through tree_item children only; children with other element names are left
            // out.
            return parent.Children.Where(c => c.ElementName == "tree_item")
                .Select(t => t.CopyTo(new CxClientTreeItemMetadata { Visible = true, TreeItems = GetTreeItems(t) })).ToList();
        }

        /// <summary>
        /// A layout element with its children; a leaf marked Reference refers to the layout of its id (empty Children).
        /// </summary>
        protected CxLayoutElement GetLayoutElement(CxMetadataObject layout)
        {
            // RowSpan and ColumnSpan start at 1; a plain leaf gets null Children and a Reference
            // leaf an empty list, so the two stay distinguishable.
            return layout.CopyTo(new CxLayoutElement
            {
                RowSpan = 1,
                ColumnSpan = 1,
                Children = layout.Children.Count > 0 ? layout.Children.Select(GetLayoutElement).ToList()
                    : layout.GetBool("Reference") ? new List<CxLayoutElement>() : null
            });
        }

        /// <summary>
        /// The row source's items after an empty one (the value int.MinValue, which stands for none): its SQL's
        /// first column is the value, the second the text, a third the image id. Its parameters take the given values by name.
        /// </summary>
        protected CxClientRowSource GetRowSource(CxDbConnection conn, string rowSourceId, string sql, IxValueProvider values)
        {
            var items = new List<CxClientRowSourceItem> { new CxClientRowSourceItem { Text = string.Empty, Value = int.MinValue } };
            // Without values the SQL runs with no parameters.
            using (var reader = values == null ? conn.ExecuteReader(sql) : conn.ExecuteReader(sql, values))
                while (reader.Read())
                    items.Add(new CxClientRowSourceItem
                    {
                        Value = reader.GetValue(0),
                        Text = Convert.ToString(reader.GetValue(1)),
                        ImageId = reader.FieldCount > 2 && !reader.IsDBNull(2) ? reader.GetString(2) : null
                    });
            return new CxClientRowSource { RowSourceId = rowSourceId, RowSourceData = items };
        }

        public CxClientEntityMetadata GetEntityMetadata(string entityUsageId)
        {
            return Call((conn, user) => GetClientEntityMetadata(Holder.EntityUsages[entityUsageId]));
        }

        protected CxClientEntityMetadata GetClientEntityMetadata(CxEntityUsageMetadata entityUsage)
        {
            // Commands are sent visible and enabled, and the dependency, filter, order and
            // parameter lists are sent empty.
            var metadata = entityUsage.CopyTo(new CxClientEntityMetadata
            {
                Attributes = new Dictionary<string, CxClientAttributeMetadata>(),
                Commands = entityUsage.Commands.Select(c => c.CopyTo(new CxClientCommandMetadata { Visible = true, IsEnabled = true })).ToList(),
                ChildEntities = new List<CxClientEntityMetadata>(),
                EditableAttributes = new List<string>(),
                FilterableIds = new List<string>(),
                GridOrderedAttributes = new List<string>(),
                JoinParamsNames = new List<string>(),
                WhereParamsNames = new List<string>()
            });
            // Each attribute's Caption is its Id while FormCaption uses its Caption property;
            // Nullable, Visible and Editable are true and the range is the whole int range; two
            // attributes with the same Id make Dictionary.Add throw.
            foreach (var attribute in entityUsage.Attributes)
                metadata.Attributes.Add(attribute.Id, attribute.CopyTo(new CxClientAttributeMetadata
                {
                    Caption = attribute.Id,
                    FormCaption = attribute["Caption"] ?? attribute.Id,
                    Nullable = true,
                    Visible = true,
                    Editable = true,
                    MinValue = int.MinValue,
                    MaxValue = int.MaxValue,
                    DependentAttributesIds = new List<string>(),
                    DependentMandatoryAttributesIds = new List<string>(),
                    DependentStateIds = new List<string>(),
                    FilterOperations = new List<string>()
                }));
            return metadata;
        }

        public CxAssemblyContainer GetAssembly(string id)
        {
            return Call((conn, user) =>
            {
                // The assembly is found by exact id; one without a File cannot be downloaded, and
                // its File is taken relative to the application's root folder.
                var assembly = Holder.ObjectsOf("assembly").FirstOrDefault(a => a.Id == id);
                if (assembly == null || assembly["File"] == null)
                    throw new ExException(string.Format("Assembly '{0}' cannot be downloaded.", id));
                return new CxAssemblyContainer { Data = File.ReadAllBytes(Path.Combine(HttpRuntime.AppDomainAppPath, assembly["File"])) };
            });
        }

        /// <summary>
        /// Signs the user out: the answer expires the authentication cookie.
        /// </summary>
        public CxModel Logout(Guid marker)
        {
            // Runs through Call, so a caller who is not signed in gets Error and no cookie change.
            return Call((conn, user) =>
            {
                var response = new HttpResponseMessageProperty();
                // An empty cookie value with an expiry in the past and path "/" makes the browser
                // drop the authentication cookie.
                response.Headers[HttpResponseHeader.SetCookie] = FormsAuthentication.FormsCookieName + "=; expires=Thu, 01 Jan 1970 00:00:00 GMT; path=/";
                OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = response;
                // A null user id tells the client no user is signed in.
                return new CxModel { ApplicationValues = new Dictionary<string, object> { { UserIdKey, null } } };
            });
        }

        /// <summary>
        /// The SQL console: runs the text and returns each result as a table &lt;t&gt; of columns
        /// &lt;c n="name"&gt; with their values &lt;i&gt;; an error as a table marked isError.
        /// </summary>
        public string F1(string p1)
        {
            var results = new XElement("r");
            try
            {
                using (var conn = CxDbConnections.CreateEntityConnection())
                {
                    // The user is not used; the call only requires a sign-in, and its exception
                    // ends in the error table below.
                    GetUser(conn);
                    using (var reader = conn.ExecuteReader(p1))
                        do
                        {
                            // Columns are made before the rows of each result set and collect
                            // their own values, so "select 1 as a, 'x' as b" gives <t><c
                            // n="a"><i>1</i></c><c n="b"><i>x</i></c></t>.
                            var columns = Enumerable.Range(0, reader.FieldCount).Select(i => new XElement("c", new XAttribute("n", reader.GetName(i)))).ToList();
                            while (reader.Read())
                                for (int i = 0; i < reader.FieldCount; i++)
                                    columns[i].Add(new XElement("i", reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i))));
                            // A result set without columns adds no table.
                            if (columns.Count > 0)
                                results.Add(new XElement("t", columns));
                        } while (reader.NextResult());
                }
            }
            catch (Exception ex)
            {
                // The error table is appended after any tables already collected, so results read
                // before the failure are kept.
                results.Add(new XElement("t", new XAttribute("isError", "1"), new XElement("c", new XAttribute("n", "Error"), new XElement("i", ex.Message))));
            }
            return results.ToString();
        }
    }
}
