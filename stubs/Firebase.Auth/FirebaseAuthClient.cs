// Stand-in for the Firebase.Auth package (Firebase Authentication cannot be reached here).
// FirebaseAuthClient.SignInWithEmailAndPasswordAsync checks an e-mail and password against the
// accounts kept beside the Firestore stand-in's data (see AccountStore.cs: auth_accounts.json in
// env FIRESTORE_STUB_DIR, else %APPDATA%/CloudStub/firestore) and returns a UserCredential whose
// User has the account's Uid and e-mail. A missing or malformed e-mail, an empty password, an
// unknown e-mail or a wrong password throw FirebaseAuthException with the matching Reason.
using System;
using System.Text;
using System.Threading.Tasks;

namespace Firebase.Auth
{
    public class FirebaseAuthClient
    {
        /// <summary>
        /// The key is only checked for blank and is then dropped, whereas the public client is
        /// built from a FirebaseAuthConfig and sends its key with each request to the service.
        /// </summary>
        public FirebaseAuthClient(string apiKey)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
                throw new ArgumentException("An API key is required.", nameof(apiKey));
        }

        public Task<UserCredential> SignInWithEmailAndPasswordAsync(string email, string password)
        {
            return Task.Run(() => SignIn(email, password));
        }

        private static UserCredential SignIn(string email, string password)
        {
            if (string.IsNullOrWhiteSpace(email))
                throw new FirebaseAuthException(AuthErrorReason.MissingEmail, "An e-mail address is required.");
            if (!AccountStore.IsValidEmail(email))
                throw new FirebaseAuthException(AuthErrorReason.InvalidEmailAddress, "The e-mail address is badly formatted.");
            if (string.IsNullOrEmpty(password))
                throw new FirebaseAuthException(AuthErrorReason.MissingPassword, "A password is required.");

            AccountStore.Account account;
            try
            {
                account = AccountStore.Find(email);
            }
            catch (Exception e)
            {
                throw new FirebaseAuthException(AuthErrorReason.Undefined, "The accounts file cannot be read: " + e.Message, e);
            }
            if (account == null)
                throw new FirebaseAuthException(AuthErrorReason.UnknownEmailAddress, "There is no account with this e-mail address.");

            byte[] expected = HexToBytes(account.PasswordHash ?? "");
            byte[] actual = HexToBytes(AccountStore.HashPassword(account.Salt ?? "", password));
            if (!FixedTimeEquals(expected, actual))
                throw new FirebaseAuthException(AuthErrorReason.WrongPassword, "The password is wrong.");

            string normalized = AccountStore.Normalize(email);
            // The result carries only a uid and the e-mail; no ID token or refresh token is
            // issued, unlike the public library, whose signed-in user holds such credentials.
            return new UserCredential(new User(account.Uid, new UserInfo(account.Uid, normalized)));
        }

        private static byte[] HexToBytes(string hex)
        {
            if (hex.Length % 2 != 0) return new byte[0];
            var b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out b[i]))
                    return new byte[0];
            }
            return b;
        }

        private static bool FixedTimeEquals(byte[] a, byte[] b)
        {
            if (a.Length != b.Length || a.Length == 0) return false;
            int diff = 0;
            for (int i = 0; i < a.Length; i++) diff |= a[i] ^ b[i];
            return diff == 0;
        }
    }

    public class UserCredential
    {
        public UserCredential(User user) { User = user; }
        public User User { get; }
    }

    public class User
    {
        public User(string uid, UserInfo info) { Uid = uid; Info = info; }
        public string Uid { get; }
        public UserInfo Info { get; }
    }

    public class UserInfo
    {
        public UserInfo(string uid, string email) { Uid = uid; Email = email; }
        public string Uid { get; }
        public string Email { get; }
    }

    public enum AuthErrorReason
    {
        Undefined,
        MissingEmail,
        InvalidEmailAddress,
        MissingPassword,
        UnknownEmailAddress,
        WrongPassword,
    }

    public class FirebaseAuthException : Exception
    {
        public FirebaseAuthException(AuthErrorReason reason, string message, Exception inner = null)
            : base(message, inner)
        {
            Reason = reason;
        }

        public AuthErrorReason Reason { get; }
    }
}
