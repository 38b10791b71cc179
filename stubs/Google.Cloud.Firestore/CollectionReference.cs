// Stand-in for Google.Cloud.Firestore's CollectionReference: a folder of document files in the
// local file-backed Firestore. Also a Query over all its documents.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Google.Cloud.Firestore.Internal;

namespace Google.Cloud.Firestore
{
    /// <summary>A collection; querying it returns all its documents.</summary>
    public sealed class CollectionReference : Query
    {
        private const string IdAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        internal CollectionReference(FirestoreDb db, string[] segments)
            : base(db, segments, Array.Empty<Filter>())
        {
        }

        /// <summary>A document of this collection by id (or by a relative path "id/sub/id2").</summary>
        public DocumentReference Document(string path)
        {
            var segments = DocumentStore.Append(CollectionSegments, path, nameof(path));
            if (segments.Length % 2 != 0)
                throw new ArgumentException($"\"{path}\" does not lead to a document.", nameof(path));
            return new DocumentReference(Db, segments);
        }

        /// <summary>Creates a document with a new random 20-character id.</summary>
        public Task<DocumentReference> AddAsync(object documentData)
        {
            try
            {
                var data = DocumentReference.ToDocumentData(documentData);
                while (true)
                {
                    var reference = Document(NewId());
                    if (Db.Store.Create(reference.Segments, data))
                        return Task.FromResult(reference);
                }
            }
            catch (Exception ex)
            {
                return Task.FromException<DocumentReference>(ex);
            }
        }

        private static string NewId()
        {
            var bytes = new byte[20];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return new string(bytes.Select(b => IdAlphabet[b % IdAlphabet.Length]).ToArray());
        }
    }
}
