// Stand-in for the Google.Cloud.Storage.V1 client library: the local object store.
// Layout under the root (%STORAGE_STUB_DIR% or <ApplicationData>/CloudStub/storage):
//   <bucket>/<object name>               the object's bytes ("a/b/c.jpg" -> folders a, b)
//   .meta/<bucket>/<object name>.json    its metadata (generation, content type, custom metadata...)
//   .buckets/<bucket>.json               bucket record (name, project, creation time)
//   .locks/<bucket>.lock                 lock file serialising writers across processes
// Path segments are escaped so every name is a valid file name (see LocalFiles.EncodeSegment).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using Google.Apis.Storage.v1.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Object = Google.Apis.Storage.v1.Data.Object;

using CloudStub.Internal;

namespace Google.Cloud.Storage.V1.Internal
{
    internal sealed class ObjectStore
    {
        internal const string RootVariable = "STORAGE_STUB_DIR";
        private const string DefaultContentType = "application/octet-stream";

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
        };

        // Resolved on every use, so a change of STORAGE_STUB_DIR reaches clients created before it.
        internal string Root
        {
            get
            {
                string fromEnv = Environment.GetEnvironmentVariable(RootVariable);
                return !string.IsNullOrWhiteSpace(fromEnv)
                    ? fromEnv
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CloudStub", "storage");
            }
        }

        // ---------- paths ----------

        private string BucketDir(string bucket) => Path.Combine(Root, LocalFiles.EncodeSegment(bucket));
        private string BucketRecord(string bucket) => Path.Combine(Root, ".buckets", LocalFiles.EncodeSegment(bucket) + ".json");
        private string BucketLock(string bucket) => Path.Combine(Root, ".locks", LocalFiles.EncodeSegment(bucket) + ".lock");
        private string TempDir => Path.Combine(Root, ".tmp");

        private static string RelativePath(string objectName)
            => Path.Combine(objectName.Split('/').Select(LocalFiles.EncodeSegment).ToArray());

        private string BytesPath(string bucket, string objectName) => Path.Combine(BucketDir(bucket), RelativePath(objectName));
        private string MetaPath(string bucket, string objectName)
            => Path.Combine(Root, ".meta", LocalFiles.EncodeSegment(bucket), RelativePath(objectName) + ".json");

        private static void CheckBucketName(string bucket)
        {
            // Only empty names and names with slashes are rejected here, while Cloud Storage
            // applies its full bucket naming rules on length and allowed characters.
            if (string.IsNullOrEmpty(bucket) || bucket.IndexOf('/') >= 0 || bucket.IndexOf('\\') >= 0)
                throw new ArgumentException("Invalid bucket name: " + bucket, nameof(bucket));
        }

        private static void CheckObjectName(string objectName)
        {
            if (string.IsNullOrEmpty(objectName) || objectName == "." || objectName == ".." ||
                objectName.IndexOf('\r') >= 0 || objectName.IndexOf('\n') >= 0)
                throw new ArgumentException("Invalid object name: " + objectName, nameof(objectName));
        }

        // ---------- errors shaped like the service's ----------

        private static Google.GoogleApiException NoSuchObject(string bucket, string objectName)
            => new Google.GoogleApiException("storage", $"No such object: {bucket}/{objectName}")
            { HttpStatusCode = HttpStatusCode.NotFound };

        private static Google.GoogleApiException NoSuchBucket(string bucket)
            => new Google.GoogleApiException("storage", $"The specified bucket does not exist: {bucket}")
            { HttpStatusCode = HttpStatusCode.NotFound };

        private bool BucketExists(string bucket) => Directory.Exists(BucketDir(bucket)) || File.Exists(BucketRecord(bucket));

        private void RequireBucket(string bucket)
        {
            CheckBucketName(bucket);
            const string defaultSuffix = ".appspot.com";
            // A missing bucket named "<project>.appspot.com" is created on demand here, while
            // Cloud Storage returns 404 for any bucket that does not exist, whatever its name.
            if (!BucketExists(bucket) && bucket.EndsWith(defaultSuffix, StringComparison.Ordinal))
            {
                // A project's default bucket always exists.
                ListBuckets(bucket.Substring(0, bucket.Length - defaultSuffix.Length));
            }
            if (!BucketExists(bucket)) throw NoSuchBucket(bucket);
        }

        // ---------- buckets ----------

        /// <summary>The project's buckets; its default bucket "&lt;projectId&gt;.appspot.com" is
        /// created on first use.</summary>
        internal List<Bucket> ListBuckets(string projectId)
        {
            if (string.IsNullOrWhiteSpace(projectId)) throw new ArgumentException("A project id is required.", nameof(projectId));
            string defaultBucket = projectId + ".appspot.com";
            using (LocalFiles.AcquireLock(Path.Combine(Root, ".locks", ".buckets.lock")))
            {
                if (!File.Exists(BucketRecord(defaultBucket)))
                {
                    var record = new JObject
                    {
                        ["name"] = defaultBucket,
                        ["projectId"] = projectId,
                        ["timeCreated"] = FormatTime(DateTimeOffset.UtcNow),
                    };
                    LocalFiles.WriteAllTextAtomic(BucketRecord(defaultBucket), record.ToString(Formatting.Indented));
                }
                Directory.CreateDirectory(BucketDir(defaultBucket));
            }

            var buckets = new List<Bucket>();
            foreach (var file in Directory.GetFiles(Path.Combine(Root, ".buckets"), "*.json"))
            {
                if (LocalFiles.IsInternalName(Path.GetFileName(file))) continue;
                string text = LocalFiles.ReadAllTextOrNull(file);
                if (text == null) continue;
                var record = JsonConvert.DeserializeObject<JObject>(text, JsonSettings);
                if ((string)record["projectId"] != projectId) continue;
                string name = (string)record["name"];
                string created = (string)record["timeCreated"];
                // Kind, location, location type, storage class and metageneration are fixed values
                // here, not the bucket's real settings as Cloud Storage would report them.
                buckets.Add(new Bucket
                {
                    Kind = "storage#bucket",
                    Id = name,
                    Name = name,
                    Location = "US",
                    LocationType = "multi-region",
                    StorageClass = "STANDARD",
                    Metageneration = 1,
                    TimeCreatedRaw = created,
                    UpdatedRaw = created,
                });
            }
            return buckets.OrderBy(b => b.Name, StringComparer.Ordinal).ToList();
        }

        // ---------- objects ----------

        internal Object Upload(string bucket, string objectName, string contentType, Stream source)
        {
            RequireBucket(bucket);
            CheckObjectName(objectName);
            if (source == null) throw new ArgumentNullException(nameof(source));

            Directory.CreateDirectory(TempDir);
            string tmp = Path.Combine(TempDir, Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                string md5;
                long size;
                using (var output = new FileStream(tmp, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                using (var hash = MD5.Create())
                {
                    var buffer = new byte[81920];
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        hash.TransformBlock(buffer, 0, read, null, 0);
                        output.Write(buffer, 0, read);
                    }
                    hash.TransformFinalBlock(buffer, 0, 0);
                    md5 = Convert.ToBase64String(hash.Hash);
                    size = output.Length;
                }

                using (LocalFiles.AcquireLock(BucketLock(bucket)))
                {
                    string bytesPath = BytesPath(bucket, objectName);
                    // Cloud Storage lets an object named "a" exist alongside "a/b", but this store
                    // would need a file and a folder at the same path, so that case throws
                    // IOException here.
                    if (Directory.Exists(bytesPath))
                        throw new IOException($"Cannot store object \"{objectName}\": the local store already has objects under \"{objectName}/\".");
                    var previous = LoadMeta(bucket, objectName);
                    Directory.CreateDirectory(Path.GetDirectoryName(bytesPath));
                    LocalFiles.MoveIntoPlace(tmp, bytesPath);

                    var now = DateTimeOffset.UtcNow;
                    long generation = Math.Max(MicrosSinceEpoch(now), (previous?.Generation ?? 0) + 1);
                    var meta = new Object
                    {
                        Name = objectName,
                        Bucket = bucket,
                        ContentType = string.IsNullOrEmpty(contentType) ? DefaultContentType : contentType,
                        Size = (ulong)size,
                        Md5Hash = md5,
                        Generation = generation,
                        Metageneration = 1,
                        TimeCreatedRaw = FormatTime(now),
                        UpdatedRaw = FormatTime(now),
                    };
                    SaveMeta(meta);
                    return Complete(meta, size);
                }
            }
            finally
            {
                try { if (File.Exists(tmp)) File.Delete(tmp); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        internal Object Get(string bucket, string objectName)
        {
            RequireBucket(bucket);
            CheckObjectName(objectName);
            using (LocalFiles.AcquireLock(BucketLock(bucket)))
                return Describe(bucket, objectName) ?? throw NoSuchObject(bucket, objectName);
        }

        /// <summary>Replaces the object's writable metadata (content type, custom metadata, cache
        /// and content headers) with those of the given object; bumps the metageneration.</summary>
        internal Object Update(Object update)
        {
            if (update == null) throw new ArgumentNullException(nameof(update));
            string bucket = update.Bucket, objectName = update.Name;
            RequireBucket(bucket);
            CheckObjectName(objectName);
            using (LocalFiles.AcquireLock(BucketLock(bucket)))
            {
                var current = Describe(bucket, objectName) ?? throw NoSuchObject(bucket, objectName);
                current.ContentType = update.ContentType ?? current.ContentType;
                current.Metadata = update.Metadata == null ? null : new Dictionary<string, string>(update.Metadata);
                current.CacheControl = update.CacheControl;
                current.ContentDisposition = update.ContentDisposition;
                current.ContentEncoding = update.ContentEncoding;
                current.ContentLanguage = update.ContentLanguage;
                current.CustomTimeRaw = update.CustomTimeRaw;
                current.Metageneration = (current.Metageneration ?? 1) + 1;
                current.UpdatedRaw = FormatTime(DateTimeOffset.UtcNow);
                current.Id = null;
                current.Kind = null;
                current.StorageClass = null;
                SaveMeta(current);
                return Complete(current, (long)(current.Size ?? 0));
            }
        }

        /// <summary>Opens the object's bytes for reading, with its metadata.</summary>
        internal Stream OpenRead(string bucket, string objectName, out Object meta)
        {
            RequireBucket(bucket);
            CheckObjectName(objectName);
            using (LocalFiles.AcquireLock(BucketLock(bucket)))
            {
                meta = Describe(bucket, objectName) ?? throw NoSuchObject(bucket, objectName);
                return new FileStream(BytesPath(bucket, objectName), FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite | FileShare.Delete, 81920);
            }
        }

        /// <summary>All objects whose name starts with the prefix (at any depth), by name.</summary>
        internal List<Object> List(string bucket, string prefix)
        {
            RequireBucket(bucket);
            prefix = prefix ?? string.Empty;
            // Start in the deepest folder the prefix fully names ("u1/a1/x" -> folder u1/a1).
            int lastSlash = prefix.LastIndexOf('/');
            string startDir = BucketDir(bucket);
            string startName = string.Empty;
            if (lastSlash >= 0)
            {
                startName = prefix.Substring(0, lastSlash + 1);
                startDir = Path.Combine(startDir, RelativePath(prefix.Substring(0, lastSlash)));
            }

            using (LocalFiles.AcquireLock(BucketLock(bucket)))
            {
                var result = new List<Object>();
                if (!Directory.Exists(startDir)) return result;
                foreach (string name in EnumerateNames(startDir, startName))
                {
                    if (!name.StartsWith(prefix, StringComparison.Ordinal)) continue;
                    var meta = Describe(bucket, name);
                    if (meta != null) result.Add(meta);
                }
                result.Sort((a, b) => CompareNames(a.Name, b.Name));
                return result;
            }
        }

        private static IEnumerable<string> EnumerateNames(string dir, string namePrefix)
        {
            var names = new List<string>();
            foreach (var file in new DirectoryInfo(dir).GetFiles())
            {
                if (LocalFiles.IsInternalName(file.Name)) continue;
                names.Add(namePrefix + LocalFiles.DecodeSegment(file.Name));
            }
            foreach (var sub in new DirectoryInfo(dir).GetDirectories())
            {
                if (LocalFiles.IsInternalName(sub.Name)) continue;
                names.AddRange(EnumerateNames(sub.FullName, namePrefix + LocalFiles.DecodeSegment(sub.Name) + "/"));
            }
            return names;
        }

        private static int CompareNames(string a, string b)
        {
            // GCS lists in the order of the names' UTF-8 bytes, i.e. by code point.
            var ea = System.Text.Encoding.UTF8.GetBytes(a);
            var eb = System.Text.Encoding.UTF8.GetBytes(b);
            for (int i = 0; i < Math.Min(ea.Length, eb.Length); i++)
                if (ea[i] != eb[i]) return ea[i].CompareTo(eb[i]);
            return ea.Length.CompareTo(eb.Length);
        }

        // ---------- metadata ----------

        /// <summary>The object's metadata, or null when its bytes are not there. Objects put into
        /// the folder by hand (without metadata) get metadata made from the file.</summary>
        private Object Describe(string bucket, string objectName)
        {
            var info = new FileInfo(BytesPath(bucket, objectName));
            if (!info.Exists) return null;
            var meta = LoadMeta(bucket, objectName);
            if (meta == null)
            {
                var written = new DateTimeOffset(info.LastWriteTimeUtc, TimeSpan.Zero);
                meta = new Object
                {
                    Name = objectName,
                    Bucket = bucket,
                    ContentType = DefaultContentType,
                    Generation = MicrosSinceEpoch(written),
                    Metageneration = 1,
                    TimeCreatedRaw = FormatTime(written),
                    UpdatedRaw = FormatTime(written),
                };
            }
            else if (meta.Size != (ulong)info.Length)
            {
                meta.Md5Hash = null; // bytes replaced by hand: the stored hash no longer applies
            }
            meta.Name = objectName;
            meta.Bucket = bucket;
            return Complete(meta, info.Length);
        }

        private Object LoadMeta(string bucket, string objectName)
        {
            string text = LocalFiles.ReadAllTextOrNull(MetaPath(bucket, objectName));
            return text == null ? null : JsonConvert.DeserializeObject<Object>(text, JsonSettings);
        }

        private void SaveMeta(Object meta)
            => LocalFiles.WriteAllTextAtomic(MetaPath(meta.Bucket, meta.Name), JsonConvert.SerializeObject(meta, JsonSettings));

        /// <summary>A fresh copy with the derived fields set.</summary>
        private static Object Complete(Object meta, long size)
        {
            var copy = JsonConvert.DeserializeObject<Object>(JsonConvert.SerializeObject(meta, JsonSettings), JsonSettings);
            copy.Size = (ulong)size;
            copy.Kind = "storage#object";
            copy.StorageClass = "STANDARD";
            copy.Id = $"{copy.Bucket}/{copy.Name}/{copy.Generation}";
            // The ETag is always null here, while objects returned by Cloud Storage carry an etag.
            copy.ETag = null;
            return copy;
        }

        private static long MicrosSinceEpoch(DateTimeOffset time)
            => (time.UtcTicks - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks) / 10;

        private static string FormatTime(DateTimeOffset time)
            => time.UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
    }
}
