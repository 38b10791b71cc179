// Stand-in for Google.Cloud.Firestore's FieldValue and SetOptions: the server-timestamp sentinel
// (replaced by the write time when the local file-backed Firestore stores a document) and the
// merge option for SetAsync.
namespace Google.Cloud.Firestore
{
    /// <summary>Sentinel values for writes.</summary>
    public static class FieldValue
    {
        /// <summary>Becomes the time of the write, as a <see cref="Timestamp"/>.</summary>
        public static object ServerTimestamp { get; } = Internal.ServerTimestampSentinel.Instance;
    }

    /// <summary>Options for <see cref="DocumentReference.SetAsync(object, SetOptions)"/>.</summary>
    public sealed class SetOptions
    {
        private SetOptions(bool merge)
        {
            Merge = merge;
        }

        internal bool Merge { get; }

        /// <summary>Merge the given fields (recursively into maps) into the existing document.</summary>
        public static SetOptions MergeAll { get; } = new SetOptions(true);
    }
}

namespace Google.Cloud.Firestore.Internal
{
    internal sealed class ServerTimestampSentinel
    {
        internal static readonly ServerTimestampSentinel Instance = new ServerTimestampSentinel();
        private ServerTimestampSentinel() { }
        public override string ToString() => "ServerTimestamp";
    }
}
