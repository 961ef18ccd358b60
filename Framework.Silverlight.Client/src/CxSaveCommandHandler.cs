/*
 * Saves an entity in two stages. It first uploads its pending file streams on a worker thread,
 * then runs the save command on the server. Every UI change, including the dialog, progress, title
 * and final message, is posted to CxAppContext's UI dispatcher from the worker. Each uploaded
 * file's returned Guid is written into the entity property named by its key. The server command is
 * sent only after uploading finishes without a stop. The m_Uploader field is shared between the
 * worker thread and the dialog's cancel handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using System.Threading;
using System.IO;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxSaveCommandHandler : IxCommandHandler
    {
        private CxUploadDialog m_UploadDialog = new CxUploadDialog();
        private CxUploader m_Uploader;

        private CxCommandData m_CommandData;
        private CxCommandController m_CommandController;

        public void ExecuteCommand(CxCommandController commandController, CxCommandData commandData)
        {
            m_CommandController = commandController;
            // Kept so the completion handlers, which run later on the UI thread, can build and
            // send the server command.
            m_CommandData = commandData;

            Dictionary<string, CxFileToUpload> files = commandData.CurrentEntity.GetStreamsToUpload();

            Thread thread = new Thread(new ParameterizedThreadStart(UploadRoutine));
            // The files and the entity travel in one list, because ParameterizedThreadStart takes
            // a single object. UploadRoutine unpacks them in this order.
            thread.Start(new List<object>() { files, commandData.CurrentEntity });

            // Turned off because this handler sends the command itself after the uploads finish.
            commandData.Command.HasServerHandler = false;        
        }

        private void UploadRoutine(object parameters)
        {
            List<object> prms = parameters as List<object>;
            var files = (Dictionary<string, CxFileToUpload>)prms[0];
            var entity = (CxBaseEntity)prms[1];
            List<string> uploadedFileNames = new List<string>();

            // No dialog is shown when there is nothing to upload. The routine then goes straight
            // to the success step.
            if (files.Count > 0)
            {
                ShowUploadDialogDelegate showUploadDialog = new ShowUploadDialogDelegate(ShowUploadDialog);
                CxAppContext.Instance.UiThreadDispatcher.BeginInvoke(showUploadDialog);
            }

            foreach (var file in files)
            {
                ChangeUploadDialogTitleDelegate titleDelegate = new ChangeUploadDialogTitleDelegate(ChangeUploadDialogTitle);
                CxAppContext.Instance.UiThreadDispatcher.BeginInvoke(titleDelegate, file.Value.FileName);

                // A fresh uploader per file. The field always points at the current one, which is
                // the one the cancel handler stops.
                m_Uploader = new CxUploader();

                m_Uploader.UploadProgressChanged += new DxUploadProgressChanged(uploader_UploadProgressChanged);
                
                Stream uploadedStream = file.Value.Stream;
                // An empty Guid means no id came back. That file's property is left unchanged and
                // it is not listed as uploaded.
                Guid fileId = m_Uploader.Upload(uploadedStream, entity.EntityUsage.EntityMetadata.Id, file.Key);
                // Cancel stops the remaining files too.
                if (m_Uploader.IsStoped)
                    break;

                if (fileId != Guid.Empty)
                {
                    entity.GetDynamicProperty(file.Key).Value = fileId;
                    uploadedFileNames.Add(file.Value.FileName);
                }
            }

            // Passes when no uploader was created or the last one was not stopped. When the upload
            // was stopped, this routine posts nothing further.
            if (m_Uploader == null || (m_Uploader != null && !m_Uploader.IsStoped))//if uploader not stopped than success upload files
            {
                SuccessfulUploadingDelegate successDelegate = new SuccessfulUploadingDelegate(SuccessfulUploadingHandler);
                CxAppContext.Instance.UiThreadDispatcher.BeginInvoke(successDelegate, new object[] { uploadedFileNames });
            }
        }

        /// <summary>
        /// Raised by the uploader. The values are copied out and passed to the UI thread, because
        /// the dialog can only be touched there.
        /// </summary>
        void uploader_UploadProgressChanged(object sender, CxUploadProgressChangedEventArgs e)
        {
            DxUploadProgressChangedDelegate uploadDelagate = new DxUploadProgressChangedDelegate(UploadProgressChangedHandler);
            CxAppContext.Instance.UiThreadDispatcher.BeginInvoke(uploadDelagate, e.BytesUploaded, e.PercentUploaded, e.FileLenght, e.UploadSpeed);
        }

        private void m_UploadDialog_CancelUpload(object sender, EventArgs e)
        {
            m_Uploader.StopUpload();
        }

        private delegate void DxUploadProgressChangedDelegate(long bytesUploaded, double PercentUploaded, long fileLenght, float speed);

        private void UploadProgressChangedHandler(long bytesUploaded, double percentUploaded, long fileLenght, float speed)
        {
            m_UploadDialog.SetProgress(fileLenght, bytesUploaded, percentUploaded, speed);
        }

        private delegate void ChangeUploadDialogTitleDelegate(string fileName);
        private void ChangeUploadDialogTitle(string fileName)
        {
            m_UploadDialog.Title = "Uploading File: " + fileName;
        }

        private delegate void ShowUploadDialogDelegate();
        private void ShowUploadDialog()
        {
            // Replaces the dialog created with the field, so the later title, progress and close
            // calls reach the dialog actually shown.
            m_UploadDialog = new CxUploadDialog();
            m_UploadDialog.CancelUpload += new EventHandler(m_UploadDialog_CancelUpload);
            m_UploadDialog.ShowDialog();
        }

        private delegate void SuccessfulUploadingDelegate(IList<string> uploadedFilesNames);

        /// <summary>
        /// Runs on the UI thread. It closes the dialog, then sends the command either directly (no
        /// files uploaded) or after the user dismisses the success message.
        /// </summary>
        private void SuccessfulUploadingHandler(IList<string> uploadedFileNames)
        {
            m_UploadDialog.CloseDialog();

            if (uploadedFileNames.Count > 0)
            {
                StringBuilder str = new StringBuilder();
                if (uploadedFileNames.Count == 1)
                    str.Append("File ");
                if (uploadedFileNames.Count > 1)
                    str.Append("Files ");

                foreach (var fileName in uploadedFileNames)
                {
                    // Each name is followed by ", ". The last separator is cut below. For example,
                    // ["a.doc","b.pdf"] gives "Files 'a.doc', 'b.pdf' uploaded successfully."
                    str.Append("'").Append(fileName).Append("', ");
                }

                // Always true here, because the prefix alone is at least five characters.
                if(str.Length > 2)
                {
                    str.Remove(str.Length - 2, 2);
                }


                str.Append(" uploaded successfully.");

                CxMessageBox successMsg = new CxMessageBox();
                successMsg.DialogResultChanged += new DxDialogResultChangedHandler(successUploadMsg_DialogResultChanged);
                successMsg.Show(str.ToString(), "Uploading.", NxDialogButtons.OK, NxMessageBoxIcon.Information);
                
            }
            else
            {
                CxExecuteCommandHandler handler = new CxExecuteCommandHandler(m_CommandController.Frame.ExecuteCommandCompleted);
                Guid contextId = Guid.NewGuid();
                // The same new Guid serves as the first command argument and as the call's context
                // id. The result goes to the frame's ExecuteCommandCompleted.
                handler.InvokeMethod (CxAppContext.Instance.GetServiceClientInstance(),  new List<object >() { contextId , m_CommandData.GetCommandParameters() }, contextId);
            }
        }

        /// <summary>
        /// Any change of the message box result sends the command, whichever button caused it.
        /// </summary>
        void successUploadMsg_DialogResultChanged(object sender, CxDialogResultChangedEventArgs e)
        {
            CxExecuteCommandHandler handler = new CxExecuteCommandHandler(m_CommandController.Frame.ExecuteCommandCompleted);
            Guid contextId = Guid.NewGuid();
            handler.InvokeMethod(CxAppContext.Instance.GetServiceClientInstance(), new List<object>() { contextId, m_CommandData.GetCommandParameters() }, contextId);
        }
            
        
        #region IxCommandHandler Members

        public void ExecuteBatch(CxCommandController commandController, CxCommandData commandData)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
