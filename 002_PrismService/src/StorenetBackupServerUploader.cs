/*
 * Uploads the newest export backup to a configured backup server on a background thread.
 * StartUpload checks the configuration, the backup file and the hardware key serial number, then
 * asks the server whether an upload is needed. If one is needed, it replaces any running upload
 * thread with a new one and returns at once. The thread zips a copy of the backup, uploads it, and
 * asks the server to process the file by the GUID the server returned; the outcome is only logged.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using System.IO;
using System.Threading;
using System.Web;
using Prism.Util;
using Prism.Data;
using Prism.Data.Entities;
using Prism.Util.Logging;
using Prism.Biz;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace PrismService
{
  public static class StorenetBackupServerUploader
  {
    static StorenetBackupServerUploader()
    {
      _UploadThread = null;
    }

    /// <summary>
    /// Each of these properties reads its source on every access and throws when the value is
    /// missing, so any read also serves as a check.
    /// </summary>
    private static string StorenetServer
    {
      get
      {
        string storenetServer = Settings.GetString(Settings.categoryStoreNetAndEZSync.STORENET_BACKUP_SERVER, true);
        if (storenetServer.IsNullOrEmpty()) throw new Exception("Storenet server not configured(STORENET_BACKUP_SERVER setting)");
        return storenetServer;
      }
    }
    
    private static string BackupPath
    {
      get
      {
        string backupPath = Settings.GetString(Settings.categoryGeneralSetup.EXPORT_BACKUP_PATH, true);
        if (backupPath.IsNullOrEmpty()) throw new Exception("Export Backup Path is not configured");
        return backupPath;
      }
    }
    
    private static string LastBackup
    {
      get
      {
        // Picks the file name that sorts last as a string. For example, Prism-ExportBackup-9.db
        // sorts after Prism-ExportBackup-10.db.
        string lastBackup = Directory.GetFiles(BackupPath, "Prism-ExportBackup-*.db")
                                     .OrderBy(s => s)
                                     .LastOrDefault()
                                     ;
        if( lastBackup.IsNullOrEmpty() ) throw new Exception(string.Format("Unable to find export backup in {0}", BackupPath));

        return lastBackup;
      }
    }

    private static int SerialNo
    {
      get
      {
        int serialNo = Keylok.Get().iSerialNo;
        if (serialNo == 0) throw new Exception("Keylok is not connected or is malfunctioning(SerialNo==0)");
        return serialNo;
      }
    }

    /// <summary>
    /// Reads each property only for its exception. A missing server, path or backup file, or a zero
    /// serial number, makes StartUpload fail before any network call.
    /// </summary>
    private static void SanityCheck()
    {
      string storenetServer = StorenetServer;

      string backupPath = BackupPath;

      string lastBackup = LastBackup;

      int serialNo = SerialNo;
    }

    public static string StartUpload()
    {
      SanityCheck();

      Log.DebugFormat("Uploading to {0}", StorenetServer);

      int serialNo = SerialNo;
      string storenetApiUrl = string.Format("http://{0}/StorenetBackupServer/api/Storenet/", StorenetServer);

      int iSyncId = Settings.GetInt(Settings.categoryStoreNetAndEZSync.BACKUP_SYNC_ID, false);

      string needsUploadUrl = storenetApiUrl + "NeedsUpload?" +
      string.Join("&", 
      "SerialNo=" + serialNo.ToString(),
      "SyncID=" + iSyncId.ToString()
      );

      // The server answers with a JSON boolean. The query values are built by plain string
      // concatenation.
      bool needsUpload = JsonConvert.DeserializeObject<bool>(StringExtensions.GetStringFromURL(needsUploadUrl));

      if (!needsUpload)
      {
        return "<Success Status=\"Upload not needed\"/>";
      }

      // Only one upload runs at a time: a live earlier thread is aborted, and any exception from
      // Abort is ignored.
      if (_UploadThread != null && _UploadThread.IsAlive)
      {
        try { _UploadThread.Abort(); }
        catch (Exception) { }
      }

      _UploadThread = new Thread(UploadThread);
      _UploadThread.Start();

      // Returns before the upload finishes. Whether the thread succeeds or fails shows only in the
      // log.
      return "<Success Status=\"Upload started\"/>";
    }

    private static void UploadThread()
    {
      Log.DebugFormat("Starting Storenet Backup Server upload thread");

      try
      {
        //Copy backup export to a new folder
        string uploadDir = Path.Combine(Path.GetTempPath(), @"StorenetBackupServerExport").AddDirSep();
        // The folder is recreated empty, so the zip holds only the backup copied next.
        if (Directory.Exists(uploadDir)) Directory.Delete(uploadDir, true);
        Directory.CreateDirectory(uploadDir);

        // LastBackup is read again here, so it may name a newer file than the one StartUpload
        // checked.
        string backupFile = LastBackup;
        File.Copy(backupFile, Path.Combine(uploadDir, Path.GetFileName(backupFile)));

        //Zip upload dir
        FastZip fz = new FastZip();

        // GetTempFileName creates an empty file, and only its name plus .zip is used for the
        // archive. Both files are deleted in the finally block.
        string tempFile = Path.GetTempFileName();
        string zipFile = tempFile + ".zip";
        // With recurse set to false, only files at the top level of the folder are zipped.
        fz.CreateZip(zipFile, uploadDir, false, null);

        //Delete upload directory
        Directory.Delete(uploadDir, true);

        //Upload the zip file
        string fileGuid;
        try
        {
          using (ExtendedWebClient wc = new ExtendedWebClient())
          {
            string uploadUrl = string.Format("http://{0}/StorenetBackupServer/api/upload/file", StorenetServer);
            byte[] b = wc.UploadFile(uploadUrl, zipFile);

            // The response body is a JSON string holding the GUID the server assigned to the
            // upload.
            fileGuid = JsonConvert.DeserializeObject<string>(Encoding.UTF8.GetString(b));

            Log.InfoFormat("Uploaded storenet backup, GUID: {0}", fileGuid);
          }
        }
        finally
        {
          File.Delete(zipFile);
          File.Delete(tempFile);
        }

        //Tell the storenet server to process the uploaded file
        string storenetApiUrl = string.Format("http://{0}/StorenetBackupServer/api/Storenet/", StorenetServer);
        int iSyncId = Settings.GetInt(Settings.categoryStoreNetAndEZSync.BACKUP_SYNC_ID, false);

        string processUploadUrl = storenetApiUrl + "ProcessUpload?" +
        string.Join("&",
        "SerialNo=" + SerialNo.ToString(),
        "SyncID=" + iSyncId.ToString(),
        "FileGUID=" + fileGuid
        );
        // The POST has an empty body. The server replies with a JSON string that is empty on
        // success and otherwise holds an error message, which is thrown here and logged below.
        string error = JsonConvert.DeserializeObject<string>(StringExtensions.PostStringToURL(processUploadUrl, ""));
        if (!string.IsNullOrEmpty(error)) throw new Exception(error);
      }
      catch (Exception ex)
      {
        Log.ErrorFormat("Error uploading storenet backup server backup: {0}", ex.ToString());
      }
      finally
      {
        Log.DebugFormat("Ending storenet backup server upload thread");
      }
    }
    
    /// <summary>
    /// Shared across StartUpload calls so a later call can find and abort an upload that is still
    /// running.
    /// </summary>
    private static Thread _UploadThread;
  }
}
