/*
 * Sends HTML mail with optional file attachments through the Gmail API for an OAuth-authorized
 * account, and checks or clears that account's stored sign-in. Each send first calls
 * GetUserCredential, which reads client secrets from credentials.json and keeps tokens in a
 * token.json folder. IsLoggedIn and Logout only test for and delete that folder. Both send methods
 * build a MimeKit message, serialize it and base64url-encode it, then submit it as the raw message
 * for "me". They differ only in blocking versus awaiting the send. Failures inside their try
 * blocks are logged and returned as (false, text) rather than thrown.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using System.IO;
using System.Windows.Forms;

namespace QuaraNor
{
    public static class GmailHelper
    {
        // Gmail API configuration
        static string[] Scopes = { GmailService.Scope.GmailSend, "https://www.googleapis.com/auth/userinfo.email", "https://www.googleapis.com/auth/userinfo.profile" };
        /// <summary>
        /// Passed to every GmailService built below as the client's application name.
        /// </summary>
        static string ApplicationName = "Your Application Name";

        /// <summary>
        /// Retrieves the user's credentials for accessing the Gmail API.
        /// </summary>
        public static UserCredential GetUserCredential()
        {
            UserCredential credential;
            // credentials.json is resolved against the current working directory. If it is
            // missing, the FileNotFoundException is caught and reported by the send methods.
            using (var stream = new FileStream("credentials.json", FileMode.Open, FileAccess.Read))
            {
                // The file token.json stores the user's access and refresh tokens, and is created automatically when the authorization flow completes for the first time.
                string credPath = "token.json";
                // .Result blocks the caller until authorization finishes, which on first use or
                // after Logout means a browser consent flow. FileDataStore with fullPath true
                // treats "token.json" as a folder path, which is why Logout and IsLoggedIn use
                // Directory.Exists. "user" is the key of the entry stored inside that folder.
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,
                    Scopes,
                    "user",
                    CancellationToken.None,
                    new FileDataStore(credPath, true)
                ).Result;
            }
            return credential;
        }


        /// <summary>
        /// Sends an email with attachments using the Gmail API.
        /// </summary>

        public static (bool isSend, string result) SendEmailWithAttachments(String from, string to, string subject, string body, List<string> files = null)
        {
            // Empty segments, such as the one after a trailing ';', are dropped, so they are not
            // passed on as addresses.
            var toMails = to.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string sendResult = "";
            try
            {
                // Fetched on every send. Once the token folder exists, repeat sends reuse the
                // stored tokens instead of prompting.
                UserCredential credential = GetUserCredential();

                var service = new GmailService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = ApplicationName,
                });

                var emailMessage = new MimeMessage();
                // The from argument becomes the address itself, with an empty display name.
                emailMessage.From.Add(new MailboxAddress("", from));
                foreach (var toMail in toMails)
                {
                    emailMessage.To.Add(new MailboxAddress("", toMail));
                }
                emailMessage.Subject = subject;

                // & must be escaped first; escaping it after < would turn &lt; into &amp;lt;.
                // Example: "a<b\nc" becomes "a&lt;b<br>c". dir="rtl" lays the body out right to
                // left.
                string htmlBody = "<html><head><meta charset=\"UTF-8\"></head><body dir=\"rtl\"><p>" + body.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br>") + "</p></body></html>";

                var builder = new BodyBuilder
                {
                    HtmlBody = htmlBody
                };
                // A null list logs a warning, while an empty list logs nothing. Each path is read
                // by BodyBuilder, so a missing file throws, the outer catch reports it, and
                // nothing is sent.
                if (files != null)
                {
                    foreach (var file in files)
                    {
                        builder.Attachments.Add(file);
                    }

                }
                else
                {
                    Logger.Warning("attachments list is empty");

                }

                emailMessage.Body = builder.ToMessageBody();

                using (var memoryStream = new MemoryStream())
                {
                    emailMessage.WriteTo(memoryStream);
                    // Gmail's raw field takes base64url without padding. Example: "ab+/cw=="
                    // becomes "ab-_cw".
                    string rawString = Convert.ToBase64String(memoryStream.ToArray()).Replace('+', '-').Replace('/', '_').Replace("=", "");
                    var customMessage = new Google.Apis.Gmail.v1.Data.Message { Raw = rawString };
                    // This inner catch separates failures of the API call itself from failures
                    // while building the message, so the two get different error texts.
                    try
                    {
                        // Execute blocks until Gmail answers; "me" means the authorized account.
                        var result = service.Users.Messages.Send(customMessage, "me").Execute();
                        Logger.Debug($"Email sent: {result.Id} - to: {to}");
                        return (true, "");
                    }
                    catch (Exception ex)
                    {
                        sendResult = $"Error sending email to {to} - Failed on: {ex.Message}";
                        Logger.Error(sendResult);
                        return (false, sendResult);
                    }
                }
            }
            catch (Exception ex)
            {
                sendResult = $"SendMailWithAttachments() failed on {ex.Message}";
                Logger.Error(sendResult);
                return (false, sendResult);
            }
        }

        /// <summary>
        /// Mirrors SendEmailWithAttachments step for step. GetUserCredential still blocks on
        /// .Result before the first await, so any consent flow holds the caller's thread.
        /// </summary>
        public static async Task<(bool isSend, string result)> SendEmailWithAttachmentsAsync(String from, string to, string subject, string body, List<string> files = null)
        {
            var toMails = to.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string sendResult = "";

            try
            {
                UserCredential credential = GetUserCredential();

                var service = new GmailService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = ApplicationName,
                });

                var emailMessage = new MimeMessage();
                emailMessage.From.Add(new MailboxAddress("", from));
                foreach (var toMail in toMails)
                {
                    emailMessage.To.Add(new MailboxAddress("", toMail));
                }
                emailMessage.Subject = subject;

                string htmlBody = "<html><head><meta charset=\"UTF-8\"></head><body dir=\"rtl\"><p>" + body.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br>") + "</p></body></html>";

                var builder = new BodyBuilder
                {
                    HtmlBody = htmlBody
                };
                if (files != null)
                {
                    foreach (var file in files)
                    {
                        builder.Attachments.Add(file);
                    }
                }
                else
                {
                    Logger.Warning("attachments list is empty");
                }

                emailMessage.Body = builder.ToMessageBody();

                using (var memoryStream = new MemoryStream())
                {
                    emailMessage.WriteTo(memoryStream);
                    string rawString = Convert.ToBase64String(memoryStream.ToArray()).Replace('+', '-').Replace('/', '_').Replace("=", "");
                    var customMessage = new Google.Apis.Gmail.v1.Data.Message { Raw = rawString };
                    try
                    {
                        // Only the API call is awaited; building and encoding the message run
                        // synchronously.
                        var result = await service.Users.Messages.Send(customMessage, "me").ExecuteAsync();
                        Logger.Debug($"Email sent: {result.Id} - to: {to}");
                        return (true, "");
                    }
                    catch (Exception ex)
                    {
                        sendResult = $"Error sending email to {to} - Failed on: {ex.Message}";
                        Logger.Error(sendResult);
                        return (false, sendResult);
                    }
                }
            }
            catch (Exception ex)
            {
                sendResult = $"SendMailWithAttachments() failed on {ex.Message}";
                Logger.Error(sendResult);
                return (false, sendResult);
            }
        }

        public static void Logout()
        {
            string credPath = "token.json";

            // The folder is deleted recursively, so the next GetUserCredential starts a fresh
            // consent flow.
            if (Directory.Exists(credPath))
            {
                Directory.Delete(credPath, true);
                MessageBox.Show("Logged out successfully.");
            }
            else
            {
                MessageBox.Show("No active session found.");
            }
        }
        public static bool IsLoggedIn()
        {
            // Only checks that the folder exists, not that the tokens in it are still valid.
            return Directory.Exists("token.json");
        }
    }
}
