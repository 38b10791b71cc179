// Stand-in for the Google.Cloud.Firestore client library: the local document store.
// Each document is a JSON file: "<root>/<projectId>/users/u1.json" holds document "users/u1",
// and its subcollections live in the folder "<root>/<projectId>/users/u1/". The root is
// %FIRESTORE_STUB_DIR% or <ApplicationData>/CloudStub/firestore. Writers of all processes are
// serialised by a lock file, and every file is replaced atomically.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using CloudStub.Internal;

namespace Google.Cloud.Firestore.Internal
{
    internal sealed class StoredDocument
    {
        internal StoredDocument(Dictionary<string, object> fields, Timestamp createTime, Timestamp updateTime)
        {
            Fields = fields;
            CreateTime = createTime;
            UpdateTime = updateTime;
        }

        internal Dictionary<string, object> Fields { get; }
        internal Timestamp CreateTime { get; }
        internal Timestamp UpdateTime { get; }
    }

    internal sealed class DocumentStore
    {
        internal const string RootVariable = "FIRESTORE_STUB_DIR";
        private const string DocExtension = ".json";

        internal DocumentStore(string projectId)
        {
            ProjectId = projectId;
        }

        internal string ProjectId { get; }
        // Resolved on every use, so a change of FIRESTORE_STUB_DIR reaches clients created before it.
        internal string ProjectDir => Path.Combine(RootDir(), LocalFiles.EncodeSegment(ProjectId));
        private string LockPath => Path.Combine(ProjectDir, ".lock");

        internal static string RootDir()
        {
            string fromEnv = Environment.GetEnvironmentVariable(RootVariable);
            if (!string.IsNullOrWhiteSpace(fromEnv)) return fromEnv;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CloudStub", "firestore");
        }

        // ---------- paths ----------

        /// <summary>Splits "a/b/c" into segments; rejects empty, "." and ".." segments.</summary>
        internal static string[] ParsePath(string path, string what)
        {
            if (path == null) throw new ArgumentNullException(what);
            var segments = path.Split('/');
            foreach (var s in segments)
            {
                if (s.Length == 0 || s == "." || s == "..")
                    throw new ArgumentException($"Invalid {what} path \"{path}\": empty, \".\" or \"..\" segment.", what);
            }
            return segments;
        }

        internal static string[] Append(string[] parent, string relative, string what)
            => parent.Concat(ParsePath(relative, what)).ToArray();

        internal static string Join(string[] segments) => string.Join("/", segments);

        private string FolderOf(IEnumerable<string> segments)
            => segments.Aggregate(ProjectDir, (dir, s) => Path.Combine(dir, LocalFiles.EncodeSegment(s)));

        internal string DocumentFile(string[] docSegments)
        {
            string dir = FolderOf(docSegments.Take(docSegments.Length - 1));
            return Path.Combine(dir, LocalFiles.EncodeSegment(docSegments[docSegments.Length - 1]) + DocExtension);
        }

        internal string CollectionFolder(string[] collectionSegments) => FolderOf(collectionSegments);

        // ---------- reads ----------

        internal StoredDocument Read(string[] docSegments) => ReadFile(DocumentFile(docSegments));

        private static StoredDocument ReadFile(string file)
        {
            string text = LocalFiles.ReadAllTextOrNull(file);
            if (text == null) return null;
            JObject root;
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                root = JObject.Load(reader);
            var fields = Values.MapFromJson((JObject)root["fields"] ?? new JObject());
            var create = Timestamp.ParseIso((string)root["createTime"]);
            var update = Timestamp.ParseIso((string)root["updateTime"]);
            return new StoredDocument(fields, create, update);
        }

        /// <summary>The documents directly in a collection, as (id, document), ordered by id.</summary>
        internal List<KeyValuePair<string, StoredDocument>> List(string[] collectionSegments)
        {
            var result = new List<KeyValuePair<string, StoredDocument>>();
            foreach (var file in DocumentFiles(collectionSegments))
            {
                var doc = ReadFile(file.FullName);
                if (doc == null) continue; // deleted meanwhile
                string name = file.Name.Substring(0, file.Name.Length - DocExtension.Length);
                result.Add(new KeyValuePair<string, StoredDocument>(LocalFiles.DecodeSegment(name), doc));
            }
            result.Sort((a, b) => Values.CompareStrings(a.Key, b.Key));
            return result;
        }

        private IEnumerable<FileInfo> DocumentFiles(string[] collectionSegments)
        {
            var dir = new DirectoryInfo(CollectionFolder(collectionSegments));
            if (!dir.Exists) return Enumerable.Empty<FileInfo>();
            try
            {
                return dir.GetFiles()
                    .Where(f => f.Name.EndsWith(DocExtension, StringComparison.Ordinal) && !LocalFiles.IsInternalName(f.Name))
                    .ToList();
            }
            catch (DirectoryNotFoundException)
            {
                return Enumerable.Empty<FileInfo>();
            }
        }

        /// <summary>A cheap fingerprint of a collection folder (names, sizes, write times), used by
        /// listeners to skip re-reading documents when nothing changed.</summary>
        internal string FolderFingerprint(string[] collectionSegments)
        {
            var sb = new StringBuilder();
            foreach (var f in DocumentFiles(collectionSegments).OrderBy(f => f.Name, StringComparer.Ordinal))
            {
                try
                {
                    sb.Append(f.Name).Append('|').Append(f.Length).Append('|').Append(f.LastWriteTimeUtc.Ticks).Append('\n');
                }
                catch (IOException)
                {
                    sb.Append(f.Name).Append("|?\n");
                }
            }
            return sb.ToString();
        }

        // ---------- writes ----------

        /// <summary>Replaces the document, or with merge merges the fields into the existing one.
        /// Server-timestamp sentinels become the write time.</summary>
        internal void Set(string[] docSegments, Dictionary<string, object> data, bool merge)
        {
            using (LocalFiles.AcquireLock(LockPath))
            {
                string file = DocumentFile(docSegments);
                var existing = ReadFile(file);
                var now = Timestamp.GetCurrentTimestamp();
                var incoming = (Dictionary<string, object>)Values.ResolveSentinels(data, now);
                Dictionary<string, object> fields;
                if (merge && existing != null)
                {
                    fields = existing.Fields;
                    Values.MergeInto(fields, incoming);
                }
                else
                {
                    fields = incoming;
                }
                Write(file, docSegments, fields, existing?.CreateTime ?? now, now);
            }
        }

        /// <summary>Creates the document; false if it already exists.</summary>
        internal bool Create(string[] docSegments, Dictionary<string, object> data)
        {
            using (LocalFiles.AcquireLock(LockPath))
            {
                string file = DocumentFile(docSegments);
                if (File.Exists(file)) return false;
                var now = Timestamp.GetCurrentTimestamp();
                var fields = (Dictionary<string, object>)Values.ResolveSentinels(data, now);
                Write(file, docSegments, fields, now, now);
                return true;
            }
        }

        /// <summary>Sets values at dotted field paths of an existing document.</summary>
        internal void Update(string[] docSegments, IEnumerable<KeyValuePair<string, object>> updates)
        {
            using (LocalFiles.AcquireLock(LockPath))
            {
                string file = DocumentFile(docSegments);
                var existing = ReadFile(file);
                // An update of a missing document fails here with an InvalidOperationException
                // whose message starts "NOT_FOUND", whereas the real Firestore client reports it
                // as a Grpc.Core.RpcException with status code NotFound.
                if (existing == null)
                    throw new InvalidOperationException($"NOT_FOUND: No document to update: {Join(docSegments)}");
                var now = Timestamp.GetCurrentTimestamp();
                var fields = existing.Fields;
                foreach (var pair in updates)
                    Values.SetField(fields, pair.Key, Values.ResolveSentinels(pair.Value, now));
                Write(file, docSegments, fields, existing.CreateTime, now);
            }
        }

        internal void Delete(string[] docSegments)
        {
            using (LocalFiles.AcquireLock(LockPath))
            {
                LocalFiles.DeleteIfExists(DocumentFile(docSegments));
            }
        }

        private static void Write(string file, string[] docSegments, Dictionary<string, object> fields, Timestamp create, Timestamp update)
        {
            var root = new JObject
            {
                ["name"] = Join(docSegments),
                ["createTime"] = create.ToIsoString(),
                ["updateTime"] = update.ToIsoString(),
                ["fields"] = Values.MapToJson(fields),
            };
            LocalFiles.WriteAllTextAtomic(file, root.ToString(Formatting.Indented));
        }
    }
}
