// Stand-in for Google.Cloud.Firestore's FirestoreDb: the entry point of the local file-backed
// Firestore. Documents of a project live under "<root>/<projectId>/", where root is
// %FIRESTORE_STUB_DIR% or <ApplicationData>/CloudStub/firestore. No network, no credentials.
using System;
using Google.Cloud.Firestore.Internal;

namespace Google.Cloud.Firestore
{
    /// <summary>A Firestore database of one project.</summary>
    public sealed class FirestoreDb
    {
        private FirestoreDb(string projectId)
        {
            Store = new DocumentStore(projectId);
        }

        internal DocumentStore Store { get; }

        /// <summary>Opens the project's database (its folder is created on the first write).</summary>
        public static FirestoreDb Create(string projectId)
        {
            if (string.IsNullOrWhiteSpace(projectId))
                throw new ArgumentException("A project id is required.", nameof(projectId));
            return new FirestoreDb(projectId);
        }

        /// <summary>A collection by its path, e.g. "users" or "users/u1/Accidents".</summary>
        public CollectionReference Collection(string path)
        {
            var segments = DocumentStore.ParsePath(path, nameof(path));
            if (segments.Length % 2 != 1)
                throw new ArgumentException($"\"{path}\" is a document path, not a collection path.", nameof(path));
            return new CollectionReference(this, segments);
        }

        /// <summary>A document by its path, e.g. "users/u1/Accidents/a1".</summary>
        public DocumentReference Document(string path)
        {
            var segments = DocumentStore.ParsePath(path, nameof(path));
            if (segments.Length % 2 != 0)
                throw new ArgumentException($"\"{path}\" is a collection path, not a document path.", nameof(path));
            return new DocumentReference(this, segments);
        }
    }
}
