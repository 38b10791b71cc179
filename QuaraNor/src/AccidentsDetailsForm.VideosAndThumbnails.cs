/*
 * Keeps an accident's photo and video thumbnails in step with the cloud and the local folders.
 * PullVideosAsync waits for the docs and photos pulls to finish. It then lists the accident's
 * video chunks in the storage bucket, groups them by video and part number, downloads each video
 * in turn while moving the progress bar, and calls LoadThumbnails if anything changed.
 * LoadThumbnails rebuilds itemsList from the photos and videos folders, stamping sent or copied
 * photos with an icon, and then queues numbered list items in the same order, so item n shows
 * image n-1 and fileNames[n-1] holds its path. Both methods reach form controls through Invoke or
 * BeginInvoke where a call may come from another thread.
 */
using QuaraNor.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {

        /// <summary>
        /// Downloads this accident's video chunks, groups them by their "videoName" metadata and
        /// rebuilds each video under videos\&lt;accidentId&gt;. Thumbnails are reloaded only if
        /// some download reports a change. videosPullingInProgress stays set for the whole run.
        /// </summary>
        private async Task PullVideosAsync(bool triggerSync = false)
        {
            // Polls every 100 ms until neither the docs nor the photos pull flag is set, so the
            // video pull starts after both have cleared theirs.
            while (docsPullingInProgress || photosPullingInProgress)
            {
                Thread.Sleep(100);
            }

            // Cleared both at the end of the try block and in the catch, so pulls waiting on this
            // flag are released whether or not this run succeeds.
            videosPullingInProgress = true;
            try
            {
                bool videoUpdated = false;

                // Sync with cloud first
                if (triggerSync)
                {
                    await DataBase.TriggerSyncAsync(labelCheckingNewImgaes, progressBar1, false);
                }
                updateStatusLabel(Messages.CHECKING_NEW_DOCS);
                // Resets the bar to an empty block-style bar; BeginInvoke posts the change to the
                // control's thread without waiting for it.
                progressBar1.BeginInvoke(new Action(() =>
                {
                    progressBar1.Visible = true;
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    progressBar1.Value = 0;
                }));

                DataBase.Connect();
                DataBase.InitDataBucket("your-project-id", "your-project-id.appspot.com");
                // Each listed object is one chunk of a video. Its metadata holds the video name
                // and a deleted flag, and its part number is the last segment of its name.
                List<Google.Apis.Storage.v1.Data.Object> files = DataBase.GetListCouldFiles($"{this.accidentId}/Videos", null);

                Logger.Debug("Fetching video chuncks");
                // Maps video name to a map of part number to chunk; e.g. two objects whose names
                // end in /0 and /1, both with videoName "clip", become videos["clip"][0] and
                // videos["clip"][1].
                Dictionary<string, Dictionary<int, Google.Apis.Storage.v1.Data.Object>> videos = new Dictionary<string, Dictionary<int, Google.Apis.Storage.v1.Data.Object>>();
                foreach (var file in files)
                {
                    try
                    {
                        // Organize chunck by video name (with metadat)
                        videos.TryGetValue(file.Metadata["videoName"], out var video);
                        // A group is created only when the first chunk seen for a name is not
                        // flagged deleted, with the flag compared case-insensitively against
                        // "false". A deleted chunk gets no group, so the indexer below throws, the
                        // catch logs it and the chunk is dropped; a later non-deleted chunk with
                        // the same name still creates the group.
                        if (video == null)
                        {
                            Logger.Debug("Working on " + file.Metadata["videoName"]);
                            if (file.Metadata["isDeletedVideo"].ToString().ToLower().Equals("false"))
                            {
                                videos[file.Metadata["videoName"]] = new Dictionary<int, Google.Apis.Storage.v1.Data.Object>();
                            }
                            else
                            {
                                Logger.Debug($"Skipping deleted chunck of video: {file.Metadata["videoName"]}");
                            }
                        }

                        // Put the chuncks inside the right place acording to their part number
                        int partNum = Int32.Parse(Path.GetFileName(file.Name));
                        // The part number is the object's name after its last slash, e.g. "3"
                        // gives 3. A name that is not an integer throws and is skipped by the
                        // catch, and a repeated part number overwrites the earlier chunk.
                        videos[file.Metadata["videoName"]][partNum] = file;
                    }
                    catch (Exception ex)
                    {
                        // Any chunk failing here (missing metadata key, non-numeric name, no
                        // group) is only logged, so one bad chunk does not stop the others.
                        Logger.Debug($"Fetching {file.Name} Failed on {ex.Message}");
                    }
                }

                // Progress is counted in whole videos, not in chunks.
                int totalFiles = videos.Count;
                int filesCnt = videos.Count;
                var i = 0;

                // Pulling videos
                updateStatusLabel(Messages.PULLING_VIDEOS);
                progressBar1.BeginInvoke(new Action(() =>
                {
                    progressBar1.Visible = true;
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    progressBar1.Value = 0;
                }));

                var start = DateTime.Now;
                // Videos download one after another: each Task.Run is awaited before the next one
                // starts.
                foreach (var vid in videos)
                {
                    i++;
                    await Task.Run(() =>
                    {
                        progressBar1.BeginInvoke(new Action(() =>
                        {
                            // Percent of videos reached, e.g. the 2nd of 4 gives 2/4*100 = 50;
                            // Math.Min caps the value at 100.
                            var val = (int)(((float)i / (float)totalFiles) * 100);
                            progressBar1.Value = Math.Min(val, 100);
                        }));
                        // The ternary keeps videoUpdated true once any download has returned true,
                        // so one changed video is enough to reload the thumbnails.
                        videoUpdated = DataBase.DownloadVideo(vid.Key, vid.Value, @"videos\" + accidentId)
                        ? true : videoUpdated;
                        filesCnt--;
                    });
                }
                var executionTime = (DateTime.Now - start).TotalMilliseconds;
                Logger.Debug(string.Format("Total video download time = {0}", executionTime));

                progressBar1.BeginInvoke(new Action(() =>
                {
                    // The 50 ms pause runs inside the posted action, on the bar's thread, before
                    // the bar is hidden.
                    Thread.Sleep(50);
                    progressBar1.Visible = false;
                }));
                panelProgress.BeginInvoke(new Action(() => { panelProgress.Visible = false; }));
                labelCheckingNewImgaes.BeginInvoke(new Action(() => { labelCheckingNewImgaes.Visible = false; }));

                if (videoUpdated)
                {
                    // Thumbnails are rebuilt only when some download returned true.
                    LoadThumbnails(probe: false);
                }
                videosPullingInProgress = false;
            }
            catch (Exception e)
            {
                // Control calls made after the form closes, or a failed bucket set-up, land here. The
                // flag is cleared so the other pulls do not wait for it forever.
                videosPullingInProgress = false;
                Logger.Warning("PullVideosAsync crashes on: " + e.Message);
            }
        }

        /// <summary>
        /// Rescans the photos and videos folders, rebuilds the image list with photos first, then
        /// videos, and then adds list items numbered from 1 in the same order. A photo that fails
        /// to load is dropped. Any other exception stops the rebuild and is only logged as a warning.
        /// </summary>
        private async Task LoadThumbnails(bool probe = true)
        {
            // Thumbnails are square, and the list font scales with them: a size of 120 gives a
            // 12-point font, and 95 gives 9 because of integer division.
            int size = GetCurrentThumbnailsSize();
            itemsList.ImageSize = new Size(size, size);
            // Mono's ImageList copies an added image only once its handle exists, and the images
            // below are disposed right after Images.Add.
            _ = itemsList.Handle;
            listViewThumbnails.Font = new Font(listViewThumbnails.Font.FontFamily, size / 10, listViewThumbnails.Font.Style);
            // Refilled at the end in item order, so photosRealNames[n] names the file of list item
            // n+1.
            photosRealNames = new List<string>();
            // CreateDirectory returns the existing folder or creates it, so GetFiles below does
            // not fail on a missing directory.
            DirectoryInfo photosDir = Directory.CreateDirectory(photosDirPath);
            DirectoryInfo videosDir = Directory.CreateDirectory(videosDirPath);
            photos = photosDir.GetFiles();
            videos = videosDir.GetFiles();

            // Zero-length files are counted here too. The loops at the end subtract them one by
            // one and refresh the label.
            int itemsCounter = photos.Count() + videos.Count();
            try
            {
                updatePhotosCountLabel(itemsCounter);

                // Names of this accident's files recorded under "Temp"; photos named here get the
                // copied icon.
                copiedFilesNames = await DataBase.GetCopiedFilesNames(accidentId, "Temp");
                Logger.Debug($"Fetching copied files names List per {"Temp"} Done - {copiedFilesNames.Count()} files found");

                // Sent names are refreshed only when an adjuster with an e-mail is selected;
                // otherwise the earlier sentFilesNames is used below.
                if (selectedAdjuster != null && selectedAdjuster.EMail != null)
                {
                    sentFilesNames = await DataBase.GetSentFilesNames(accidentId, selectedAdjuster.EMail);
                    Logger.Debug($"Fetching Mail Sent List per {selectedAdjuster.EMail} Done - {sentFilesNames.Count()} files found");

                    if (mailMethod == MailMethod.Direct)
                    {
                        // Substring checks on lower-cased names, so "IMG.JPG" counts as a photo.
                        // The label shows sent photos plus videos over the photo file count, e.g.
                        // 3 sent .jpg and 1 sent .mov with 10 photo files reads "4/10".
                        int sentPhotosCount = sentFilesNames.Count(s => s.ToLower().Contains(".jpg") || s.ToLower().Contains(".png"));
                        int sentVideosCount = sentFilesNames.Count(s => s.ToLower().Contains(".mp4") || s.ToLower().Contains(".mov"));
                        labelPhotosSentCnt.BeginInvoke(new Action(() => { labelPhotosSentCnt.Text = $"{sentPhotosCount + sentVideosCount}/{photos.Count()}"; }));
                    }
                }

                // The list is emptied before rebuilding because images are appended by position,
                // and those positions must line up with the item indexes added later.
                if (listViewThumbnails.InvokeRequired)
                {
                    listViewThumbnails.Invoke((MethodInvoker)(() => { itemsList.Images.Clear(); }));
                }
                else
                {
                    itemsList.Images.Clear();
                }

                List<FileInfo> photosToIgnore = new List<FileInfo>();
                if (currentSettings.ImagesOrder == ImagesOrder.NewToOld)
                {
                    // Reverses the photos just read from the folder, so each call shows the same
                    // order.
                    Array.Reverse(photos);
                }
                foreach (var photoFile in photos)
                {
                    // Zero-length files get no image, and the numbering loops skip them too, which
                    // keeps image and item positions aligned.
                    if (photoFile.Length != 0)
                    {
                        try
                        {
                            Image image;
                            // Encrypted photos are decrypted into a bitmap in memory; the else
                            // branch does the same steps on a bitmap read straight from the file.
                            if (SecurityHelper.IsEncryptedPhoto(photoFile.FullName))
                            {
                                // Decrypt the file to a Bitmap in memory
                                using (var bm = SecurityHelper.DecryptFileToBitmap(photoFile.FullName))
                                {
                                    // Tag 274 is the EXIF Orientation tag. Value 6 is turned 90°
                                    // and value 8 270° clockwise so the thumbnail stands upright,
                                    // and other values are left as they are.
                                    var orientation = bm.PropertyItems?.FirstOrDefault(p => p.Id == 274);
                                    if (orientation != null)
                                    {
                                        var value = orientation.Value[0];
                                        if (value == 6)
                                        {
                                            bm.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        }
                                        if (value == 8)
                                        {
                                            bm.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                        }
                                    }
                                    // A copy of the rotated bitmap, so the image outlives the
                                    // using block that disposes bm.
                                    image = new System.Drawing.Bitmap(bm);
                                    // Both overlays start from bm rather than from image, so a
                                    // photo that is both sent and copied ends up with only the
                                    // copied icon.
                                    if (sentFilesNames.Contains(Path.GetFileName(photoFile.FullName)))
                                    {
                                        var start = DateTime.Now;

                                        using (var icon = new System.Drawing.Bitmap(Resources.mail_sent))
                                        {
                                            image = Helper.OverlaySentIcon(bm, icon, true);
                                        }
                                        
                                        var executionTime = (DateTime.Now - start).TotalMilliseconds;
                                        Logger.Debug(string.Format("Adding Icon to thumbnail execution time = {0} ms", executionTime));
                                    }
                                    if (copiedFilesNames.Contains(Path.GetFileName(photoFile.FullName)))
                                    {
                                        var start = DateTime.Now;

                                        using (var icon = new System.Drawing.Bitmap(Resources.copied))
                                        {
                                            image = Helper.OverlaySentIcon(bm, icon, false);
                                        }

                                        var executionTime = (DateTime.Now - start).TotalMilliseconds;
                                        Logger.Debug(string.Format("Adding Icon to thumbnail execution time = {0} ms", executionTime));
                                    }

                                    // Invoke waits for the add to finish on the list view's
                                    // thread, so disposing image afterwards happens only once the
                                    // add is done.
                                    if (listViewThumbnails.InvokeRequired)
                                    { listViewThumbnails.Invoke((MethodInvoker)(() => { itemsList.Images.Add(image); })); }
                                    else
                                    {
                                        itemsList.Images.Add(image);

                                    }

                                }
                                image.Dispose();
                            }
                            else
                            {
                                // Same rotation and overlay steps as the encrypted branch, applied
                                // to a bitmap loaded straight from the file.
                                using (var bm = new System.Drawing.Bitmap(photoFile.FullName))
                                {
                                    var orientation = bm.PropertyItems?.FirstOrDefault(p => p.Id == 274);
                                    if (orientation != null)
                                    {
                                        var value = orientation.Value[0];
                                        if (value == 6)
                                        {
                                            bm.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        }
                                        if (value == 8)
                                        {
                                            bm.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                        }
                                    }
                                    image = new System.Drawing.Bitmap(bm);
                                    if (sentFilesNames.Contains(Path.GetFileName(photoFile.FullName)))
                                    {
                                        var start = DateTime.Now;

                                        using (var icon = new System.Drawing.Bitmap(Resources.mail_sent))
                                        {
                                            image = Helper.OverlaySentIcon(bm, icon, true);
                                        }

                                        var executionTime = (DateTime.Now - start).TotalMilliseconds;
                                        Logger.Debug(string.Format("Adding Icon to thumbnail execution time = {0} ms", executionTime));
                                    }
                                    if (copiedFilesNames.Contains(Path.GetFileName(photoFile.FullName)))
                                    {
                                        var start = DateTime.Now;

                                        using (var icon = new System.Drawing.Bitmap(Resources.copied))
                                        {
                                            image = Helper.OverlaySentIcon(bm, icon, false);
                                        }


                                        var executionTime = (DateTime.Now - start).TotalMilliseconds;
                                        Logger.Debug(string.Format("Adding Icon to thumbnail execution time = {0} ms", executionTime));
                                    }



                                    if (listViewThumbnails.InvokeRequired)
                                    {
                                        listViewThumbnails.Invoke((MethodInvoker)(() => { itemsList.Images.Add(image); }));
                                    }
                                    else
                                    {
                                        itemsList.Images.Add(image);

                                    }
                                }
                                image.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            // The photo is remembered and later removed from photos, so it gets no
                            // list item and positions still match the images actually added.
                            photosToIgnore.Add(photoFile);
                            Logger.Error($"Cannot Load {photoFile.FullName} due to {e.Message}");
                        }
                    }
                }
                if (currentSettings.ImagesOrder == ImagesOrder.NewToOld)
                {
                    // Reversed like photos, from the videos just read.
                    Array.Reverse(videos);
                }
                foreach (var videoFile in videos)
                {
                    if (videoFile.Length != 0)
                    {
                        // Takes a frame from the video file. Unlike photos, a failure here has no
                        // per-file catch, so it ends the whole rebuild in the outer catch.
                        var bm = Helper.GetThumbnailFromMov(videoFile.FullName);
                        using (bm)
                        {
                            var orientation = bm.PropertyItems?.FirstOrDefault(p => p.Id == 274);
                            if (orientation != null)
                            {
                                var value = orientation.Value[0];
                                if (value == 6)
                                {
                                    bm.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                }
                                if (value == 8)
                                {
                                    bm.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                }
                            }
                            var image = (Image)new System.Drawing.Bitmap(bm);
                            // A relative path, resolved against the process's current directory.
                            var icon = new System.Drawing.Bitmap("video_icon.bmp");
                            image = Helper.OverlayVideoIcon(bm, icon);

                            if (listViewThumbnails.InvokeRequired)
                            {
                                listViewThumbnails.Invoke((MethodInvoker)(() => { itemsList.Images.Add(image); }));
                            }
                            else
                            {
                                itemsList.Images.Add(image);
                            }
                            image.Dispose();
                        }
                    }
                }
                // Drops photos that failed to load; e.g. 5 photo files with one undecodable leave
                // 4, matching the 4 photo images in itemsList.
                photos = photos.Where(fileInfo => !photosToIgnore.Contains(fileInfo)).ToArray();
                fileNames.Clear();
                // Posted before any item adds, and BeginInvoke callbacks run in posting order, so
                // the clear runs first.
                _ = listViewThumbnails.BeginInvoke(new Action(() => { listViewThumbnails.Items.Clear(); }));

                // index is shared by every posted callback and is incremented inside each one, so
                // items get the texts "1", "2", … and image indexes 0, 1, … in posting order. For
                // example, 2 photos and 1 video yield items 1→0, 2→1 and 3→2, with the video last.
                var index = 0;
                foreach (var photoFile in photos)
                {
                    // Skipped without an item, mirroring the image loop, and removed from the
                    // count shown.
                    if (photoFile.Length == 0)
                    {
                        itemsCounter--;
                        updatePhotosCountLabel(itemsCounter);
                        continue;
                    }

                    // fileNames and photosRealNames grow in the same order as the posted items, so
                    // position n-1 belongs to item n.
                    fileNames.Add(photoFile.FullName);
                    _ = listViewThumbnails.BeginInvoke(new Action(() => { listViewThumbnails.Items.Add((index + 1).ToString(), index++); }));
                    photosRealNames.Add(photoFile.Name);

                }

                foreach (var videoFile in videos)
                {
                    if (videoFile.Length == 0)
                    {
                        itemsCounter--;
                        updatePhotosCountLabel(itemsCounter);
                        continue;
                    }

                    fileNames.Add(videoFile.FullName);
                    _ = listViewThumbnails.BeginInvoke(new Action(() => { listViewThumbnails.Items.Add((index + 1).ToString(), index++); }));
                    photosRealNames.Add(videoFile.Name);

                }
            }
            catch (Exception e)
            {
                Logger.Warning($"LoadThumbnails Failed on {e.Message}");
            }
        }
    }
}
