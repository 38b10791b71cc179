// Stand-in for Google.Cloud.Firestore's Query: filters over the document files of one
// collection folder of the local file-backed Firestore, read on demand or watched by polling.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.Cloud.Firestore.Internal;

namespace Google.Cloud.Firestore
{
    /// <summary>A query over one collection. Each Where call returns a new query.</summary>
    public class Query
    {
        internal enum FilterOp { Equal, GreaterThan }

        internal sealed class Filter
        {
            internal Filter(string fieldPath, FilterOp op, object value)
            {
                FieldPath = fieldPath;
                Op = op;
                Value = value;
            }

            internal string FieldPath { get; }
            internal FilterOp Op { get; }
            internal object Value { get; }

            /// <summary>Firestore semantics: a document without the field never matches; an
            /// inequality only matches values of the same type kind (numbers with numbers, ...).</summary>
            internal bool Matches(Dictionary<string, object> fields)
            {
                if (!Values.TryGetField(fields, FieldPath, out var actual)) return false;
                switch (Op)
                {
                    case FilterOp.Equal:
                        return Values.ValuesEqual(actual, Value);
                    case FilterOp.GreaterThan:
                        if (Values.TypeOrder(actual) != Values.TypeOrder(Value)) return false;
                        if (actual is double d && double.IsNaN(d)) return false;
                        return Values.Compare(actual, Value) > 0;
                    default:
                        return false;
                }
            }
        }

        internal Query(FirestoreDb db, string[] collectionSegments, IReadOnlyList<Filter> filters)
        {
            Db = db;
            CollectionSegments = collectionSegments;
            Filters = filters;
        }

        internal FirestoreDb Db { get; }
        internal string[] CollectionSegments { get; }
        internal IReadOnlyList<Filter> Filters { get; }

        /// <summary>Documents whose field is greater than the value (same kind of value only). A
        /// DateTime is compared as a Timestamp (Local is converted to UTC, Unspecified read as UTC).</summary>
        public Query WhereGreaterThan(string fieldPath, object value)
        {
            var converted = Values.FromClr(value, false);
            if (converted == null)
                throw new ArgumentException("null cannot be used in an inequality filter.", nameof(value));
            if (converted is double d && double.IsNaN(d))
                throw new ArgumentException("NaN cannot be used in an inequality filter.", nameof(value));
            return With(new Filter(CheckPath(fieldPath), FilterOp.GreaterThan, converted));
        }

        /// <summary>Documents whose field equals the value (type-aware; 1 equals 1.0).</summary>
        public Query WhereEqualTo(string fieldPath, object value)
            => With(new Filter(CheckPath(fieldPath), FilterOp.Equal, Values.FromClr(value, false)));

        private static string CheckPath(string fieldPath)
        {
            Values.SplitFieldPath(fieldPath);
            return fieldPath;
        }

        private Query With(Filter filter)
            => new Query(Db, CollectionSegments, Filters.Concat(new[] { filter }).ToList());

        /// <summary>Runs the query now.</summary>
        public Task<QuerySnapshot> GetSnapshotAsync()
        {
            try
            {
                return Task.FromResult(Execute());
            }
            catch (Exception ex)
            {
                return Task.FromException<QuerySnapshot>(ex);
            }
        }

        /// <summary>
        /// Calls back at once with the current results, then again (on a background thread)
        /// whenever the set of matching documents or one of them changes. The collection folder is
        /// checked about once a second. Stops on <see cref="FirestoreChangeListener.StopAsync"/>,
        /// on cancellation, or when the callback throws.
        /// </summary>
        public FirestoreChangeListener Listen(Action<QuerySnapshot> callback, CancellationToken cancellationToken = default)
        {
            if (callback == null) throw new ArgumentNullException(nameof(callback));
            return new FirestoreChangeListener(this, callback, cancellationToken);
        }

        internal QuerySnapshot Execute()
        {
            var matches = Db.Store.List(CollectionSegments)
                .Where(pair => Filters.All(f => f.Matches(pair.Value.Fields)))
                .ToList();

            // Ordered like Firestore: by the inequality field first (if any), then by id.
            var inequality = Filters.FirstOrDefault(f => f.Op == FilterOp.GreaterThan);
            if (inequality != null)
            {
                matches.Sort((a, b) =>
                {
                    Values.TryGetField(a.Value.Fields, inequality.FieldPath, out var va);
                    Values.TryGetField(b.Value.Fields, inequality.FieldPath, out var vb);
                    int c = Values.Compare(va, vb);
                    return c != 0 ? c : Values.CompareStrings(a.Key, b.Key);
                });
            }

            var docs = matches
                .Select(pair => new DocumentSnapshot(
                    new DocumentReference(Db, CollectionSegments.Concat(new[] { pair.Key }).ToArray()), pair.Value))
                .ToList();
            return new QuerySnapshot(docs);
        }
    }
}
