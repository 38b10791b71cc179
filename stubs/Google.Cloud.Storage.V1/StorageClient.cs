// Stand-in for Google.Cloud.Storage.V1's StorageClient: buckets and objects kept as files under
// %STORAGE_STUB_DIR% or <ApplicationData>/CloudStub/storage (one folder per bucket, object bytes
// at their names, metadata in a parallel ".meta" tree). No network, no credentials.
using System;
using System.Collections.Generic;
using System.IO;
using Google.Apis.Storage.v1.Data;
using Google.Cloud.Storage.V1.Internal;
using Object = Google.Apis.Storage.v1.Data.Object;

namespace Google.Cloud.Storage.V1
{
    /// <summary>Client for the local file-backed storage.</summary>
    public sealed class StorageClient
    {
        private const int DefaultChunkSize = 80 * 1024;
        private readonly ObjectStore _store;

        private StorageClient()
        {
            _store = new ObjectStore();
        }

        /// <summary>A client for the storage root of this machine.</summary>
        public static StorageClient Create() => new StorageClient();

        /// <summary>The project's buckets. Its default bucket "&lt;projectId&gt;.appspot.com" always exists.</summary>
        public IEnumerable<Bucket> ListBuckets(string projectId) => _store.ListBuckets(projectId);

        /// <summary>The object's metadata. Throws Google.GoogleApiException ("No such object: ...",
        /// HttpStatusCode NotFound) when it does not exist.</summary>
        public Object GetObject(string bucket, string objectName) => _store.Get(bucket, objectName);

        /// <summary>Saves the object's writable metadata (ContentType, Metadata, Cache-Control and
        /// Content-* headers) and returns the updated object.</summary>
        public Object UpdateObject(Object obj) => _store.Update(obj);

        /// <summary>Stores the stream's bytes as the object (replacing any earlier version and its
        /// custom metadata) and returns the new object.</summary>
        public Object UploadObject(string bucket, string objectName, string contentType, Stream source)
            => _store.Upload(bucket, objectName, contentType, source);

        /// <summary>Copies the object's bytes into the destination stream, ChunkSize bytes per read,
        /// and returns its metadata.</summary>
        public Object DownloadObject(string bucket, string objectName, Stream destination, DownloadObjectOptions options = null)
        {
            if (destination == null) throw new ArgumentNullException(nameof(destination));
            int chunk = options?.ChunkSize ?? DefaultChunkSize;
            if (chunk <= 0) throw new ArgumentOutOfRangeException(nameof(options), "ChunkSize must be positive.");
            using (var input = _store.OpenRead(bucket, objectName, out var meta))
            {
                var buffer = new byte[chunk];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    destination.Write(buffer, 0, read);
                return meta;
            }
        }

        /// <summary>All objects whose name starts with the prefix, at any depth (no delimiter), ordered by name.</summary>
        public IEnumerable<Object> ListObjects(string bucket, string prefix = null) => _store.List(bucket, prefix);
    }
}
