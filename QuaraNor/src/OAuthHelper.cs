/*
 * Signs a Microsoft account in through the browser and sends mail through Microsoft Graph.
 * GetAccessTokenAsync runs the whole sign-in: it picks a free loopback port with FreePort, makes
 * the state and PKCE verifier with RandomString and Base64Url, opens the authorize page, waits for
 * one redirect on an HttpListener, and exchanges the returned code for an access token. The token
 * is read back and forgotten per active user through Settings.LoadUserData under TOKEN_KEY.
 * SendEmailAsync builds the Graph message as JSON and blocks until Graph answers. Both the token
 * request and sendMail share one static HttpClient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace QuaraNor
{
    /// <summary>
    /// Microsoft account sign-in and sending mail through Microsoft Graph. The sign-in is the
    /// authorization-code flow of a desktop app (with PKCE): the browser opens the authorize page,
    /// which sends the code back to a loopback address this class listens on, and the code is
    /// exchanged for an access token. The token is kept by SettingsForm in the active user's
    /// usersDict under "MS_AccessToken". The sign-in and Graph addresses come from appSettings
    /// "ms_login_url" and "ms_graph_url" (defaults: the Microsoft services).
    /// </summary>
    public class OAuthHelper
    {
        /// <summary>
        /// The key of the token inside the active user's entry of usersDict.
        /// </summary>
        const string TOKEN_KEY = "MS_AccessToken";
        /// <summary>
        /// Sent with both the authorize and the token request: offline_access asks for a refresh
        /// token, and Mail.Send allows /me/sendMail.
        /// </summary>
        const string SCOPES = "offline_access User.Read Mail.Send";
        /// <summary>
        /// Shared by every call. The two-minute timeout applies to each request, and hitting it
        /// surfaces as an exception.
        /// </summary>
        static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };

        private readonly string clientId;

        public OAuthHelper(string clientId)
        {
            this.clientId = clientId;
        }

        /// <summary>
        /// A missing setting falls back to the default. The trailing slash is trimmed because paths
        /// such as "/authorize" are appended with their own slash.
        /// </summary>
        static string LoginUrl => (ConfigurationManager.AppSettings["ms_login_url"] ?? "https://login.microsoftonline.com/common/oauth2/v2.0").TrimEnd('/');
        static string GraphUrl => (ConfigurationManager.AppSettings["ms_graph_url"] ?? "https://graph.microsoft.com/v1.0").TrimEnd('/');

        /// <summary>
        /// Signs the user in with the browser and returns the access token. Throws when the
        /// sign-in is refused, not finished within 5 minutes, or the token request fails.
        /// </summary>
        public async Task<string> GetAccessTokenAsync()
        {
            // The token request must repeat this exact redirect address, so the same string is
            // reused there.
            string redirectUri = $"http://127.0.0.1:{FreePort()}/";
            // Sent with the authorize request and compared with the state in the redirect, so a
            // redirect from some other sign-in is refused.
            string state = RandomString();
            string verifier = RandomString();
            string challenge;
            using (var sha = SHA256.Create())
            {
                // PKCE S256: the challenge is the Base64Url SHA-256 of the verifier's ASCII bytes.
                // Only the verifier itself goes with the token request.
                challenge = Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(verifier)));
            }
            // The state and challenge are Base64Url text, so they need no escaping.
            string authorizeUrl = LoginUrl + "/authorize?client_id=" + Uri.EscapeDataString(clientId)
                + "&response_type=code&response_mode=query&redirect_uri=" + Uri.EscapeDataString(redirectUri)
                + "&scope=" + Uri.EscapeDataString(SCOPES) + "&state=" + state
                + "&code_challenge=" + challenge + "&code_challenge_method=S256";

            var listener = new HttpListener();
            listener.Prefixes.Add(redirectUri);
            // Listening starts before the browser opens, so the redirect cannot arrive before the
            // listener is ready.
            listener.Start();
            try
            {
                Logger.Debug("Opening the Microsoft sign-in page: " + authorizeUrl);
                try
                {
                    // Opens the address with the shell's default browser.
                    Process.Start(authorizeUrl);
                }
                catch (Win32Exception)
                {
                    // No shell association for web addresses (mono on Linux): ask the desktop's opener.
                    Process.Start("xdg-open", "\"" + authorizeUrl + "\"");
                }

                // Only the first request to the loopback address is handled.
                Task<HttpListenerContext> contextTask = listener.GetContextAsync();
                // Whichever finishes first wins. On timeout the exception leads to the finally
                // block, whose Close ends the pending GetContextAsync.
                if (await Task.WhenAny(contextTask, Task.Delay(TimeSpan.FromMinutes(5))) != contextTask)
                {
                    throw new TimeoutException("The Microsoft sign-in was not finished in time");
                }
                HttpListenerContext context = contextTask.Result;
                var query = context.Request.QueryString;
                // The browser gets this page before the answer is checked, so the tab shows a
                // result even when the sign-in failed.
                byte[] page = Encoding.UTF8.GetBytes("<html><head><meta charset=\"UTF-8\"></head><body>PixCar: you can close this window.</body></html>");
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = page.Length;
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();

                // The authorize page reports refusal, such as the user declining consent, through
                // an error parameter.
                if (query["error"] != null)
                {
                    throw new Exception($"Sign-in refused: {query["error"]} {query["error_description"]}");
                }
                // A wrong state or a missing code means the redirect does not belong to this
                // sign-in.
                if (query["state"] != state || string.IsNullOrEmpty(query["code"]))
                {
                    throw new Exception("Sign-in answer does not belong to this sign-in");
                }

                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["client_id"] = clientId,
                    ["grant_type"] = "authorization_code",
                    ["code"] = query["code"],
                    ["redirect_uri"] = redirectUri,
                    ["code_verifier"] = verifier,
                    ["scope"] = SCOPES,
                });
                // Exchanges the code for tokens, proving with the verifier that this is the app
                // that started the sign-in.
                HttpResponseMessage response = await httpClient.PostAsync(LoginUrl + "/token", form);
                string json = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception($"Token request failed ({(int)response.StatusCode}): {json}");
                }
                // Only access_token is read from the answer.
                string token = (string)JObject.Parse(json)["access_token"];
                if (string.IsNullOrEmpty(token))
                {
                    throw new Exception("Token answer holds no access token");
                }
                Logger.Debug("Microsoft sign-in done");
                return token;
            }
            finally
            {
                // Runs on every path, including the timeout and each thrown error, so the port is
                // released.
                listener.Close();
            }
        }

        /// <summary>
        /// Whether the active user has a Microsoft access token saved.
        /// </summary>
        public static bool IsLoggedIn()
        {
            return !string.IsNullOrEmpty(GetLoggedInAccessToken());
        }

        /// <summary>
        /// The active user's saved Microsoft access token, or null.
        /// </summary>
        public static string GetLoggedInAccessToken()
        {
            // The lookup uses the current DataBase.GetUserID, so each saved user has its own
            // token. A stored value of any type is returned as its string form.
            UserData userData = Settings.LoadUserData();
            if (userData.usersDict != null && userData.usersDict.TryGetValue(DataBase.GetUserID(), out var dict)
                && dict.TryGetValue(TOKEN_KEY, out object token))
            {
                return token?.ToString();
            }
            return null;
        }

        /// <summary>
        /// Forgets the active user's Microsoft access token.
        /// </summary>
        public static void LogOut()
        {
            UserData userData = Settings.LoadUserData();
            // The settings are saved only when a token was actually removed.
            if (userData.usersDict != null && userData.usersDict.TryGetValue(DataBase.GetUserID(), out var dict)
                && dict.Remove(TOKEN_KEY))
            {
                Settings.SaveUserData(userData, false);
            }
        }

        /// <summary>
        /// Sends the mail through Graph's /me/sendMail and waits for the answer. Addresses in to
        /// are separated by ';' or ','. Line breaks in html become &lt;br&gt;. Returns (true, "")
        /// once Graph accepts the mail, else (false, reason).
        /// </summary>
        public static (bool, string) SendEmailAsync(string token, string from, string to, string subject, string html, List<string> files)
        {
            // Every failure is logged and returned as (false, reason), including an unreadable
            // attachment and a network error.
            try
            {
                // Recipients split on ';' and ',' and are trimmed, and empty pieces are dropped:
                // two addresses joined by "; " with a trailing comma give two recipients. Each
                // file is read whole and sent as Base64 inline.
                var message = new JObject
                {
                    ["subject"] = subject,
                    ["body"] = new JObject { ["contentType"] = "HTML", ["content"] = (html ?? "").Replace("\n", "<br>") },
                    ["toRecipients"] = new JArray(to.Split(';', ',').Select(a => a.Trim()).Where(a => a != "")
                        .Select(a => new JObject { ["emailAddress"] = new JObject { ["address"] = a } })),
                    ["attachments"] = new JArray((files ?? new List<string>()).Select(file => new JObject
                    {
                        ["@odata.type"] = "#microsoft.graph.fileAttachment",
                        ["name"] = Path.GetFileName(file),
                        ["contentType"] = MimeKit.MimeTypes.GetMimeType(file),
                        ["contentBytes"] = Convert.ToBase64String(File.ReadAllBytes(file)),
                    })),
                };
                // Without a from address, Graph sends from the signed-in mailbox.
                if (!string.IsNullOrEmpty(from))
                {
                    message["from"] = new JObject { ["emailAddress"] = new JObject { ["address"] = from } };
                }
                var request = new HttpRequestMessage(HttpMethod.Post, GraphUrl + "/me/sendMail")
                {
                    Content = new StringContent(new JObject { ["message"] = message, ["saveToSentItems"] = true }.ToString(), Encoding.UTF8, "application/json"),
                };
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

                // Task.Run moves the send off the caller's synchronization context, so blocking on
                // Result from the UI thread does not deadlock. The method still blocks despite its
                // name.
                HttpResponseMessage response = Task.Run(() => httpClient.SendAsync(request)).Result;
                if (response.IsSuccessStatusCode)
                {
                    Logger.Debug($"Email sent through Microsoft Graph to: {to}");
                    return (true, "");
                }
                // Graph's error body is included so the reason shows what it refused.
                string answer = response.Content.ReadAsStringAsync().Result;
                string reason = $"{(int)response.StatusCode} {response.ReasonPhrase}: {answer}";
                Logger.Error("Sending mail through Microsoft Graph failed: " + reason);
                return (false, reason);
            }
            catch (Exception ex)
            {
                // Result wraps failures in an AggregateException, and the base exception carries
                // the useful message.
                Exception inner = ex is AggregateException ? ex.GetBaseException() : ex;
                Logger.Error("Sending mail through Microsoft Graph failed: " + inner.Message);
                return (false, inner.Message);
            }
        }

        static int FreePort()
        {
            // Port 0 lets the system choose a free port. The probe is stopped at once so
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string RandomString()
        {
            // 32 random bytes become 43 Base64Url characters, which is within PKCE's allowed
            // verifier length.
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return Base64Url(bytes);
        }

        static string Base64Url(byte[] bytes)
        {
            // Base64Url: drops the '=' padding and swaps '+' and '/' for '-' and '_', so the text
            // fits in a URL without escaping.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
