/*
 * Runs the PeldeZo menu uploader end to end. FormRun, shared through xUnit's class fixture, shows
 * MainForm twice on one STA thread: first with the blob address from the environment, then with an
 * address nothing listens on. It records the labels, the clipboard text and the failed run's
 * state. The tests then check those values, the XML that DBUploader dumps, the blob the first run
 * uploaded and the stored UUID file. The fixture's constructor blocks until both runs have ended,
 * so every test sees finished runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.WindowsAzure.Storage.Blob;
using PeldeZo;
using Xunit;

namespace Prism.Tests
{
    /// <summary>
    /// One run of the form as Main runs it, on a thread of its own (Mono's WinForms keeps to one UI
    /// thread a process): its labels once it has exited, and the clipboard after a double-click on
    /// the UUID while it loads. Then, on the same thread, a run whose upload fails.
    /// </summary>
    public class FormRun
    {
        /// <summary>
        /// Label text by control name, copied only after the thread has ended.
        /// </summary>
        public readonly Dictionary<string, string> Labels = new Dictionary<string, string>();
        public string Clipboard;
        public string FailedRunLabel;
        public bool FailedRunStayedOpen;

        public FormRun()
        {
            // The address comes from the environment, so the first run uploads to the storage that
            // TheFormUploadsTheMenuAsUuidXmlAndExits reads back from.
            PeldeZo.Properties.Settings.Default["menuBlobAddress"] = Environment.GetEnvironmentVariable("BLOB_ADDRESS");
            var labels = new List<Label>();
            var thread = new Thread(() =>
            {
                var form = new MainForm();
                // ProgressLabel is concatenated before UuidLabel, so labels[1] in the Load handler
                // is the UUID label.
                labels.AddRange(form.Controls.Find("ProgressLabel", true).Concat(form.Controls.Find("UuidLabel", true)).Cast<Label>());
                form.Load += (s, e) =>
                {
                    // OnDoubleClick is protected, so reflection raises the double-click on the
                    // UUID label during Load, as a user's click would.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(labels[1], new object[] { EventArgs.Empty });
                    // The clipboard is read on this STA thread, which WinForms clipboard access
                    // requires.
                    Clipboard = System.Windows.Forms.Clipboard.GetText();
                };
                // Returns only once the form closes itself after its upload; without that exit,
                // Join below times out.
                Application.Run(form);

                // A second run whose upload cannot reach blob storage; the test closes it once the
                // worker has finished.
                PeldeZo.Properties.Settings.Default["menuBlobAddress"] = "http://127.0.0.1:1/devstoreaccount1";
                var failing = new MainForm();
                // MenuWorker is private, so reflection fetches it to hook its completion.
                var worker = (System.ComponentModel.BackgroundWorker)typeof(MainForm).GetField("MenuWorker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(failing);
                // Once the upload attempt has finished, the handler records the label and whether
                // the form is disposed, then closes the form so that Application.Run returns.
                worker.RunWorkerCompleted += (s, e) =>
                {
                    FailedRunLabel = failing.Controls.Find("ProgressLabel", true)[0].Text;
                    // A form that had closed itself on the failure would be disposed by now, so
                    // this records whether it stayed open.
                    FailedRunStayedOpen = !failing.IsDisposed;
                    failing.Close();
                };
                Application.Run(failing);
                // Restores the working address, because TheFormUploadsTheMenuAsUuidXmlAndExits
                // builds its blob client from this setting.
                PeldeZo.Properties.Settings.Default["menuBlobAddress"] = Environment.GetEnvironmentVariable("BLOB_ADDRESS");
            });
            // WinForms and the clipboard both need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Both runs together get 90 seconds; on a timeout the fixture fails before any label
            // is copied.
            Assert.True(thread.Join(TimeSpan.FromSeconds(90)), "the form did not exit");
            foreach (Label label in labels)
                Labels[label.Name] = label.Text;
        }
    }

    /// <summary>
    /// xUnit builds one FormRun and hands it to every test in this class, so the forms run only
    /// once.
    /// </summary>
    public class PeldeZoTests : IClassFixture<FormRun>
    {
        readonly FormRun _run;

        public PeldeZoTests(FormRun run)
        {
            _run = run;
        }

        [Fact]
        public void DumpWritesEveryMappedTableWithItsRowsAndMovesTheProgress()
        {
            var progress = new List<int>();
            var uploader = new DBUploader();
            // Collects every percentage runDump reports, in the order it reports them.
            uploader.runDump((percent, status) => progress.Add(percent));

            var doc = new XmlDocument();
            doc.Load(uploader.xml_path);
            Assert.Equal("MENU", doc.DocumentElement.Name);
            // Each table in the LINQ mapping must appear under MENU as an element named after its
            // row type plus S.
            foreach (var table in uploader.linqContext.Mapping.GetTables())
                Assert.NotNull(doc.SelectSingleNode("/MENU/" + table.RowType.Name + "S"));
            Assert.Equal(new[] { "Small", "Medium", "Large" }, doc.SelectNodes("/MENU/PRICESIZES/PRICESIZE/cName").OfType<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("true", doc.SelectSingleNode("/MENU/PRODCODES/PRODCODE[cCodeName='Pizza']/lPrimary").InnerText);
            // The price is written as 12.4900, with four decimal places, not as 12.49.
            Assert.Equal("12.4900", doc.SelectSingleNode("/MENU/PRICINGS/PRICING[iID=2]/nPrice").InnerText);
            // More than 40 reports that never decrease show the progress moving in small steps
            // through the dump.
            Assert.True(progress.Count > 40 && progress.SequenceEqual(progress.OrderBy(p => p)));
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void TheFormUploadsTheMenuAsUuidXmlAndExits()
        {
            Assert.Equal("Done Uploading Menu", _run.Labels["ProgressLabel"]);
            // The blob name is built from getUUID in this process, so it is found only if the form
            // uploaded under the same UUID.
            CloudAppendBlob blob = new CloudBlobClient(new Uri(PeldeZo.Properties.Settings.Default.menuBlobAddress)).GetContainerReference("prism-menus").GetAppendBlobReference(PeldeZo.Util.getUUID() + ".xml");
            Assert.True(blob.Exists());
            // The uploaded text must match the file at xml_path, which a new DBUploader also
            // points at.
            Assert.Equal(File.ReadAllText(new DBUploader().xml_path), blob.DownloadText());
        }

        [Fact]
        public void AFailedUploadIsShownAndTheFormStaysOpen()
        {
            Assert.StartsWith("Menu Upload Failed: ", _run.FailedRunLabel);
            Assert.True(_run.FailedRunStayedOpen);
        }

        [Fact]
        public void UuidIsShownTheSameOnEveryRunAndDoubleClickCopiesIt()
        {
            // The UUID is kept in a file under the user's application data folder.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PeldeZo", "location.uuid");
            Guid uuid;
            Assert.True(Guid.TryParse(_run.Labels["UuidLabel"], out uuid));
            // The file holds exactly the label's text, with no newline or other text around it.
            Assert.Equal(File.ReadAllText(file), _run.Labels["UuidLabel"]);
            // getUUID here must return the same value the form showed, so the UUID is read back
            // rather than made anew on each run.
            Assert.Equal(PeldeZo.Util.getUUID(), _run.Labels["UuidLabel"]);
            Assert.Equal(_run.Labels["UuidLabel"], _run.Clipboard);
        }
    }
}
