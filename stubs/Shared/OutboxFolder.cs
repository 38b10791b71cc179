// Stand-ins for the mail services (Gmail, Outlook, Microsoft Graph): the one outbox folder where each writes what it sends.
using System;
using System.IO;

namespace CloudStub.Internal
{
    internal static class OutboxFolder
    {
        /// <summary>The folder named by env STUB_OUTBOX_DIR, else %APPDATA%/CloudStub/outbox; created when missing.</summary>
        internal static string Get()
        {
            string dir = Environment.GetEnvironmentVariable("STUB_OUTBOX_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CloudStub", "outbox");
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
