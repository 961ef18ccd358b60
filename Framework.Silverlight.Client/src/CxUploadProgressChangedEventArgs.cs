/*
 * Immutable progress snapshot for one file upload: bytes sent, percentage, total length and speed.
 * It is set once in the constructor and does not derive from EventArgs.
 */
namespace Framework.Silverlight.Client
{
    public class CxUploadProgressChangedEventArgs
    {
        public double PercentUploaded { get; private set; }
        public long BytesUploaded { get; private set; }
        public long FileLenght { get; private set; }
        public float UploadSpeed { get; private set; }



        public CxUploadProgressChangedEventArgs(long bytesUploaded, double percentUploaded, long fileLenght, float uploadSpeed)
        {
            UploadSpeed = uploadSpeed;
            BytesUploaded = bytesUploaded;
            PercentUploaded = percentUploaded;
            FileLenght = fileLenght;
        }
    }
}
