// Stand-in for Google.Cloud.Firestore's FirestoreChangeListener: a background thread that polls a
// collection folder of the local file-backed Firestore about once a second and calls back when
// the query's results change.
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Google.Cloud.Firestore
{
    /// <summary>A running listener made by Query.Listen / CollectionReference.Listen.</summary>
    public sealed class FirestoreChangeListener
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(1);

        private readonly Query _query;
        private readonly Action<QuerySnapshot> _callback;
        private readonly ManualResetEventSlim _stop = new ManualResetEventSlim(false);
        private readonly TaskCompletionSource<bool> _done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly CancellationTokenRegistration _registration;

        internal FirestoreChangeListener(Query query, Action<QuerySnapshot> callback, CancellationToken cancellationToken)
        {
            _query = query;
            _callback = callback;
            _registration = cancellationToken.Register(() => _stop.Set());
            var thread = new Thread(Run) { IsBackground = true, Name = "Firestore stand-in listener" };
            thread.Start();
        }

        /// <summary>Stops listening; the task completes when the background thread has ended
        /// (faulted if the callback threw).</summary>
        public Task StopAsync()
        {
            _stop.Set();
            return _done.Task;
        }

        private void Run()
        {
            string folderPrint = null;
            string resultPrint = null;
            bool delivered = false;
            try
            {
                while (true)
                {
                    if (_stop.IsSet) break;
                    QuerySnapshot snapshot = null;
                    try
                    {
                        string currentFolder = _query.Db.Store.FolderFingerprint(_query.CollectionSegments);
                        if (!delivered || currentFolder != folderPrint)
                        {
                            snapshot = _query.Execute();
                            folderPrint = currentFolder;
                        }
                    }
                    catch (Exception) when (delivered)
                    {
                        // A transient read problem (file being replaced, ...): try again next round.
                        snapshot = null;
                        folderPrint = null;
                    }

                    if (snapshot != null)
                    {
                        // Only document ids and update times are compared, so the callback gets
                        // the whole new result set rather than a list of changes, unlike the
                        // streamed updates of the public listener.
                        string currentResult = Fingerprint(snapshot);
                        if (!delivered || currentResult != resultPrint)
                        {
                            resultPrint = currentResult;
                            delivered = true;
                            if (_stop.IsSet) break;
                            _callback(snapshot);
                        }
                    }

                    // Changes are seen only by polling, so several writes made between two rounds
                    // reach the callback as one snapshot, up to about a second late.
                    if (_stop.Wait(PollInterval)) break;
                }
                _done.TrySetResult(true);
            }
            catch (Exception ex)
            {
                _done.TrySetException(ex);
            }
            finally
            {
                _registration.Dispose();
            }
        }

        private static string Fingerprint(QuerySnapshot snapshot)
        {
            var sb = new StringBuilder();
            foreach (var doc in snapshot.Documents)
                sb.Append(doc.Id).Append('|').Append(doc.UpdateTime?.ToIsoString()).Append('\n');
            return sb.ToString();
        }
    }
}
