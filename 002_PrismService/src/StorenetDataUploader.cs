/*
 * Uploads the newest export backup database to a Storenet server on a background thread and
 * retries after failures. StartUpload checks the settings, the backup folder and the keylok
 * serial, then asks the server whether an upload is needed. It starts a new thread only when the
 * shared static Status is Idle, and first aborts a thread that is waiting to retry. The thread
 * copies the newest backup into a temp folder, zips it, uploads the zip, and asks the server to
 * process the returned file GUID. Status records each stage and goes back to Idle when the thread
 * ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Prism.Biz;
using static Prism.Biz.Settings;
using Prism.Data;
using Prism.Util;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using Newtonsoft.Json;
using Prism.Util.Logging;

namespace PrismService
{
    public static class StorenetDataUploader
    {
        /// <summary>
        /// Holds the one upload thread that StartUpload creates. StartUpload aborts and joins this
        /// thread when it is sleeping before a retry.
        /// </summary>
        private static Thread _UploadThread = null;
        public static StorenetUploaderStatus Status { get; private set; }
        static StorenetDataUploader()
        {
            _UploadThread = null;
            Status = StorenetUploaderStatus.Idle;
        }

        /// <summary>
        /// The setting is read on every access, so a changed value takes effect on the next use. An
        /// empty value throws, which stops StartUpload or sends the thread into its retry wait.
        /// </summary>
        private static string StorenetServer
        {
            get
            {
                var val = Settings.GetString(Settings.categoryStoreNetAndEZSync.EZSYNC_SERVER, true);
                if (val.IsNullOrEmpty()) throw new Exception("Storenet server not configured(EZSYNC_SERVER setting)");
                return val;
            }
        }

        private static string BackupPath
        {
            get
            {
                var val = Settings.GetString(Settings.categoryGeneralSetup.EXPORT_BACKUP_PATH, true);
                if (val.IsNullOrEmpty()) throw new Exception("Export Backup Path is not configured");
                return val;
            }
        }

        private static string LastBackup
        {
            get
            {
                // The paths are sorted as strings and the last one is taken, so the file whose
                // name sorts highest after the shared prefix is used.
                var files = System.IO.Directory.GetFiles(BackupPath, "Prism-ExportBackup-*.db").OrderBy(s => s);
                string filePath = files.LastOrDefault();
                if (filePath.IsNullOrEmpty()) throw new Exception(String.Format("Unable to find export backup in {0}", BackupPath));
                return filePath;
            }
        }

        private static int SerialNo
        {
            get
            {
                // A serial number of 0 is treated as a missing or faulty keylok.
                var val = Keylok.Get().iSerialNo;
                if (0 == val) throw new Exception("Keylok is not connected or is malfunctioning(SerialNo==0)");
                return val;
            }
        }

        /// <summary>
        /// Each property is read only for its exception. A missing setting, a missing backup file
        /// or a zero serial throws here, before any network call.
        /// </summary>
        private static void SanityCheck()
        {
            var server = StorenetServer;
            var backupPath = BackupPath;
            var lastBackup = LastBackup;
            var serial = SerialNo;
        }

        public static string StartUpload()
        {
            SanityCheck();
            Log.DebugFormat("Uploading to {0}", StorenetServer);

            int serialNo = SerialNo;
            string storenetApiUrl = String.Format("http://{0}/api/Storenet/", StorenetServer);
            int syncID = Settings.GetInt(Settings.categoryStoreNetAndEZSync.BACKUP_SYNC_ID, false);
            // For example, serial 1234 and sync ID 5 give
            // ".../api/Storenet/NeedsUpload?SerialNo=1234&SyncID=5".
            string uploadNeededUrl = storenetApiUrl + "NeedsUpload?" + string.Join("&", new[] { "SerialNo=" + serialNo, "SyncID=" + syncID });
            var needsUpload = JsonConvert.DeserializeObject<bool>(uploadNeededUrl.GetStringFromURL());
            if (false == needsUpload) return "<Success Status=\"Upload not needed\"/>";

            // A thread in WaitingToRetry is sleeping, so it is aborted and joined, and a new
            // upload starts now instead of after the five-minute wait.
            if (StorenetUploaderStatus.WaitingToRetry == Status)
            {
                AbortUploadThread();
                _UploadThread.Join();
                Status = StorenetUploaderStatus.Idle;
            }
            // Any other status means an upload thread is still active, and that status is returned
            // in the reply.
            if (StorenetUploaderStatus.Idle == Status)
            {
                _UploadThread = new Thread(UploadThread);
                _UploadThread.Start();
            }
            else return String.Format("<Success Status=\"Upload already in progress: {0}\"/>", Status.ToString());

            return "<Success Status=\"Upload started\"/>";

        }

        public static void AbortUploadThread()
        {
            try
            {
                if (null != _UploadThread) _UploadThread.Abort();
            }
            catch { }
        }

        private static void UploadThread()
        {
            Log.DebugFormat("Starting storenet upload thread");

            try
            {
                // The catch sets keepRetrying to false only when it is already false. The loop
                // therefore ends only through the return after a successful process call, or when
                // the thread is aborted.
                bool keepRetrying = true;
                while (keepRetrying)
                    try
                    {
                        // Create the export directory
                        Status = StorenetUploaderStatus.Starting;
                        Status = StorenetUploaderStatus.Packaging;

                        string exportDir = Path.Combine(Path.GetTempPath(), "StorenetExport").AddDirSep();
                        // Deleting first keeps leftover files from an earlier run out of the zip.
                        if (Directory.Exists(exportDir)) Directory.Delete(exportDir, true);
                        Directory.CreateDirectory(exportDir);

                        // Copy the sqlite export file
                        string lastBackupFile = LastBackup;
                        File.Copy(lastBackupFile, Path.Combine(exportDir, Path.GetFileName(lastBackupFile)));

                        // Zip everything up
                        FastZip archiver = new FastZip();
                        // GetTempFileName creates an empty temp file; the zip is written to a
                        // separate path with ".zip" appended. Both are deleted once the upload ends.
                        string tempFilePath = Path.GetTempFileName();
                        string zipFilePath = tempFilePath + ".zip";
                        // The arguments turn off recursion and pass no file filter, so only the
                        // copied backup at the top level of the folder goes into the zip.
                        archiver.CreateZip(zipFilePath, exportDir, false, null);

                        // Clean up the export directory
                        Directory.Delete(exportDir, true);

                        Status = StorenetUploaderStatus.Uploading;

                        string guid;
                        byte[] responseBytes;
                        try
                        {
                            using (ExtendedWebClient wc = new ExtendedWebClient())
                            {
                                string url = String.Format("http://{0}/api/upload/file", StorenetServer);
                                responseBytes = wc.UploadFile(url, zipFilePath);
                                // The server replies with a JSON string that holds the file GUID.
                                // ProcessUpload needs this GUID below.
                                guid = JsonConvert.DeserializeObject<string>(Encoding.UTF8.GetString(responseBytes));
                                Log.InfoFormat("Uploaded storenet backup, GUID: {0}", guid);
                            }
                        }
                        finally
                        {
                            // These deletes run even when the upload throws, so no zip or temp
                            // file is left behind.
                            File.Delete(zipFilePath);
                            File.Delete(tempFilePath);
                        }

                        Status = StorenetUploaderStatus.ServerProcessing;

                        //Build and post the process Web Request
                        string storenetApiUrl = String.Format("http://{0}/api/Storenet/", StorenetServer);
                        int syncID = Settings.GetInt(Settings.categoryStoreNetAndEZSync.BACKUP_SYNC_ID, false);
                        string processUploadUrl = storenetApiUrl + "ProcessUpload?" + string.Join("&", new[] { "SerialNo=" + SerialNo, "SyncID=" + syncID, "FileGUID=" + guid });
                        // An empty or null reply means success. Any other text is thrown as the
                        // error message, which is logged before the retry wait.
                        string response = JsonConvert.DeserializeObject<string>(processUploadUrl.PostStringToURL(""));
                        if (!string.IsNullOrEmpty(response))
                            throw new Exception(response);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.ErrorFormat("Error uploading storenet backup: {0}", ex.ToString());
                        if (true == keepRetrying)
                        {
                            Status = StorenetUploaderStatus.WaitingToRetry;
                            // While the thread sleeps here, a call to StartUpload can abort it.
                            System.Threading.Thread.Sleep(TimeSpan.FromMinutes(5));
                        }
                        else keepRetrying = false;
                    }
            }
            finally
            {
                Log.DebugFormat("Ending storenet upload thread");
                // This runs after success, after an error, and when the thread is aborted, so
                // Status returns to Idle in each of these cases.
                Status = StorenetUploaderStatus.Idle;
            }
        }
    }
    /// <summary>
    /// The values follow the order in which UploadThread moves through its stages.
    /// </summary>
    public enum StorenetUploaderStatus
    {
        Idle,
        Starting,
        Packaging,
        Uploading,
        ServerProcessing,
        WaitingToRetry
    }


}
