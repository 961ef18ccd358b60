using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Framework.Db;
using Framework.Entity;
using Framework.Metadata;
using Framework.Utils;

namespace Framework.Remote
{
    /// <summary>
    /// Commands and file uploads.
    /// </summary>
    public partial class CxAppServer
    {
        public const string RemoveBlobState = "REMOVE_BLOB_FROM_DB";

        /// <summary>
        /// The folder of uploaded files, one file an upload id, until a SAVE takes them.
        /// </summary>
        public static readonly string UploadFolder = Path.Combine(Path.GetTempPath(), "Framework.Uploads");

        /// <summary>
        /// Runs the command on the current entity; the answer of a SAVE carries the saved row.
        /// </summary>
        public CxModel ExecuteCommand(Guid marker, CxCommandParameters commandParams)
        {
            return Call((conn, user) =>
            {
                var entityUsage = Holder.EntityUsages[commandParams.EntityUsageId];
                var command = entityUsage.Commands.FirstOrDefault(c => c.Id == commandParams.CommandId);
                if (command == null)
                    throw new ExException(string.Format("Entity usage '{0}' has no command '{1}'.", entityUsage.Id, commandParams.CommandId));
                var entity = new CxBaseEntity(entityUsage) { IsNew = commandParams.IsNewEntity };
                var values = commandParams.CurrentEntity ?? new Dictionary<string, object>();
                foreach (var attribute in entityUsage.Attributes.Where(a => a.Expression == null && values.ContainsKey(a.Id)))
                    if (!attribute.IsBlob)
                        entity[attribute.Id] = CxBaseEntity.ConvertValue(attribute, values[attribute.Id]);
                    else
                        SetBlob(entity, attribute, values);
                new CxCommandController(conn).ExecuteCommand(new CxCommandData { Command = command, EntityUsage = entityUsage, CurrentEntity = entity });
                var model = new CxModel { EntityUsageId = entityUsage.Id };
                if (command.Id == CxCommandController.SaveCommandId)
                    model.Data = ReadRows(conn, entityUsage, " where " + entityUsage.ComposePKCondition(), entity, null, -1, 1);
                return model;
            });
        }

        /// <summary>
        /// A file attribute's value is an upload id, whose bytes it takes with their size;
        /// its state REMOVE_BLOB_FROM_DB clears the file.
        /// </summary>
        protected void SetBlob(CxBaseEntity entity, CxAttributeMetadata attribute, Dictionary<string, object> values)
        {
            object state, value = values[attribute.Id];
            Guid uploadId;
            if (values.TryGetValue(attribute.Id + "STATE", out state) && Equals(state, RemoveBlobState))
            {
                entity[attribute.Id] = null;
                if (attribute.BlobFileNameAttributeId != null)
                    entity[attribute.BlobFileNameAttributeId] = null;
                if (attribute.BlobFileSizeAttributeId != null)
                    entity[attribute.BlobFileSizeAttributeId] = null;
            }
            else if (value != null && Guid.TryParse(value.ToString(), out uploadId))
            {
                string file = Path.Combine(UploadFolder, uploadId.ToString());
                if (!File.Exists(file))
                    throw new ExException(string.Format("Upload '{0}' is not found.", uploadId));
                var bytes = File.ReadAllBytes(file);
                entity[attribute.Id] = bytes;
                if (attribute.BlobFileSizeAttributeId != null)
                    entity[attribute.BlobFileSizeAttributeId] = bytes.Length;
            }
        }

        /// <summary>
        /// Writes a chunk of a file at its place; the first chunk starts a new upload. The answer
        /// carries the upload id and the SHA-1 of the chunk's bytes, or the failure in UploadError.
        /// </summary>
        public CxUploadResponse Upload(CxUploadData uploadData, CxUploadParams uploadParams)
        {
            return Call((conn, user) =>
            {
                try
                {
                    return WriteChunk(uploadData, uploadParams);
                }
                catch (Exception ex)
                {
                    return new CxUploadResponse { UploadId = uploadData.UploadId, UploadError = CxExceptionDetails.FromException(ex) };
                }
            });
        }

        protected CxUploadResponse WriteChunk(CxUploadData uploadData, CxUploadParams uploadParams)
        {
            Guid uploadId = uploadData.UploadId == Guid.Empty ? Guid.NewGuid() : uploadData.UploadId;
            string file = Path.Combine(UploadFolder, uploadId.ToString());
            if (uploadData.UploadId != Guid.Empty && !File.Exists(file))
                throw new ExException(string.Format("Upload '{0}' is not found.", uploadId));
            Directory.CreateDirectory(UploadFolder);
            var data = uploadData.Data ?? new byte[0];
            using (var stream = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write))
            {
                stream.Position = (long)uploadData.ChunkNumber * uploadParams.ChunkSize;
                stream.Write(data, 0, data.Length);
            }
            using (var sha1 = SHA1.Create())
                return new CxUploadResponse { UploadId = uploadId, CheckSum = sha1.ComputeHash(data) };
        }
    }
}
