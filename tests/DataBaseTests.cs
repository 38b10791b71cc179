/*
 * Tests check the local store and its cloud sync: records written locally are found again, queued
 * lines and files reach the Firestore and Storage stubs, changes made in the cloud come back down,
 * and deleted records are hidden. Each test starts from NewUser, which makes a fresh working
 * folder and saves a signed-in garage user. CloudDoc reads a document straight from Firestore so
 * that uploads can be checked without DataBase. The extern alias lets the Syncer program's types,
 * which reuse names such as DataBase, be reached as SyncerApp::.
 */
extern alias SyncerApp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Cloud.Firestore;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The expected values in these tests hold only after TriggerSyncAsync has returned true, since
    /// uploads happen inside the sync.
    /// </summary>
    public class DataBaseTests
    {
        /// <summary>A fresh working folder with a signed-in user of its own; returns the user id.</summary>
        private static string NewUser(string name, string uid = null)
        {
            TestEnv.NewWorkDir(name);
            // Unless a caller passes an id, each test gets a random "u" plus eight hex digits,
            // which keeps cloud paths apart between tests.
            uid = uid ?? "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Settings.SaveUserData(new UserData
            {
                UserID = uid,
                usersDict = new Dictionary<string, Dictionary<string, object>>
                {
                    [uid] = new Dictionary<string, object> { ["name"] = "Garage", ["user_type"] = UserType.garage }
                }
            }, true);
            return uid;
        }

        private static DocumentSnapshot CloudDoc(string path) => FirestoreDb.Create("your-project-id").Document(path).GetSnapshotAsync().Result;

        /// <summary>
        /// The record fields a test accident needs. Only the plate changes between calls.
        /// </summary>
        private static Dictionary<string, object> Accident(string plate) => new Dictionary<string, object>
        {
            ["plateNumber"] = plate, ["customerName"] = "Dana Levi", ["ticketNum"] = "TK-1001", ["agentName"] = "Agent Smith",
            ["insuranceCompany"] = "Menora", ["carManufacturer"] = "Mazda", ["uniqueID"] = "U-55", ["accidentStatus"] = "open", ["isDeleted"] = false
        };

        [Fact]
        public void AccidentWrittenLocally_IsFound_AndSyncReachesFirestore()
        {
            string uid = NewUser("db_accident");
            DataBase.updateAccidentLocally("acc1", Accident("12-345-67"));

            // With showDeleted false and status "all", the one accident written is the one listed.
            Assert.Equal("acc1", DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Single().Id);
            // The plate search matches part of the plate, so "345" finds this accident.
            Assert.Equal("Dana Levi", DataBase.GetAccidentsMDFromDiskByPalteNumber("345").Single().ClientName);

            Assert.True(DataBase.TriggerSyncAsync().Result);
            var doc = CloudDoc($"users/{uid}/Accidents/acc1");
            Assert.Equal("12-345-67", doc.GetValue<string>("plateNumber"));
            Assert.False(doc.GetValue<bool>("isDeleted"));
            // After a successful sync the user's work-in-progress queue file is left empty.
            Assert.Equal(0, new FileInfo(Path.Combine(uid, "to_upload_wip")).Length);
        }

        [Fact]
        public void QueuedPhoto_ReachesStorage_AndDownloadsIntoAnotherFolder()
        {
            NewUser("db_photo");
            Directory.CreateDirectory(Path.Combine("photos", "acc1"));
            File.WriteAllBytes(Path.Combine("photos", "acc1", "p1.jpg"), new byte[] { 1, 2, 3, 4 });
            DataBase.AddPhoto2ToUploadFile("acc1", "p1.jpg");
            Assert.True(DataBase.TriggerSyncAsync().Result);

            var photo = DataBase.GetListCouldFiles("acc1").Single();
            // Storage metadata holds the deleted flag as the string "false".
            Assert.Equal("false", photo.Metadata["isDeletedPhoto"]);
            // The download writes the file into the given folder under its own name.
            Assert.True(DataBase.DownloadFile(photo.Name, "elsewhere", true));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine("elsewhere", "p1.jpg")));
            // A second download of the same file into the same folder returns false.
            Assert.False(DataBase.DownloadFile(photo.Name, "elsewhere", true));
        }

        [Fact]
        public void RecordChangedInFirestore_ComesDownIntoLocalFile()
        {
            string uid = NewUser("db_download");
            var doc = FirestoreDb.Create("your-project-id").Document($"users/{uid}/Accidents/acc9");
            doc.SetAsync(new Dictionary<string, object> { ["plateNumber"] = "11-111-11", ["customerName"] = "Old", ["lastUpdatedAt"] = FieldValue.ServerTimestamp }).Wait();
            Assert.True(DataBase.TriggerSyncAsync().Result);
            Assert.Equal("Old", DataBase.GetAccidentsMDFromDiskByPalteNumber("11-111-11").Single().ClientName);

            // The pause of just over a second puts the next server timestamp in a later second
            // than the first, so the change is newer than the record already stored.
            System.Threading.Thread.Sleep(1100);
            doc.SetAsync(new Dictionary<string, object> { ["customerName"] = "New \"quoted\"", ["lastUpdatedAt"] = FieldValue.ServerTimestamp }, SetOptions.MergeAll).Wait();
            Assert.True(DataBase.TriggerSyncAsync().Result);
            // Double quotes in a cloud value are stored locally as two single quotes, so New
            // "quoted" comes back as New ''quoted''.
            Assert.Equal("New ''quoted''", DataBase.GetAccidentsMDFromDiskByPalteNumber("11-111-11").Single().ClientName);
        }

        [Fact]
        public void QueuedAccidentLine_IsAcceptedBySyncer()
        {
            // Syncer keeps the user of its first Connect for the whole process.
            string uid = NewUser("db_syncer", SyncerTests.User);
            DataBase.updateAccidentLocally("acc5", Accident("55-555-55"));
            // The queue file is copied to the working folder root, where the Syncer is expected to
            // read it.
            File.Copy(Path.Combine(uid, "to_upload"), "to_upload");

            // Syncer keeps the user of its first Connect, so this test uses the shared
            // SyncerTests.User.
            Assert.True(SyncerApp::Syncer.DataBase.Connect(uid));
            Assert.True(SyncerApp::Syncer.DataBase.TriggerSyncAsync().Result);
            Assert.Equal("Dana Levi", CloudDoc($"users/{uid}/Accidents/acc5").GetValue<string>("customerName"));
            // Syncer empties its own work-in-progress file after uploading, just as DataBase does.
            Assert.Equal(0, new FileInfo("to_upload_wip").Length);
        }

        [Fact]
        public void DeletedRecords_AreHidden_UnlessShowDeleted()
        {
            NewUser("db_deleted");
            DataBase.updateAccidentLocally("acc1", Accident("12-345-67"));
            DataBase.updateAccidentLocally("acc2", Accident("12-345-68"));
            // The deleted flag is set on the record found by plate, so only the second accident is
            // hidden.
            DataBase.MarkAccidentAsDeleted(DataBase.GetAccidentsMDFromDiskByPalteNumber("12-345-68").Single());
            DataBase.updateMesiraLocally("m1", new Dictionary<string, object> { ["plateNumber"] = "12-345-67" });
            DataBase.updateMesiraLocally("m2", new Dictionary<string, object> { ["plateNumber"] = "12-345-67", ["isReturned"] = true });
            DataBase.MarkMesiraAsDeleted(DataBase.GetMesirotFromDisk().First(m => m.id == "m1"));

            Assert.Equal(new[] { "acc1" }, DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Select(a => a.Id));
            Assert.Equal(2, DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, true).Count);
            Assert.Equal(2, DataBase.GetAccidentsMDFromDiskByPalteNumber("12-345", true).Count);
            // Under "all" the deleted handover m1 is hidden, and only m2 matches the partial
            // plate.
            Assert.Equal(new[] { "m2" }, DataBase.GetMesiraMDFromDiskByPlateNumber("345", "all").Select(m => m.id));
            // m1 is open but deleted and m2 is returned, so the open list is empty.
            Assert.Empty(DataBase.GetMesirotFromDisk("open"));
        }

        [Fact]
        public void QueueLineKinds_ReachTheirCloudPlaces()
        {
            string uid = NewUser("db_kinds");
            // Each path is a record id, a slash and a file name. The file is written under docs
            // with its path as its content.
            foreach (var file in new[] { "car1/licence.pdf", "m1/contract.pdf", "acc1/report.pdf" })
            {
                Directory.CreateDirectory(Path.Combine("docs", Path.GetDirectoryName(file)));
                File.WriteAllText(Path.Combine("docs", file), file);
            }
            DataBase.updateReplacementCarLocally("car1", new Dictionary<string, object> { ["plateNumber"] = "1234567", ["isAvailable"] = true });
            DataBase.updateMesiraLocally("m1", new Dictionary<string, object> { ["carID"] = "car1", ["customerName"] = "Ron" });
            DataBase.updateAdjusterLocally("appraiser_1", new Dictionary<string, dynamic> { ["appraiserName"] = "Avi" });
            DataBase.AddReplacementCarDoc2ToUploadFile("car1", "licence.pdf");
            DataBase.AddMesiraDoc2ToUploadFile("m1", "contract.pdf");
            DataBase.AddDoc2ToUploadFile("acc1", "report.pdf");
            // The counter is raised by -2. Starting from no field, the cloud value ends at -2.
            DataBase.IncPhotoCounter2ToUploadFile("acc1", -2);
            Assert.True(DataBase.TriggerSyncAsync().Result);
            // The document is marked deleted after its first upload, and the second sync carries
            // the flag to Storage.
            DataBase.MarkDocAsDeleted("acc1", "report.pdf");
            Assert.True(DataBase.TriggerSyncAsync().Result);

            Assert.True(CloudDoc($"users/{uid}/Cars/car1").GetValue<bool>("isAvailable"));
            Assert.Equal("Ron", CloudDoc($"users/{uid}/Mesirot/m1").GetValue<string>("customerName"));
            Assert.Equal("Avi", CloudDoc($"users/{uid}/Appraisers/appraiser_1").GetValue<string>("appraiserName"));
            Assert.Equal(-2, CloudDoc($"users/{uid}/Accidents/acc1").GetValue<long>("photosCount"));
            // Car documents live under ReplacementCars/{car}/Docs. The lookup finds them with
            // "docs" even though the stored folder is "Docs".
            Assert.Equal($"{uid}/ReplacementCars/car1/Docs/licence.pdf", DataBase.GetListCouldFiles("ReplacementCars/car1", "docs").Single().Name);
            Assert.Equal($"{uid}/Mesirot/m1/Docs/contract.pdf", DataBase.GetListCouldFiles("Mesirot/m1", "Docs").Single().Name);
            var accidentDoc = DataBase.GetListCouldFiles("acc1", Paths.DOCS_DIR_NAME).Single();
            Assert.Equal("true", accidentDoc.Metadata["isDeletedDoc"]);
            // A document marked deleted is not downloaded, so the call returns false.
            Assert.False(DataBase.DownloadFile(accidentDoc.Name, "elsewhere", true, pullFromDocs: true));
        }

        [Fact]
        public void SentAndCopiedFileNames_AreKeptPerAddressAndTarget()
        {
            NewUser("db_sent");
            // SendMail's mailTo: the recipient, ";" and the static mail (empty when none is set).
            DataBase.UpdateFirestoreMailSentMDAsync("acc1", "a@x.com;", new List<string> { "1.jpg", "2.jpg" }).Wait();
            DataBase.UpdateFirestoreMailSentMDAsync("acc1", "a@x.com;s@x.com", new List<string> { "2.jpg", "3.jpg" }).Wait();
            DataBase.UpdateFirestoreCopiedFilesMDAsync("acc1", "Temp", new List<string> { "9.jpg" }).Wait();
            DataBase.updateLastSentPhotosAsync("acc1", "appraiser_1", 3).Wait();

            // Sends are merged per address without repeats: the first recipient got 1 and 2, then
            // 2 and 3, which gives 1, 2, 3.
            Assert.Equal(new[] { "1.jpg", "2.jpg", "3.jpg" }, DataBase.GetSentFilesNames("acc1", "a@x.com").Result);
            // The static address was only in the second send, so it has only that send's files.
            Assert.Equal(new[] { "2.jpg", "3.jpg" }, DataBase.GetSentFilesNames("acc1", "s@x.com").Result);
            Assert.Empty(DataBase.GetSentFilesNames("acc1", "b@x.com").Result);
            Assert.Equal(new[] { "9.jpg" }, DataBase.GetCopiedFilesNames("acc1", "Temp").Result);
            // GetLastSent is non-empty only for the appraiser that updateLastSentPhotosAsync was
            // called for, and empty for any other.
            Assert.NotEqual("", DataBase.GetLastSent("acc1", "appraiser_1").Result);
            Assert.Equal("", DataBase.GetLastSent("acc1", "appraiser_2").Result);
        }

        [Fact]
        public void SyncWithoutConnection_ReturnsFalse_AndKeepsTheQueue()
        {
            string uid = NewUser("db_offline");
            DataBase.updateAccidentLocally("acc1", Accident("12-345-67"));
            // The internet check reads "internet_check_host" from this AppDomain's config file (tests/App.config).
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string original = File.ReadAllText(config);
            // Swapping the loopback address for an unresolvable host makes the internet check
            // fail.
            File.WriteAllText(config, original.Replace("127.0.0.1", "no-such-host.invalid"));
            try
            {
                Assert.False(DataBase.TriggerSyncAsync().Result);
            }
            finally
            {
                // The original config is written back in finally, so later tests see it even if
                // the assertion fails.
                File.WriteAllText(config, original);
            }
            // A failed sync leaves the single queued line in place for the next try.
            Assert.Single(File.ReadAllLines(Path.Combine(uid, "to_upload")));
            Assert.False(CloudDoc($"users/{uid}/Accidents/acc1").Exists);
        }
    }
}
