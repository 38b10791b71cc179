// Stand-in part of the Firebase.Auth stand-in: the local account list that sign-in checks.
// File: auth_accounts.json in the folder named by env FIRESTORE_STUB_DIR, else
// %APPDATA%/CloudStub/firestore (the Firestore stand-in's data folder), a JSON object mapping a
// lower-cased e-mail to { "uid", "passwordHash", "salt" }, where passwordHash is the lower-case
// hex SHA-256 of the UTF-8 bytes of salt + password and salt is 32 random hex characters.
// AccountStore.Add adds an account, or replaces the one with the same e-mail (the AddAccount tool
// uses it); the file is written to a temporary file and then moved over the old one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Firebase.Auth
{
    public static class AccountStore
    {
        public const string FileName = "auth_accounts.json";

        /// <summary>The folder holding auth_accounts.json.</summary>
        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("FIRESTORE_STUB_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CloudStub", "firestore");
                return dir;
            }
        }

        public static string FilePath => Path.Combine(Folder, FileName);

        /// <summary>
        /// Adds an account, or replaces the account with the same e-mail; returns true when one was
        /// replaced. Throws ArgumentException on a malformed e-mail, a password shorter than 6
        /// characters (Firebase's own minimum), an empty uid, or a uid already used by another e-mail.
        /// </summary>
        public static bool Add(string email, string password, string uid)
        {
            if (email == null || !IsValidEmail(email))
                throw new ArgumentException("The e-mail address is badly formatted: " + email, nameof(email));
            if (password == null || password.Length < 6)
                throw new ArgumentException("The password must have at least 6 characters.", nameof(password));
            if (string.IsNullOrWhiteSpace(uid))
                throw new ArgumentException("A uid is required.", nameof(uid));

            string key = Normalize(email);
            lock (FileLock)
            {
                var accounts = Load();
                var other = accounts.FirstOrDefault(kv => kv.Value.Uid == uid && kv.Key != key);
                if (other.Key != null)
                    throw new ArgumentException("The uid '" + uid + "' already belongs to " + other.Key + ".", nameof(uid));

                string salt = NewSalt();
                bool replaced = accounts.ContainsKey(key);
                accounts[key] = new Account { Uid = uid, Salt = salt, PasswordHash = HashPassword(salt, password) };
                Save(accounts);
                return replaced;
            }
        }

        internal static Account Find(string email)
        {
            lock (FileLock)
            {
                Load().TryGetValue(Normalize(email), out var account);
                return account;
            }
        }

        internal static string Normalize(string email) => email.Trim().ToLowerInvariant();

        internal static bool IsValidEmail(string email) =>
            Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        internal static string HashPassword(string salt, string password)
        {
            using (var sha = SHA256.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password));
                return string.Concat(h.Select(b => b.ToString("x2")));
            }
        }

        private static readonly object FileLock = new object();

        private static string NewSalt()
        {
            var bytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        private static Dictionary<string, Account> Load()
        {
            string path = FilePath;
            if (!File.Exists(path)) return new Dictionary<string, Account>();
            var read = JsonConvert.DeserializeObject<Dictionary<string, Account>>(File.ReadAllText(path, Encoding.UTF8));
            var accounts = new Dictionary<string, Account>();
            if (read != null)
                foreach (var kv in read)
                    if (kv.Value != null) accounts[Normalize(kv.Key)] = kv.Value;
            return accounts;
        }

        private static void Save(Dictionary<string, Account> accounts)
        {
            Directory.CreateDirectory(Folder);
            string path = FilePath;
            string tmp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(accounts, Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(path)) File.Replace(tmp, path, null);
            else File.Move(tmp, path);
        }

        internal sealed class Account
        {
            [JsonProperty("uid")] public string Uid { get; set; }
            [JsonProperty("passwordHash")] public string PasswordHash { get; set; }
            [JsonProperty("salt")] public string Salt { get; set; }
        }
    }
}
