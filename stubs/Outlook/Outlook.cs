// Stand-in for Microsoft Outlook (the Outlook COM server and its interop assembly are Windows-only).
// Compiled into QuaraNor beside src/Microsoft/Office/Interop/Outlook/Microsoft.Office.Interop.Outlook.cs,
// which declares _MailItem, Attachments, OlItemType, OlAttachmentType and OlBodyFormat; this file adds
// the rest that QuaraNor uses: Application (creatable, CreateItem), MailItem and Attachment.
// What it does: Application.CreateItem(olMailItem) returns a stand-in mail item. Attachments.Add
// records a file (it must exist, as Outlook requires). Display(...) cannot open an Outlook window;
// instead it writes the draft into the outbox: the folder named by env STUB_OUTBOX_DIR, else
// %APPDATA%/CloudStub/outbox (created when missing), as a sub-folder outlook_<UTC time>_<id>/ holding
// mail.txt (To, Subject, body format, attachment list, then the body, UTF-8) and a copy of every
// attached file. Display returns at once, also when asked to be modal. Other item types throw
// NotSupportedException.
#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>Stand-in for Outlook's Application: only CreateItem.</summary>
    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType == OlItemType.olMailItem)
                return new StandInMailItem();
            throw new NotSupportedException("The Outlook stand-in creates mail items only, not " + ItemType + ".");
        }
    }

    /// <summary>The mail item type QuaraNor casts CreateItem's result to.</summary>
    public interface MailItem : _MailItem
    {
    }

    /// <summary>What Attachments.Add returns; QuaraNor reads nothing from it.</summary>
    public interface Attachment
    {
    }

    internal sealed class StandInAttachment : Attachment
    {
        internal string SourcePath;
        internal OlAttachmentType Type;
        internal int? Position;
        internal string DisplayName;
    }

    internal sealed class StandInAttachments : Attachments
    {
        internal readonly List<StandInAttachment> Items = new List<StandInAttachment>();

        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            string path = Source as string;
            if (path == null)
                throw new NotSupportedException("The Outlook stand-in attaches files given by path only.");
            path = Path.GetFullPath(path);
            if (!File.Exists(path))
                throw new FileNotFoundException("Cannot find this file. Verify the path and file name are correct.", path);

            var a = new StandInAttachment
            {
                SourcePath = path,
                Type = IsGiven(Type) ? (OlAttachmentType)Convert.ToInt32(Type) : OlAttachmentType.olByValue,
                Position = IsGiven(Position) ? Convert.ToInt32(Position) : (int?)null,
                DisplayName = IsGiven(DisplayName) ? Convert.ToString(DisplayName) : Path.GetFileName(path),
            };
            Items.Add(a);
            return a;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        private static bool IsGiven(object o) => o != null && !(o is Missing);
    }

    internal sealed class StandInMailItem : MailItem
    {
        private readonly StandInAttachments attachments = new StandInAttachments();

        public string Body { get; set; }
        public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;
        public Attachments Attachments => attachments;
        public string Subject { get; set; }
        public string To { get; set; }

        public void Display(object Modal)
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 12);
            string dir = Path.Combine(CloudStub.Internal.OutboxFolder.Get(), "outlook_" + DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss.fff'Z'") + "_" + id);
            Directory.CreateDirectory(dir);

            var text = new StringBuilder();
            text.Append("X-Stand-In: Outlook draft shown with Display(); a user would send it from Outlook\n");
            text.Append("To: ").Append(To ?? "").Append('\n');
            text.Append("Subject: ").Append(Subject ?? "").Append('\n');
            text.Append("Body-Format: ").Append(BodyFormat).Append('\n');
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "mail.txt" };
            int n = 0;
            foreach (var a in attachments.Items)
            {
                n++;
                string name = Path.GetFileName(a.SourcePath);
                if (!used.Add(name)) { name = n + "_" + name; used.Add(name); }
                File.Copy(a.SourcePath, Path.Combine(dir, name), true);
                text.Append("Attachment: ").Append(name)
                    .Append(" (source ").Append(a.SourcePath)
                    .Append("; type ").Append(a.Type)
                    .Append(a.Position.HasValue ? "; position " + a.Position.Value : "")
                    .Append("; display name ").Append(a.DisplayName).Append(")\n");
            }
            text.Append('\n').Append(Body ?? "");
            File.WriteAllText(Path.Combine(dir, "mail.txt"), text.ToString(), new UTF8Encoding(false));
        }
    }
}
#pragma warning restore 1591
