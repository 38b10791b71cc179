// Stand-in for Google.Cloud.Storage.V1's DownloadObjectOptions: options of
// StorageClient.DownloadObject on the local file-backed storage.
namespace Google.Cloud.Storage.V1
{
    /// <summary>Options for <see cref="StorageClient.DownloadObject"/>.</summary>
    public sealed class DownloadObjectOptions
    {
        /// <summary>Bytes copied per read from the stored object (default 80 KiB).</summary>
        public int? ChunkSize { get; set; }
    }
}
