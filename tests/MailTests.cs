/*
 * Sends an accident's two photos and a report through each mail route the program offers. The
 * routes are a direct SMTP login against an in-process server, the Gmail API with a stored
 * sign-in, an Outlook draft, and Microsoft Graph served by a separate local process. Prepare gives
 * every test a fresh work directory, a user "u1" with mail settings, and three files of seeded
 * random bytes. Each test then calls the sender the way the program does and checks what arrived:
 * recipients, sender, subject, body text and attachment bytes. The Graph test runs in its own
 * application domain so that a rewritten program config takes effect there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MimeKit;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sending an accident's photos and a document by each mail method, called the way
    /// AccidentsDetailsForm.SendMail (and Helper.ComposeEmailWithAttachments) call the senders.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// Shared by all tests. The Hebrew subject and body let the assertions see whether
        /// non-ASCII text survives each route.
        /// </summary>
        const string Adjuster = "adjuster@garage.example";
        const string StaticMail = "office@garage.example";
        const string Subject = "צילומים מאזדה 3 רכב מס' 12-345-67 - (1/1)";
        const string Body = "שלום Dan\nצילומים\nרכב מס' 12-345-67\n";

        /// <summary>A fresh work dir with the active user "u1" and its mail settings, and two photos and a document.</summary>
        static List<string> Prepare(string name, Dictionary<string, object> mail)
        {
            TestEnv.NewWorkDir(name);
            // StaticMail is always set; the given entries are added after it and can override it.
            var user = new Dictionary<string, object> { ["StaticMail"] = StaticMail };
            foreach (var kv in mail) user[kv.Key] = kv.Value;
            // Saved as the active user "u1" before Translator.Init runs.
            QuaraNor.Settings.SaveUserData(new UserData { UserID = "u1", LanguageKey = "En", usersDict = new Dictionary<string, Dictionary<string, object>> { ["u1"] = user } }, true);
            Translator.Init();
            var files = new List<string>();
            // A fixed seed gives the same bytes every run, and each file holds 20000 to 24999
            // bytes.
            var random = new Random(6);
            foreach (string file in new[] { @"photos\acc1\p1.jpg", @"photos\acc1\p2.jpg", @"docs\acc1\report.pdf" })
            {
                // Paths are written with backslashes, turned into the platform's separator, then
                // made absolute.
                string path = Path.GetFullPath(file.Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var bytes = new byte[20000 + random.Next(5000)];
                random.NextBytes(bytes);
                File.WriteAllBytes(path, bytes);
                files.Add(path);
            }
            return files;
        }

        /// <summary>
        /// Reloads from disk, so values come back as stored, for example MailPort as a number and
        /// MailSSL as a bool.
        /// </summary>
        static Dictionary<string, object> UserDict() => QuaraNor.Settings.LoadUserData().usersDict["u1"];

        /// <summary>
        /// Folder named by an environment variable; the Gmail, Outlook and Graph tests look for
        /// their output there.
        /// </summary>
        static string Outbox => Environment.GetEnvironmentVariable("STUB_OUTBOX_DIR");

        /// <summary>
        /// Attachments are matched by bare file name, and each must equal its source file byte for
        /// byte.
        /// </summary>
        static void AssertAttachments(List<string> files, Func<string, byte[]> received)
        {
            foreach (string file in files)
                Assert.Equal(File.ReadAllBytes(file), received(Path.GetFileName(file)));
        }

        [Fact]
        public void Direct_SendsThroughSmtpServer()
        {
            using (var server = new SmtpTestServer("sender@garage.example", "s3cret"))
            {
                var files = Prepare("mail_direct", new Dictionary<string, object> { ["MailFrom"] = "sender@garage.example", ["MailUserName"] = "sender@garage.example", ["MailUserPassword"] = "s3cret", ["MailSmtpHost"] = "127.0.0.1", ["MailPort"] = server.Port, ["MailSSL"] = false });
                var dict = UserDict();
                // SendMail: mailTo gets ";" + StaticMail, the Direct branch then "," + StaticMail.
                string mailTo = Adjuster + ";" + dict["StaticMail"];
                // MailPort is stored as a number; ToString then TryParse gives the int, and a
                // non-number would leave port 0.
                int.TryParse(dict["MailPort"].ToString(), out int port);
                // Credentials go to the static sender and must be set before sending.
                MailSender.SetCredentials(dict["MailUserName"].ToString(), dict["MailUserPassword"].ToString(), dict["MailSmtpHost"].ToString(), (bool)dict["MailSSL"]);
                // With mailTo as Adjuster, ";", StaticMail, then "," and StaticMail again, the
                // server still sees only Adjuster then StaticMail. So both separators split the
                // list, and the repeated address is sent once.
                bool sent = MailSender.SendEmailWithAttachments(dict["MailUserName"].ToString(), dict["MailFrom"].ToString(), mailTo + "," + dict["StaticMail"], Subject, Body, port, files);

                Assert.True(sent);
                Assert.Equal(new[] { Adjuster, StaticMail }, server.Recipients);
                // Data holds the DATA section with its dot-stuffing undone, which MimeKit parses
                // as a whole message.
                MimeMessage mail = MimeMessage.Load(new MemoryStream(server.Data));
                Assert.Equal("sender@garage.example", mail.From.Mailboxes.Single().Address);
                Assert.Equal(Subject, mail.Subject);
                Assert.Contains("רכב מס' 12-345-67", mail.TextBody);
                AssertAttachments(files, n => Decode(mail.Attachments.OfType<MimePart>().Single(a => a.FileName == n)));
            }
        }

        [Fact]
        public void Direct_WrongPasswordOrNoServer_ReportsNotSent()
        {
            using (var server = new SmtpTestServer("sender@garage.example", "s3cret"))
            {
                var files = Prepare("mail_direct_fail", new Dictionary<string, object>());
                MailSender.SetCredentials("sender@garage.example", "wrong", "127.0.0.1", false);
                // With the wrong password the server answers 535 and the send reports false; no
                // RCPT was ever received.
                Assert.False(MailSender.SendEmailWithAttachments("sender@garage.example", "sender@garage.example", Adjuster, Subject, Body, server.Port, files));
                Assert.Empty(server.Recipients);
            }
            // Binding port 0 makes the system choose a free port, and stopping the listener leaves
            // that port closed. The connection below is therefore refused, and the sender must
            // return false rather than throw.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            MailSender.SetCredentials("sender@garage.example", "s3cret", "127.0.0.1", false);
            Assert.False(MailSender.SendEmailWithAttachments("sender@garage.example", "sender@garage.example", Adjuster, Subject, Body, closedPort, new List<string>()));
        }

        [Fact]
        public void Gmail_SendsThroughStoredSignIn()
        {
            var files = Prepare("mail_gmail", new Dictionary<string, object> { ["MailFrom"] = "me@gmail.example" });
            // What a finished Google sign-in leaves: the client secrets and an unexpired token.
            File.WriteAllText("credentials.json", "{\"installed\":{\"client_id\":\"123-test.apps.googleusercontent.com\",\"client_secret\":\"test-secret\",\"auth_uri\":\"https://accounts.google.com/o/oauth2/auth\",\"token_uri\":\"https://oauth2.googleapis.com/token\",\"redirect_uris\":[\"http://localhost\"]}}");
            // token.json is a folder that holds one token file per user key, as the Google
            // library's file store expects.
            Directory.CreateDirectory("token.json");
            // Issued is now and expires_in is 3600, so the token counts as valid for an hour and
            // needs no refresh.
            string now = DateTime.UtcNow.ToString("o");
            File.WriteAllText(Path.Combine("token.json", "Google.Apis.Auth.OAuth2.Responses.TokenResponse-user"),
                "{\"access_token\":\"ya29.test\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"1//test\",\"scope\":\"https://www.googleapis.com/auth/gmail.send\",\"Issued\":\"" + now + "\",\"IssuedUtc\":\"" + now + "\"}");
            Assert.True(GmailHelper.IsLoggedIn());

            // Runs on the pool with a 30 second limit, so a sign-in that waits for a browser fails
            // the test instead of hanging it.
            var task = Task.Run(() => GmailHelper.SendEmailWithAttachments(UserDict()["MailFrom"].ToString(), Adjuster + ";" + StaticMail, Subject, Body, files));
            Assert.True(task.Wait(TimeSpan.FromSeconds(30)), "Gmail sign-in waited for a browser");
            // (true, "") means success with an empty error text.
            Assert.Equal((true, ""), task.Result);

            // Exactly one message file is written, and the ";" list becomes two To addresses.
            MimeMessage mail = MimeMessage.Load(Directory.GetFiles(Outbox, "gmail_*.eml").Single());
            Assert.Equal("me@gmail.example", mail.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { Adjuster, StaticMail }, mail.To.Mailboxes.Select(m => m.Address));
            Assert.Equal(Subject, mail.Subject);
            Assert.Contains("רכב מס' 12-345-67", mail.HtmlBody);
            AssertAttachments(files, n => Decode(mail.Attachments.OfType<MimePart>().Single(a => a.FileName == n)));
        }

        [Fact]
        public void Outlook_ShowsDraftWithAttachments()
        {
            var files = Prepare("mail_outlook", new Dictionary<string, object>());
            // The second argument is empty. The draft folder gets mail.txt with headers and body,
            // plus a copy of each attachment.
            Assert.True(Helper.ComposeEmailWithAttachments(MailMethod.Outlook, "", Adjuster, Subject, Body, files));

            string draft = Directory.GetDirectories(Outbox, "outlook_*").Single();
            string text = File.ReadAllText(Path.Combine(draft, "mail.txt"));
            Assert.Contains("To: " + Adjuster + "\n", text);
            Assert.Contains("Subject: " + Subject + "\n", text);
            Assert.Contains("type olByValue", text);
            // The headers end with a blank line, followed by the body exactly as given.
            Assert.EndsWith("\n\n" + Body, text);
            AssertAttachments(files, n => File.ReadAllBytes(Path.Combine(draft, n)));
        }

        [Fact]
        public void Outlook_ShowsDraftWithoutAttachmentList()
        {
            Prepare("mail_outlook_nofiles", new Dictionary<string, object>());
            // Called without files, it still makes exactly one draft folder.
            Assert.True(Helper.ComposeEmailWithAttachments(MailMethod.Outlook, "", Adjuster, Subject, Body));
            Assert.Single(Directory.GetDirectories(Outbox, "outlook_*"));
        }

        [Fact]
        public void Gmail_ComposeWithoutSignIn_ReportsNotSent()
        {
            var files = Prepare("mail_gmail_nosignin", new Dictionary<string, object>());
            // The fresh work directory holds no stored sign-in, so composing reports false.
            Assert.False(Helper.ComposeEmailWithAttachments(MailMethod.Gmail, "", Adjuster, Subject, Body, files));
        }

        [Fact]
        public void Microsoft_SignInSendAndLogOut()
        {
            var files = Prepare("mail_ms", new Dictionary<string, object> { ["MailFrom"] = "me@outlook.example" });
            // A prebuilt helper server from the repository. On Mono it is run through the mono
            // command, with the exe as its first argument.
            string exe = Path.Combine(TestEnv.RepoRoot, "stubs", "MailServer", "bin", "Debug", "net48", "MailServer.exe");
            // A free port is found as in the failure test and handed to the server on its command
            // line.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            bool mono = Type.GetType("Mono.Runtime") != null;
            var psi = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port) { UseShellExecute = false, RedirectStandardOutput = true };
            var ready = new ManualResetEventSlim();
            using (var server = Process.Start(psi))
            {
                // Output is read line by line. The first line starting with "listening" signals
                // that the server is up, and the test waits up to 20 seconds for it.
                server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening")) ready.Set(); };
                server.BeginOutputReadLine();
                try
                {
                    Assert.True(ready.Wait(TimeSpan.FromSeconds(20)), "MailServer did not start");
                    // The stand-in browser (stubs/MailServer/xdg-open) and a program config pointing at the stand-in.
                    Environment.SetEnvironmentVariable("PATH", Path.Combine(TestEnv.RepoRoot, "stubs", "MailServer") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
                    string config = Path.Combine(Directory.GetCurrentDirectory(), "QuaraNor.exe.config");
                    // Copies this domain's config and inserts the ms_login_url and ms_graph_url
                    // settings, both pointing at the local port.
                    File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("<appSettings>",
                        $"<appSettings><add key=\"ms_login_url\" value=\"http://127.0.0.1:{port}/common/oauth2/v2.0\" /><add key=\"ms_graph_url\" value=\"http://127.0.0.1:{port}/v1.0\" />"));
                    // Config settings are read once per application domain, so the new file
                    // applies only in a new domain built with it.
                    var domain = AppDomain.CreateDomain("ms", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                    try
                    {
                        // MicrosoftRun derives from MarshalByRefObject, so this is a proxy and Run
                        // executes inside the new domain. Its arguments and result are strings and
                        // a string array.
                        var run = (MicrosoftRun)domain.CreateInstanceAndUnwrap(typeof(MicrosoftRun).Assembly.FullName, typeof(MicrosoftRun).FullName);
                        // The expected line lists each phase in order: the sign-in is stored, the
                        // send returns (True, ""), and a bad token gives False with 401 first.
                        // Logging out clears the sign-in, and an empty client id is refused with
                        // the server's error text.
                        Assert.Equal("signed in: True; sent: (True, ); bad token: False 401; after log out: False; Sign-in refused: invalid_request client_id is missing", run.Run(files.ToArray(), Adjuster + ";" + StaticMail, Subject, Body));
                    }
                    finally
                    {
                        // The domain is unloaded even when the assert fails, and the server is
                        // killed the same way below.
                        AppDomain.Unload(domain);
                    }
                }
                finally
                {
                    server.Kill();
                }
            }

            // Each Graph message lands in its own graph_* folder. The body's newlines arrive as
            // <br>, and To lists both addresses joined by ", ".
            string dir = Directory.GetDirectories(Outbox, "graph_*").Single();
            string text = File.ReadAllText(Path.Combine(dir, "mail.txt"));
            Assert.Contains("From: me@outlook.example\n", text);
            Assert.Contains($"To: {Adjuster}, {StaticMail}\n", text);
            Assert.Contains("Subject: " + Subject + "\n", text);
            Assert.Contains("<br>רכב מס' 12-345-67<br>", text);
            AssertAttachments(files, n => File.ReadAllBytes(Path.Combine(dir, n)));
        }

        /// <summary>The Microsoft path in a domain whose program config points at the stand-in.</summary>
        public class MicrosoftRun : MarshalByRefObject
        {
            public string Run(string[] files, string mailTo, string subject, string body)
            {
                // As SettingsForm.buttonMicrosoftSignIn_Click keeps the token, then as SendMail sends.
                var settings = QuaraNor.Settings.LoadUserData();
                // Blocks on the token request, stores its result under the current user's
                // MS_AccessToken key, and saves the settings.
                settings.usersDict[DataBase.GetUserID()]["MS_AccessToken"] = new OAuthHelper("test-client-id").GetAccessTokenAsync().Result;
                QuaraNor.Settings.SaveUserData(settings, false);
                // Read after the save, so it reflects what was stored.
                bool signedIn = OAuthHelper.IsLoggedIn();
                // Returns a pair of success flag and text; a success prints as "(True, )" in the
                // summary.
                var sent = OAuthHelper.SendEmailAsync(OAuthHelper.GetLoggedInAccessToken(), settings.usersDict["u1"]["MailFrom"].ToString(), mailTo, subject, body, files.ToList());
                // An invalid token with an empty sender must fail, and only the first word of its
                // text, the status code, is kept.
                var bad = OAuthHelper.SendEmailAsync("not-a-token", "", mailTo, subject, body, files.ToList());
                OAuthHelper.LogOut();
                string refused = "";
                // An empty client id must make the token request fail. Wait wraps that failure in
                // an AggregateException, whose inner message is kept.
                try { new OAuthHelper("").GetAccessTokenAsync().Wait(); } catch (AggregateException e) { refused = e.InnerException.Message; }
                return $"signed in: {signedIn}; sent: {sent}; bad token: {bad.Item1} {bad.Item2.Split(' ')[0]}; after log out: {OAuthHelper.IsLoggedIn()}; {refused}";
            }
        }

        /// <summary>
        /// The save handler refuses a port or a size limit out of range, showing the matching
        /// message and leaving the settings untouched. Once the input is valid, it stores the typed
        /// values and ends with OK.
        /// </summary>
        [Fact]
        public void MailCredentials_RefusesBadPortAndSize_SavesTypedValues()
        {
            Prepare("mail_credentials", new Dictionary<string, object> { ["MailPort"] = 587 });
            var settings = QuaraNor.Settings.LoadUserData();
            using (var form = new MailCredentials(settings))
            {
                // Local helpers reach the form's private controls and its save handler by
                // reflection.
                Control Field(string name) => (Control)typeof(MailCredentials).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                void Save() => typeof(MailCredentials).GetMethod("buttonSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

                Field("textBoxMailSmtpHost").Text = "smtp.garage.example";
                // 70000 is above the largest TCP port, 65535, so the save is refused with the port
                // message.
                Field("textBoxMailPort").Text = "70000";
                Save();
                Assert.Equal(Messages.INVALID_MAIL_PORT, Field("labelMailError").Text);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                // A refused save writes nothing into the settings object, not even the valid host.
                Assert.False(settings.usersDict["u1"].ContainsKey("MailSmtpHost"));

                Field("textBoxMailPort").Text = "465";
                // A size limit of 0 is refused with its own message.
                Field("textBoxMaxMailSize").Text = "0";
                Save();
                Assert.Equal(Messages.INVALID_MAIL_SIZE_LIMIT, Field("labelMailError").Text);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                Field("textBoxMaxMailSize").Text = "15";
                ((CheckBox)Field("checkBoxMailSSL")).Checked = true;
                Save();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                var dict = form.Settings.usersDict["u1"];
                // The stored values keep their types: the host as a string, the port and size as
                // ints, and SSL as a bool.
                Assert.Equal(("smtp.garage.example", 465, true, 15), ((string)dict["MailSmtpHost"], (int)dict["MailPort"], (bool)dict["MailSSL"], (int)dict["MaxMailSize"]));
            }
        }

        /// <summary>
        /// Reverses the part's transfer encoding, such as base64, to give the attachment's raw
        /// bytes.
        /// </summary>
        static byte[] Decode(MimePart part)
        {
            using (var stream = new MemoryStream())
            {
                part.Content.DecodeTo(stream);
                return stream.ToArray();
            }
        }

        /// <summary>A one-connection SMTP server on 127.0.0.1 that takes AUTH LOGIN/PLAIN for one account.</summary>
        internal sealed class SmtpTestServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which is read after Start.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// The single serving loop, which Dispose waits on.
            /// </summary>
            readonly Task serving;
            public readonly int Port;
            /// <summary>
            /// Filled on the server thread and read once the client has finished sending.
            /// </summary>
            public readonly List<string> Recipients = new List<string>();
            /// <summary>
            /// Holds the message bytes of the last DATA command; it stays null until one completes.
            /// </summary>
            public byte[] Data;

            public SmtpTestServer(string user, string password)
            {
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // Serve runs on a pool thread and accepts one connection only.
                serving = Task.Run(() => Serve(user, password));
            }

            void Serve(string user, string password)
            {
                // Once this connection ends, the listener accepts nothing more.
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.GetEncoding(28591));
                    // Replies end in CRLF and are flushed at once, as the client waits for each
                    // reply before its next command.
                    var writer = new StreamWriter(stream, Encoding.GetEncoding(28591)) { NewLine = "\r\n", AutoFlush = true };
                    // ask sends a prompt and returns the client's reply line; b64 decodes one
                    // base64 line to UTF-8 text.
                    Func<string, string> ask = prompt => { writer.WriteLine(prompt); return reader.ReadLine(); };
                    Func<string, string> b64 = s => Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim()));
                    bool authed = false;
                    writer.WriteLine("220 127.0.0.1 ESMTP test");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Split(' ');
                        // Commands are matched in upper case, but arguments come from the words of
                        // the original line, since base64 is case-sensitive.
                        string cmd = line.ToUpperInvariant();
                        // A multi-line EHLO reply: "250-" continues and "250 " ends, advertising
                        // LOGIN and PLAIN.
                        if (cmd.StartsWith("EHLO")) { writer.WriteLine("250-127.0.0.1"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                        else if (cmd.StartsWith("AUTH LOGIN") || cmd.StartsWith("AUTH PLAIN"))
                        {
                            // LOGIN takes the user name inline or after a prompt, then prompts for
                            // the password. PLAIN decodes "authzid\0user\0password" and drops the
                            // first field. Both end up as a user and password pair.
                            string[] given = cmd.StartsWith("AUTH LOGIN")
                                ? new[] { b64(words.Length > 2 ? words[2] : ask("334 VXNlcm5hbWU6")), b64(ask("334 UGFzc3dvcmQ6")) }
                                : b64(words.Length > 2 ? words[2] : ask("334 ")).Split('\0').Skip(1).ToArray();
                            // Any mismatch leaves authed false, so a later MAIL FROM gets 530.
                            authed = given.SequenceEqual(new[] { user, password });
                            writer.WriteLine(authed ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                        }
                        else if (cmd.StartsWith("MAIL FROM:")) writer.WriteLine(authed ? "250 2.1.0 OK" : "530 5.7.0 Authentication required");
                        else if (cmd.StartsWith("RCPT TO:")) { Recipients.Add(line.Substring(8).Trim().Trim('<', '>')); writer.WriteLine("250 2.1.5 OK"); }
                        else if (cmd == "DATA")
                        {
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            while ((line = reader.ReadLine()) != ".") data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                            Data = Encoding.GetEncoding(28591).GetBytes(data.ToString());
                            writer.WriteLine("250 2.0.0 queued");
                        }
                        else if (cmd == "QUIT") { writer.WriteLine("221 2.0.0 Bye"); break; }
                        else writer.WriteLine(cmd == "RSET" || cmd == "NOOP" ? "250 OK" : "502 5.5.2 Command not recognized");
                    }
                }
            }

            public void Dispose()
            {
                // Stopping the listener makes a pending accept fail, which ends the serving task.
                // Waiting up to 5 seconds lets a running session finish, and a failure of the task
                // is swallowed.
                listener.Stop();
                try { serving.Wait(TimeSpan.FromSeconds(5)); } catch (AggregateException) { }
            }
        }
    }
}
