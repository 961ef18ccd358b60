/*
 * HTTP handler that serves file responses chosen by the cmd query value. One is a CSV export
 * already placed in the ASP.NET cache under a streamId. The other is a binary column read from the
 * database for one record. For a download, the Base64 XML in params names an entity usage, an
 * attribute and the record's primary keys. These are resolved against the metadata held in
 * application state, a file name is looked up, and the column is streamed to the client in chunks.
 * Both responses are sent as attachments with a generic binary content type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;
using System.Collections;
using System.Web.Security;
using Framework.Metadata;
using Framework.Utils;
using Framework.Remote;
using System.Data;
using System.IO;
using Framework.Db;

namespace App.Silverlight.Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Download : IHttpHandler
    {
        protected const string RESPONSE_CONTENT_TYPE = "application/octet-stream";
        /// <summary>
        /// Used when the attribute names no file-name column or that column holds null.
        /// </summary>
        protected const string RESPONSE_DEFAULT_DOWNLOAD_FILE_NAME = "file_content";
        protected const string RESPONSE_DEFAULT_CSV_FILE_NAME = "exported_content.csv";

        /// <summary>
        /// A missing or unrecognised cmd produces an empty response; the values are compared
        /// case-sensitively.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.QueryString["cmd"] == null)
                return;

            if (context.Request.QueryString["cmd"].Equals("download"))
                ProcessDownload(context);

            if (context.Request.QueryString["cmd"].Equals("expToCsv"))
                ProcessExportToCsv(context);
        }

        /// <summary>
        /// Without streamId nothing is written. The cache entry is removed in the finally block
        /// whether writing succeeds or throws, so each exported stream can be fetched once.
        /// </summary>
        public void ProcessExportToCsv(HttpContext context)
        {
            if (context.Request.QueryString["streamId"] != null)
            {
                try {
                    context.Response.ContentType = RESPONSE_CONTENT_TYPE;
                    context.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + RESPONSE_DEFAULT_CSV_FILE_NAME + "\"");

                    object cachedContent = context.Cache[context.Request.QueryString["streamId"]];
                    // The entry may already be gone, for example after an earlier fetch removed
                    // it; this throws after the attachment headers are set.
                    if (cachedContent == null)
                        throw new ExException("The exported content is no longer available; export it again.");
                    string csvContent = cachedContent.ToString();

                    context.Response.Write(csvContent);
                    context.Response.Flush();
                    context.Response.End();
                    context.Response.Close();
                }
                finally
                {
                    context.Cache.Remove(context.Request.QueryString["streamId"]);
                }
            }
        }

        private void ProcessDownload(HttpContext context)
        {
            if (context.Request.QueryString["params"] != null)
            {
                string entityUsageId = null, attributeId = null;
                CxHashtable PKs = null;
                // Keys absent from params leave the locals null, and the check below rejects them.
                GetDownloadParameters(context.Request.QueryString["params"], ref entityUsageId, ref attributeId, ref PKs);

                if (string.IsNullOrEmpty(entityUsageId)
                    || string.IsNullOrEmpty(attributeId)
                    || PKs == null
                    || PKs.Count == 0)
                    throw new ExException("Invalid download parameters.");

                // Set by Global.Application_Start; the entity usage and attribute are looked up by
                // the ids taken from params.
                var metaData = (CxMetadataHolder)HttpContext.Current.Application["metadata"];
                CxEntityUsageMetadata entityUsage = metaData.EntityUsages[entityUsageId];
                CxAttributeMetadata attribute = entityUsage.GetAttribute(attributeId);

                // GetFileName opens its own connection and finishes before this method's
                // connection is created.
                string fileName = GetFileName(entityUsage, attribute, PKs);

                context.Response.ContentType = RESPONSE_CONTENT_TYPE;
                context.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                using (var conn = CxDbConnections.CreateEntityConnection(entityUsage))
                {
                    // For keys Id and Ver this builds " where Id = :Id and Ver = :Ver", and
                    // pkValues holds their values in the same order as the placeholders.
                    StringBuilder pksString = new StringBuilder();
                    var pkValues = new List<object>();
                    pksString.Append(" where ");
                    int i = 0;
                    foreach (System.Collections.DictionaryEntry pk in PKs)
                    {
                        string pkName = pk.Key.ToString();
                        // Key names go straight into SQL text and parameter names, so only
                        // identifier-shaped names are accepted.
                        if (!Regex.IsMatch(pkName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                            throw new ExException(string.Format("Invalid PK name '{0}'.", pkName));

                        pksString.Append(pkName + " = :" + pkName);

                        // Only int, bool and string values pass, the same types
                        // ConvertPkStringToObject can return.
                        if (pk.Value is int || pk.Value is bool)
                            pkValues.Add(pk.Value);
                        else
                            if (pk.Value is string)
                                pkValues.Add(pk.Value);
                            else
                                throw new ExException(string.Format("Unsupported PK type '{0}'.", pk.Value.GetType().Name));

                        // Adds " and " between keys but not after the last one.
                        if (i < PKs.Count - 1)
                            pksString.Append(" and ");

                        i++;
                    }


                    using (var reader = conn.ExecuteReader("select " + attribute.Id + " from " + entityUsage.DbObject + pksString.ToString(), pkValues.ToArray()))
                    {
                        // A key set that matches no row throws after the attachment headers are
                        // already set.
                        if (!reader.Read())
                            throw new ExException("The record to download from was not found.");

                        int bufferSize = 102400;
                        var writer = new BinaryWriter(context.Response.OutputStream);
                        var buffer = new byte[bufferSize];
                        // GetBytes with a null buffer returns the field's total length, which is
                        // sent as Content-Length.
                        var fieldSize = reader.GetBytes(0, 0, null, 0, 0);

                        context.Response.AppendHeader("Content-Length", fieldSize.ToString());

                        // Reads in 102400-byte chunks. For a 250000-byte field the reads are
                        // 102400, 102400 and then a 45200-byte final buffer, sized so the last
                        // write matches the remaining length.
                        long dataIndex = 0;
                        while (dataIndex < fieldSize)
                        {
                            // Once the client disconnects, the loop stops; the response is still
                            // ended below.
                            if (context.Response.IsClientConnected)
                            {
                                if (dataIndex + bufferSize > fieldSize)
                                {
                                    buffer = new byte[fieldSize - dataIndex];
                                }

                                // dataIndex advances by the count GetBytes reports.
                                dataIndex +=
                                    reader.GetBytes(
                                        0,
                                        dataIndex,
                                        buffer,
                                        0,
                                        buffer.Length);

                                writer.Write(buffer);
                                writer.Flush();
                                context.Response.Flush();
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                context.Response.End();
                context.Response.Close();

            }
        }

        /// <summary>
        /// Reads the file name from the column named by BlobFileNameAttributeId on the same record.
        /// The query uses the entity usage's own PK condition with the keys as parameter values.
        /// </summary>
        private string GetFileName(CxEntityUsageMetadata entityUsage, CxAttributeMetadata blobAttrMetadata, IxValueProvider primaryKeys)
        {
            if (string.IsNullOrEmpty(blobAttrMetadata.BlobFileNameAttributeId))
                return RESPONSE_DEFAULT_DOWNLOAD_FILE_NAME;

            object scalarResult = null;
            using (var conn = CxDbConnections.CreateEntityConnection(entityUsage))
            {
                scalarResult =
                    conn.ExecuteScalar(
                        "select " + blobAttrMetadata.BlobFileNameAttributeId
                        + " from " + entityUsage.DbObject
                        + " where " + entityUsage.ComposePKCondition(),
                        primaryKeys);
            }

            if (scalarResult == null || scalarResult is DBNull)
                return RESPONSE_DEFAULT_DOWNLOAD_FILE_NAME;

            return scalarResult.ToString();
        }

        /// <summary>
        /// Expects a root element whose children are EntityUsageId, AttributeId and PrimaryKeys.
        /// Each child of PrimaryKeys carries name, value and type attributes, for example name Id,
        /// value 5, type int. Absent elements leave the ref arguments unchanged.
        /// </summary>
        private void GetDownloadParameters(string paramsAsBase64, ref string entityUsageId, ref string attributeId, ref CxHashtable primaryKeys)
        {
            var paramsAsArray = Convert.FromBase64String(paramsAsBase64);
            var paramsAsXml = Encoding.UTF8.GetString(paramsAsArray);

            var paramsElm = XElement.Parse(paramsAsXml);

            var entityUsageIdElm = paramsElm.Element("EntityUsageId");
            if (entityUsageIdElm != null)
                entityUsageId = entityUsageIdElm.Value;

            var attributeIdElm = paramsElm.Element("AttributeId");
            if (attributeIdElm != null)
                attributeId = attributeIdElm.Value;

            var pksCollection = paramsElm.Element("PrimaryKeys");
            // Without PrimaryKeys, primaryKeys stays null and ProcessDownload rejects the request.
            if (pksCollection != null)
            {
                primaryKeys = new CxHashtable();

                foreach (var pkElm in pksCollection.Elements())
                {
                    // If a key element lacks any of the three attributes, Attribute returns null
                    // and reading Value throws.
                    var attrName = pkElm.Attribute("name").Value;
                    var value = pkElm.Attribute("value").Value;
                    var attrType = pkElm.Attribute("type").Value;

                    primaryKeys.Add(attrName, ConvertPkStringToObject(value, attrType));
                }
            }
        }

        /// <summary>
        /// Type names match case-insensitively. Int uses int.Parse, BOOLEAN uses bool.Parse and
        /// string returns the text; any other type throws. A value such as abc with type int throws
        /// FormatException.
        /// </summary>
        private object ConvertPkStringToObject(string pkValue, string type)
        {
            if (string.Compare(type, "int", true) == 0)
            {
                return int.Parse(pkValue);
            }
            else
                if (string.Compare(type, "string", true) == 0)
                {
                    return pkValue;
                }
                else
                    if (string.Compare(type, "boolean", true) == 0)
                    {
                        return bool.Parse(pkValue);
                    }

            throw new ExException(string.Format("Conversion is not yet implemented for type '{0}.'", type));
        }

        /// <summary>
        /// Returns false, so ASP.NET does not reuse one handler instance across requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
