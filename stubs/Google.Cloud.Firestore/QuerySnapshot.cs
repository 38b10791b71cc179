// Stand-in for Google.Cloud.Firestore's QuerySnapshot: the documents a query over the local
// file-backed Firestore matched at one moment.
using System.Collections.Generic;

namespace Google.Cloud.Firestore
{
    /// <summary>Results of a query.</summary>
    public sealed class QuerySnapshot
    {
        internal QuerySnapshot(IReadOnlyList<DocumentSnapshot> documents)
        {
            Documents = documents;
        }

        /// <summary>The matching documents, in query order.</summary>
        public IReadOnlyList<DocumentSnapshot> Documents { get; }

        /// <summary>Number of matching documents.</summary>
        public int Count => Documents.Count;
    }
}
