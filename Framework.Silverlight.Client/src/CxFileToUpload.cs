/*
 * Pairs a data stream with a file name for an upload.
 */
using System.IO;

namespace Framework.Silverlight.Client
{
    public class CxFileToUpload
    {
        public Stream Stream { get; set; }
        public string FileName { get; set; }
    }
}
