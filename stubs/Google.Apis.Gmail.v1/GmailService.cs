// Stand-in for the Google.Apis.Gmail.v1 package (no Gmail server can be reached here).
// GmailService keeps the shape QuaraNor's GmailHelper uses: new GmailService(initializer),
// GmailService.Scope.GmailSend, and service.Users.Messages.Send(message, userId).Execute() /
// ExecuteAsync(). Instead of calling Gmail, Send decodes message.Raw (base64url of the RFC 822
// MIME text, padding optional) and writes it as a .eml file into the outbox folder: the folder
// named by env STUB_OUTBOX_DIR, else %APPDATA%/CloudStub/outbox (created when missing). The file
// is named gmail_<UTC time>_<id>.eml, and the returned Data.Message carries that new id.
// Like Gmail, a send with no Raw, with Raw that is not base64url, or whose headers name no
// recipient (To/Cc/Bcc) fails, here with a Google.GoogleApiException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Services;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : BaseClientService
    {
        public GmailService(BaseClientService.Initializer initializer) : base(initializer)
        {
            Users = new UsersResource(this);
        }

        public override string Name => "gmail";
        public override string BaseUri => "https://gmail.googleapis.com/";
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public virtual UsersResource Users { get; }

        /// <summary>OAuth scopes of the Gmail API (only the one QuaraNor asks for).</summary>
        public static class Scope
        {
            public static string GmailSend = "https://www.googleapis.com/auth/gmail.send";
        }
    }

    public class UsersResource
    {
        private readonly GmailService service;

        public UsersResource(GmailService service)
        {
            this.service = service;
            Messages = new MessagesResource(service);
        }

        public virtual MessagesResource Messages { get; }

        public class MessagesResource
        {
            private readonly GmailService service;

            public MessagesResource(GmailService service)
            {
                this.service = service;
            }

            public virtual SendRequest Send(Data.Message body, string userId)
            {
                return new SendRequest(service, body, userId);
            }

            public class SendRequest
            {
                private readonly GmailService service;

                public SendRequest(GmailService service, Data.Message body, string userId)
                {
                    this.service = service;
                    Body = body;
                    UserId = userId;
                }

                public virtual string UserId { get; }
                private Data.Message Body { get; }

                public Data.Message Execute() => Outbox.Write(service.Name, Body, UserId);

                public Task<Data.Message> ExecuteAsync(CancellationToken cancellationToken = default)
                {
                    return Task.Run(() => Outbox.Write(service.Name, Body, UserId), cancellationToken);
                }
            }
        }
    }

    internal static class Outbox
    {
        internal static Data.Message Write(string serviceName, Data.Message message, string userId)
        {
            if (string.IsNullOrEmpty(userId))
                throw new GoogleApiException(serviceName, "userId is required");
            if (message == null || string.IsNullOrEmpty(message.Raw))
                throw new GoogleApiException(serviceName, "'raw' RFC822 payload message string is required");

            byte[] mime;
            try
            {
                mime = DecodeBase64Url(message.Raw);
            }
            catch (FormatException e)
            {
                throw new GoogleApiException(serviceName, "Invalid value for ByteString: " + e.Message);
            }

            // Headers end at the first empty line; unfold continuation lines before matching.
            string text = Encoding.UTF8.GetString(mime);
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (end < 0) end = text.IndexOf("\n\n", StringComparison.Ordinal);
            string headers = Regex.Replace(end < 0 ? text : text.Substring(0, end), @"\r?\n[ \t]+", " ");
            if (!Regex.IsMatch(headers, @"^(To|Cc|Bcc):[^\r\n]*@", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                throw new GoogleApiException(serviceName, "Recipient address required");

            string id = Guid.NewGuid().ToString("N").Substring(0, 16);
            string name = "gmail_" + DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss.fff'Z'") + "_" + id + ".eml";
            File.WriteAllBytes(Path.Combine(CloudStub.Internal.OutboxFolder.Get(), name), mime);
            return new Data.Message { Id = id };
        }

        private static byte[] DecodeBase64Url(string s)
        {
            string b = s.Trim().Replace('-', '+').Replace('_', '/');
            switch (b.Length % 4)
            {
                case 2: b += "=="; break;
                case 3: b += "="; break;
                case 1: throw new FormatException("base64url text has an impossible length");
            }
            return Convert.FromBase64String(b);
        }
    }
}
