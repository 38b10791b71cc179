using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Firebase.Auth;
using Google.Cloud.Firestore;

namespace QuaraNor
{
    /// <summary>
    /// Signs a user in with e-mail and password, keeps the user's details from the users/{uid}
    /// document in the settings and opens the main window for that user.
    /// </summary>
    public partial class LoginScreen : Form
    {
        private const string FIREBASE_API_KEY = "YOUR_FIREBASE_API_KEY";

        // addUser keeps the users saved before; without it this user replaces them.
        private readonly bool addUser;
        // No caller passes true yet.
        private readonly bool second;

        public LoginScreen(bool addUser, bool second)
        {
            this.addUser = addUser;
            this.second = second;
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            this.Text = buttonSignIn.Text;
            labelUserEmail.Text = TextKeys.EMAIL;
            labelStatus.Text = "";
            this.AcceptButton = buttonSignIn;
        }

        private async void buttonSignIn_Click(object sender, EventArgs e)
        {
            buttonSignIn.Enabled = false;
            bool signedIn = await SignInAsync(textBoxEmail.Text, textBoxPassword.Text);
            buttonSignIn.Enabled = true;
            if (signedIn)
            {
                // As FormMain does: this form stays open, hidden, until the main window closes.
                this.Hide();
                new FormMain().ShowDialog();
                this.Close();
            }
        }

        /// <summary>
        /// Signs in, reads users/{uid} and saves the user as the active one. On failure the
        /// reason is shown in the status label and nothing is saved.
        /// </summary>
        private async Task<bool> SignInAsync(string email, string password)
        {
            labelStatus.Text = "";
            User user;
            try
            {
                var credential = await new FirebaseAuthClient(FIREBASE_API_KEY).SignInWithEmailAndPasswordAsync(email, password);
                user = await GetUserAsync(credential.User.Uid);
            }
            catch (FirebaseAuthException ex)
            {
                Logger.Warning($"Sign-in of {email} refused: {ex.Reason}");
                labelStatus.Text = ex.Reason == AuthErrorReason.MissingEmail || ex.Reason == AuthErrorReason.InvalidEmailAddress
                    ? Messages.INVALID_USER_NAME : Messages.INCORRECT_USER_PASSWORD;
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error("Sign-in failed: " + ex.Message);
                labelStatus.Text = Messages.GENERAL_LOGIN_ERROR;
                return false;
            }

            var data = Settings.LoadUserData();
            if (!addUser || data.usersDict == null)
            {
                data.usersDict = new Dictionary<string, Dictionary<string, object>>();
            }

            if (!data.usersDict.TryGetValue(user.Id, out var entry))
            {
                entry = new Dictionary<string, object>();
                data.usersDict[user.Id] = entry;
            }

            // user_type is kept as a boxed UserType: FormMain and SettingsForm unbox it as one.
            entry["name"] = user.Name;
            entry["user_type"] = user.Type;
            entry["SupportCarPool"] = user.CarpoolEnabled;
            entry["email"] = user.Email;
            data.UserID = user.Id;
            data.IsAdjuster = user.IsAdjuster;
            if (string.IsNullOrEmpty(data.TempDirPath))
            {
                data.TempDirPath = Paths.TEMP_ACCIDENT_DIR_PATH;
            }

            Settings.SaveUserData(data, true);
            Logger.Debug($"User {user.Id} ({user.Type}) signed in");
            return true;
        }

        /// <summary>
        /// The users/{uid} document: name, phoneNumber, email, type (a UserType, by number or
        /// name), isAdjuster, carpoolEnabled. Throws when there is none.
        /// </summary>
        private static async Task<User> GetUserAsync(string uid)
        {
            var doc = await FirestoreDb.Create("your-project-id").Collection("users").Document(uid).GetSnapshotAsync();
            if (!doc.Exists)
            {
                throw new InvalidOperationException("No user document for " + uid);
            }

            var fields = doc.ToDictionary();
            object value;
            return new User
            {
                Id = uid,
                Name = fields.TryGetValue("name", out value) ? value?.ToString() : null,
                PhoneNumber = fields.TryGetValue("phoneNumber", out value) ? value?.ToString() : null,
                Email = fields.TryGetValue("email", out value) ? value?.ToString() : null,
                Type = fields.TryGetValue("type", out value) && value != null && Enum.TryParse(value.ToString(), out UserType type) && Enum.IsDefined(typeof(UserType), type) ? type : UserType.unknown,
                IsAdjuster = fields.TryGetValue("isAdjuster", out value) && value is bool isAdjuster && isAdjuster,
                CarpoolEnabled = fields.TryGetValue("carpoolEnabled", out value) && value is bool carpool && carpool,
            };
        }
    }
}
