using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static class MailSender
    {
        public static void SetCredentials(string user, string password, string host, bool ssl) { throw new NotImplementedException(); }
        public static bool SendEmailWithAttachments(string user, string from, string to, string subject, string body, int port, List<string> files) { throw new NotImplementedException(); }
    }
}
