/*
 * Mirrors an accident's cloud photos and documents into local folders named after the accident id,
 * downloading live files and deleting local copies of files whose metadata marks them deleted.
 * Photo and document pulls share in-progress flags with a videos pull: each pull busy-waits until
 * the others are idle, raises its own flag and clears it in a finally block. Both pulls report
 * through the status label and progressBar1, marshalling UI changes with BeginInvoke because they
 * run on thread-pool threads. After a pull changes any local file, it refreshes the thumbnails or
 * the attached-files count.
 */
using MediaToolkit;
using MediaToolkit.Model;
using MediaToolkit.Options;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Apis.Storage.v1.Data;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        /// <summary>
        /// Starts the photo pull in the background and returns at once, so callers cannot await it;
        /// delayStartingMs is slept after connecting to storage and before listing files.
        /// </summary>
        public void LoadPhotosMultiThreaded(int delayStartingMs)
        {
            Task.Run(async () =>
            {
                // Polls every 100 ms so that a photo pull never overlaps a docs or videos pull.
                while (docsPullingInProgress || videosPullingInProgress)
                    Thread.Sleep(100);

                this.photosPullingInProgress = true;
                try
                {
                    DataBase.Connect();
                    DataBase.InitDataBucket("your-project-id", "your-project-id.appspot.com");

                    // The delay runs after Connect and InitDataBucket, so the storage setup is not
                    // postponed.
                    Thread.Sleep(delayStartingMs);

                    bool photosUpdated = false;

                    updateStatusLabel(Messages.CHECKING_NEW_IMAGES);
                    progressBar1.BeginInvoke(new Action(() => {
                        progressBar1.Visible = true;
                        progressBar1.Style = ProgressBarStyle.Blocks;

                        progressBar1.Value = 0;
                    }));

                    // The listing is taken under the accident id prefix, so it can include Docs
                    // and videos objects alongside photos.
                    List<Google.Apis.Storage.v1.Data.Object> listFiles = DataBase.GetListCouldFiles(accidentId);
                    // The progress percentage is based on every listed object, including skipped
                    // docs and videos, so with 8 photos among 10 objects the bar stops at 80.
                    int totalFiles = listFiles.Count;
                    int photosCnt = listFiles.Count;
                    int delPhotos = 0;
                    int i = 0;
                    updateStatusLabel(Messages.PULLING_IMAGES);
                    var tasks = new List<Task>();
                    foreach (var file in listFiles)
                    {
                        // Any object name containing "docs" or "videos", in any case, is left to
                        // the other pulls.
                        if (file.Name.ToLower().Contains("docs"))
                        {
                            photosCnt--;
                        }
                        else if (file.Name.ToLower().Contains("videos"))
                        {
                            photosCnt--;
                        }
                        else
                        {
                            bool isDeleted = false;
                            try
                            {
                                // Any metadata value other than "false" counts as deleted; a
                                // missing key or null metadata throws, is logged, and leaves the
                                // photo treated as live.
                                isDeleted = file.Metadata["isDeletedPhoto"].ToString().ToLower().Equals("false") ? false : true;
                            }
                            catch (Exception e)
                            {
                                Logger.Warning($"Quering {file.Name} MD Failed on {e.Message}");
                            }

                            // Each task is created unstarted, so all of them can be started
                            // together once the listing has been scanned.
                            tasks.Add(new Task(() =>
                            {
                                // The shared counter is incremented atomically because the tasks
                                // run concurrently. Each progress update reads it later, so the
                                // value shown may already include other tasks' increments.
                                Interlocked.Increment(ref i);
                                if (isDeleted == true)
                                {
                                    Interlocked.Increment(ref delPhotos);
                                    // The local path uses only the object's file name, so any
                                    // cloud folder prefix is dropped.
                                    string filePath = Path.Combine("photos", accidentId, Path.GetFileName(file.Name));
                                    if (File.Exists(filePath))
                                    {
                                        Logger.Debug("Deleting local photo from: " + filePath);
                                        File.Delete(filePath);
                                        photosUpdated = true;
                                    }
                                    Interlocked.Decrement(ref photosCnt);
                                    progressBar1.BeginInvoke(
                                        new Action(() => { progressBar1.Value = Math.Min((int)(((float)i / (float)totalFiles) * 100), progressBar1.Maximum); }));
                                }
                                else
                                {
                                    progressBar1.BeginInvoke(
                                        new Action(() => { progressBar1.Value = Math.Min((int)(((float)i / (float)totalFiles) * 100), progressBar1.Maximum); }));
                                    // The flag only ever becomes true: a download that returns
                                    // false leaves it at its current value.
                                    photosUpdated = !DataBase.DownloadFile(file.Name, $@"photos\{accidentId}", true) ? photosUpdated : true;
                                    Interlocked.Decrement(ref photosCnt);
                                }
                            }));
                        }
                    }

                    DateTime t1 = DateTime.Now;

                    foreach (var task in tasks)
                        task.Start();

                    DateTime t2 = DateTime.Now;

                    // All photo tasks are awaited here. The timings logged below separate the cost
                    // of starting the tasks from the wait for them to finish.
                    await Task.WhenAll(tasks);
                    DateTime t3 = DateTime.Now;
                    Logger.Debug($"@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@   T2 - T1 {(t2 - t1).TotalMilliseconds} ms");
                    Logger.Debug($"@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@   T3 - T2 {(t3 - t2).TotalMilliseconds} ms");

                    // The 50 ms sleep runs on the UI thread, just before the bar is hidden.
                    progressBar1.BeginInvoke(new Action(() => {
                        Thread.Sleep(50);
                        progressBar1.Visible = false;
                    }));

                    panelProgress.BeginInvoke(new Action(() => { panelProgress.Visible = false; }));
                    labelCheckingNewImgaes.BeginInvoke(new Action(() => { labelCheckingNewImgaes.Visible = false; }));

                    // Thumbnails are reloaded only when at least one local photo was deleted or a
                    // download reported success.
                    if (photosUpdated)
                    {
                        LoadThumbnails(false);
                    }
                }
                finally
                {
                    // Clearing the flag, also after a failure, lets waiting pulls go ahead.
                    this.photosPullingInProgress = false;
                }
            });
        }

        /// <summary>
        /// Returns the running task, so callers can await the whole document pull. When triggerSync
        /// is true, a cloud sync is awaited before the Docs listing is read.
        /// </summary>
        public Task TriggerCloudSync(bool triggerSync)
        {
            return Task.Run(async () =>
            {
                // Waits for photo and video pulls but not for another docs pull, so two docs pulls
                // can overlap.
                while (photosPullingInProgress || videosPullingInProgress)
                    Thread.Sleep(100);

                this.docsPullingInProgress = true;
                try
                {
                    bool docsUpdated = false;

                    if (triggerSync)
                    {
                        await DataBase.TriggerSyncAsync(labelCheckingNewImgaes, progressBar1, false);
                    }

                    updateStatusLabel(Messages.CHECKING_NEW_DOCS);
                    progressBar1.BeginInvoke(new Action(() =>
                    {
                        progressBar1.Visible = true;
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        progressBar1.Value = 0;
                    }));

                    DataBase.Connect();
                    DataBase.InitDataBucket("your-project-id", "your-project-id.appspot.com");
                    // The listing is limited to the accident's Docs prefix, so no name filtering
                    // is needed here.
                    var listFiles = DataBase.GetListCouldFiles(accidentId + "/Docs");
                    int totalFiles = listFiles.Count;
                    int filesCnt = listFiles.Count;
                    int delDocs = 0;
                    int i = 0;

                    updateStatusLabel(Messages.PULLING_DOCS);
                    foreach (var file in listFiles)
                    {
                        // With i counted before the work and totalFiles at 4, the third document
                        // sets the bar to 75.
                        i++;
                        bool isDeleted = false;
                        try
                        {
                            // Works like the photo check but reads the isDeletedDoc key: any value
                            // other than "false" means deleted, and a lookup failure leaves the
                            // document treated as live.
                            isDeleted = file.Metadata["isDeletedDoc"].ToString().ToLower().Equals("false") ? false : true;
                        }
                        catch (Exception e)
                        {
                            Logger.Warning($"Quering {file.Name} MD Failed on {e.Message}");
                        }

                        // Each document is handled in its own task, but that task is awaited
                        // before the next one starts, so documents are processed one at a time.
                        await Task.Run(() =>
                        {
                            if (isDeleted == true)
                            {
                                delDocs++;
                                string filePath = Path.Combine("docs", accidentId, Path.GetFileName(file.Name));
                                if (File.Exists(filePath))
                                {
                                    Logger.Debug("Deleting local document from: " + filePath);
                                    File.Delete(filePath);
                                    docsUpdated = true;
                                }
                                filesCnt--;
                                // The result is capped at 100 here, not at the bar's Maximum as in
                                // the photo pull.
                                progressBar1.BeginInvoke(new Action(() => { progressBar1.Value = Math.Min((int)(((float)i / (float)totalFiles) * 100), 100); }));
                            }
                            else
                            {
                                progressBar1.BeginInvoke(new Action(() => { progressBar1.Value = Math.Min((int)(((float)i / (float)totalFiles) * 100), 100); }));
                                // The same sticky flag as for photos: only a successful download
                                // sets it, and a failed one never clears it.
                                docsUpdated = !DataBase.DownloadFile(file.Name, $@"docs\{accidentId}", true) ? docsUpdated : true;
                                filesCnt--;
                            }
                        });
                    }
                    // Every awaited iteration has already decremented filesCnt, so this loop
                    // normally exits at once; it waits only while the count is still above zero.
                    while (filesCnt > 0)
                        Thread.Sleep(500);
                    progressBar1.BeginInvoke(new Action(() => {
                        Thread.Sleep(50);
                        progressBar1.Visible = false;
                    }));
                    panelProgress.BeginInvoke(new Action(() => { panelProgress.Visible = false; }));
                    labelCheckingNewImgaes.BeginInvoke(new Action(() => { labelCheckingNewImgaes.Visible = false; }));

                    // The attached-files count is refreshed only when a document was removed or
                    // downloaded.
                    if (docsUpdated)
                    {
                        updateAttachedFilesCount();
                    }
                }
                finally
                {
                    // Clearing the flag, also after a failure, lets waiting pulls go ahead.
                    this.docsPullingInProgress = false;
                }
            });
        }
    }
}
