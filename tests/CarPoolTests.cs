/*
 * Tests drive the car pool and handover forms the way a user would: they set control values, call
 * the private click handlers by reflection, and read private fields to check the results. NewUser
 * gives each test a fresh folder with a signed-in rental user who has car pool support. It also
 * starts a UI-thread timer that records the text of every open message box and dismisses it, so
 * modal boxes cannot block the test. Forms that load asynchronously are waited on with Pump, which
 * runs the message loop until a condition holds or a time limit passes. Several tests sync through
 * TriggerSyncAsync against the cloud stubs and then check what reached the local files.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The car pool and handover jobs through FormCarsPool, AddEditCarForm, LocateMesiraForm,
    /// MesiraForm and LocateCarMesiraByDateForm, with their handlers called as a click would.
    /// </summary>
    public class CarPoolTests
    {
        /// <summary>
        /// Binding flags that let reflection reach private instance fields and handlers as well as
        /// public ones.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Every message box text seen since the last NewUser, in the order the boxes appeared. The
        /// timer fills it and the assertions read it.
        /// </summary>
        private static readonly List<string> messages = new List<string>();
        /// <summary>When set, the message boxes are answered Yes instead of closed.</summary>
        private static bool answerYes;

        private static string NewUser(string name)
        {
            TestEnv.NewWorkDir(name);
            // The id is "u" plus eight hex digits from a new Guid, so each test writes under cloud
            // paths of its own, such as users/{uid}/....
            string uid = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Settings.SaveUserData(new UserData
            {
                UserID = uid,
                usersDict = new Dictionary<string, Dictionary<string, object>>
                {
                    [uid] = new Dictionary<string, object> { ["name"] = "Pool", ["user_type"] = UserType.rental, ["SupportCarPool"] = true }
                }
            }, true);
            // Message boxes are modal: a timer on the UI thread notes their text and closes them.
            messages.Clear();
            answerYes = false;
            // A Windows Forms timer ticks on the UI thread, and it also ticks inside a modal box's
            // own message loop, which is why it can close boxes that ShowDialog is blocking on.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // The list of boxes is copied with ToList before any are closed, because closing a
                // form changes Application.OpenForms while it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The box's private msgbox_text field holds the message. If it is absent or
                    // not a string, the window title is recorded instead.
                    messages.Add(box.GetType().GetField("msgbox_text", Any)?.GetValue(box) as string ?? box.Text);
                    // Setting DialogResult ends the modal loop with that answer, while Close
                    // dismisses the box without a Yes.
                    if (answerYes) box.DialogResult = DialogResult.Yes; else box.Close();
                }
            };
            closer.Start();
            return uid;
        }

        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);
        /// <summary>
        /// Handlers receive a null sender and EventArgs.Empty, so this only works for handlers that
        /// ignore the sender.
        /// </summary>
        private static void Click(object form, string handler) => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        /// <summary>
        /// The search covers nested children, and Single throws unless exactly one control has the
        /// name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// The time limit is 8000 ms by default. Running out of time does not fail here; the
        /// assertion that follows does.
        /// </summary>
        private static void Pump(Func<bool> done, int ms = 8000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Adds a car through AddEditCarForm's save button, as the user fills it.</summary>
        private static void AddCar(string plate, string model, DateTime testUntil, DateTime insUntil)
        {
            var form = new AddEditCarForm(AddEditCarForm.FormType.AddNew, null);
            form.Show();
            Find<TextBox>(form, "textBoxModel").Text = model;
            Find<TextBox>(form, "textBoxPlateNum").Text = plate;
            Find<DateTimePicker>(form, "textboxTestDateTill").Value = testUntil;
            Find<DateTimePicker>(form, "textboxInsDateTIll").Value = insUntil;
            // The save handler checks and writes the car. A refusal appears as a message box,
            // which the timer closes.
            Click(form, "BtnSave_Click");
            form.Dispose();
        }

        /// <summary>The rows in the order of the car list (they dock Top, so the last is shown on top).</summary>
        private static List<Panel> PoolRows(FormCarsPool pool) => Get<Panel>(pool, "panelContent").Controls.OfType<Panel>().ToList();
        /// <summary>
        /// The text collected is each direct child of the row plus the children of that child's own
        /// children, joined with "|" so that Contains can match a value in any label.
        /// </summary>
        private static string RowText(Panel row) => string.Join("|", row.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(m => m.Controls.Cast<Control>()))).Select(c => c.Text));

        private static FormCarsPool OpenPool(int rows)
        {
            var pool = new FormCarsPool();
            pool.Show();
            // The pool builds its rows after Show, so the test waits until the expected number of
            // rows is present.
            Pump(() => PoolRows(pool).Count == rows);
            return pool;
        }

        [Fact]
        public void AddCar_SecondCarWithSamePlateIsRefused()
        {
            NewUser("pool_add");
            AddCar("1234567", "Toyota Corolla", new DateTime(2027, 5, 20), new DateTime(2027, 6, 1));
            // Same plate, other model and dates: this save must be refused, so the first car stays
            // the only one.
            AddCar("1234567", "Other", DateTime.Today, DateTime.Today);

            var car = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single();
            Assert.Equal("Toyota Corolla", car.carManufacturer);
            // The stored carID is the plate followed by "_" and more, so the refusal is decided by
            // plate, not by id.
            Assert.StartsWith("1234567_", car.carID);
            // Exactly one message box appeared, and it carried the duplicate-car error.
            Assert.Equal(Messages.CAR_EXIST_ERROR, messages.Single());
        }

        [Fact]
        public void EditCar_KeepsItsDates_AndMarkedOutdatedItLeavesThePoolList()
        {
            NewUser("pool_edit");
            AddCar("1234567", "Toyota Corolla", new DateTime(2027, 5, 20), new DateTime(2027, 6, 1));
            var car = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single();

            var edit = new AddEditCarForm(AddEditCarForm.FormType.Edit, car);
            edit.Show();
            // The edit form loads the saved test date back into its picker, and only the date part
            // is compared.
            Assert.Equal(new DateTime(2027, 5, 20), Find<DateTimePicker>(edit, "textboxTestDateTill").Value.Date);
            Find<TextBox>(edit, "textboxPassCode").Text = "4321";
            Find<CheckBox>(edit, "checkBoxOutdated").Checked = true;
            Click(edit, "BtnSave_Click");
            // Edited tells the caller that a save happened.
            Assert.True(edit.Edited);

            car = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single();
            Assert.Equal("4321", car.passCode);
            // Dates are stored as text in day/month/year order.
            Assert.StartsWith("20/05/2027", car.testUntilDate);
            // A car marked outdated is left out of the default list, so the pool opens empty.
            var pool = OpenPool(0);
            Assert.Empty(PoolRows(pool));
            // Ticking the deleted-cars box lists outdated cars too, and the row rebuild happens
            // while Pump runs.
            Get<CheckBox>(pool, "checkBoxDeletedCars").Checked = true;
            Pump(() => PoolRows(pool).Count == 1);
            Assert.Contains("1234567", RowText(PoolRows(pool).Single()));
        }

        [Fact]
        public void FilterBox_NarrowsThePoolList()
        {
            NewUser("pool_filter");
            AddCar("1234567", "Toyota Corolla", DateTime.Today.AddYears(1), DateTime.Today.AddYears(1));
            AddCar("7654321", "Hyundai i20", DateTime.Today.AddYears(1), DateTime.Today.AddYears(1));
            var pool = OpenPool(2);
            var oldRows = PoolRows(pool);
            // The first row's button image is kept so the test can show that the filter disposed
            // it.
            var oldIcon = oldRows[0].Controls.OfType<Button>().First().Image;

            // Typing in the filter box rebuilds the list, keeping only rows that match "i20".
            Get<TextBox>(pool, "textBoxFilterBy").Text = "i20";
            Pump(() => PoolRows(pool).Count == 1);
            Assert.Contains("7654321", RowText(PoolRows(pool).Single()));
            // The rows the filter replaced are let go with their icons.
            Assert.All(oldRows, row => Assert.True(row.IsDisposed));
            // A disposed GDI+ image throws ArgumentException when its size is read, which is how
            // the disposal shows.
            Assert.ThrowsAny<ArgumentException>(() => oldIcon.Width);
        }

        [Fact]
        public void CarPhotosAndDocuments_ShowInAFreshFolderAfterASync()
        {
            NewUser("pool_files");
            AddCar("1234567", "Toyota Corolla", DateTime.Today.AddYears(1), DateTime.Today.AddYears(1));
            string carID = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single().carID;
            // What the photo import and the documents dialog do: the file in the car's folder and a queue line.
            Directory.CreateDirectory(Path.Combine("photos", carID));
            Directory.CreateDirectory(Path.Combine("docs", carID));
            File.WriteAllBytes(Path.Combine("photos", carID, "front.jpg"), new byte[] { 1, 2, 3 });
            File.WriteAllText(Path.Combine("docs", carID, "policy.pdf"), "policy");
            DataBase.AddPhoto2ToUploadFile(carID, "front.jpg");
            DataBase.AddReplacementCarDoc2ToUploadFile(carID, "policy.pdf");
            // .Result blocks until the sync finishes, and true means it succeeded.
            Assert.True(DataBase.TriggerSyncAsync().Result);

            // The two cloud stub folders are read before the new working folder is made and are
            // set again after it, so the fresh folder syncs against the same cloud data.
            var cloud = new[] { "FIRESTORE_STUB_DIR", "STORAGE_STUB_DIR" }.ToDictionary(v => v, Environment.GetEnvironmentVariable);
            string uid = DataBase.GetUserID();
            TestEnv.NewWorkDir("pool_files_fresh");
            foreach (var v in cloud) Environment.SetEnvironmentVariable(v.Key, v.Value);
            // The signed-in user keeps only the same id, so everything local has to come from the
            // cloud.
            Settings.SaveUserData(new UserData { UserID = uid, usersDict = new Dictionary<string, Dictionary<string, object>> { [uid] = new Dictionary<string, object>() } }, true);
            // This sync brings the car record down into the fresh folder, so the car list below is
            // not empty.
            Assert.True(DataBase.TriggerSyncAsync().Result);

            var edit = new AddEditCarForm(AddEditCarForm.FormType.Edit, DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single());
            edit.Show();
            // Opening the edit form starts the download of the car's photos and documents, and
            // Pump waits until both files exist.
            Pump(() => File.Exists(Path.Combine("photos", carID, "front.jpg")) && File.Exists(Path.Combine("docs", carID, "policy.pdf")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine("photos", carID, "front.jpg")));
            Assert.Equal("policy", File.ReadAllText(Path.Combine("docs", carID, "policy.pdf")));
            // The downloaded photo is no image: it gets no thumbnail, so it isn't listed either.
            Pump(() => messages.Any(m => m.StartsWith("Error loading image")));
            // photosNames is the form's private list behind the thumbnails, and a photo without a
            // thumbnail is left out of it.
            Assert.Empty(Get<List<string>>(edit, "photosNames"));
        }

        [Fact]
        public void Handover_FromTheCloud_FoundByDateMarkedReturned_AndShownInTheCarsHistory()
        {
            string uid = NewUser("pool_mesira");
            AddCar("1234567", "Toyota Corolla", DateTime.Today.AddYears(1), DateTime.Today.AddYears(1));
            var car = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single();
            // A handover made on another device comes down with the sync.
            Google.Cloud.Firestore.FirestoreDb.Create("your-project-id").Document($"users/{uid}/Mesirot/m1").SetAsync(new Dictionary<string, object>
            {
                ["mesiraID"] = "m1", ["carID"] = car.carID, ["plateNumber"] = "1234567", ["carManufacturer"] = "Toyota Corolla", ["customerName"] = "Dana Levi",
                ["mesiraDate"] = Google.Cloud.Firestore.Timestamp.FromDateTime(new DateTime(2026, 3, 1, 9, 0, 0, DateTimeKind.Utc)), ["kilometersBefore"] = "45000",
                ["isReturned"] = false, ["isDeleted"] = false, ["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp
            }).Wait();
            // The first sync uploads the new car, the second brings the handover down.
            Assert.True(DataBase.TriggerSyncAsync().Result);
            // Two syncs are needed here: after the first, the handover is still only in the cloud.
            Assert.True(DataBase.TriggerSyncAsync().Result);

            var locate = new LocateCarMesiraByDateForm(car);
            locate.Show();
            // A date a few days after the handover: it was never returned, so its open range still
            // covers this day.
            Get<DateTimePicker>(locate, "dateTimePickerLocateMesira").Value = new DateTime(2026, 3, 5);
            Click(locate, "buttonLocateMesira_Click");
            // On a match the form closes with OK and exposes the handover through Result.
            Assert.Equal(DialogResult.OK, locate.DialogResult);
            Assert.Equal("Dana Levi", locate.Result.ClientName);

            var returned = new MesiraForm(locate.Result, UiType.garage);
            returned.Show();
            Find<CheckBox>(returned, "checkBoxMesiraReturned").Checked = true;
            Find<TextBox>(returned, "textBoxMesiraKmAfter").Text = "45320";
            Click(returned, "buttonMesiraSave_Click");

            // Saving with the returned box ticked moves the handover from open to done and fills
            // in its return date.
            var done = DataBase.GetMesirotFromDisk(Status.STATUS_DONE).Single();
            Assert.Equal("45320", done.KmAfter);
            Assert.NotEqual("", done.ReturnDate);
            Assert.Empty(DataBase.GetMesirotFromDisk(Status.STATUS_OPEN));

            // History with a carID lists only that car's handovers.
            var history = new LocateMesiraForm(LocateMesiraForm.FormType.History, car.carID);
            history.Show();
            var row = Get<Panel>(history, "panelContent").Controls.OfType<Panel>().First();
            var cells = row.Controls.OfType<Label>().Select(l => l.Text).ToList();
            // The plate must appear in exactly one label of the row.
            Assert.Single(cells, "1234567");
            Assert.Contains("Toyota Corolla", cells);
            Assert.Contains("Dana Levi", cells);
            Get<TextBox>(history, "textBoxFilterBy").Text = "Dana";
            // Changing the filter text rebuilds the rows at once, with no Pump, and disposes the
            // old row.
            Assert.True(row.IsDisposed);

            // Without a car the form lists every handover.
            var all = new LocateMesiraForm(LocateMesiraForm.FormType.Search);
            all.Show();
            Assert.Contains("Dana Levi", Get<Panel>(all, "panelContent").Controls.OfType<Panel>().First().Controls.OfType<Label>().Select(l => l.Text));
        }

        [Fact]
        public void DeletePhoto_AfterCloudPhotosCame_EachThumbnailStillOpensItsOwnPhoto()
        {
            NewUser("pool_photos");
            AddCar("1234567", "Toyota Corolla", DateTime.Today.AddYears(1), DateTime.Today.AddYears(1));
            string carID = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single().carID;
            string dir = Path.Combine("photos", carID);
            Directory.CreateDirectory(dir);
            // Saving a blank 64×48 bitmap as JPEG gives a file that decodes, unlike the raw bytes
            // used in the previous test.
            void Photo(string name) { using (var bitmap = new System.Drawing.Bitmap(64, 48)) bitmap.Save(Path.Combine(dir, name), System.Drawing.Imaging.ImageFormat.Jpeg); }
            // Three photos reach the cloud and are then missing here, a fourth is only here.
            foreach (string name in new[] { "a.jpg", "b.jpg", "c.jpg" })
            {
                Photo(name);
                DataBase.AddPhoto2ToUploadFile(carID, name);
            }
            Assert.True(DataBase.TriggerSyncAsync().Result);
            // After the sync the three photos are deleted here, so they exist only in the cloud.
            // The local-only photo is then added.
            foreach (string file in Directory.GetFiles(dir)) File.Delete(file);
            Photo("local.jpg");

            var edit = new AddEditCarForm(AddEditCarForm.FormType.Edit, DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single());
            edit.Show();
            var list = Get<ListView>(edit, "listViewThumbnails");
            // Four thumbnails are expected: three downloaded from the cloud and the local one.
            Pump(() => list.Items.Count == 4);
            // Each thumbnail's ImageKey ends with its file name, which picks out the photo that
            // exists only here.
            list.Items.Cast<ListViewItem>().Single(i => i.ImageKey.EndsWith("local.jpg")).Selected = true;
            // The delete confirmation box is answered Yes from now on.
            answerYes = true;
            Click(edit, "buttonDeletePhoto_Click");
            Pump(() => list.Items.Count == 3);
            // After the delete, the thumbnails and photosNames must still match position by
            // position, because each thumbnail opens the photo at its own index.
            Assert.Equal(list.Items.Cast<ListViewItem>().Select(i => i.ImageKey), Get<List<string>>(edit, "photosNames"));
        }

        [Fact]
        public void RegistryLookup_FillsMakerModelYearAndColourFromThePlate()
        {
            NewUser("pool_registry");
            // The registry address is the tests' vehicle_registry_url setting (App.config).
            int port = new Uri(ConfigurationManager.AppSettings["vehicle_registry_url"]).Port;
            string exe = Path.Combine(TestEnv.RepoRoot, "stubs", "VehicleRegistry", "bin", "Debug", "net48", "VehicleRegistry.exe");
            // The registry stub runs under mono on the configured port. Its output is redirected
            // so the test can wait for it.
            var registry = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The stub's first output line is read before any lookup, so requests are not sent
                // before it prints.
                registry.StandardOutput.ReadLine();
                var form = new AddEditCarForm(AddEditCarForm.FormType.AddNew, null);
                form.Show();
                var plate = Find<TextBox>(form, "textBoxPlateNum");
                // The plate text changes twice and ends on the full seven-digit number, which the
                // stub answers with maker, year and colour.
                plate.Text = "1";
                plate.Text = "7654321";
                Pump(() => Find<TextBox>(form, "textBoxModel").Text != "");
                // The expected strings are the stub's reply for this plate, copied into the form's
                // boxes as they are.
                Assert.Equal("יונדאי I20", Find<TextBox>(form, "textBoxModel").Text);
                Assert.Equal("2021", Find<TextBox>(form, "textBoxmanufacturerYear").Text);
                Assert.Equal("כסף מטאלי", Find<TextBox>(form, "textBoxColor").Text);
            }
            finally
            {
                // The stub is killed in finally, so it does not outlive a failed assertion.
                registry.Kill();
            }
        }

        [Fact]
        public void PoolList_ListsAvailableCarsFirst_WithTestAndInsuranceWarnings()
        {
            NewUser("pool_rules");
            AddCar("1111111", "Out with client", DateTime.Today.AddYears(1), DateTime.Today.AddDays(-1));
            AddCar("2222222", "Test soon", DateTime.Today.AddDays(3), DateTime.Today.AddYears(1));
            AddCar("3333333", "Fine", DateTime.Today.AddDays(8), DateTime.Today.AddDays(8));
            string outCar = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None).Single(c => c.plateNumber == "1111111").carID;
            // The car is marked as out with a client straight in the local store, without going
            // through any form.
            DataBase.updateReplacementCarLocally(outCar, new Dictionary<string, object> { ["isAvailable"] = false });

            var rows = PoolRows(OpenPool(3)).Select(RowText).ToList();
            // Both available cars come before the unavailable one, but their order relative to
            // each other is not asserted.
            Assert.Contains("2222222", rows[0] + rows[1]);
            Assert.Contains("3333333", rows[0] + rows[1]);
            Assert.Contains("1111111", rows[2]);
            // The unavailable car's row shows both the not-available mark and the
            // outdated-insurance mark, since its insurance ended yesterday.
            Assert.Contains(TextKeys.NOT_AVAILABLE, rows[2]);
            Assert.Contains(TextKeys.INS_OUTDATED, rows[2]);
            // A test due in 3 days counts as soon, while one due in 8 days does not, so the
            // warning window lies between those two values.
            Assert.Contains(TextKeys.TEST_RENEWAL_SOON, rows.Single(r => r.Contains("2222222")));
            string fine = rows.Single(r => r.Contains("3333333"));
            Assert.DoesNotContain(TextKeys.TEST_RENEWAL_SOON, fine);
            Assert.DoesNotContain(TextKeys.INS_RENEWAL_SOON, fine);
        }

        [Fact]
        public void FindByDate_SkipsCancelledHandovers_AndAnUnreturnedOneCoversLaterDates()
        {
            NewUser("pool_bydate");
            // The car is built in memory only. The form needs just its id, plate and maker.
            var car = new CarItem { carID = "c1", plateNumber = "1234567", carManufacturer = "Toyota" };
            // A handover counts as returned exactly when it has a return date.
            void Handover(string id, string from, string until, bool cancelled) => DataBase.updateMesiraLocally(id, new Dictionary<string, object>
            {
                ["carID"] = "c1", ["mesiraDate"] = from, ["returnDate"] = until, ["isCancelled"] = cancelled, ["isReturned"] = until != ""
            });
            Handover("m1", "2026-01-01T08:00:00.000", "2026-01-10T08:00:00.000", false);
            // m2 is cancelled, so its range must never be matched.
            Handover("m2", "2026-02-01T08:00:00.000", "2026-02-20T08:00:00.000", true);
            // m3 stores its start as day/month/year text rather than in ISO form, and has no
            // return date.
            Handover("m3", "01/03/2026 08:00:00", "", false);

            MesiraItem FoundOn(DateTime date)
            {
                var form = new LocateCarMesiraByDateForm(car);
                form.Show();
                Get<DateTimePicker>(form, "dateTimePickerLocateMesira").Value = date;
                Click(form, "buttonLocateMesira_Click");
                return form.DialogResult == DialogResult.OK ? form.Result : null;
            }
            // An hour before m1's return time on its last day, so the date is still inside m1's
            // range and m1 is found.
            Assert.Equal("m1", FoundOn(new DateTime(2026, 1, 10, 7, 0, 0))?.id);
            // The date falls inside the cancelled m2's range only, so nothing is found and the
            // form stays open.
            Assert.Null(FoundOn(new DateTime(2026, 2, 5)));
            // The failed search shows the cannot-find message, which is the latest box recorded.
            Assert.Equal(Messages.CANNOT_FIND_MESIRA_BY_DATE, messages.Last());
            // Long after m3 began: since it was never returned, its range covers any later date.
            Assert.Equal("m3", FoundOn(new DateTime(2026, 9, 1))?.id);
        }
    }
}
