/*
 * Exercises the Syncer program, referenced through the SyncerApp extern alias as S, against the
 * cloud document store and the storage bucket. Each test moves to a fresh working directory and
 * writes the files Syncer reads there: the to_upload queue with one JSON object per line, photos
 * and docs folders, and record files such as accidents_md. It then calls Connect with a user id
 * and TriggerSyncAsync, and checks the cloud documents, bucket objects and local files that
 * result. The static syncInProgress flag is shared by every test, so the constructor waits for a
 * running sync to end before a test starts its own.
 */
extern alias SyncerApp;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Cloud.Firestore;
using Google.Cloud.Storage.V1;
using Xunit;
using S = SyncerApp::Syncer;

namespace Tests
{
    /// <summary>
    /// Syncer: the tray window, the upload of the to_upload queue and the download of changed records.
    /// Syncer keeps its queue and record files in its working directory.
    /// </summary>
    public class SyncerTests
    {
        /// <summary>
        /// The user all these syncs run as. Documents live under users/{User} and bucket objects
        /// under {User}/. The field is visible to the rest of the test assembly.
        /// </summary>
        internal const string User = "syncer-user";
        /// <summary>
        /// The tests read back Syncer's uploaded objects from this bucket.
        /// </summary>
        const string Bucket = "your-project-id.appspot.com";

        /// <summary>
        /// Lets queue lines be written with single quotes: every ' becomes ", so {'a':'b'} turns
        /// into {"a":"b"}. Values therefore can't hold a single quote.
        /// </summary>
        static string Line(string json) => json.Replace('\'', '"');

        public SyncerTests()
        {
            // A sync started by an earlier test (the tray window starts one) must end first.
            var inProgress = typeof(S.DataBase).GetField("syncInProgress", BindingFlags.NonPublic | BindingFlags.Static);
            // Polls for up to 20 seconds (200 × 100 ms); if the flag is still set after that, the
            // test goes ahead anyway.
            for (int i = 0; i < 200 && (bool)inProgress.GetValue(null); i++)
            {
                Thread.Sleep(100);
            }
        }

        [Fact]
        public async Task Upload_QueueLinesReachTheCloudAndTheQueueEmpties()
        {
            TestEnv.NewWorkDir("syncer-upload");
            // Queue lines point to files at photos/<accident>/<name> and docs/<accident>/<name>.
            Directory.CreateDirectory(Path.Combine("photos", "acc1"));
            File.WriteAllBytes(Path.Combine("photos", "acc1", "p1.jpg"), new byte[] { 1, 2, 3 });
            Directory.CreateDirectory(Path.Combine("docs", "acc1"));
            File.WriteAllText(Path.Combine("docs", "acc1", "d1.pdf"), "doc");
            // The third line names a photo that isn't on disk. The sync must still succeed, and no
            // object may appear for it.
            File.WriteAllLines("to_upload", new[]
            {
                Line("{'type':'Photo','accident_id':'acc1','photoName':'p1.jpg','updates':''}"),
                Line("{'type':'document','accident_id':'acc1','docName':'d1.pdf','updates':''}"),
                Line("{'type':'Photo','accident_id':'acc1','photoName':'missing.jpg','updates':''}"),
                Line("{'type':'accident_md','path':'Accidents/acc1','updates':{'accidentID':'acc1','plateNumber':'1234567','comments':'a_n_b'}}"),
                Line("{'type':'adjuster','path':'Appraisers/ap1','updates':{'appraiserID':'ap1','appraiserName':'Dana'}}"),
            });

            S.DataBase.Connect(User);
            // True means the whole sync, upload and download, succeeded.
            Assert.True(await S.DataBase.TriggerSyncAsync());

            var db = FirestoreDb.Create("your-project-id");
            var accident = await db.Document($"users/{User}/Accidents/acc1").GetSnapshotAsync();
            Assert.Equal("1234567", accident.GetValue<string>("plateNumber"));
            // The queued a_n_b comes back with a newline, so the upload turns the sequence _n_
            // into a line break.
            Assert.Equal("a\nb", accident.GetValue<string>("comments"));
            // The queue line has neither isDeleted nor lastUpdatedAt; the upload adds both.
            Assert.False(accident.GetValue<bool>("isDeleted"));
            Assert.True(accident.TryGetValue("lastUpdatedAt", out Timestamp _));
            var adjuster = await db.Document($"users/{User}/Appraisers/ap1").GetSnapshotAsync();
            Assert.Equal("Dana", adjuster.GetValue<string>("appraiserName"));

            var storage = StorageClient.Create();
            // Photos go to {User}/{accident}/{name} and documents to
            // {User}/{accident}/Docs/{name}. Each carries its deletion flag and accident id as
            // string metadata.
            var photo = storage.GetObject(Bucket, $"{User}/acc1/p1.jpg");
            Assert.Equal("false", photo.Metadata["isDeletedPhoto"]);
            Assert.Equal("acc1", photo.Metadata["accidentID"]);
            Assert.Equal("false", storage.GetObject(Bucket, $"{User}/acc1/Docs/d1.pdf").Metadata["isDeletedDoc"]);
            // The missing photo leaves no object behind.
            Assert.DoesNotContain(storage.ListObjects(Bucket, $"{User}/acc1/"), o => o.Name.EndsWith("missing.jpg"));

            // Both files must exist after the sync, since ReadAllLines throws on a missing file,
            // and both must be empty.
            Assert.Empty(File.ReadAllLines("to_upload"));
            Assert.Empty(File.ReadAllLines("to_upload_wip"));
        }

        [Fact]
        public async Task Upload_DeletionLineMarksTheCloudObject()
        {
            TestEnv.NewWorkDir("syncer-delete");
            Directory.CreateDirectory(Path.Combine("photos", "acc2"));
            File.WriteAllBytes(Path.Combine("photos", "acc2", "p2.jpg"), new byte[] { 9 });
            // The same photo is queued twice: first an upload, then a line that sets its
            // isDeletedPhoto metadata to true. The object must end with the later line's value.
            File.WriteAllLines("to_upload", new[]
            {
                Line("{'type':'Photo','accident_id':'acc2','photoName':'p2.jpg','updates':''}"),
                Line("{'type':'Photo','accident_id':'acc2','photoName':'p2.jpg','updates':{'isDeletedPhoto':'true'}}"),
            });

            S.DataBase.Connect(User);
            Assert.True(await S.DataBase.TriggerSyncAsync());

            Assert.Equal("true", StorageClient.Create().GetObject(Bucket, $"{User}/acc2/p2.jpg").Metadata["isDeletedPhoto"]);
        }

        [Fact]
        public async Task Download_ChangedRecordsAreMergedIntoTheLocalFiles()
        {
            TestEnv.NewWorkDir("syncer-download");
            // A record file holds one line per record: the quoted id, a colon, then the record's
            // JSON. The existing local record must survive the merge.
            File.WriteAllLines("accidents_md", new[] { Line("'old':{'accidentID':'old','plateNumber':'111'}") });
            var db = FirestoreDb.Create("your-project-id");
            // The double quotes in this name show up in the record file as two single quotes.
            await db.Document($"users/{User}/Accidents/new1").SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "accidentID", "new1" }, { "customerName", "Sam \"the\" driver" }, { "lastUpdatedAt", FieldValue.ServerTimestamp },
            });
            await db.Document($"users/{User}/Appraisers/ap9").SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "appraiserID", "ap9" }, { "lastUpdatedAt", FieldValue.ServerTimestamp },
            });

            S.DataBase.Connect(User);
            Assert.True(await S.DataBase.TriggerSyncAsync());

            // The downloads are done when TriggerSyncAsync returns.
            string[] accidents = File.ReadAllLines("accidents_md");
            Assert.Contains(accidents, l => l.StartsWith("\"old\":"));
            Assert.Contains(accidents, l => l.StartsWith("\"new1\":") && l.Contains("Sam ''the'' driver"));
            Assert.Contains(File.ReadAllLines("adjusters_md"), l => l.StartsWith("\"ap9\":"));
            // A successful download stores its time under LAST_DOWNLOAD; NOT_FOUND is what
            // ReadSetting gives for a key that isn't set.
            Assert.NotEqual(S.SettingsKeys.NOT_FOUND, S.Settings.ReadSetting(S.SettingsKeys.LAST_DOWNLOAD));
        }

        [Fact]
        public async Task Download_QuotesAndBackslashesAreReadBackByTheNextDownload()
        {
            TestEnv.NewWorkDir("syncer-download-escape");
            var db = FirestoreDb.Create("your-project-id");
            // The quote and backslash in these values must survive a round trip through
            // accidents_md.
            await db.Document($"users/{User}/Accidents/a1").SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "accidentID", "a1" }, { "model", "Mazda \"3\"" }, { "address", "Herzl 12\\3" },
            });
            S.DataBase.Connect(User);
            Assert.True(await S.DataBase.TriggerSyncAsync());

            // The second sync must read back the a1 line written by the first sync and merge a2
            // beside it.
            await db.Document($"users/{User}/Accidents/a2").SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "accidentID", "a2" }, { "lastUpdatedAt", FieldValue.ServerTimestamp },
            });
            Assert.True(await S.DataBase.TriggerSyncAsync());

            string[] accidents = File.ReadAllLines("accidents_md");
            Assert.Contains(accidents, l => l.StartsWith("\"a2\":"));
            string a1 = accidents.Single(l => l.StartsWith("\"a1\":"));
            // The text after the "a1": prefix must parse as JSON and give the original strings
            // back, with their quote and backslash.
            var fields = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(a1.Substring("\"a1\":".Length));
            Assert.Equal("Mazda \"3\"", fields["model"]);
            Assert.Equal("Herzl 12\\3", fields["address"]);
        }

        [Fact]
        public async Task Download_FailureEndsTheSyncAsFailed()
        {
            TestEnv.NewWorkDir("syncer-download-fail");
            // A line as an earlier version wrote the value Herzl 12\3: it can't be read back.
            File.WriteAllLines("accidents_md", new[] { "\"old\":{\"accidentID\":\"old\",\"address\":\"Herzl 12\\3\"}" });
            await FirestoreDb.Create("your-project-id").Document($"users/{User}/Accidents/new2").SetAsync(new System.Collections.Generic.Dictionary<string, object>
            {
                { "accidentID", "new2" }, { "lastUpdatedAt", FieldValue.ServerTimestamp },
            });

            S.DataBase.Connect(User);
            // A download failure makes the whole sync return false, and the shared flag is cleared
            // so later syncs can start.
            Assert.False(await S.DataBase.TriggerSyncAsync());
            Assert.False((bool)typeof(S.DataBase).GetField("syncInProgress", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        [Fact]
        public async Task Upload_AccidentLineUpdatesARecordWithoutIsDeleted()
        {
            TestEnv.NewWorkDir("syncer-upload-no-isdeleted");
            var db = FirestoreDb.Create("your-project-id");
            // As the photo counter creates it: no isDeleted field.
            await db.Document($"users/{User}/Accidents/acc3").SetAsync(new System.Collections.Generic.Dictionary<string, object> { { "photosCount", 2 } });
            // The queue updates a document that already exists but has no isDeleted field.
            File.WriteAllLines("to_upload", new[] { Line("{'type':'accident_md','path':'Accidents/acc3','updates':{'accidentID':'acc3','plateNumber':'7654321'}}") });

            S.DataBase.Connect(User);
            Assert.True(await S.DataBase.TriggerSyncAsync());

            var accident = await db.Document($"users/{User}/Accidents/acc3").GetSnapshotAsync();
            Assert.Equal("7654321", accident.GetValue<string>("plateNumber"));
            // The upload sets isDeleted to false on such a document as well.
            Assert.False(accident.GetValue<bool>("isDeleted"));
            // The line is removed from the work-in-progress file once the update succeeds.
            Assert.Empty(File.ReadAllLines("to_upload_wip"));
        }

        [Fact]
        public void DownloadFile_AFailedDownloadLeavesNoFileThatPassesForDone()
        {
            TestEnv.NewWorkDir("syncer-download-file");
            S.DataBase.Connect(User);
            S.DataBase.InitDataBucket();
            string name = $"{User}/acc4/p4.jpg";
            // Not in the cloud yet.
            Assert.False(S.DataBase.DownloadFile(name, "dl"));

            // Once the object exists, the same call returns true and writes dl/p4.jpg, named after
            // the last segment of the object name.
            StorageClient.Create().UploadObject(Bucket, name, "image/jpeg", new MemoryStream(new byte[] { 4, 5, 6 }));
            Assert.True(S.DataBase.DownloadFile(name, "dl"));
            Assert.Equal(new byte[] { 4, 5, 6 }, File.ReadAllBytes(Path.Combine("dl", "p4.jpg")));
        }

        [Fact]
        public void TrayWindow_StartsHiddenOpensAndOnlyHidesOnClose()
        {
            TestEnv.NewWorkDir("syncer-tray");
            // The window loads its icon from the working directory.
            File.Copy(Path.Combine(TestEnv.RepoRoot, "Syncer", "pixCar.ico"), "pixCar.ico");
            using (var form = new S.Form1(User))
            {
                form.Show();
                // Processes messages for up to about a second so the window can hide itself after
                // Show.
                for (int i = 0; i < 20 && form.Visible; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.False(form.Visible);

                var menu = (ContextMenuStrip)typeof(S.Form1).GetField("contextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The tray menu has two entries; the first one shows the window.
                Assert.Equal(2, menu.Items.Count);
                menu.Items[0].PerformClick();
                Assert.True(form.Visible);

                // Closing only hides the window: it is not disposed and can be shown again from
                // the menu.
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);

                // The window started a sync of its user's queue: it ends with the download of the records.
                var inProgress = typeof(S.DataBase).GetField("syncInProgress", BindingFlags.NonPublic | BindingFlags.Static);
                // Waits up to 10 seconds, pumping messages, until the sync the window started has
                // written accidents_md and cleared the flag.
                for (int i = 0; i < 100 && (!File.Exists("accidents_md") || (bool)inProgress.GetValue(null)); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists("accidents_md"));
            }
        }

        [Theory]
        [InlineData(null, S.HebrewTextKeys.SEARCH_OPEN)]
        [InlineData("DONE", S.HebrewTextKeys.SEARCH_CLOSED)]
        [InlineData("open", S.HebrewTextKeys.SEARCH_OPEN)]
        public void HebrewStatusString_MapsOnlyDoneToClosed(string status, string expected)
        {
            // Only the exact string DONE maps to the closed text; null and any other value,
            // including "open", give the open text.
            Assert.Equal(expected, S.HebrewTextKeys.GetHebrewStatusString(status));
        }

        [Fact]
        public void ReadSetting_MissingKeyGivesNotFoundOrTheTempPath()
        {
            // Without returnDefault a missing key gives NOT_FOUND; with it, the key gives the
            // temporary accident directory path.
            Assert.Equal(S.SettingsKeys.NOT_FOUND, S.Settings.ReadSetting("no_such_key"));
            Assert.Equal(S.Paths.TEMP_ACCIDENT_DIR_PATH, S.Settings.ReadSetting("no_such_key", returnDefault: true));
        }
    }
}
