/*
 * Shows upload progress by placing a CxUploadPanel in grid row 1 of the base dialog's layout, with
 * a single Cancel button. Because Buttons is Custom, the base dialog takes its button list from
 * CreateCustomButtons. The uploader calls SetProgress repeatedly, and GetFileSizeAsString turns
 * the byte counts into readable sizes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
  public class CxUploadDialog : CxDialog
  {
    #region Fields (4) 
    private long m_FileLenght;

    public event EventHandler CancelUpload;

    private readonly CxUploadPanel m_UploadPanel = new CxUploadPanel();
    private string strFileLenght = "";
    #endregion Fields 

    #region Constructors (1) 

    public CxUploadDialog()
    {
      this.Buttons = NxDialogButtons.Custom;
      this.HoldSizePercent = 40;
      this.IsFixedSize = true;
      Width = 500;
      m_UploadPanel.SetValue(Grid.RowProperty, 1);
      this.LayoutRoot.Children.Add(m_UploadPanel);
    }

    #endregion Constructors 

    #region Methods (2) 

    // Protected Methods (1) 

    protected override List<Button> CreateCustomButtons()
    {
      List<Button> list = base.CreateCustomButtons();
      CxDialogButton btnCancel = new CxDialogButton()
      {
        DialogResult = NxDialogResult.Cancel,
        Content = "Cancel"
      };
      list.Add(btnCancel);
      // The base also attaches OnDialogButtonClick to this button. One click therefore both raises
      // CancelUpload and closes the dialog with a Cancel result.
      btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
      return list;
    }

    // Private Methods (1) 

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
      if ( CancelUpload != null )
      {
        CancelUpload(this, EventArgs.Empty);
      }
    }
    #endregion Methods 

    #region Methods (1) 
    // Public Methods (1) 
    public void SetProgress(long fileLength, 
                            long bytesUploaded, 
                            double percentUploaded, 
                            float speed)
    {
      m_UploadPanel.PersentValue = percentUploaded;
      m_UploadPanel.PersentText = percentUploaded.ToString()+"%";
      
      // The formatted total is cached and reformatted only when the length changes. The bytes
      // uploaded are formatted again on every call.
      if (m_FileLenght != fileLength)
      {
        m_FileLenght = fileLength;
        strFileLenght = GetFileSizeAsString(fileLength);
      }

      m_UploadPanel.UploadedBytesText = string.Format("Uploaded: {0} from {1}",
        GetFileSizeAsString(bytesUploaded), strFileLenght);
      m_UploadPanel.UpoadSpeedText = "Upload speed kb/s: " + speed;
    }
    #endregion Methods 
    public static string GetFileSizeAsString(long size)
    {
      double totalBytes = size;
      string[] Sufix = {
        "{0} bytes",
        "{0} KB", 
        "{0} MB", 
        "{0} GB", 
        "{0} TB",
        "{0} PB", 
        "{0} EB", 
        "{0} ZB", 
        "{0} YB" 
      };
      int i = 0;
      // Divides by 1024 at each step and stops at the last suffix. For example, 1536 becomes 1.5
      // and gives "1.5 KB", 1048576 takes two steps to reach "1 MB", and 500 stays "500 bytes".
      while ( i < Sufix.Length - 1 && totalBytes >= 1024 )
      {
        totalBytes = (100 * totalBytes / 1024) / 100;
        i++;
      }
      return string.Format(Sufix[i], totalBytes.ToString("###,###,##0.##"));
    }
  }
}
