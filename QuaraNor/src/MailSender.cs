using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace QuaraNor
{
    /// <summary>
    /// Sends mail straight to the user's SMTP server (MailMethod.Direct) with System.Net.Mail.
    /// SetCredentials keeps the account for the following sends.
    /// </summary>
    public static class MailSender
    {
        static string userName;
        static string userPassword;
        static string smtpHost;
        static bool enableSsl;

        public static void SetCredentials(string user, string password, string host, bool ssl)
        {
            userName = user;
            userPassword = password;
            smtpHost = host;
            enableSsl = ssl;
        }

        /// <summary>
        /// Sends a plain-text mail with the files attached. Addresses in to are separated by ';'
        /// or ','; from falls back to user when empty. Returns false, after logging why, when the
        /// mail can't be built or the server refuses or can't be reached.
        /// </summary>
        public static bool SendEmailWithAttachments(string user, string from, string to, string subject, string body, int port, List<string> files)
        {
            try
            {
                using (var message = new MailMessage())
                using (var client = new SmtpClient(smtpHost, port))
                {
                    message.From = new MailAddress(string.IsNullOrWhiteSpace(from) ? user : from);
                    foreach (string address in to.Split(';', ',').Select(a => a.Trim()).Where(a => a != "").Distinct(StringComparer.OrdinalIgnoreCase))
                    {
                        message.To.Add(address);
                    }
                    message.Subject = subject;
                    message.SubjectEncoding = new UTF8Encoding(false);
                    message.Body = body;
                    message.BodyEncoding = new UTF8Encoding(false);
                    foreach (string file in files ?? new List<string>())
                    {
                        message.Attachments.Add(new Attachment(file));
                    }

                    client.EnableSsl = enableSsl;
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    client.Credentials = new NetworkCredential(userName, userPassword);
                    client.Send(message);
                }
                Logger.Debug($"Email sent through {smtpHost}:{port} to: {to}");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error($"Sending mail through {smtpHost}:{port} failed on: {ex.Message} {ex.InnerException?.Message}");
                return false;
            }
        }
    }
}
