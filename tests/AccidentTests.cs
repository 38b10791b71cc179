/*
 * Tests the accident workflows of the program's forms end to end with xUnit. Each test calls
 * NewUser for a fresh working folder and user, seeds accidents, appraisers, photos or cloud
 * objects, and then calls the forms' private handlers by reflection through Call and Field instead
 * of clicking. Pump runs the Windows message loop until a condition holds, so async handlers and
 * background pulls can finish on the test thread. Answering answers the modal dialogs those
 * handlers open and keeps the message-box texts for assertions. Sync drives the upload queue to
 * empty, after which CloudDoc, CloudPhoto and storage listings show what reached Firestore and
 * Cloud Storage, and Done waits for pulls and sync to stop before disposing a form, so no work
 * spills into the next test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Google.Cloud.Firestore;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The accident file: search form, details form, appraisers and the new-accident form, driven
    /// through their own handlers with the program's dialogs answered as a user would.
    /// </summary>
    public class AccidentTests
    {
        /// <summary>
        /// Id of this test's signed-in user: "u" followed by the first 8 of a GUID's 32 hex digits.
        /// CloudDoc, CloudVideo and the storage paths are built under it. ExportPdf and PrintPhotos
        /// name their photos after it, so a file found by that name belongs to the running test.
        /// </summary>
        private string uid;

        /// <summary>A fresh working folder with a signed-in user of the given type.</summary>
        private void NewUser(string name, UserType type)
        {
            TestEnv.NewWorkDir(name);
            uid = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The record is saved before Translator.Init, with a usersDict entry keyed by uid.
            // UseDirectMail later writes into settings.usersDict[uid], so that entry must exist.
            // The tests expect this record's name wherever the program records who created
            // something.
            Settings.SaveUserData(new UserData
            {
                UserID = uid,
                LanguageKey = "En",
                usersDict = new Dictionary<string, Dictionary<string, object>>
                {
                    [uid] = new Dictionary<string, object> { ["name"] = "Dana Levi", ["user_type"] = type }
                }
            }, true);
            Translator.Init();
        }

        /// <summary>
        /// Midnight three days before today, used as the date of every seeded accident. The refusal
        /// theory shifts it by whole days and adds 15 hours, so a new accident at 15:00 of this
        /// same day has to count as the same day.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today.AddDays(-3);

        private static void AddAccident(string id, string plate, string name, string status = "open")
        {
            // Every text field is derived from plate and name, so a search can target one
            // accident. For example, plate 2222222 and name Rina give ticket T-2222222, agent
            // "Agent Rina", insurer "Ins Rina", car "Car Rina" and unique id U-2222222. Both dates
            // are written with a literal T between date and time.
            DataBase.updateAccidentLocally(id, new Dictionary<string, object>
            {
                ["plateNumber"] = plate, ["customerName"] = name, ["ticketNum"] = "T-" + plate, ["agentName"] = "Agent " + name,
                ["insuranceCompany"] = "Ins " + name, ["carManufacturer"] = "Car " + name, ["uniqueID"] = "U-" + plate,
                ["accidentStatus"] = status, ["accidentDate"] = Day.ToString("yyyy-MM-ddTHH:mm:ss.fff"), ["checkDate"] = Day.ToString("yyyy-MM-ddTHH:mm:ss.fff"), ["createdByName"] = "Dana Levi", ["isDeleted"] = false
            });
        }

        /// <summary>
        /// Reads a field of the object's runtime type by exact name, public or not. A wrong name
        /// makes GetField return null, so the call fails with a NullReferenceException. A private
        /// field declared in a base class is not found.
        /// </summary>
        private static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Invokes the first non-public instance method that has this name and this many
        /// parameters, the way the form's own events would call a private handler; public methods
        /// are not searched. Arguments go through as given, so (null, null) fills sender and event
        /// args. An exception inside the handler comes out wrapped in a TargetInvocationException.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>
        /// Runs the message loop by hand while the test thread waits: DoEvents lets timers,
        /// BeginInvoke callbacks and the continuations of the program's async handlers run on this
        /// thread between 20 ms sleeps. done is checked once more after the loop, so a condition
        /// still false after 20 seconds fails the test with "timed out" instead of hanging. An
        /// exception thrown by done itself ends the wait at once.
        /// </summary>
        private static void Pump(Func<bool> done, int timeoutMs = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Runs act while every dialog it opens is answered: message boxes with answer (their
        /// texts are returned), other dialogs by handle.
        /// </summary>
        private static List<string> Answering(DialogResult answer, Action act, Action<Form> handle = null)
        {
            // Texts of the program's message boxes, in the order they were first seen; tests
            // assert on the whole sequence.
            var texts = new List<string>();
            // Each modal form already seen, with the time since it was first seen, so that each
            // form is answered only once.
            var handled = new Dictionary<Form, Stopwatch>();
            // A Windows Forms timer ticks on the UI thread and only while messages are being
            // processed. act does that whenever it opens a modal dialog, because ShowDialog runs
            // its own loop, or when it pumps. A tick every 100 ms then looks for new modal forms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied to a list first, because answering or closing a form inside
                // the loop changes the collection being enumerated. Non-modal forms, such as the
                // popups made in the tender test, are skipped.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (handled.ContainsKey(f))
                    {
                        // A dialog left unanswered fails the test instead of hanging it.
                        if (handled[f].ElapsedMilliseconds > 15000) f.Close();
                        continue;
                    }
                    handled[f] = Stopwatch.StartNew();
                    // The program's own message box form is recognised by its private msgbox_text
                    // field, and its text is recorded before the box is answered.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(f));
                        // Setting DialogResult on a modal form closes it, and ShowDialog returns
                        // this answer to the code that opened it.
                        f.DialogResult = answer;
                    }
                    else if (handle != null)
                    {
                        // handle is posted with BeginInvoke instead of running inside the tick, so
                        // the tick finishes its scan before handle runs. handle, which may pump or
                        // open dialogs of its own, therefore never runs inside a tick. If handle
                        // throws, the dialog is closed so that its ShowDialog returns.
                        f.BeginInvoke((Action)(() => { try { handle(f); } catch { f.Close(); } }));
                    }
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when act throws, so it answers no dialogs of
            // a later test.
            try { act(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Reads a Firestore document under this user's path, such as
        /// users/&lt;uid&gt;/Accidents/a1, blocking until the result arrives.
        /// </summary>
        private DocumentSnapshot CloudDoc(string path) =>
            FirestoreDb.Create("your-project-id").Document($"users/{uid}/{path}").GetSnapshotAsync().Result;

        /// <summary>Syncs until the upload queue (and the one a running sync holds) is empty.</summary>
        private static void Sync() => Pump(() => DataBase.TriggerSyncAsync().Result
            && new[] { "to_upload", "to_upload_wip" }.All(f => new FileInfo(Path.Combine(DataBase.GetUserID(), f)).Length == 0));

        /// <summary>Puts a one-second clip.mp4 of the accident in the cloud as two chunks named by part number, each carrying the video's name.</summary>
        private byte[] CloudVideo(string accidentId)
        {
            // ffmpeg must be on the PATH. It renders a one-second 160x120 blue clip into the
            // current folder, and the test waits for the process to exit so the file is complete
            // before it is read.
            Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i color=c=blue:s=160x120:d=1 -pix_fmt yuv420p clip.mp4") { UseShellExecute = false }).WaitForExit();
            byte[] video = File.ReadAllBytes("clip.mp4");
            var storage = Google.Cloud.Storage.V1.StorageClient.Create();
            for (int part = 1; part <= 2; part++)
            {
                // The bytes are split at Length / 2. For a 1001-byte clip, part 1 holds bytes 0 to
                // 499 and part 2 holds bytes 500 to 1000, so joining parts 1 and 2 in order gives
                // back the returned array.
                int from = part == 1 ? 0 : video.Length / 2, to = part == 1 ? video.Length / 2 : video.Length;
                var chunk = storage.UploadObject("your-project-id.appspot.com", $"{uid}/{accidentId}/Videos/{part}", null, new MemoryStream(video, from, to - from));
                // The metadata is set by a second call after the upload, because UploadObject is
                // given none. Both chunks carry videoName clip.mp4, the name the tests expect for
                // the joined file in videos/<accident>.
                chunk.Metadata = new Dictionary<string, string> { ["videoName"] = "clip.mp4", ["isDeletedVideo"] = "false" };
                storage.UpdateObject(chunk);
            }
            return video;
        }

        private static LocateAccidentForm SearchForm(UiType uiType)
        {
            // Opens in search mode with no file list. Show raises Load, and DoEvents then handles
            // pending messages before the test sets any field.
            var form = new LocateAccidentForm(General.Operation.Search, null, uiType);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static List<string> Rows(LocateAccidentForm form, int column)
        {
            // Column 3 holds the plate number in the search tests. Each cell is turned into a
            // string, with an empty string for a null value, so a row compares equal to plain
            // text.
            var grid = (DataGridView)Field(form, "dataGridViewAccResults");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells[column].Value).ToList();
        }

        /// <summary>
        /// Waits for the form's cloud pulls and any running sync to end, then disposes it, so no
        /// background work of this test reaches the next test's folder.
        /// </summary>
        private static void Done(Form form)
        {
            var details = form as AccidentsDetailsForm;
            // DataBase keeps a private static syncInProgress flag. It is read by reflection on
            // each turn of the wait, together with the three pull flags of a details form; any
            // other kind of form waits only for the sync.
            var syncing = typeof(DataBase).GetField("syncInProgress", BindingFlags.Static | BindingFlags.NonPublic);
            Pump(() => (details == null || !new[] { "photosPullingInProgress", "docsPullingInProgress", "videosPullingInProgress" }.Any(f => (bool)Field(details, f)))
                && !(bool)syncing.GetValue(null));
            // The details form leaves its tray icon to the mail sent in the background; the test lets it go while the
            // display is open, not in the finalizer at the test domain's unload, which can no longer close a balloon.
            if (details != null) ((NotifyIcon)Field(details, "notifyIcon")).Dispose();
            form.Dispose();
        }

        // ---- jobs ----

        [Fact]
        public void Search_ByEachField_AndViewAllWithStatusFilter()
        {
            NewUser("acc_search", UserType.garage);
            // a1 is open and a2 is done, so the status filter below can tell them apart.
            AddAccident("a1", "1111111", "Moshe");
            AddAccident("a2", "2222222", "Rina", "done");
            var form = SearchForm(UiType.garage);
            var fields = new[] { "textBoxTicketNum", "textBoxCarNumber", "textBoxAgentName", "textBoxInsCompany", "textBoxCarName", "textBoxClientName", "textBoxUniqueID" };
            // Each value is a part, or a lower-case form, of what AddAccident stored for a2
            // (T-2222222, plate 2222222, "Agent Rina" and so on) and matches nothing of a1. Every
            // search must therefore match a piece of a field regardless of case and find only a2.
            var values = new[] { "T-2222", "2222", "agent rina", "ins rina", "car rina", "rina", "u-2222" };
            for (int i = 0; i < fields.Length; i++)
            {
                // All fields are cleared before one is set, so each round searches by that one
                // field alone.
                foreach (var f in fields) ((TextBox)Field(form, f)).Text = "";
                ((TextBox)Field(form, fields[i])).Text = values[i];
                Call(form, "SearchItem");
                // The grid is checked by pumping, because it may be filled after SearchItem
                // returns.
                Pump(() => Rows(form, 3).SequenceEqual(new[] { "2222222" }));
            }

            ((ComboBox)Field(form, "comboBoxStatus")).SelectedIndex = 1;
            // Index 1 of the status list must show only the open accident a1, and index 0 must
            // show both accidents.
            Call(form, "buttonViewAll_Click", null, null);
            Pump(() => Rows(form, 3).SequenceEqual(new[] { "1111111" }));
            ((ComboBox)Field(form, "comboBoxStatus")).SelectedIndex = 0;
            Call(form, "buttonViewAll_Click", null, null);
            Pump(() => Rows(form, 3).Count == 2);
            Done(form);
        }

        [Fact]
        public void NewAccident_FromSearchForm_IsStoredAndReachesFirestore()
        {
            NewUser("acc_new", UserType.garage);
            var form = SearchForm(UiType.garage);
            // handle fills in and saves the new-accident dialog that the button opens, and every
            // message box along the way is answered Yes.
            var texts = Answering(DialogResult.Yes, () => Call(form, "buttonNewAccident_Click", null, null), dialog =>
            {
                ((TextBox)Field(dialog, "textBoxPlateNum")).Text = "3333333";
                ((TextBox)Field(dialog, "textBoxCustomerName")).Text = "Avi";
                Call(dialog, "buttonSave_Click", null, null);
            });
            // The confirmation question comes first and the "added" notice second, with no other
            // message box in between.
            Assert.Equal(new[] { Messages.ADDING_CONFIRMATION_MESSAGE, Messages.NEW_ACCIDENT_ADDED }, texts);

            var added = DataBase.GetAccidentsMDFromDiskByPalteNumber("3333333").Single();
            // A new accident's id begins with its plate and an underscore. Its creator is the
            // signed-in user's name from NewUser, and its status starts as open.
            Assert.StartsWith("3333333_", added.Id);
            Assert.Equal("Dana Levi", added.CreatedByName);
            Assert.Equal("open", added.Status);
            // Sync pumps until a sync reports true and both to_upload and to_upload_wip in the
            // user's folder are empty. FileInfo.Length throws for a missing file, so both files
            // must exist for the wait to end.
            Sync();
            Assert.Equal("Avi", CloudDoc("Accidents/" + added.Id).GetValue<string>("customerName"));
            Done(form);
        }

        [Fact]
        public void OpenAccident_ShowsItsDetails_AndAVideoThumbnail()
        {
            NewUser("acc_open", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            // The video exists only in the cloud, as two chunks, so opening the accident must
            // download it and join the chunks.
            byte[] video = CloudVideo("a1");

            var accident = DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Single();
            var form = new AccidentsDetailsForm(accident.GetAccidentDict(), UiType.garage);
            form.Show();
            var list = (ListView)Field(form, "listViewThumbnails");
            // The fields and files are checked only after the video's single thumbnail has
            // appeared.
            Pump(() => list.Items.Count == 1 && list.LargeImageList.Images.Count == 1);
            Assert.Equal("1111111", ((TextBox)Field(form, "textBoxPlateNum")).Text);
            Assert.Equal("Moshe", ((TextBox)Field(form, "textBoxCustomerName")).Text);
            Assert.EndsWith("clip.mp4", ((List<string>)Field(form, "fileNames")).Single());
            // The one file in videos/a1 must equal the original bytes, which holds only if part 1
            // was written before part 2.
            Assert.Equal(video, File.ReadAllBytes(Directory.GetFiles(Path.Combine("videos", "a1")).Single()));
            Done(form);
        }

        [Fact]
        public void EditAndSave_ThenChangeStatus_ReachFirestore()
        {
            NewUser("acc_edit", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            var form = new AccidentsDetailsForm(DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Single().GetAccidentDict(), UiType.garage);
            form.Show();
            Application.DoEvents();

            // After editButton_Click, the name is given double quotes and the notes a CRLF line
            // break, to check how each is stored.
            Call(form, "editButton_Click", null, null);
            ((TextBox)Field(form, "textBoxCustomerName")).Text = "Moshe \"Big\" Cohen";
            ((TextBox)Field(form, "textBoxNotes")).Text = "line1\r\nline2";
            Call(form, "buttonSave_Click", null, null);
            // A finished save hides the save button.
            Assert.False(((Button)Field(form, "buttonSave")).Visible);

            // Clicking the status label asks whether to switch the accident's progress. Yes makes
            // it done, so it becomes the single accident under the "done" filter.
            Answering(DialogResult.Yes, () => Call(form, "labelSwitchProgress_Click", null, null));
            var stored = DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "done", null, false).Single();
            // Locally, the notes keep their CRLF break unchanged.
            Assert.Equal("line1\r\nline2", stored.GetAccidentDict()[TextKeys.NOTES]);
            Sync();
            var doc = CloudDoc("Accidents/a1");
            // In Firestore, each double quote of the name is stored as two single quotes: Moshe
            // "Big" Cohen becomes Moshe ''Big'' Cohen.
            Assert.Equal("Moshe ''Big'' Cohen", doc.GetValue<string>("customerName"));
            Assert.Equal("done", doc.GetValue<string>("accidentStatus"));
            Done(form);
        }

        [Fact]
        public void Appraiser_AddedAndEdited_IsChosenForTheAccident()
        {
            NewUser("acc_appraiser", UserType.garage);
            // The chooser starts with this user's stored appraisers. The Single() call further
            // down shows there are none besides the one added here.
            var adjusters = DataBase.GetAdjustersFromDisk();
            var chooser = new AdjusterDetailsForm(adjusters);
            chooser.Show();
            Application.DoEvents();
            // OK answers any message box. The add dialog gets a name and a mail only, and is
            // saved.
            Answering(DialogResult.OK, () => Call(chooser, "buttonAddAdjuster_Click", null, null), dialog =>
            {
                ((TextBox)Field(dialog, "textBoxAdjusterName")).Text = "Yoav Shamai";
                ((TextBox)Field(dialog, "textBoxAdjusterMail")).Text = "yoav@example.com";
                Call(dialog, "buttonSave_Click", null, null);
            });
            var grid = (DataGridView)Field(chooser, "dataGridViewAdjusters");
            Assert.Equal("Yoav Shamai", grid.Rows[0].Cells[0].Value);

            // The row is selected by code before each button, because the edit and OK handlers
            // work on the selected row.
            grid.Rows[0].Selected = true;
            Answering(DialogResult.OK, () => Call(chooser, "buttonEdit_Click", null, null), dialog =>
            {
                ((TextBox)Field(dialog, "textBoxAdjusterPhone")).Text = "0501112222";
                Call(dialog, "buttonSave_Click", null, null);
            });
            grid.Rows[0].Selected = true;
            Call(chooser, "buttonOK_Click", null, null);
            // The chosen appraiser already carries the phone number set by the edit.
            Assert.Equal("0501112222", chooser.selectedAdjuster.PhoneNumber);

            var stored = DataBase.GetAdjustersFromDisk().Single();
            // Exactly one appraiser is stored, so the edit updated it instead of adding another.
            // Its id begins with appraiser_.
            Assert.StartsWith("appraiser_", stored.ID);
            Assert.Equal("0501112222", stored.PhoneNumber);
            Sync();
            // The mail typed into the add dialog reaches the appraiser's Firestore document after
            // Sync.
            Assert.Equal("yoav@example.com", CloudDoc("Appraisers/" + stored.ID).GetValue<string>("appraiserMail"));
            Done(chooser);
        }

        [Fact]
        public void Appraisers_SortedByAHeader_TheHighlightedRowIsTheOneEditedAndChosen()
        {
            NewUser("acc_appraiser_sort", UserType.garage);
            var chooser = new AdjusterDetailsForm(new List<Adjuster>
            {
                new Adjuster { ID = "appraiser_1", Name = "Avi", EMail = "avi@b.co", PhoneNumber = "", CreatedAt = "" },
                new Adjuster { ID = "appraiser_2", Name = "Zohar", EMail = "zohar@b.co", PhoneNumber = "", CreatedAt = "" }
            });
            chooser.Show();
            Application.DoEvents();
            var grid = (DataGridView)Field(chooser, "dataGridViewAdjusters");
            string edited = null;
            // Sorting the first column in descending order puts Zohar in row 0, while Avi is still
            // first in the list the form was given. The edit dialog must therefore follow the
            // highlighted row, not the list position.
            grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            grid.Rows[0].Selected = true;
            Answering(DialogResult.OK, () => Call(chooser, "buttonEdit_Click", null, null), dialog =>
            {
                edited = ((TextBox)Field(dialog, "textBoxAdjusterName")).Text;
                // The dialog is only read and then closed, so nothing is saved.
                dialog.Close();
            });
            Assert.Equal("Zohar", edited);

            // The grid is sorted again before choosing, so row 0 is Zohar whatever the edit did to
            // the grid's order.
            grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            grid.Rows[0].Selected = true;
            Call(chooser, "buttonOK_Click", null, null);
            Assert.Equal("Zohar", chooser.selectedAdjuster.Name);
        }

        private static AccidentsDetailsForm OpenDetails(string id)
        {
            // Single throws unless exactly one stored accident has this id.
            var accident = DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Single(a => a.Id == id);
            var form = new AccidentsDetailsForm(accident.GetAccidentDict(), UiType.garage);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Drops a new photo on the thumbnails, as a user drags one in from a folder.</summary>
        private static string DropPhoto(AccidentsDetailsForm form, string name)
        {
            string photo = Path.GetFullPath(name);
            // A blank 64x48 JPEG is written into the current folder; its full path is what a drop
            // from a folder carries.
            using (var bitmap = new System.Drawing.Bitmap(64, 48)) bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            // The drop's data holds the FileDrop format with one path. The allowed and chosen
            // effect is Copy, no keys are pressed, and the position is 0,0.
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { photo }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            Answering(DialogResult.OK, () => Call(form, "listViewThumbnails_DragDrop", null, drop));
            var list = (ListView)Field(form, "listViewThumbnails");
            // The wait ends once the name is among the form's real names and the list shows as
            // many items as there are names, so the thumbnail has been added as well.
            Pump(() => ((List<string>)Field(form, "photosRealNames")).Contains(name) && list.Items.Count == ((List<string>)Field(form, "photosRealNames")).Count);
            // The returned path is the dropped source file, not the copy made under
            // photos/<accident>.
            return photo;
        }

        /// <summary>
        /// Finds the single storage object of the accident whose name ends with /name; no such
        /// object, or two of them, fails the test.
        /// </summary>
        private Google.Apis.Storage.v1.Data.Object CloudPhoto(string accidentId, string name) =>
            DataBase.GetListCouldFiles(accidentId).Single(o => o.Name.EndsWith("/" + name));

        [Fact]
        public void ImportPhoto_ShowsItsThumbnail_AndReachesStorage()
        {
            NewUser("acc_import", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            var form = OpenDetails("a1");
            DropPhoto(form, "p1.jpg");
            // The dropped photo is copied into photos/a1 under its own name.
            Assert.True(File.Exists(Path.Combine("photos", "a1", "p1.jpg")));
            Sync();
            // Metadata values are strings, so the flag is compared with "false", not with a bool.
            Assert.Equal("false", CloudPhoto("a1", "p1.jpg").Metadata["isDeletedPhoto"]);
            Done(form);
        }

        [Fact]
        public void DeletePhoto_WithTheDeleteKey_IsMarkedDeletedInStorage()
        {
            NewUser("acc_delete", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            var form = OpenDetails("a1");
            DropPhoto(form, "p1.jpg");
            Sync();
            var list = (ListView)Field(form, "listViewThumbnails");
            list.Items[0].Selected = true;
            // The KeyDown handler gets the list as sender and Delete as the key, and Yes answers
            // the question asked before deleting.
            Answering(DialogResult.Yes, () => Call(form, "listViewThumbnails_KeyDown", list, new KeyEventArgs(Keys.Delete)));
            Assert.False(File.Exists(Path.Combine("photos", "a1", "p1.jpg")));
            Sync();
            // Deleting removes the local file but keeps the object in storage, with isDeletedPhoto
            // turned to "true".
            Assert.Equal("true", CloudPhoto("a1", "p1.jpg").Metadata["isDeletedPhoto"]);
            Done(form);
        }

        [Fact]
        public void CopyToTempFolder_CopiesAllPhotos_AndMarksThemCopied()
        {
            NewUser("acc_copy", UserType.garage);
            var settings = Settings.LoadUserData();
            // The temp folder is a full path containing a space, under the test's working folder.
            // It is created by the copy, not by the test.
            settings.TempDirPath = Path.GetFullPath("temp photos");
            Settings.SaveUserData(settings, true);
            AddAccident("a1", "1111111", "Moshe");
            var form = OpenDetails("a1");
            DropPhoto(form, "p1.jpg");
            // Nothing selected: the dialog asks which photos, and "all" is chosen.
            Answering(DialogResult.OK, () => Call(form, "buttoncopyToTemp_Click", null, null),
                dialog => ((Button)Field(dialog, "button2")).PerformClick());
            Pump(() => Directory.Exists("temp photos") && Directory.GetFiles("temp photos").Length == 1
                && ((List<string>)Field(form, "copiedFilesNames")).Contains("p1.jpg"));
            // The copy is also recorded for the accident under "Temp".
            Assert.Contains("p1.jpg", DataBase.GetCopiedFilesNames("a1", "Temp").Result);
            // Cancel in the same question copies nothing and leaves the earlier copy in place.
            Answering(DialogResult.OK, () => Call(form, "buttoncopyToTemp_Click", null, null),
                dialog => ((Button)Field(dialog, "button3")).PerformClick());
            // A cancelled copy writes nothing, so no wait is needed here, and the single file from
            // the first copy remains.
            Assert.Single(Directory.GetFiles("temp photos"));
            Done(form);
        }

        [Fact]
        public void MovePhotos_ToAnotherAccident_ReachTheirNewPlaceInStorage()
        {
            NewUser("acc_move", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            AddAccident("a2", "2222222", "Rina");
            var details = OpenDetails("a1");
            // The move form is given the photo's path inside photos/a1, built from the file name
            // the drop returned.
            string photo = Path.Combine("photos", "a1", Path.GetFileName(DropPhoto(details, "p1.jpg")));
            Sync();
            // The details form is disposed before the move, once its pulls and the sync have
            // ended.
            Done(details);

            var move = new LocateAccidentForm(General.Operation.Move, new List<string> { photo }, UiType.garage);
            move.Show();
            ((TextBox)Field(move, "textBoxCarNumber")).Text = "2222222";
            Call(move, "SearchItem");
            Pump(() => Rows(move, 3).SequenceEqual(new[] { "2222222" }));
            ((DataGridView)Field(move, "dataGridViewAccResults")).Rows[0].Selected = true;
            // The double-click handler moves the selected photos to the chosen accident, and OK
            // answers the confirmation.
            Answering(DialogResult.OK, () => Call(move, "dataGridViewAccResults_CellDoubleClick", null, null));
            Assert.True(move.PhotosMoveDone);
            Assert.True(File.Exists(Path.Combine("photos", "a2", "p1.jpg")));
            Sync();
            // In storage, the move shows as a delete mark on a1's copy and a live copy under a2.
            Assert.Equal("true", CloudPhoto("a1", "p1.jpg").Metadata["isDeletedPhoto"]);
            Assert.Equal("false", CloudPhoto("a2", "p1.jpg").Metadata["isDeletedPhoto"]);
            Done(move);
        }

        [Fact]
        public void MovePhotos_FromTheDetailsForm_WithAVideoSelected_MovesThePhoto()
        {
            NewUser("acc_move_video", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            AddAccident("a2", "2222222", "Rina");
            CloudVideo("a1");
            var form = OpenDetails("a1");
            var list = (ListView)Field(form, "listViewThumbnails");
            // The video's item is waited for first, so the photo is dropped into a list that
            // already holds it.
            Pump(() => list.Items.Count == 1);
            DropPhoto(form, "p1.jpg");
            // Both the video and the photo are selected, and the photo must still move.
            foreach (ListViewItem item in list.Items) item.Selected = true;
            Form move = null;
            // The move form opens as a modal dialog, so handle drives it. Its own Pump keeps
            // messages flowing, which lets the timer answer the move question that the
            // double-click raises.
            var texts = Answering(DialogResult.OK, () => Call(form, "buttonMoveToAccident_Click", null, null), dialog =>
            {
                move = dialog;
                ((TextBox)Field(move, "textBoxCarNumber")).Text = "2222222";
                Call(move, "SearchItem");
                Pump(() => Rows((LocateAccidentForm)move, 3).SequenceEqual(new[] { "2222222" }));
                ((DataGridView)Field(move, "dataGridViewAccResults")).Rows[0].Selected = true;
                Call(move, "dataGridViewAccResults_CellDoubleClick", null, null);
            });
            // move is set only inside handle, so it is disposed here, after handle has run.
            Done(move);
            // With a video among the selected items, exactly one question is asked.
            Assert.Equal(new[] { Messages.ARE_YOU_SURE_MOVE_FILE }, texts);
            Assert.True(File.Exists(Path.Combine("photos", "a2", "p1.jpg")));
            Done(form);
        }

        [Fact]
        public void ExportPdf_WritesTheDetailsAndTheChosenPhotos()
        {
            NewUser("acc_pdf", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            CloudVideo("a1");
            var form = OpenDetails("a1");
            var list = (ListView)Field(form, "listViewThumbnails");
            Pump(() => list.Items.Count == 1);
            // The photo is named after uid, so the search of LocalApplicationData below can find
            // only this test's file.
            string photo = DropPhoto(form, uid + ".jpg");
            string pdf = Path.GetFullPath("out.pdf");
            // The program then opens the file in the desktop's viewer, which this host lacks.
            Record.Exception(() => form.GeneratePdf("Car number\n", "1111111\n", new[] { photo }, pdf));
            // A PDF file starts with the %PDF signature, and more than 1000 bytes is taken to mean
            // a document with content.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            Assert.True(new FileInfo(pdf).Length > 1000);
            // The photos decrypted for the document are gone.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Only the folders directly under LocalApplicationData are searched for a decrypted
            // copy named like the photo.
            Assert.DoesNotContain(Directory.GetDirectories(appData), d => File.Exists(Path.Combine(d, uid + ".jpg")));

            // From the button, with the video selected too: the document holds the photo.
            foreach (ListViewItem item in list.Items) item.Selected = true;
            // The start time, with a second of slack, picks out the output*.pdf files that this
            // click writes in the temp folder.
            var start = DateTime.Now.AddSeconds(-1);
            Record.Exception(() => Call(form, "exportToPdfButton_Click", null, null));
            var written = new DirectoryInfo(Path.GetTempPath()).GetFiles("output*.pdf").Where(f => f.LastWriteTime >= start).ToList();
            // The files are deleted before the assertion, so a failing test leaves none behind in
            // the shared temp folder.
            written.ForEach(f => f.Delete());
            Assert.True(written.Single().Length > 1000);
            Done(form);
        }

        [Fact]
        public void PrintPhotos_LeavesNoDecryptedCopies()
        {
            NewUser("acc_print", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            CloudVideo("a1");
            var form = OpenDetails("a1");
            var list = (ListView)Field(form, "listViewThumbnails");
            Pump(() => list.Items.Count == 1);
            // Two photos get uid-based names, and only the first is looked for afterwards.
            DropPhoto(form, uid + "_1.jpg");
            DropPhoto(form, uid + "_2.jpg");
            // The video is selected too, and left out.
            foreach (ListViewItem item in list.Items) item.Selected = true;
            // The print preview is a modal dialog, and handle closes it without printing.
            Answering(DialogResult.OK, () => Call(form, "PrintButton_Click", null, null), preview => preview.Close());
            // The details form is closed before the search for leftover copies.
            form.Close();
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Assert.DoesNotContain(Directory.GetDirectories(appData), d => File.Exists(Path.Combine(d, uid + "_1.jpg")));
            Done(form);
        }

        [Fact]
        public void MailAllPhotos_TakesTheVideosFromTheirFolder()
        {
            NewUser("acc_mailall", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            CloudVideo("a1");
            var form = OpenDetails("a1");
            var list = (ListView)Field(form, "listViewThumbnails");
            Pump(() => list.Items.Count == 1);
            DropPhoto(form, "p1.jpg");
            // Nothing selected: the question whether to attach every photo is answered Yes.
            List<string> paths = null;
            // GetPhotosToSend is private and takes no arguments; its returned list is captured
            // from inside the answered call.
            Answering(DialogResult.Yes, () => paths = (List<string>)Call(form, "GetPhotosToSend"));
            // Two paths are expected, the dropped photo and the joined video, and each must be an
            // existing file.
            Assert.Equal(2, paths.Count);
            Assert.All(paths, p => Assert.True(File.Exists(p), p));
            Done(form);
        }

        [Fact]
        public void DirectMail_WithoutAppraiser_GoesToTheCustomer_AndLeavesOutABadStaticAddress()
        {
            NewUser("acc_sent_customer", UserType.garage);
            // A local SMTP server with these credentials; UseDirectMail points the user's settings
            // at its port.
            using (var server = new MailTests.SmtpTestServer("me@garage.example", "pw"))
            {
                // "office" is not a mail address, so it is the static address that must be left
                // out.
                UseDirectMail(server, "office");
                AddAccident("a1", "1111111", "Moshe");
                DataBase.updateAccidentLocally("a1", new Dictionary<string, object> { ["customerMail"] = "moshe@client.example" });
                string photo = Path.GetFullPath("p1.jpg");
                using (var bitmap = new System.Drawing.Bitmap(64, 48)) bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);

                var form = OpenDetails("a1");
                // No message box may appear, and the customer's mail is the only recipient.
                Assert.Empty(Answering(DialogResult.OK, () => form.SendMail(new List<string> { photo }, 0, false, true, false)));
                Assert.Equal(new[] { "moshe@client.example" }, server.Recipients);
                Done(form);
            }
        }

        [Fact]
        public void PublishTender_Twice_PublishesOnlyOne()
        {
            NewUser("acc_tender", UserType.insurance);
            AddAccident("a1", "1111111", "Moshe");
            var form = OpenDetails("a1");
            // Before publishing, the private parts list is set to hold one original bumper.
            form.GetType().GetField("parts", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new List<Part> { new Part { Name = "Bumper", Type = "original" } });
            // The distribute popup's button, pressed to publish, then in the popup opened again.
            var popups = new List<Form>();
            // Each call makes a plain form with one button and shows it as non-modal, so Answering
            // skips it. The button is passed to the handler as its sender.
            Func<Button> popupButton = () =>
            {
                var popup = new Form();
                popups.Add(popup);
                var button = new Button();
                popup.Controls.Add(button);
                popup.Show();
                return button;
            };
            var texts = Answering(DialogResult.Yes, () =>
            {
                // The handler is async, so Call returns once it first yields. Pump then waits
                // until tenderOpened is set before the second press.
                Call(form, "SubmitTenderButton_ClickAsync", popupButton(), EventArgs.Empty);
                Pump(() => (bool)Field(form, "tenderOpened"));
                Call(form, "SubmitTenderButton_ClickAsync", popupButton(), EventArgs.Empty);
            }, picker => picker.DialogResult = DialogResult.OK);
            // The first press asks for confirmation, and the second finds that a tender already
            // exists for the accident.
            Assert.Equal(new[] { Messages.PUBLISH_TENDER_CONFIRMATION, Messages.MSG_TENDER_EXIST_FOR_ACCIDENT }, texts);
            var tenders = FirestoreDb.Create("your-project-id").Collection("tenders").WhereEqualTo("accidentID", "a1").GetSnapshotAsync().Result;
            // Firestore holds exactly one tender for a1, whatever the second press did.
            Assert.Single(tenders.Documents);
            // The test disposes the popup forms itself, because the handler was only given their
            // buttons.
            popups.ForEach(p => p.Dispose());
            Done(form);
        }

        // The user's mail settings for direct mail through the test's SMTP server.
        private void UseDirectMail(MailTests.SmtpTestServer server, string staticMail)
        {
            // Loads, changes and saves the whole user record, so NewUser must already have created
            // usersDict[uid]. The port comes from the server, and SSL is off for the plain local
            // server.
            var settings = Settings.LoadUserData();
            foreach (var setting in new Dictionary<string, object> { ["MailMethod"] = MailMethod.Direct, ["MailLang"] = MailLang.Hebrew, ["StaticMail"] = staticMail,
                ["MailFrom"] = "me@garage.example", ["MailUserName"] = "me@garage.example", ["MailUserPassword"] = "pw", ["MailSmtpHost"] = "127.0.0.1", ["MailPort"] = server.Port, ["MailSSL"] = false })
                settings.usersDict[uid][setting.Key] = setting.Value;
            Settings.SaveUserData(settings, true);
        }

        [Fact]
        public void DirectMail_ToTheAppraiser_MarksThePhotosSent()
        {
            NewUser("acc_sent", UserType.garage);
            using (var server = new MailTests.SmtpTestServer("me@garage.example", "pw"))
            {
                // With an empty static address, the appraiser is the only recipient.
                UseDirectMail(server, "");
                AddAccident("a1", "1111111", "Moshe");
                // The accident points at appraiser_1, which is stored locally with a mail address.
                // The photos are then written into photos/a1.
                DataBase.updateAccidentLocally("a1", new Dictionary<string, object> { ["appraiser"] = "appraiser_1" });
                DataBase.updateAdjusterLocally("appraiser_1", new Dictionary<string, dynamic> { ["appraiserName"] = "Yoav", ["appraiserMail"] = "yoav@insurer.example", ["isDeleted"] = false });
                Directory.CreateDirectory(Path.Combine("photos", "a1"));
                var photos = new[] { "p1.jpg", "p2.jpg" }.Select(n => Path.GetFullPath(Path.Combine("photos", "a1", n))).ToList();
                foreach (string photo in photos)
                    using (var bitmap = new System.Drawing.Bitmap(64, 48)) bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);

                var form = OpenDetails("a1");
                form.SendMail(photos, 0, false, true, false);
                Assert.Equal(new[] { "yoav@insurer.example" }, server.Recipients);
                // Sent files are recorded per accident and recipient mail, possibly after SendMail
                // returns, so the test pumps until both names are there.
                Pump(() => DataBase.GetSentFilesNames("a1", "yoav@insurer.example").Result.Count == 2);
                Done(form);
            }

            // Opened after the server is gone, the form must show 2 of 2 photos sent, taken from
            // the stored record alone.
            var again = OpenDetails("a1");
            var label = (Label)Field(again, "labelPhotosSentCnt");
            Pump(() => label.Text == "2/2");
            Assert.Equal(new[] { "p1.jpg", "p2.jpg" }, ((List<string>)Field(again, "sentFilesNames")).OrderBy(n => n));
            Done(again);
        }

        [Fact]
        public void CloudSearch_DownloadsPhotosAndJoinsTheVideoChunks_AndCountsFailedDownloads()
        {
            NewUser("acc_cloud", UserType.garage);
            // Each photo's content is its own name, so a download can be checked as text. All
            // three photos are queued, p3 is then marked deleted, and Sync uploads them.
            Directory.CreateDirectory(Path.Combine("photos", "a1"));
            foreach (string name in new[] { "p1.jpg", "p2.jpg", "p3.jpg" })
            {
                File.WriteAllText(Path.Combine("photos", "a1", name), name);
                DataBase.AddPhoto2ToUploadFile("a1", name);
            }
            DataBase.MarkPhotoAsDeleted("a1", "p3.jpg");
            Sync();
            byte[] video = CloudVideo("a1");
            // The local photos are removed, so they can only come back from the cloud.
            Directory.Delete("photos", true);

            var form = new DownloadPicturesForm();
            form.Show();
            ((TextBox)Field(form, "textBoxAccidentId")).Text = "a1";
            var status = (Label)Field(form, "labelStatus");
            Call(form, "buttonCloudSearch_Click", null, null);
            Pump(() => ((ListBox)Field(form, "listBoxFiles")).Items.Count == 5);
            Call(form, "buttonDownload_Click", null, null);
            Pump(() => status.Text == Messages.IMPORTING_DONE);
            Assert.Equal("p2.jpg", File.ReadAllText(Path.Combine("photos", "a1", "p2.jpg")));
            // p3 was marked deleted before the upload, so it is not downloaded.
            Assert.False(File.Exists(Path.Combine("photos", "a1", "p3.jpg")));
            // The two chunks are joined byte for byte into clip.mp4 under videos/a1, and ffprobe
            // must read the result without error.
            Assert.Equal(video, File.ReadAllBytes(Path.Combine("videos", "a1", "clip.mp4")));
            var probe = Process.Start(new ProcessStartInfo("ffprobe", "-loglevel error videos/a1/clip.mp4") { UseShellExecute = false });
            probe.WaitForExit();
            Assert.Equal(0, probe.ExitCode);

            // A second download finds every file in place.
            Call(form, "buttonDownload_Click", null, null);
            Pump(() => status.Text == Messages.IMPORTING_DONE);

            // The photos' folder can't be made: both photo downloads fail and are counted.
            Directory.Delete("photos", true);
            Directory.Delete("videos", true);
            // A file named photos stands where the folder should be, so photos/a1 cannot be
            // created. p1 and p2 fail and p3 is skipped as deleted, giving "FAILED: 2", while the
            // video still downloads.
            File.WriteAllText("photos", "");
            Call(form, "buttonDownload_Click", null, null);
            Pump(() => status.Text == $"{Messages.FAILED}: 2");
            Assert.True(File.Exists(Path.Combine("videos", "a1", "clip.mp4")));
            Done(form);
        }

        [Fact]
        public void OpenAccident_PullsANewDocumentListedBeforeAnUnchangedOne_AndCountsIt()
        {
            NewUser("acc_docs", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            var storage = Google.Cloud.Storage.V1.StorageClient.Create();
            foreach (string name in new[] { "d1.pdf", "d2.pdf" })
            {
                // Two documents are placed under Docs, each holding its own name, and both are
                // marked as not deleted.
                var doc = storage.UploadObject("your-project-id.appspot.com", $"{uid}/a1/Docs/{name}", null, new MemoryStream(System.Text.Encoding.UTF8.GetBytes(name)));
                doc.Metadata = new Dictionary<string, string> { ["isDeletedDoc"] = "false" };
                storage.UpdateObject(doc);
            }
            // d2, listed last, is already in place: the new d1 listed before it still counts.
            Directory.CreateDirectory(Path.Combine("docs", "a1"));
            File.WriteAllText(Path.Combine("docs", "a1", "d2.pdf"), "d2.pdf");
            var form = OpenDetails("a1");
            var button = (Button)Field(form, "buttonShowFiles");
            // The count appears on the button as the documents label followed by "(2)".
            Pump(() => button.Text == TextKeys.Documents + " (2)");
            Done(form);
        }

        [Fact]
        public void OpenAccident_WithTheCloudUnreachable_EndsItsPulls()
        {
            NewUser("acc_offline", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            // The storage root lies under a file: listing the buckets fails as it does without a network.
            File.WriteAllText("nocloud", "");
            Environment.SetEnvironmentVariable("STORAGE_STUB_DIR", Path.GetFullPath(Path.Combine("nocloud", "storage")));
            // Done waits for the photo, document and video pulls to end.
            Done(OpenDetails("a1"));
        }

        // ---- rules ----

        [Fact]
        public void GetAccidentDict_HoldsEveryKeyTheDetailsFormReads()
        {
            NewUser("acc_dict", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            // AddAccident sets only a few fields, so keys such as KM, CHASSIS_NUM or PURCHASE_DATE
            // must still hold non-null values even though they were never stored.
            var dict = DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false).Single().GetAccidentDict();
            var keys = new[] { TextKeys.ACC_ID, TextKeys.UNIQUE_ID, TextKeys.ACC_DATE_GARAGE, TextKeys.CHECKUP_DATE, TextKeys.PURCHASE_DATE,
                TextKeys.CREATED_BY_NAME, TextKeys.CAR_NUMBER, TextKeys.TICKET_NUM, TextKeys.CLIENT_NAME, TextKeys.CLIENT_EMAIL, TextKeys.CAR_MODEL,
                TextKeys.CAR_COLOR, TextKeys.INS_AGENT, TextKeys.INS_COMPANY, TextKeys.NOTES, TextKeys.ACCIDENT_STATUS, TextKeys.MOKED_NEZEK,
                TextKeys.TVIAA_NUM, TextKeys.THIRD_PARTY_CAR_NUM, TextKeys.THIRD_PARTY_CUSTOMER, TextKeys.THIRD_PARTY_INSURANCE, TextKeys.PHONE_NUM,
                TextKeys.CHECKUP_LOCATION, TextKeys.KM, TextKeys.CHASSIS_NUM, TextKeys.MF_YEAR, TextKeys.ADJUSTER_NAME, TextKeys.REPORT_KIND, TextKeys.MESIRA_ID };
            Assert.All(keys, k => Assert.NotNull(dict[k]));
            Assert.Equal("a1", dict[TextKeys.ACC_ID]);
            Assert.Equal("1111111", dict[TextKeys.CAR_NUMBER]);
        }

        /// <summary>
        /// Looks up a public static field of Messages by name, so the theory data can name the
        /// expected message as a string.
        /// </summary>
        private static string Message(string name) => (string)typeof(Messages).GetField(name).GetValue(null);

        [Theory]
        [InlineData("12-34", 0, "INCORRECT_PLATE_NUM")]
        [InlineData("1111111", 0, "EXISTING_ACCIDENT_MSG")]
        [InlineData("1111111", -1, "ADDING_CONFIRMATION_MESSAGE")]
        public void NewAccident_RefusesBadPlateAndSamePlateSameDay(string plate, int days, string expected)
        {
            NewUser("acc_refuse", UserType.garage);
            AddAccident("a1", "1111111", "Moshe");
            var form = new NewAccidentForm(UiType.garage);
            ((TextBox)Field(form, "textBoxPlateNum")).Text = plate;
            ((DateTimePicker)Field(form, "dateTimePickerAccDate")).Value = Day.AddDays(days).AddHours(15);
            // Every message box is answered No, so the confirmation in the last case adds nothing
            // either.
            var texts = Answering(DialogResult.No, () => Call(form, "buttonSave_Click", null, null));
            Assert.Equal(new[] { Message(expected) }, texts);
            Assert.False(form.AccidentAdded);
            // In every case, the store still holds only a1.
            Assert.Single(DataBase.GetAccidentsMDFromDisk(null, null, UiType.garage, "all", null, false));
        }

        [Theory]
        [InlineData("", "a@b.co", "", "ADJUSTER_NAME_EMPTY_MSG")]
        [InlineData("Yoav", "", "", "ADJUSTER_MAIL_EMPTY_MSG")]
        [InlineData("Yoav", "not-a-mail", "", "ADJUSTER_MAIL_ILLEGAL_MSG")]
        [InlineData("Yoav", "a@b.co", "05-111", "ADJUSTER_PHONE_INCORRECT_FORMAT")]
        [InlineData("yoav", "new@b.co", "", "ADJUSTER_EXIST_MSG")]
        public void AddAdjuster_ChecksItsFields_AndOffersToUpdateAnExistingOne(string name, string mail, string phone, string expected)
        {
            NewUser("acc_adjcheck", UserType.garage);
            // An existing appraiser named Yoav. The last case types "yoav" in lower case, so names
            // are compared without regard to case.
            var existing = new Adjuster { ID = "appraiser_1", Name = "Yoav", EMail = "yoav@b.co", PhoneNumber = "", CreatedAt = "" };
            var list = new List<Adjuster> { existing };
            var form = new AddAdjusterForm(list, false, null);
            ((TextBox)Field(form, "textBoxAdjusterName")).Text = name;
            ((TextBox)Field(form, "textBoxAdjusterMail")).Text = mail;
            ((TextBox)Field(form, "textBoxAdjusterPhone")).Text = phone;
            // In the last case, Yes accepts the offer to update the existing appraiser; the other
            // cases show only their error.
            var texts = Answering(DialogResult.Yes, () => Call(form, "buttonSave_Click", null, null));
            Assert.Equal(new[] { Message(expected) }, texts);
            if (expected == "ADJUSTER_EXIST_MSG")
            {
                // Yes updates the listed appraiser instead of adding a second one.
                Assert.Same(existing, form.AddedAdjuster);
                Assert.Equal("new@b.co", DataBase.GetAdjustersFromDisk().Single(a => a.ID == "appraiser_1").EMail);
            }
            // The list passed in never grows: the errors add nothing, and the update reuses the
            // existing entry.
            Assert.Single(list);
        }

        [Theory]
        [InlineData(UserType.garage, UiType.garage, "ADJUSTER_NAME", "Yoav")]
        [InlineData(UserType.appraiser, UiType.appraiser, "CREATED_BY_NAME", "Dana Levi")]
        [InlineData(UserType.insurance, UiType.insurance, "INS_COMPANY", "Ins Moshe")]
        [InlineData(UserType.mekhonaot, UiType.captureBefore, "CLIENT_EMAIL", "m@x.co")]
        [InlineData(UserType.mekhonaot, UiType.insurance, "TICKET_NUM", "T-1111111")]
        public void SearchResults_PutEachValueUnderItsColumn_PerUserType(UserType userType, UiType uiType, string header, string value)
        {
            NewUser("acc_columns", userType);
            AddAccident("a1", "1111111", "Moshe");
            // The accident is given a customer mail and appraiser_1, so each user type has a value
            // to show under its column.
            DataBase.updateAccidentLocally("a1", new Dictionary<string, object> { ["customerMail"] = "m@x.co", ["appraiser"] = "appraiser_1", ["isTipol"] = true });
            DataBase.updateAdjusterLocally("appraiser_1", new Dictionary<string, dynamic> { ["appraiserName"] = "Yoav", ["isDeleted"] = false });
            var form = SearchForm(uiType);
            Call(form, "buttonViewAll_Click", null, null);
            var grid = (DataGridView)Field(form, "dataGridViewAccResults");
            Pump(() => grid.Rows.Count == 1);
            // Columns are looked up by name, using the value of the TextKeys field named in the
            // data; a missing column makes the lookup return null and the call fail.
            Func<string, object> cell = key => grid.Rows[0].Cells[grid.Columns[(string)typeof(TextKeys).GetField(key).GetValue(null)].Index].Value;
            // The garage view shows the appraiser's name resolved from its id, the appraiser view
            // the creator's name, and the insurance view the insurer. The mekhonaot user sees the
            // client mail or the ticket, depending on uiType.
            Assert.Equal(value, cell(header));
            Assert.Equal("1111111", cell("CAR_NUMBER"));
            Done(form);
        }
    }
}
