// Stand-in for Google.Cloud.Firestore's DocumentReference: reads and writes one document file of
// the local file-backed Firestore. Work is done synchronously; the returned tasks are complete.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Cloud.Firestore.Internal;

namespace Google.Cloud.Firestore
{
    /// <summary>A document by path; it may or may not exist.</summary>
    public sealed class DocumentReference
    {
        internal DocumentReference(FirestoreDb db, string[] segments)
        {
            Db = db;
            Segments = segments;
        }

        internal FirestoreDb Db { get; }
        internal string[] Segments { get; }

        /// <summary>The document id (last path segment).</summary>
        public string Id => Segments[Segments.Length - 1];

        /// <summary>Full resource name: "projects/{p}/databases/(default)/documents/{collection}/{id}/...".</summary>
        public string Path => $"projects/{Db.Store.ProjectId}/databases/(default)/documents/{DocumentStore.Join(Segments)}";

        /// <summary>A subcollection of this document.</summary>
        public CollectionReference Collection(string path)
        {
            var segments = DocumentStore.Append(Segments, path, nameof(path));
            if (segments.Length % 2 != 1)
                throw new ArgumentException($"\"{path}\" does not lead to a collection.", nameof(path));
            return new CollectionReference(Db, segments);
        }

        /// <summary>Reads the document (Exists is false when there is none).</summary>
        public Task<DocumentSnapshot> GetSnapshotAsync()
            => Run(() => new DocumentSnapshot(this, Db.Store.Read(Segments)));

        /// <summary>
        /// Writes the document: a dictionary, a [FirestoreData] object or an anonymous object.
        /// Without options the document is replaced; with <see cref="SetOptions.MergeAll"/> the given
        /// fields are merged into it (maps recursively). FieldValue.ServerTimestamp becomes the write time.
        /// </summary>
        public Task SetAsync(object documentData, SetOptions options = null)
            => Run(() =>
            {
                Db.Store.Set(Segments, ToDocumentData(documentData), options?.Merge ?? false);
                return true;
            });

        /// <summary>Sets fields of an existing document; keys are field paths ("a.b" sets b inside map a).
        /// Fails when the document does not exist.</summary>
        public Task UpdateAsync(IDictionary<string, object> updates)
            => Run(() =>
            {
                if (updates == null) throw new ArgumentNullException(nameof(updates));
                if (updates.Count == 0) throw new ArgumentException("No fields to update.", nameof(updates));
                var converted = new List<KeyValuePair<string, object>>();
                foreach (var pair in updates)
                    converted.Add(new KeyValuePair<string, object>(pair.Key, Values.FromClr(pair.Value, true)));
                Db.Store.Update(Segments, converted);
                return true;
            });

        /// <summary>Deletes the document (not its subcollections); no error when it does not exist.</summary>
        public Task DeleteAsync()
            => Run(() =>
            {
                Db.Store.Delete(Segments);
                return true;
            });

        internal static Dictionary<string, object> ToDocumentData(object documentData)
        {
            if (documentData == null) throw new ArgumentNullException(nameof(documentData));
            if (Values.FromClr(documentData, true) is Dictionary<string, object> map) return map;
            throw new ArgumentException("Document data must be a map-like value (dictionary or object), not " +
                                        documentData.GetType().FullName, nameof(documentData));
        }

        private static Task<T> Run<T>(Func<T> work)
        {
            try
            {
                return Task.FromResult(work());
            }
            catch (Exception ex)
            {
                return Task.FromException<T>(ex);
            }
        }
    }
}
