/*
 * Drives the desktop app's start-up and main window by reflection. Call invokes private methods by
 * name, Field reads private fields, and each test first switches to a fresh working directory with
 * TestEnv.NewWorkDir, so saved user data starts empty. AddCloudUser writes a user into both the
 * account store and the users collection, while SaveUsers writes only the local user file. Tests
 * combine the two to put sign-in, start-form choice and log out into a known state. Tests that
 * need a live message loop go through Show, with On running steps on the form's thread and Until
 * polling for a condition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Cloud.Firestore;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Start-up and main window: sign-in, the first form, the tabs, the update check, log out.
    /// </summary>
    public class MainTests
    {
        /// <summary>
        /// When target is itself a Type, the lookup runs on that type and Invoke gets a null
        /// receiver, so static private methods such as Program.GetStartForm can be called.
        /// Otherwise the lookup runs on the instance's runtime type. An unknown name leaves m null,
        /// and the Invoke line then throws NullReferenceException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var m = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
            return m.Invoke(target is Type ? null : target, args);
        }

        // Off the test thread: a form installs the Windows Forms context there, and an awaited
        // call blocked on with .Result would wait for a message loop that never runs.
        private static T Run<T>(Func<Task<T>> call)
        {
            return Task.Run(call).Result;
        }

        /// <summary>
        /// Only instance fields found on the exact runtime type are returned; a private field
        /// declared on a base class is not found. In that case GetValue is called on null and
        /// throws.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Every cloud user gets the password secret1, which the sign-in test relies on. The user
        /// type is stored as a long integer.
        /// </summary>
        private static void AddCloudUser(string uid, string email, UserType type)
        {
            Firebase.Auth.AccountStore.Add(email, "secret1", uid);
            FirestoreDb.Create("your-project-id").Collection("users").Document(uid).SetAsync(new Dictionary<string, object>
            {
                { "name", "Name " + uid }, { "email", email }, { "type", (long)type }, { "carpoolEnabled", true },
            }).Wait();
        }

        /// <summary>
        /// active need not be among ids: the start-form test saves "gone" as active with only u1
        /// and u2 listed. Every listed user is a garage user with car pool on.
        /// </summary>
        private static void SaveUsers(string active, params string[] ids)
        {
            var data = new UserData { UserID = active, TempDirPath = Path.GetTempPath(), usersDict = new Dictionary<string, Dictionary<string, object>>() };
            foreach (var id in ids)
            {
                data.usersDict[id] = new Dictionary<string, object> { { "name", "Name " + id }, { "user_type", UserType.garage }, { "SupportCarPool", true } };
            }
            Settings.SaveUserData(data, true);
        }

        [Fact]
        public void SignIn_RefusesWrongPassword_ThenKeepsTheUserAsActive()
        {
            TestEnv.NewWorkDir("signin");
            AddCloudUser("u_rent", "rent@quaranor.test", UserType.rental);
            // Another user is made active first, so the test can show that a failed sign-in leaves
            // that user untouched.
            SaveUsers("u_other", "u_other");

            // With the first flag set, a successful sign-in adds the user beside the saved ones;
            // the end of this test shows the opposite case.
            var login = new LoginScreen(true, false);
            Assert.False(Run(() => (Task<bool>)Call(login, "SignInAsync", "rent@quaranor.test", "wrong-pw")));
            Assert.Equal(Messages.INCORRECT_USER_PASSWORD, Field<Label>(login, "labelStatus").Text);
            Assert.Equal("u_other", Settings.LoadUserData().UserID);

            Assert.True(Run(() => (Task<bool>)Call(login, "SignInAsync", "rent@quaranor.test", "secret1")));
            var data = Settings.LoadUserData();
            Assert.Equal("u_rent", data.UserID);
            Assert.Equal("u_rent", DataBase.GetUserID());
            // Type and name come from the users document written by AddCloudUser; its
            // carpoolEnabled field appears locally as SupportCarPool.
            Assert.Equal(UserType.rental, data.usersDict["u_rent"]["user_type"]);
            Assert.Equal("Name u_rent", data.usersDict["u_rent"]["name"]);
            Assert.Equal(true, data.usersDict["u_rent"]["SupportCarPool"]);
            Assert.True(data.usersDict.ContainsKey("u_other"));

            // Without the add-user flag the signed-in user replaces the saved ones.
            var firstLogin = new LoginScreen(false, false);
            Assert.True(Run(() => (Task<bool>)Call(firstLogin, "SignInAsync", "rent@quaranor.test", "secret1")));
            Assert.Equal(new[] { "u_rent" }, Settings.LoadUserData().usersDict.Keys);
        }

        [Fact]
        public void StartForm_ActiveUser_OtherUsers_Or_None()
        {
            TestEnv.NewWorkDir("startform");
            // Settings.LoadUserData runs inside the lambda on every call, so each assertion below
            // sees the SaveUsers call just before it.
            Func<Form> start = () => (Form)Call(typeof(LoginScreen).Assembly.GetType("QuaraNor.Program"), "GetStartForm", Settings.LoadUserData());

            // Fresh directory with no saved users: the login screen.
            Assert.IsType<LoginScreen>(start());
            SaveUsers("gone", "u1", "u2");
            // Users are saved, but the active id "gone" is not among them: user selection.
            Assert.IsType<SelectUserForm>(start());
            SaveUsers("u2", "u1", "u2");
            // The active id is among the saved users: the main window.
            Assert.IsType<FormMain>(start());
        }

        [Fact]
        public void Tabs_SwitchTheMainButtons()
        {
            TestEnv.NewWorkDir("tabs");
            SaveUsers("u1", "u1");
            var main = new FormMain();
            // The third button is shared by the tabs; its caption shows which tab is active.
            var third = Field<Button>(main, "buttonThird");

            // Handlers are invoked directly with the tab button as sender, without showing the
            // form.
            Call(main, "tabCarPool_Click", Field<Button>(main, "tabCarPool"), EventArgs.Empty);
            Assert.Equal(UiType.carPool, Field<UiType>(main, "uiType"));
            Assert.Equal(TextKeys.CARS, third.Text);
            Assert.False(Field<Button>(main, "buttonCreateNew").Visible);

            Call(main, "tabAccidents_Click", Field<Button>(main, "tabAccidents"), EventArgs.Empty);
            // The accidents tab maps to the garage UI type.
            Assert.Equal(UiType.garage, Field<UiType>(main, "uiType"));
            Assert.Equal(TextKeys.CONTACTS, third.Text);
        }

        [Fact]
        public void LatestVersion_ReadFromTheCloud_NothingPublishedIsNoUpdate()
        {
            TestEnv.NewWorkDir("version");
            var updater = new FormUpdater();
            // The fresh store has no version document, so the cloud value is not newer than the
            // running version and nothing counts as critical.
            Assert.False(updater.IsNewVersion(updater.GetCurrentVersion(), Run(DataBase.GetLatestVersion)));
            Assert.False(Run(DataBase.IsLatestUpdateCritical));

            // Once a version document exists, both reads return its fields.
            FirestoreDb.Create("your-project-id").Collection("app").Document("version")
                .SetAsync(new Dictionary<string, object> { { "latestVersion", "99.1.0.0" }, { "critical", true } }).Wait();
            Assert.Equal("99.1.0.0", Run(DataBase.GetLatestVersion));
            Assert.True(Run(DataBase.IsLatestUpdateCritical));
        }

        [Fact]
        public void IsNewVersion_ComparesPartByPart()
        {
            var updater = new FormUpdater();
            // Parts compare as numbers, not text: 9 < 10, although "9" sorts after "10".
            Assert.True(updater.IsNewVersion("1.2.9.0", "1.2.10.0"));
            Assert.True(updater.IsNewVersion("1.2", "1.2.0.1"));
            // Equal after padding is not newer.
            Assert.False(updater.IsNewVersion("1.2.0.0", "1.2"));
            Assert.False(updater.IsNewVersion("2.0.0.0", "1.9.9.9"));
            // A latest value that doesn't parse gives false rather than an exception.
            Assert.False(updater.IsNewVersion("1.0.0.0", "not a version"));
        }

        [Fact]
        public void FontScale_DividesEveryFontOnce()
        {
            TestEnv.NewWorkDir("fontscale");
            SaveUsers("u1", "u1");
            Func<Control, IEnumerable<Control>> all = null;
            // Flattens the control tree: each child, then all of its descendants. The lambda calls
            // itself through all, so all is declared as null first.
            all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            // What FitUIToScreenSize does on a display scaled to 200%, and Helper's twin that SettingsForm calls.
            foreach (Action<Control> scale in new Action<Control>[] { c => Call(c, "AdjustFontSizes", c, 2f), c => Helper.AdjustFontSizes(c, 2f) })
            {
                var main = new FormMain();
                // Sizes are taken before scaling, so each control is checked for exactly one
                // division: 9pt must become 4.5pt. A font divided twice, once through a parent and
                // again on the child, would give 2.25pt and fail.
                var before = all(main).ToDictionary(c => c, c => c.Font.Size);
                scale(main);
                foreach (var control in before.Keys)
                {
                    Assert.True(Math.Abs(before[control] / 2 - control.Font.Size) < 0.01, control.Name + " " + control.Font.Size);
                }
            }
        }

        [Fact]
        public void CriticalUpdate_IsOfferedOnTheMainWindowsThread()
        {
            TestEnv.NewWorkDir("critical");
            SaveUsers("u1", "u1");
            FirestoreDb.Create("your-project-id").Collection("app").Document("version")
                .SetAsync(new Dictionary<string, object> { { "latestVersion", "99.1.0.0" }, { "critical", true } }).Wait();
            var main = new FormMain();
            bool? offeredOnAnotherThread = null;
            Show(main, () =>
            {
                // FormMain starts the update check on its own once shown; the test waits up to 30
                // seconds for the updater form.
                Until(() => Application.OpenForms.OfType<FormUpdater>().Any(), 30);
                var updater = Application.OpenForms.OfType<FormUpdater>().First();
                // InvokeRequired is read on the main window's thread; false means the updater was
                // created on that same thread.
                offeredOnAnotherThread = On(main, () => updater.InvokeRequired);
                // The updater is closed through its own thread, and Until confirms it has left
                // OpenForms before Show closes the main window.
                updater.BeginInvoke((Action)updater.Close);
                Until(() => !Application.OpenForms.OfType<FormUpdater>().Any(), 10);
            });
            // A null value also fails here, so the script must reach the InvokeRequired read.
            Assert.False(offeredOnAnotherThread);
        }

        [Fact]
        public void Settings_LanguageChangeKeepsTheHeight_AndTheSavedStatusHidesAgain()
        {
            TestEnv.NewWorkDir("settingsform");
            SaveUsers("u1", "u1");
            var data = Settings.LoadUserData();
            // The saved user becomes an insurance user with a 48-hour tender validity before the
            // form loads it.
            data.usersDict["u1"]["user_type"] = UserType.insurance;
            data.usersDict["u1"]["TenderValidityHours"] = 48;
            Settings.SaveUserData(data, true);
            Translator.Init();

            var form = new SettingsForm();
            Show(form, () =>
            {
                var language = Field<ComboBox>(form, "comboBoxLanguage");
                int height = On(form, () => form.Height);
                // Moves to the next language, wrapping to index 0 from the last one.
                On(form, () => language.SelectedIndex = (language.SelectedIndex + 1) % language.Items.Count);
                Assert.Equal(height, On(form, () => form.Height));

                // The worker is read before the change below, so the test waits on that same
                // worker object.
                var firstStatus = Field<System.ComponentModel.BackgroundWorker>(form, "bw");
                On(form, () => Field<ComboBox>(form, "comboBoxImagesOrder").SelectedIndex = 1);
                Until(() => !firstStatus.IsBusy, 3);
                // After the save the status label shows and then hides again; the test waits up to
                // 10 seconds for it to hide.
                Until(() => !On(form, () => Field<Label>(form, "labelStatus").Visible), 10);
            });
            // Index 1 of the images-order box is saved as NewToOld.
            Assert.Equal(ImagesOrder.NewToOld, Settings.LoadUserData().ImagesOrder);
        }

        /// <summary>
        /// Shows the form on its own UI thread and runs the script on the test's thread (steps on
        /// the form's thread go through On), then closes the form.
        /// </summary>
        private static void Show(Form form, Action script)
        {
            var shown = new ManualResetEventSlim();
            form.Shown += (s, e) => shown.Set();
            // Application.Run makes this new thread the form's UI thread. It returns when the form
            // closes, and that is what Join waits for.
            var thread = new Thread(() => Application.Run(form));
            // Windows Forms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            try
            {
                // The script starts only after Shown, so the form's handle exists and On can use
                // Invoke.
                Assert.True(shown.Wait(TimeSpan.FromSeconds(30)), "form not shown");
                script();
            }
            finally
            {
                // BeginInvoke posts Close to the form's thread, because the test thread does not
                // own the form.
                form.BeginInvoke((Action)form.Close);
                Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "form did not close");
            }
        }

        /// <summary>
        /// Control.Invoke runs the step on the control's thread and blocks until it returns. An
        /// assignment lambda returns the assigned value.
        /// </summary>
        private static T On<T>(Control control, Func<T> step) => (T)control.Invoke(step);

        /// <summary>
        /// Checks every 100 ms, so seconds = 10 allows 100 checks. The final check after the loop
        /// turns a timeout into a failed assertion.
        /// </summary>
        private static void Until(Func<bool> condition, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition(), "condition not met in time");
        }

        [Fact]
        public void LogOut_CountsTheUsersLeft()
        {
            TestEnv.NewWorkDir("logout");
            SaveUsers("u1", "u1", "u2");
            // With u1 active and u2 also saved, logging out removes u1 and returns the one user
            // left.
            Assert.Equal(1, DataBase.LogOut());
            Assert.False(Settings.LoadUserData().usersDict.ContainsKey("u1"));
            SaveUsers("u2", "u2");
            // Logging out the last user gives 0.
            Assert.Equal(0, DataBase.LogOut());
        }
    }
}
