/*
 * Runs tender scenarios between an insurance user and two suppliers against the cloud document
 * store. SignIn switches the acting account by rewriting the saved user data, so DataBase acts as
 * that user. The constructor gives each test a fresh working directory with the car logos, a new
 * FirestoreDb in Db for direct reads and edits, the three users' documents, and ins signed in.
 * Form tests go through Run, which shows the form on its own STA thread with FormContext as its
 * synchronization context, answers every message box Yes and returns their texts. Tests then
 * assert the exact sequence of messages shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Cloud.Firestore;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tenders between an insurance company ("ins") and suppliers ("sup", "sup2"), each run as
    /// the signed-in user of its own account, through the forms where a user acts.
    /// </summary>
    public class TendersTests
    {
        // The stand-in's store folder is fixed when a FirestoreDb is made: one per test.
        private static FirestoreDb Db;

        public TendersTests()
        {
            string dir = TestEnv.NewWorkDir("tenders");
            // Car logos are copied from the repository into the new work directory.
            CopyDir(Path.Combine(TestEnv.RepoRoot, "QuaraNor", "car_logos"), Path.Combine(dir, "car_logos"));
            Db = FirestoreDb.Create("your-project-id");
            // A user switch makes DataBase connect again, to this test's store.
            SignIn("nobody");
            // Connect runs after the switch to nobody, so DataBase is bound to this test's store
            // before the users are written through Db.
            DataBase.Connect();
            // These display names appear in the forms and on offers; Parts Ltd is the supplierName
            // of sup's offers.
            PutUser("ins", "Ins Co", UserType.insurance);
            PutUser("sup", "Parts Ltd", UserType.supplier);
            PutUser("sup2", "Spare Co", UserType.supplier);
            // Every test starts as ins; tests that act as a supplier call SignIn themselves.
            SignIn("ins");
            // The translator is set up after SignIn has saved the En language key.
            Translator.Init();
        }

        // ---- jobs ----

        [Fact]
        public void Supplier_SetsWantedBrandsInPreferences()
        {
            SignIn("sup");
            var form = new SupplierPreferences();
            var messages = Run(form, async () =>
            {
                var inactive = Field<ListView>(form, "listViewInactiveBrands");
                // Brands load asynchronously; the inactive list fills once they arrive.
                await Until(() => inactive.Items.Count > 0);
                inactive.Items.Cast<ListViewItem>().First(item => item.Text == "toyota").Selected = true;
                Call(form, "buttonMoveToActive_Click", null, EventArgs.Empty);
                Call(form, "buttonSaveActiveBrands_Click", null, EventArgs.Empty);
                // The list shows toyota, while the saved brand reads back as Toyota. Until polls
                // because the save runs asynchronously.
                await Until(() => DataBase.GetBrands().Result.Count == 1);

                // A save that fails, as on a lost connection, says so.
                string doc = Path.Combine(Environment.GetEnvironmentVariable("FIRESTORE_STUB_DIR"), "your-project-id", "users", "sup.json");
                string stored = File.ReadAllText(doc);
                File.WriteAllText(doc, "{ broken");
                Call(form, "buttonSaveActiveBrands_Click", null, EventArgs.Empty);
                // The failing save gives nothing to await, so a fixed second lets its message box
                // appear.
                await Task.Delay(1000);
                File.WriteAllText(doc, stored);
            });
            // Only the failure produces a message; the first save is silent.
            Assert.Equal(new[] { Messages.SAVING_CHANGES_FAILED_CAP }, messages);
            Assert.Equal(new[] { "Toyota" }, DataBase.GetBrands().Result);
        }

        [Fact]
        public void Supplier_BadgeCountsNewTendersOfItsBrands()
        {
            // One tender per brand. The supplier's brand list holds only toyota, so the badge
            // starts at 1.
            Publish("Toyota");
            Publish("Kia");
            SignIn("sup");
            DataBase.SetBrands(new List<string> { "toyota" }).Wait();
            var form = new Form();
            var badge = new Label();
            form.Controls.Add(badge);
            Run(form, async () =>
            {
                // refresh: true rereads the brands just set. The badge shows the count of matching
                // tenders and keeps listening for new ones.
                await DataBase.RegisterTendersAndListen(badge, await DataBase.GetSupplierCarBrands(refresh: true));
                await Until(() => badge.Text == "1");
                // Publishing has to run as ins. The listener registered for sup keeps counting,
                // and TOYOTA matches toyota regardless of case, so the badge goes to 2.
                SignIn("ins");
                Publish("TOYOTA");
                await Until(() => badge.Text == "2");
            });
        }

        [Fact]
        public void Supplier_OpensActiveTenderAndSubmitsOffer()
        {
            string tenderId = Publish("Toyota", "door", "mirror");
            SignIn("sup");
            DataBase.SetBrands(new List<string> { "Toyota" }).Wait();
            var form = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.supplier);
            var messages = Run(form, async () =>
            {
                var parts = await OpenFirstTender(form);
                // Column 1 of the parts grid holds the price: 100 + 50.5 gives the stored total of
                // 150.5.
                parts.Rows[0].Cells[1].Value = "100";
                parts.Rows[1].Cells[1].Value = "50.5";
                // Submitting first asks for confirmation, which Run answers Yes, and then reports
                // success.
                Call(form, "buttonSubmitOffer_Click", null, EventArgs.Empty);
                await Until(() => Offer(tenderId).Exists);
            });
            Assert.Equal(new[] { Messages.SUBMIT_OFFER_CONFIRMATION, Messages.OFFER_SUBMITTED }, messages);
            Assert.Equal(150.5, Offer(tenderId).GetValue<double>("total"));
            // The offer document is keyed by the supplier's uid under the tender's offers
            // collection. It carries the name from the supplier's users document.
            Assert.Equal("Parts Ltd", Offer(tenderId).GetValue<string>("supplierName"));
        }

        [Fact]
        public void BlockedSupplier_SeesNoTenders()
        {
            Publish("Toyota");
            // The blocked list is set while ins is signed in, so it belongs to the insurance
            // company that published the tender.
            DataBase.SetBlockedSuppliersIDs(new List<string> { "sup" }).Wait();
            SignIn("sup");
            DataBase.SetBrands(new List<string> { "Toyota" }).Wait();
            var form = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.supplier);
            Run(form, async () =>
            {
                var info = Field<Label>(form, "labelTendersInfo");
                await Until(() => info.Text == Messages.TENDER_NOT_SHOWN_USER_BLOCKED_MSG);
                Assert.Equal(0, Field<DataGridView>(form, "dataGridViewTenders").Rows.Count);
            });
            Assert.True(DataBase.AmIBlocked().Result);
            // Blocking applies per supplier: sup2 is not in the list.
            SignIn("sup2");
            Assert.False(DataBase.AmIBlocked().Result);
        }

        [Fact]
        public void Insurance_BlocksAndUnblocksSupplier()
        {
            var form = new FormEditSuppliersList();
            Run(form, async () =>
            {
                var allowed = Field<ListView>(form, "listViewSuppliers");
                var blocked = Field<ListView>(form, "listViewBlockedSuppliers");
                // Both suppliers load into the allowed list.
                await Until(() => allowed.Items.Count == 2);
                allowed.Items.Cast<ListViewItem>().First(item => item.Text == "Parts Ltd").Selected = true;
                Call(form, "buttonMoveToBlocked_Click", null, EventArgs.Empty);
                Call(form, "buttonSaveSuppliersList_Click", null, EventArgs.Empty);
                // The save runs asynchronously, so the store is polled until it holds exactly sup.
                await Until(() => DataBase.GetBlockedSuppliersIDs().Result.SequenceEqual(new[] { "sup" }));

                // At this point the blocked list holds only Parts Ltd.
                blocked.Items[0].Selected = true;
                Call(form, "buttonUnblock_Click", null, EventArgs.Empty);
                Call(form, "buttonSaveSuppliersList_Click", null, EventArgs.Empty);
                await Until(() => DataBase.GetBlockedSuppliersIDs().Result.Count == 0);
            });
        }

        [Fact]
        public void Insurance_SuppliersList_ShowsAFailedLoadOrSave_AndAFailedLoadSavesNothing()
        {
            // sup is blocked beforehand, so saving an empty list after a failed load would change
            // the stored ids.
            DataBase.SetBlockedSuppliersIDs(new List<string> { "sup" }).Wait();
            string doc = Path.Combine(Environment.GetEnvironmentVariable("FIRESTORE_STUB_DIR"), "your-project-id", "users", "ins.json");
            string stored = File.ReadAllText(doc);

            // A store that can't be read, as on a lost connection, while the form loads.
            File.WriteAllText(doc, "{ broken");
            var form = new FormEditSuppliersList();
            var messages = Run(form, async () =>
            {
                // A failed load disables the save button. The file is restored before the click,
                // so a save that did run would succeed and show up in the store.
                await Until(() => !Field<Button>(form, "buttonSaveSuppliersList").Enabled);
                File.WriteAllText(doc, stored);
                // PerformClick does nothing on a disabled button, so the stored list must stay as
                // it was.
                Field<Button>(form, "buttonSaveSuppliersList").PerformClick();
                await Task.Delay(1000);
                // Waits until the error box has been answered before the form closes.
                await Until(() => !Application.OpenForms.Cast<Form>().Any(open => open.GetType().Name == "MessageBoxForm"));
            });
            // Only the load error appeared; no save message was shown.
            Assert.Equal(new[] { Messages.SYSTEM_ERROR }, messages);
            Assert.Equal(new[] { "sup" }, DataBase.GetBlockedSuppliersIDs().Result);

            // ... and while it saves.
            form = new FormEditSuppliersList();
            messages = Run(form, async () =>
            {
                // This time the load succeeds and shows sup as blocked; the file is broken only
                // for the save.
                await Until(() => Field<ListView>(form, "listViewBlockedSuppliers").Items.Count == 1);
                File.WriteAllText(doc, "{ broken");
                Call(form, "buttonSaveSuppliersList_Click", null, EventArgs.Empty);
                await Task.Delay(1000);
            });
            Assert.Equal(new[] { Messages.SAVING_CHANGES_FAILED_CAP }, messages);
        }

        [Fact]
        public void Insurance_SetsWorkingHoursAndValidity()
        {
            var form = new FormWorkingHours();
            var messages = Run(form, async () =>
            {
                // A short pause lets the form load its stored hours before the test edits them.
                await Task.Delay(300);
                Field<CheckBox>(form, "checkBoxSunday").Checked = true;
                Field<DateTimePicker>(form, "dateTimePickerSundayStart").Value = DateTime.Today.AddHours(9);
                // Sunday from 09:00 to 13:30; the store reads the hours back as HH:mm strings
                // keyed by day name.
                Field<DateTimePicker>(form, "dateTimePickerSundayEnd").Value = DateTime.Today.AddHours(13.5);
                Call(form, "buttonSaveWorkingHours_Click", null, EventArgs.Empty);
                await Until(() => DataBase.LoadWorkingHours().Result.Count == 1);
            });
            DataBase.SetTendersValidityHours(72).Wait();

            Assert.Equal(new[] { Messages.WORKING_HOURS_SAVED }, messages);
            Assert.Equal(("09:00", "13:30"), DataBase.LoadWorkingHours().Result["Sunday"]);
            Assert.Equal(72, DataBase.GetTenderValidityHours().Result);
        }

        [Fact]
        public void Insurance_SeesOfferAfterViewingDate_ThenTenderInPreviousOnceClosed()
        {
            string tenderId = Publish("Toyota", "door");
            SignIn("sup");
            // sup offers 80 for the tender's one part.
            DataBase.SubmitOfferAsync(tenderId, new List<double> { 80 }).Wait();
            SignIn("ins");

            var active = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.insurance);
            Run(active, async () =>
            {
                await OpenFirstTender(active);
                var info = Field<Label>(active, "labelOffersInfo");
                // Before minViewOffersDate the insurer sees a message that the period has not
                // ended, instead of the offers.
                Assert.StartsWith(Messages.TENDER_PERIOD_NO_ENDED_MSG, info.Text);
            });

            // Moving minViewOffersDate a minute into the past, in the format Publish uses, makes
            // the offers visible.
            Tender(tenderId).UpdateAsync(new Dictionary<string, object> { { "minViewOffersDate", DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm:ss.fff") } }).Wait();
            active = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.insurance);
            Run(active, async () =>
            {
                await OpenFirstTender(active);
                var offers = Field<DataGridView>(active, "dataGridViewOffers");
                Assert.Equal(1, offers.Rows.Count);
                // In the offers grid, column 0 holds the supplier name and column 2 the price as
                // text.
                Assert.Equal("Parts Ltd", offers.Rows[0].Cells[0].Value);
                Assert.Equal("80", offers.Rows[0].Cells[2].Value);
            });

            // A createdAt 49 hours back is past the 48-hour validity Publish sets. The tender is
            // no longer active and shows among the previous tenders with its one offer counted.
            Tender(tenderId).UpdateAsync(new Dictionary<string, object> { { "createdAt", DateTime.UtcNow.AddHours(-49) } }).Wait();
            Assert.Empty(DataBase.GetTendersAsync(true, UserType.insurance).Result);
            var previous = new TendesForm(TendesForm.FormType.PreviousTenders, UserType.insurance);
            Run(previous, async () =>
            {
                var tenders = Field<DataGridView>(previous, "dataGridViewTenders");
                await Until(() => tenders.Rows.Count == 1);
                Assert.Equal(1, tenders.Rows[0].Cells["columnOffersNum"].Value);
            });
        }

        [Fact]
        public void Insurance_PublishesAccidentPartsAsTender()
        {
            // What AccidentsDetailsForm's distribute button calls, in its order.
            Db.Document("users/ins/Accidents/acc1").SetAsync(new Dictionary<string, object> { { "omdan", new Dictionary<string, object>
            {
                { "omdan_1", new List<object> { new Dictionary<string, object> { { "name", "Bumper" }, { "type", "original" } } } },
                { "omdan_2", new List<object>() }
            } } }).Wait();
            var keys = DataBase.GetAvailableOmdanKeys("acc1").Result.Keys;
            List<Part> parts = DataBase.GetPartsByAccidentID("acc1", keys.Single()).Result;
            // The validity comes from the store, and the view date is 40 working hours from now.
            DataBase.CreateTenderAsync("acc1", new Dictionary<string, string> { { TextKeys.CAR_MODEL, "Mazda" } }, parts, DataBase.GetTenderValidityHours().Result,
                DataBase.EstimateDateTimeAfterWorkingHours(40, DataBase.LoadWorkingHours().Result).ToString("yyyy-MM-ddTHH:mm:ss.fff")).Wait();

            var tender = new TenderItem(Tender(DataBase.GetTenderDocumentIdByAccidentId("acc1").Result).GetSnapshotAsync().Result);
            Assert.Equal(new[] { "omdan_1" }, keys);
            Assert.Equal(new[] { "Bumper" }, tender.parts);
            // The manufacturer comes from the CAR_MODEL detail; a new tender is open and belongs
            // to the signed-in insurer.
            Assert.Equal(("ins", "Mazda", "open"), (tender.InsuranceCompanyID, tender.CarManufacturer, tender.Status));
            Assert.True(DateTime.UtcNow - tender.PublicationDate.ToDateTime() < TimeSpan.FromMinutes(1));
            // An accident without a tender gives null.
            Assert.Null(DataBase.GetTenderDocumentIdByAccidentId("acc2").Result);
        }

        // ---- rules ----

        [Fact]
        public void Estimate_CountsOpenHoursAcrossTheWeekend()
        {
            var sundayToThursday = new[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday" }
                .ToDictionary(day => day, day => ("08:00", "17:00"));
            var thursday = new DateTime(2026, 12, 17, 15, 0, 0);
            // Open 08:00 to 17:00 from Sunday to Thursday. From Thursday 15:00, two hours are
            // counted until 17:00. Friday and Saturday are skipped, and the remaining three hours
            // end on Sunday at 11:00.
            Assert.Equal(new DateTime(2026, 12, 20, 11, 0, 0), DataBase.EstimateDateTimeAfterWorkingHours(5, sundayToThursday, thursday));
            // Before opening time counting starts at the opening.
            Assert.Equal(new DateTime(2026, 12, 20, 10, 0, 0), DataBase.EstimateDateTimeAfterWorkingHours(2, sundayToThursday, thursday.AddDays(3).Date));
        }

        [Fact]
        public void Estimate_EndsOnAnEmptySchedule()
        {
            var from = new DateTime(2026, 12, 17, 15, 0, 0);
            // With no open day, or only a day whose start is after its end, there are no working
            // hours to count, so the result is plain clock time: 40 hours later.
            Assert.Equal(from.AddHours(40), DataBase.EstimateDateTimeAfterWorkingHours(40, new Dictionary<string, (string, string)>(), from));
            Assert.Equal(from.AddHours(40), DataBase.EstimateDateTimeAfterWorkingHours(40, new Dictionary<string, (string, string)> { { "Monday", ("17:00", "08:00") } }, from));
        }

        [Fact]
        public void Supplier_SeesOnlyTendersOfItsBrands_AndNotAfterClosing()
        {
            Publish("Toyota");
            Publish("Kia");
            // The third tender, lower-case toyota, is closed right after it is published.
            string closed = Publish("toyota");
            Tender(closed).UpdateAsync(new Dictionary<string, object> { { "status", "closed" } }).Wait();
            SignIn("sup");
            DataBase.SetBrands(new List<string> { "TOYOTA", "Mazda" }).Wait();

            // Brand matching ignores case, so TOYOTA matches Toyota. Active tenders exclude Kia
            // and the closed one; the closed toyota tender is the only previous one.
            Assert.Equal(new[] { "Toyota" }, DataBase.GetTendersAsync(true, UserType.supplier).Result.Select(t => t.CarManufacturer));
            Assert.Equal(new[] { "toyota" }, DataBase.GetTendersAsync(false, UserType.supplier).Result.Select(t => t.CarManufacturer));
        }

        [Fact]
        public void Offer_OnClosedTender_OrWithUnpricedPart_IsNotSubmitted()
        {
            string tenderId = Publish("Toyota", "door", "hood");
            SignIn("sup");
            DataBase.SetBrands(new List<string> { "Toyota" }).Wait();
            var form = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.supplier);
            var messages = Run(form, async () =>
            {
                var parts = await OpenFirstTender(form);
                // Only door gets a price and hood stays empty, so the first submit is refused.
                parts.Rows[0].Cells[1].Value = "100";
                Call(form, "buttonSubmitOffer_Click", null, EventArgs.Empty);
                await Task.Delay(500);
                parts.Rows[1].Cells[1].Value = "20";
                // Both parts now have prices, but createdAt is 49 hours back, past the 48-hour
                // validity, so the second submit finds the tender closed.
                Tender(tenderId).UpdateAsync(new Dictionary<string, object> { { "createdAt", DateTime.UtcNow.AddHours(-49) } }).Wait();
                Call(form, "buttonSubmitOffer_Click", null, EventArgs.Empty);
                await Task.Delay(1000);
            });
            Assert.Equal(new[] { Messages.NOT_ALL_PARTS_SELECTED_MSG, Messages.TENDER_CLOSED_ALREADY_MSG }, messages);
            // Neither attempt wrote an offer.
            Assert.False(Offer(tenderId).Exists);
        }

        // ---- helpers ----

        private static void PutUser(string uid, string name, UserType type)
        {
            Db.Collection("users").Document(uid).SetAsync(new Dictionary<string, object>
                { { "name", name }, { "email", uid + "@example.com" }, { "type", type } }).Wait();
        }

        /// <summary>
        /// Keeps the other saved settings but replaces the user list with this uid alone and sets
        /// the En language. The saved active user is the account DataBase then acts as.
        /// </summary>
        private static void SignIn(string uid)
        {
            UserData data = Settings.LoadUserData();
            data.UserID = uid;
            data.LanguageKey = "En";
            data.usersDict = new Dictionary<string, Dictionary<string, object>> { { uid, new Dictionary<string, object> { { "name", uid } } } };
            Settings.SaveUserData(data, true);
        }

        /// <summary>Publishes as the signed-in insurance user; returns the tender id.</summary>
        private static string Publish(string brand, params string[] parts)
        {
            // CAR_MODEL carries the brand, which becomes the tender's manufacturer.
            var details = new Dictionary<string, string> { { TextKeys.CAR_MODEL, brand }, { TextKeys.CAR_NUMBER, "12-345-67" } };
            // A new accident id on every call, so the lookup below finds exactly this tender.
            string accidentId = Guid.NewGuid().ToString("N");
            // The validity is always 48 hours, and the view date is two days ahead, so offers stay
            // hidden until a test moves that date.
            DataBase.CreateTenderAsync(accidentId, details, parts.Select(p => new Part { Name = p, Type = "original" }).ToList(), 48,
                DateTime.Now.AddDays(2).ToString("yyyy-MM-ddTHH:mm:ss.fff")).Wait();
            return DataBase.GetTenderDocumentIdByAccidentId(accidentId).Result;
        }

        private static DocumentReference Tender(string id) => Db.Collection("tenders").Document(id);

        /// <summary>
        /// Reads only sup's offer and blocks on the read.
        /// </summary>
        private static DocumentSnapshot Offer(string tenderId) => Tender(tenderId).Collection("offers").Document("sup").GetSnapshotAsync().Result;

        private static async Task<DataGridView> OpenFirstTender(TendesForm form)
        {
            var tenders = Field<DataGridView>(form, "dataGridViewTenders");
            var parts = Field<DataGridView>(form, "dataGridViewParts");
            await Until(() => tenders.Rows.Count > 0);
            // Clearing the parts grid first makes the second Until wait for the clicked tender's
            // rows, not for rows left from before. The short pause afterwards gives the rest of
            // the click's work time to finish.
            parts.Rows.Clear();
            Call(form, "dataGridViewTenders_CellClick", tenders, new DataGridViewCellEventArgs(0, 0));
            await Until(() => parts.Rows.Count > 0);
            await Task.Delay(200);
            return parts;
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// This version finds only instance methods and discards the return value.
        /// </summary>
        private static void Call(object owner, string name, params object[] args)
            => owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>
        /// Up to 150 checks 100 ms apart, about 15 seconds. Because the check is awaited, the
        /// form's thread keeps processing messages between checks.
        /// </summary>
        private static async Task Until(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(condition(), "condition not met in time");
        }

        /// <summary>
        /// Shows the form on its own UI thread, runs the script once it is shown, then closes it.
        /// Message boxes are answered Yes; their texts are returned in order.
        /// </summary>
        private static List<string> Run(Form form, Func<Task> script)
        {
            var messages = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                // A Windows Forms timer on this thread keeps ticking inside a modal box's own
                // message loop, so it can answer boxes that block the script.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Boxes are found by type name, their text is read from the private
                    // msgbox_text field, and setting DialogResult closes the modal box.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        open.DialogResult = DialogResult.Yes;
                    }
                };
                // The script starts once the form is shown. Any exception is kept for the test
                // thread, and the form closes either way.
                form.Shown += async (s, e) =>
                {
                    try { await script(); }
                    catch (Exception ex) { error = ex; }
                    form.Close();
                };
                timer.Start();
                // Set before Application.Run, so awaits in the script and in the form's async
                // handlers resume on this thread.
                SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                Application.Run(form);
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Allows up to 60 seconds for the script to run and the form to close.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "form did not close");
            if (error != null)
            {
                // Rethrows on the test thread and keeps the original stack trace of a failed
                // assertion.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return messages;
        }

        /// <summary>
        /// Sends the continuations of the script and of the form's own async handlers back to the form's thread, as in the
        /// program. Mono's WinForms context serves only the thread that made the first control, here the test's, so
        /// without this they ran on pool threads beside the form's and broke its drawing (a double free in libgdiplus).
        /// </summary>
        private sealed class FormContext : SynchronizationContext
        {
            private readonly Form form;

            public FormContext(Form form) => this.form = form;

            /// <summary>
            /// Only Post is overridden; Send keeps the base behaviour of running the callback at
            /// once on the calling thread.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state)
            {
                // Once the form's handle is gone BeginInvoke throws, and the callback falls back
                // to the base Post, which queues it on the thread pool.
                try { form.BeginInvoke(callback, state); }
                catch (InvalidOperationException) { base.Post(callback, state); } // the form is closed
            }
        }

        /// <summary>
        /// Copies only the top-level files, not subfolders. File.Copy throws if a target file
        /// already exists.
        /// </summary>
        private static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
        }
    }
}
