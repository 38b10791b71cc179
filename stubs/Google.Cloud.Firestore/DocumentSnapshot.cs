// Stand-in for Google.Cloud.Firestore's DocumentSnapshot: the content of one document of the
// local file-backed Firestore as read at one moment, with typed access to its fields.
using System;
using System.Collections.Generic;
using Google.Cloud.Firestore.Internal;

namespace Google.Cloud.Firestore
{
    /// <summary>A document as read; <see cref="Exists"/> is false for a missing document.</summary>
    public sealed class DocumentSnapshot
    {
        private readonly Dictionary<string, object> _fields;

        internal DocumentSnapshot(DocumentReference reference, StoredDocument stored)
        {
            Reference = reference;
            _fields = stored?.Fields;
            UpdateTime = stored?.UpdateTime;
        }

        internal Timestamp? UpdateTime { get; }

        /// <summary>The document this snapshot was read from.</summary>
        public DocumentReference Reference { get; }

        /// <summary>The document id.</summary>
        public string Id => Reference.Id;

        /// <summary>Whether the document existed when read.</summary>
        public bool Exists => _fields != null;

        /// <summary>
        /// The field at a (dotted) path converted to T: string, bool, long/int/..., double,
        /// Timestamp, DateTime (UTC), List&lt;X&gt;, X[], Dictionary&lt;string,X&gt;, a [FirestoreData]
        /// class, or object. Throws when the document or field is missing or the value does not fit T.
        /// </summary>
        public T GetValue<T>(string path)
        {
            if (!Exists) throw new InvalidOperationException($"Document {Reference.Path} does not exist.");
            if (!Values.TryGetField(_fields, path, out var value))
                throw new InvalidOperationException($"Field {path} not found in document {Reference.Path}.");
            return (T)Values.ConvertTo(value, typeof(T), path);
        }

        /// <summary>Like <see cref="GetValue{T}"/>, but returns false (value default) when the
        /// document or the field is missing. Still throws when the value does not fit T.</summary>
        public bool TryGetValue<T>(string path, out T value)
        {
            value = default;
            if (!Exists || !Values.TryGetField(_fields, path, out var raw)) return false;
            value = (T)Values.ConvertTo(raw, typeof(T), path);
            return true;
        }

        /// <summary>Whether the (dotted) field path exists in the document.</summary>
        public bool ContainsField(string path) => Exists && Values.TryGetField(_fields, path, out _);

        /// <summary>
        /// A copy of all fields: integers as long, doubles as double, arrays as List&lt;object&gt;,
        /// maps as Dictionary&lt;string,object&gt;, timestamps as Timestamp. Null when the document
        /// does not exist.
        /// </summary>
        public Dictionary<string, object> ToDictionary() => Exists ? Values.CopyMap(_fields) : null;
    }
}
