/*
 * Keeps a local line-file cache of a user's accidents and appraisers in step with Cloud Firestore,
 * and sends queued local changes and files to Cloud Storage. Connect must run first: it sets the
 * user ID and creates the Firestore handle that every query uses, and InitDataBucket picks the
 * bucket whose name the upload, download and metadata methods read. TriggerSyncAsync drives one
 * run: it moves the TO_UPLOAD queue into TO_UPLOAD_WIP and handles each WIP line in order,
 * removing it once done. When nothing is queued, it instead pulls records changed since
 * LAST_DOWNLOAD into the local files. The static fields hold the shared Storage client, the
 * bucket, the connection state and the flag that stops two sync runs from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Syncer
{
    public static class DataBase
    {
        /// <summary>
        /// Set by Connect; every Firestore path users/{userId}/... and every Storage object name
        /// starts with it.
        /// </summary>
        static private string userId = "";
        /// <summary>
        /// Created once by Connect; every Firestore read and write in this class goes through it.
        /// </summary>
        private static Google.Cloud.Firestore.FirestoreDb dB;
        /// <summary>
        /// Set to true after the Firestore handle is created. Later Connect calls then return at
        /// once and keep the first user ID.
        /// </summary>
        public static bool IsConnected = false;
        /// <summary>
        /// Only ever set to "No Internet Connection", by the sync paths that stop because the ping
        /// check failed.
        /// </summary>
        public static string lastFilureMsg = "";
        /// <summary>
        /// While false, each InitDataBucket call lists the project's buckets again.
        /// </summary>
        static private bool dataBucketInited = false;
        /// <summary>
        /// Null until InitDataBucket finds the bucket. UploadFile, DownloadFile and UpdateFileMD
        /// read its Name inside their try blocks, so while it is null they return false.
        /// </summary>
        public static Google.Apis.Storage.v1.Data.Bucket bucket;
        /// <summary>
        /// Set at the start of a sync run and cleared before that run returns normally; other
        /// callers are turned away while it is set.
        /// </summary>
        static private bool syncInProgress = false;
        /// <summary>
        /// Created on first use by whichever Storage method runs first, then shared by all of them.
        /// </summary>
        static private Google.Cloud.Storage.V1.StorageClient storageClient = null;





        /// <summary>
        /// Builds the service-account credential fields that Connect writes out as a JSON file.
        /// </summary>
        static private System.Collections.Generic.Dictionary<string, string> GetRefreshToken()
        {

            return new System.Collections.Generic.Dictionary<string, string>()
                { { "type","service_account" },
                    { "project_id", "your-project-id" },
                    { "private_key_id", "YOUR_PRIVATE_KEY_ID" },
                    { "private_key", "YOUR_PRIVATE_KEY" },
                    { "client_email", "YOUR_CLIENT_EMAIL" },
                    { "client_id", "YOUR_CLIENT_ID" },
                    { "auth_uri", "https://accounts.google.com/o/oauth2/auth" },
                    { "token_uri", "https://oauth2.googleapis.com/token" },
                    { "auth_provider_x509_cert_url", "https://www.googleapis.com/oauth2/v1/certs" },
                    { "client_x509_cert_url", "YOUR_CLIENT_X509_CERT_URL" }
                };


        }

        /// <summary>
        /// Writes the GetRefreshToken fields to refreshToken.json under the application-data folder
        /// and points GOOGLE_APPLICATION_CREDENTIALS at that file so the Firestore client can read
        /// it. It then creates the handle and deletes the file. Returns true on every normal path;
        /// a file or client failure is thrown, not returned.
        /// </summary>
        public static bool Connect(string logedInUserId)
        {
            Logger.Debug("connecting Firestore");
            if (IsConnected)
            {
                Logger.Debug("Firestore already connected");
                return true;
            }

            userId = logedInUserId;
            // The folder is created on first use so the credential file can be written into it.
            string folderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "PribeRex");
            if (!System.IO.Directory.Exists(folderPath))
            {
                System.IO.Directory.CreateDirectory(folderPath);

            }

            string refreshTokenJSONFile = System.IO.Path.Combine(folderPath, "refreshToken.json");
            string refreshTokenJSONObjectString = Newtonsoft.Json.JsonConvert.SerializeObject(GetRefreshToken(), Newtonsoft.Json.Formatting.Indented);

            System.IO.File.WriteAllText(refreshTokenJSONFile, refreshTokenJSONObjectString);
            System.Environment.SetEnvironmentVariable("GOOGLE_APPLICATION_CREDENTIALS", refreshTokenJSONFile);






            // The credential file has to exist while the handle is created, which is why the order
            // is write, set the variable, create, then delete.
            dB = Google.Cloud.Firestore.FirestoreDb.Create("your-project-id");
            IsConnected = true;
            Logger.Debug("Firestore connected sucessfully");
            System.IO.File.Delete(refreshTokenJSONFile);
            return true;
        }

        /// <summary>
        /// Sets one custom metadata key on an existing Storage object by fetching the object,
        /// changing its Metadata map and writing it back, so other keys are kept. Each call makes
        /// two round trips. Any exception returns false. errorType tells a connection failure or a
        /// missing object apart by the exception message text; any other failure leaves NO_ERROR.
        /// </summary>
        public static bool UpdateFileMD(string objectFullPath, string key, string value, out string errorType)
        {
            errorType = ErrorTypes.NO_ERROR;
            try
            {
                // Create a Storage client using your project's credentials
                if (storageClient == null)
                {
                    storageClient = Google.Cloud.Storage.V1.StorageClient.Create();

                }



                // Get the object metadata
                Google.Apis.Storage.v1.Data.Object objectMetadata = storageClient.GetObject(bucket.Name, objectFullPath);

                // Update the desired metadata
                if (objectMetadata.Metadata == null)
                {
                    // An object without custom metadata has a null map, so a new one is made
                    // before the key is added.
                    objectMetadata.Metadata = new Dictionary<string, string>();

                }
                objectMetadata.Metadata[key] = value;

                // Update the object with the new metadata
                objectMetadata = storageClient.UpdateObject(objectMetadata);
                return true;
            }
            catch (Exception ex)
            {
                // The two message checks are separate, so a message that matches both ends as
                // OBJECT_NOT_FOUND.
                if (ex.Message.Equals("An error occurred while sending the request"))
                {
                    Logger.Error("UpdateFileMD method filed on connection error: " + ex.Message);
                    errorType = ErrorTypes.CONNECTION_ISSUE;
                }
                if (ex.Message.Contains("No such object"))
                {
                    Logger.Error("UpdateFileMD method filed on object/ file not found in cloud : " + ex.Message);
                    errorType = ErrorTypes.OBJECT_NOT_FOUND;
                }
                return false;
            }

        }

        /// <summary>
        /// Streams a local file to objectFullPath in the bucket with content type image/jpeg. A
        /// missing local file gives LOCAL_FILE_NOT_FOUND without contacting the cloud, and any
        /// thrown failure gives FIREBASE_ERROR. TriggerSyncAsync removes a queue item that ends
        /// with LOCAL_FILE_NOT_FOUND instead of retrying it.
        /// </summary>
        public static bool UploadFile(string objectFullPath, string filePath, out string errorType)
        {
            errorType = ErrorTypes.NO_ERROR;
            if (!System.IO.File.Exists(filePath))
            {
                Logger.Error("File path to upload could not be found: " + filePath);
                errorType = ErrorTypes.LOCAL_FILE_NOT_FOUND;
                return false;
            }
            try
            {
                if (storageClient == null)
                {
                    storageClient = Google.Cloud.Storage.V1.StorageClient.Create();

                }
                System.IO.FileStream filestream = System.IO.File.OpenRead(filePath);
                storageClient.UploadObject(bucket.Name, objectFullPath, "image/jpeg", filestream);
                filestream.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Error("File upload to firbase storage failed on: " + ex.Message);
                errorType = ErrorTypes.FIREBASE_ERROR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads an object into localPath under the last segment of its path, so a/b/c.jpg
        /// becomes localPath/c.jpg. Returns true only for a new download; an existing local file is
        /// left alone and reported as false, just like a failure.
        /// </summary>
        public static bool DownloadFile(string objectFullPath, string localPath)
        {

            string fileFullName = System.IO.Path.GetFileName(objectFullPath);
            string fileFullLocalName = System.IO.Path.Combine(localPath, fileFullName);


            try
            {
                if ((!System.IO.Directory.Exists(localPath)))
                {

                    System.IO.Directory.CreateDirectory(localPath);
                }

                if (System.IO.File.Exists(fileFullLocalName))
                {
                    // File already downloaded Skip
                    return false;

                }

                if (storageClient == null)
                {
                    storageClient = Google.Cloud.Storage.V1.StorageClient.Create();

                }
                // The using block closes the file before the catch runs, so a partly written file
                // can be deleted there.
                using (System.IO.FileStream filestream = System.IO.File.OpenWrite(fileFullLocalName))
                {
                    Google.Cloud.Storage.V1.DownloadObjectOptions options = new Google.Cloud.Storage.V1.DownloadObjectOptions();
                    options.ChunkSize = 80;

                    storageClient.DownloadObject(bucket.Name, objectFullPath, filestream, options);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("DownloadFile method filed on: " + ex.Message);
                // A partly written file would pass for a finished download on the next call.
                if (System.IO.File.Exists(fileFullLocalName))
                {
                    System.IO.File.Delete(fileFullLocalName);
                }
                return false;
            }




        }

        /// <summary>
        /// Lists every bucket in projectId and keeps the one named bucketName in the shared bucket
        /// field. If none matches, bucket is null and the flag stays false, so the next call lists
        /// again. Errors from listing are not caught here.
        /// </summary>
        public static void InitDataBucket(string projectId = "your-project-id", string bucketName = "your-project-id.appspot.com")
        {
            Logger.Debug("InitDataBucket() called");
            if (dataBucketInited)
            {
                Logger.Debug("DataBucket already initialized");
                return;
            }


            if (storageClient == null)
            {
                storageClient = Google.Cloud.Storage.V1.StorageClient.Create();

            }

            var buckets = storageClient.ListBuckets(projectId);


            foreach (Google.Apis.Storage.v1.Data.Bucket b in buckets)
            {
                if (b.Name == bucketName)
                {

                    bucket = b;
                    dataBucketInited = true;
                    Logger.Debug("InitDataBucket() done");
                    return;
                }
            }
            Logger.Debug("InitDataBucket() Failed");
            dataBucketInited = false;
            bucket = null;


        }

        /// <summary>
        /// Rewrites the queue file so photo and document lines come after all other lines, each
        /// group keeping its order; for example md, Photo, adjuster, document becomes md, adjuster,
        /// Photo, document. The test is a case-sensitive prefix on the trimmed line. In
        /// TriggerSyncAsync this means every record upload runs before the first file item starts
        /// the download.
        /// </summary>
        private static void MoveLinesWithPhotoToEnd(string filePath)
        {
            string[] lines = System.IO.File.ReadAllLines(filePath);

            List<string> photoLines = new List<string>();
            List<string> otherLines = new List<string>();

            foreach (string line in lines)
            {
                if (line.Trim().StartsWith("{\"type\":\"Photo\"") || line.Trim().StartsWith("{\"type\":\"document\""))
                {
                    photoLines.Add(line);
                }
                else
                {
                    otherLines.Add(line);
                }
            }

            otherLines.AddRange(photoLines);

            System.IO.File.WriteAllLines(filePath, otherLines);
        }

        /// <summary>
        /// Runs one sync pass. It returns false only when the ping check fails, or when there is no
        /// queued work and the download throws. The two queue files decide the work: a non-empty
        /// TO_UPLOAD_WIP is sent item by item; an empty WIP with a non-empty TO_UPLOAD is rotated
        /// into WIP and the method calls itself; with both empty it only downloads. label and pB
        /// may be null. selfCall lets the recursive call get past the syncInProgress guard that the
        /// outer call set.
        /// </summary>
        public async static System.Threading.Tasks.Task<bool> TriggerSyncAsync(Label label = null, ProgressBar pB = null, bool selfCall = false)
        {

            bool downloadDone = false;



            // A second caller during a run gets true at once, and nothing is done.
            if (syncInProgress && !selfCall)
            {
                Logger.Warning("Sync Task already running - Ignoring TriggerSyncAsync() method");
                return true;

            }
            syncInProgress = true;




            ShowProgressBar(pB);
            UpdateLabel(label, Messages.CHECKING_INTERNET_CONNECTION);
            if (!IsConnectedToInternet())
            {



                lastFilureMsg = "No Internet Connection";
                hideProgress(label, pB);
                syncInProgress = false;
                return false;

            }
            UpdateLabel(label, Messages.CHECKING_TO_UPLOAD_FILES);

            // Both queue files are created empty if missing, so the length checks below can read
            // them.
            if (!System.IO.File.Exists(FilesNames.TO_UPLOAD_WIP))
            {
                System.IO.File.Create(FilesNames.TO_UPLOAD_WIP).Dispose();

            }
            if (!System.IO.File.Exists(FilesNames.TO_UPLOAD))
            {
                System.IO.File.Create(FilesNames.TO_UPLOAD).Dispose();

            }



            bool touploadIsEmpty = new System.IO.FileInfo(FilesNames.TO_UPLOAD).Length == 0;
            bool touploadWipIsEmpty = new System.IO.FileInfo(FilesNames.TO_UPLOAD_WIP).Length == 0;
            Logger.Warning($"touploadIsEmpty = {touploadIsEmpty}");
            Logger.Warning($"touploadWipIsEmpty = {touploadWipIsEmpty}");





            UpdateLabel(label, Messages.SYNCING_DATA);
            if (touploadWipIsEmpty)
            {
                Logger.Debug("touploadWipIsEmpty = true");
                if (touploadIsEmpty)
                {


                    Logger.Debug("touploadIsEmpty = true");


                    if (!IsConnectedToInternet())
                    {



                        lastFilureMsg = "No Internet Connection";
                        hideProgress(label, pB);
                        syncInProgress = false;
                        return false;

                    }
                    // UPDATES DOWNLOAD FROM CLOUD
                    // Read before the accidents download moves it, so both downloads start from the same time.
                    string lastDownload = Settings.ReadSetting(SettingsKeys.LAST_DOWNLOAD);
                    // In this download-only path a failed download makes the run return false.
                    try
                    {
                        Logger.Debug("Downloading new accidents MD/ updates...");
                        await DownloadNewAccidentsMD();

                        Logger.Debug("Downloading new adjusters/ updates...");
                        await DownloadNewAdjusters(lastDownload);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Downloading updates failed on: " + ex.Message);
                        hideProgress(label, pB);
                        syncInProgress = false;
                        return false;
                    }
                }
                else
                {
                    // The pending queue becomes the work queue and TO_UPLOAD starts empty again,
                    // so the work file holds a fixed batch. The recursive call then finds WIP
                    // non-empty and takes the upload branch.
                    Logger.Debug($"to_upload file is not empty");
                    //Updates Upload for the cloud

                    //updates: 1- delete to_uploadWip
                    System.IO.File.Delete(FilesNames.TO_UPLOAD_WIP);




                    //2- copy to_upload to to_uploadWip
                    System.IO.File.Copy(FilesNames.TO_UPLOAD, FilesNames.TO_UPLOAD_WIP);
                    //3- delete to_upload
                    System.IO.File.Delete(FilesNames.TO_UPLOAD);
                    //4- create new to_upload
                    System.IO.File.Create(FilesNames.TO_UPLOAD).Dispose();
                    //5- Calling TriggerSync again



                    return await TriggerSyncAsync(label, pB, true);


                }
            }
            else
            {
                string errorType = "";
                Logger.Debug("To upload Wip is not empty - iterating items");
                // The queue length at the first pass is kept as a fixed denominator for the
                // progress bar; -1 means it has not been read yet.
                int uploadedItems = 0;
                int itemsToUploadCount = -1;
                // Reordering happens once, before any item is handled.
                MoveLinesWithPhotoToEnd(FilesNames.TO_UPLOAD_WIP);

                // Each pass rereads the file and handles only its first line. A handled line is
                // removed and the file rewritten, so the file always holds exactly the items not
                // yet handled.
                do
                {
                    bool itemUpdated = false;
                    List<string> itemsToUpload = System.IO.File.ReadAllLines(FilesNames.TO_UPLOAD_WIP).ToList();
                    if (itemsToUploadCount == -1)
                    {
                        itemsToUploadCount = itemsToUpload.Count;

                    }
                    if (itemsToUpload.Count == 0)
                    {
                        Logger.Debug("There is nothing to upload - to_upload file is empty");


                        break;
                    }


                    Dictionary<string, object> singleItemDictionary =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(itemsToUpload[0]);

                    // A first line that deserializes to null ends the loop and leaves the file as
                    // it is.
                    if (singleItemDictionary == null)
                    {
                        Logger.Debug("There is nothing to upload - to_upload file is empty");



                        break;
                    }
                    // The kind of item is chosen by the lowercase type containing md, adjuster,
                    // photo or document, tested in that order. A type that matches none leaves
                    // itemUpdated false.
                    if (singleItemDictionary["type"].ToString().ToLower().Contains("md"))
                    {
                        UpdateLabel(label, Messages.UPLOADING_DATA);

                        _ = singleItemDictionary["path"];

                        // updates holds a nested JSON object; its text is parsed a second time
                        // into a plain dictionary.
                        Dictionary<string, object> updateDictionary =
                            Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(singleItemDictionary["updates"].ToString());


                        try
                        {
                            // Newtonsoft turns date-like strings into DateTime, so the date is
                            // written back as text in yyyy-MM-ddTHH:mm:ss.fff. A missing key or a
                            // value that is not a date throws, is ignored, and leaves the field as
                            // it was.
                            updateDictionary["accidentDate"] = ((DateTime)updateDictionary["accidentDate"]).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                        }
                        catch
                        { }
                        try
                        {
                            updateDictionary["checkDate"] = ((DateTime)updateDictionary["checkDate"]).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                        }
                        catch { }


                        if (updateDictionary.TryGetValue("comments", out object commentsObj))
                        {
                            // Reverses the _n_ encoding that FixSingleAccident applies to the
                            // local file, so Firestore gets real line breaks.
                            updateDictionary["comments"] = commentsObj.ToString().Replace("_n_", "\n");
                        }
                        // The accidentID inside updates names the Firestore document to write.
                        itemUpdated = await UpdateFirestoreMDAsync(updateDictionary["accidentID"].ToString(), updateDictionary);
                    }
                    else if (singleItemDictionary["type"].ToString().ToLower().Contains("adjuster"))
                    {
                        UpdateLabel(label, Messages.UPLOADING_DATA);

                        _ = singleItemDictionary["path"];

                        Dictionary<string, object> updateDictionary =
                            Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(singleItemDictionary["updates"].ToString());


                        // The appraiserID inside updates names the document under Appraisers.
                        itemUpdated = await UpdateFirestoreAdjusterAsync(updateDictionary["appraiserID"].ToString(), updateDictionary);
                    }
                    else if (singleItemDictionary["type"].ToString().ToLower().Contains("photo"))
                    {
                        // The download runs at most once per pass, just before the first file
                        // item. A queue with no photo or document items gets no download in this
                        // path.
                        if (!downloadDone)
                        {
                            // Read before the accidents download moves it, so both downloads start from the same time.
                            string lastDownload = Settings.ReadSetting(SettingsKeys.LAST_DOWNLOAD);
                            try
                            {
                                Logger.Debug("Downloading new accidents MD/ updates...");
                                await DownloadNewAccidentsMD();

                                Logger.Debug("Downloading new adjusters/ updates...");
                                await DownloadNewAdjusters(lastDownload);
                            }
                            catch (Exception ex)
                            {
                                // The uploads go on without the download.
                                Logger.Error("Downloading updates failed on: " + ex.Message);
                            }
                            downloadDone = true;

                        }
                        UpdateLabel(label, Messages.UPLOADING_IMAGES);

                        string accidentId = singleItemDictionary["accident_id"].ToString();
                        string photoName = singleItemDictionary["photoName"].ToString();

                        var updateDictionary = singleItemDictionary["updates"];
                        Dictionary<string, object> mdDict =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(updateDictionary.ToString());




                        // The Storage calls are synchronous; they run on a pool thread while Wait
                        // blocks this method until they finish. itemUpdated and errorType are
                        // assigned inside the lambda.
                        var task = Task.Run(() =>
                        {

                            string localPath = System.IO.Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId, photoName);
                            string objectFullPath = userId + "/" + accidentId + "/" + photoName;
                            // Connect and InitDataBucket return early once done, so only the first
                            // file item of a process pays their cost.
                            Connect(userId);
                            InitDataBucket("your-project-id", "your-project-id.appspot.com");
                            // With no updates the photo is new: it is uploaded and then tagged
                            // with isDeletedPhoto false and its accidentID. With updates, only
                            // isDeletedPhoto is rewritten, set to the text of the entry's value,
                            // and nothing is uploaded again.
                            if (mdDict == null)
                            {
                                itemUpdated = UploadFile(objectFullPath, localPath, out errorType);
                                if (itemUpdated)
                                {
                                    // The metadata calls run only after a successful upload, and
                                    // their results do not change itemUpdated.
                                    UpdateFileMD(objectFullPath, "isDeletedPhoto", "false", out errorType);

                                    UpdateFileMD(objectFullPath, "accidentID", accidentId, out errorType);

                                }
                            }
                            else
                            {
                                string isDeletedObj = mdDict["isDeletedPhoto"].ToString();

                                itemUpdated = UpdateFileMD(objectFullPath, "isDeletedPhoto", isDeletedObj, out errorType);
                            }
                        });
                        task.Wait();


                    }
                    else if (singleItemDictionary["type"].ToString().ToLower().Contains("document"))
                    {
                        if (!downloadDone)
                        {
                            // Read before the accidents download moves it, so both downloads start from the same time.
                            string lastDownload = Settings.ReadSetting(SettingsKeys.LAST_DOWNLOAD);
                            try
                            {
                                Logger.Debug("Downloading new accidents MD/ updates...");
                                await DownloadNewAccidentsMD();

                                Logger.Debug("Downloading new adjusters/ updates...");
                                await DownloadNewAdjusters(lastDownload);
                            }
                            catch (Exception ex)
                            {
                                // The uploads go on without the download.
                                Logger.Error("Downloading updates failed on: " + ex.Message);
                            }
                            downloadDone = true;

                        }
                        UpdateLabel(label, Messages.UPLOADING_DOCS);

                        string accidentId = singleItemDictionary["accident_id"].ToString();
                        string docName = singleItemDictionary["docName"].ToString();

                        var updateDictionary = singleItemDictionary["updates"];

                        Dictionary<string, object> mdDict =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(updateDictionary.ToString());


                        var task = Task.Run(() =>
                        {

                            string localPath = System.IO.Path.Combine(Paths.DOCS_DIR_NAME, accidentId, docName);
                            // Documents are stored under a Docs folder inside the accident's
                            // folder, separate from its photos.
                            string objectFullPath = userId + "/" + accidentId + "/Docs/" + docName;
                            Connect(userId);
                            InitDataBucket("your-project-id", "your-project-id.appspot.com");
                            if (mdDict == null)
                            {
                                itemUpdated = UploadFile(objectFullPath, localPath, out errorType);
                                UpdateFileMD(objectFullPath, "isDeletedDoc", "false", out errorType);

                                UpdateFileMD(objectFullPath, "accidentID", accidentId, out errorType);
                            }
                            else
                            {
                                // For an existing document only the isDeletedDoc metadata is
                                // rewritten, set to the text of the entry's value.
                                string isDeletedObj = mdDict["isDeletedDoc"].ToString();

                                itemUpdated = UpdateFileMD(objectFullPath, "isDeletedDoc", isDeletedObj, out errorType);
                            }
                        });
                        task.Wait();


                    }


                    // An item leaves the queue when it was handled, or when it can never succeed
                    // because the local file is gone or the cloud object does not exist.
                    if (itemUpdated || errorType == ErrorTypes.LOCAL_FILE_NOT_FOUND || errorType == ErrorTypes.OBJECT_NOT_FOUND)
                    {
                        Logger.Debug("removing item from to_upload file");

                        itemsToUpload.Remove(itemsToUpload[0]);
                        System.IO.File.Delete(FilesNames.TO_UPLOAD_WIP);
                        System.IO.File.WriteAllLines(FilesNames.TO_UPLOAD_WIP, itemsToUpload);
                        uploadedItems++;

                        if (itemsToUploadCount > 0)
                        {
                            // For example, 3 items done out of 8 gives 37.5, which the int cast
                            // truncates to 37.
                            var progress = (int)((float)uploadedItems / itemsToUploadCount * 100f);



                            UpdateProgress(pB, progress);
                        }
                    }
                    else
                    {
                        // A failure while online stops the loop with the item still first in WIP,
                        // so the next run retries it. A failure while offline makes the run return
                        // false.
                        if (!IsConnectedToInternet())
                        {

                            lastFilureMsg = "No Internet Connection";
                            hideProgress(label, pB);
                            syncInProgress = false;
                            return false;

                        }
                        else
                        {
                            Logger.Debug("Item upload failed exiting while loop");
                            break;
                        }


                    }


                } while (IsConnectedToInternet());

                // The loop also ends when the ping check fails between items, and that counts as
                // an offline failure.
                if (!IsConnectedToInternet())
                {
                    lastFilureMsg = "No Internet Connection";
                    hideProgress(label, pB);
                    syncInProgress = false;
                    return false;
                }


            }

            // Also reached after a failed item stopped the loop while online, so true does not
            // mean the queue is empty.
            hideProgress(label, pB);
            syncInProgress = false;
            return true;
        }


        /// <summary>
        /// Reads the email field of users/{userId}. A missing document or any error gives the fixed
        /// text User E-Mail Not Found instead of an exception, so callers have to compare against
        /// that text.
        /// </summary>
        public async static System.Threading.Tasks.Task<string> GetUserMailAddressAsync()
        {
            try
            {
                Google.Cloud.Firestore.DocumentSnapshot doc = await dB.Collection("users").Document(userId).GetSnapshotAsync();
                if (doc.Exists)
                {
                    return doc.GetValue<string>("email");
                }
                else
                {
                    return "User E-Mail Not Found";
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot read user mail: " + ex.Message);
                return "User E-Mail Not Found";
            }


        }

        /// <summary>
        /// On the first run, with no local file, fetches the whole Accidents collection into
        /// ACCIDENTS_MD. Later runs fetch only documents whose lastUpdatedAt is later than
        /// LAST_DOWNLOAD and merge them into the file by document ID. Every record passes through
        /// FixSingleAccident before it is stored. LAST_DOWNLOAD moves to the current local time
        /// minus three hours on the first run, and later only when something was fetched.
        /// </summary>
        public async static System.Threading.Tasks.Task DownloadNewAccidentsMD()
        {

            Logger.Debug("DownloadNewAccidentsMD() Method called");
            DateTime executionStart = DateTime.Now;
            string localAccidentsPath = FilesNames.ACCIDENTS_MD;
            if (!System.IO.File.Exists(localAccidentsPath))
            {
                Logger.Debug($"{localAccidentsPath} Not exist");
                dB.Collection("users").Document(userId);
                string subcollectionName = $"users/{userId}/Accidents";
                var query = dB.Collection(subcollectionName);
                var snapshot = await query.GetSnapshotAsync();
                int fireStoreReadsCount = snapshot.Documents.Count;

                Logger.Debug(fireStoreReadsCount.ToString() + " Documents read from Firestore");




                Dictionary<string, Dictionary<string, object>> accidentsDictionaries = new Dictionary<string, Dictionary<string, object>>();

                foreach (var document in snapshot.Documents)
                {
                    Dictionary<string, object> singleAccidentDict = document.ToDictionary();

                    singleAccidentDict = FixSingleAccident(singleAccidentDict);

                    // Document IDs are unique within a collection, so Add does not meet a
                    // duplicate key here.
                    accidentsDictionaries.Add(document.Id, singleAccidentDict);

                }
                // One line per accident, in the format written by DictToJsonStringsList.
                System.IO.File.WriteAllLines(localAccidentsPath, DictToJsonStringsList(accidentsDictionaries));
                DateTime time = DateTime.Now;             // Use current time
                time = time.AddHours(-3);
                string format = "yyyy-MM-ddTHH:mm:ssZ";    // Use this format
                // The trailing Z is literal text. Reading it back with RoundtripKind gives a UTC
                // DateTime for the Firestore query.
                string lastDownloadDateTime = time.ToString(format);
                Settings.AddUpdateAppSettings(SettingsKeys.LAST_DOWNLOAD, lastDownloadDateTime);
            }
            else
            {
                Logger.Debug($"Local Data base found, update data only");

                string subcollectionName = $"users/{userId}/Accidents";
                Google.Cloud.Firestore.CollectionReference query = dB.Collection(subcollectionName);

                // A fixed starting point, used when no earlier download is recorded.
                DateTime lastUpdateDate = DateTime.Parse("2020-01-01T12:00:00Z", null, System.Globalization.DateTimeStyles.RoundtripKind);

                string settingsDate = Settings.ReadSetting(SettingsKeys.LAST_DOWNLOAD);
                // A setting text containing "not found" counts as no earlier download.
                if (!settingsDate.ToLower().Contains("not found"))
                {
                    lastUpdateDate = DateTime.Parse(settingsDate, null, System.Globalization.DateTimeStyles.RoundtripKind);


                }



                // UpdateFirestoreMDAsync stamps lastUpdatedAt with the server time, so records
                // this client uploads also come back in this query.
                Google.Cloud.Firestore.QuerySnapshot snapshot = await query.WhereGreaterThan("lastUpdatedAt", lastUpdateDate).GetSnapshotAsync();
                int fireStoreReadsCount = snapshot.Documents.Count;
                Logger.Debug(fireStoreReadsCount.ToString() + " Documents read from Firestore");
                Dictionary<string, Dictionary<string, object>> accidentsDictionaries = new Dictionary<string, Dictionary<string, object>>();


                bool gotUpdatesFlag = false;


                foreach (var document in snapshot.Documents)
                {
                    gotUpdatesFlag = true;
                    Dictionary<string, object> singleAccidentDict = document.ToDictionary();
                    singleAccidentDict = FixSingleAccident(singleAccidentDict);
                    accidentsDictionaries.Add(document.Id, singleAccidentDict);

                }


                if (gotUpdatesFlag)
                {
                    lastUpdateDate = DateTime.Now;
                    lastUpdateDate = lastUpdateDate.AddHours(-3);
                    string format = "yyyy-MM-ddTHH:mm:ssZ";    // Use this format
                    string lastDownloadDateTime = lastUpdateDate.ToString(format);

                    Settings.AddUpdateAppSettings(SettingsKeys.LAST_DOWNLOAD, lastDownloadDateTime);
                }
                // When nothing new arrives, the local file is left untouched.
                if (accidentsDictionaries.Count == 0)
                {
                    Logger.Debug("DownloadNewAccidentsMD Exited after " + (DateTime.Now - executionStart).TotalMilliseconds.ToString() + " ms");
                    return;
                }
                Dictionary<string, Dictionary<string, object>> localAccidentsDictionaries = JsonStringToDict(localAccidentsPath);


                foreach (var accidentDict in accidentsDictionaries)
                {

                    string key = accidentDict.Key;
                    Dictionary<string, object> value = accidentDict.Value;

                    // The indexer replaces a local record with the cloud version or adds a new
                    // one; for example, local A and B plus fetched B' and C give A, B' and C.
                    localAccidentsDictionaries[key] = value;
                }
                // The whole file is rewritten from the merged dictionary.
                System.IO.File.Delete(localAccidentsPath);
                System.IO.File.WriteAllLines(localAccidentsPath, DictToJsonStringsList(localAccidentsDictionaries));



            }




            Logger.Debug("DownloadNewAccidentsMD Exited after " + (DateTime.Now - executionStart).TotalMilliseconds.ToString() + " ms");




        }

        // settingsDate: the last download time as read before the accidents download moved it.
        public async static System.Threading.Tasks.Task DownloadNewAdjusters(string settingsDate)
        {

            // Does the same two modes as DownloadNewAccidentsMD for users/{userId}/Appraisers into
            // ADJUSTERS, but without FixSingleAccident and starting from settingsDate instead of
            // reading the setting. It also moves LAST_DOWNLOAD when it fetches anything, so its
            // value is where the next download of both kinds starts.
            Logger.Debug("DownloadNewAdjusters() Method Called");
            DateTime executionStart = DateTime.Now;
            string localAdjustersPath = FilesNames.ADJUSTERS;
            if (!System.IO.File.Exists(localAdjustersPath))
            {
                Logger.Debug(localAdjustersPath + " File Not found");
                string subcollectionName = $"users/{userId}/Appraisers";
                var query = dB.Collection(subcollectionName);
                var snapshot = await query.GetSnapshotAsync();
                int fireStoreReadsCount = snapshot.Documents.Count;

                Logger.Debug(fireStoreReadsCount.ToString() + " Documents read from Firestore");


                Dictionary<string, Dictionary<string, object>> adjusterDictionaries = new Dictionary<string, Dictionary<string, object>>();

                foreach (var document in snapshot.Documents)
                {
                    Dictionary<string, object> singleAdjusterDict = document.ToDictionary();


                    // Appraiser records are stored as Firestore returns them, without the text
                    // encoding applied to accidents.
                    adjusterDictionaries.Add(document.Id, singleAdjusterDict);

                }
                System.IO.File.WriteAllLines(localAdjustersPath, DictToJsonStringsList(adjusterDictionaries));
                DateTime time = DateTime.Now;             // Use current time
                time = time.AddHours(-3);
                string format = "yyyy-MM-ddTHH:mm:ssZ";    // Use this format
                string lastDownloadDateTime = time.ToString(format);
                Settings.AddUpdateAppSettings(SettingsKeys.LAST_DOWNLOAD, lastDownloadDateTime);

            }
            else
            {

                Logger.Debug($"{localAdjustersPath} File found");

                string subcollectionName = $"users/{userId}/Appraisers";
                Google.Cloud.Firestore.CollectionReference query = dB.Collection(subcollectionName);
                DateTime lastUpdateDate = DateTime.Parse("2020-01-01T12:00:00Z", null, System.Globalization.DateTimeStyles.RoundtripKind);
                if (!settingsDate.ToLower().Contains("not found"))
                {
                    lastUpdateDate = DateTime.Parse(settingsDate, null, System.Globalization.DateTimeStyles.RoundtripKind);
                }



                Google.Cloud.Firestore.QuerySnapshot snapshot = await query.WhereGreaterThan("lastUpdatedAt", lastUpdateDate).GetSnapshotAsync();
                int fireStoreReadsCount = snapshot.Documents.Count;
                Logger.Debug(fireStoreReadsCount.ToString() + " Documents read from Firestore");
                Dictionary<string, Dictionary<string, object>> adjusterDictionaries = new Dictionary<string, Dictionary<string, object>>();

                bool gotUpdatesFlag = false;
                foreach (var document in snapshot.Documents)
                {
                    gotUpdatesFlag = true;
                    Dictionary<string, object> singleAdjusterDict = document.ToDictionary();
                    adjusterDictionaries.Add(document.Id, singleAdjusterDict);
                }
                if (gotUpdatesFlag)
                {
                    lastUpdateDate = DateTime.Now;
                    lastUpdateDate = lastUpdateDate.AddHours(-3);
                    string format = "yyyy-MM-ddTHH:mm:ssZ";    // Use this format
                    string lastDownloadDateTime = lastUpdateDate.ToString(format);

                    Settings.AddUpdateAppSettings(SettingsKeys.LAST_DOWNLOAD, lastDownloadDateTime);
                }
                if (adjusterDictionaries.Count == 0)
                {
                    Logger.Debug("DownloadNewAdjusters Exited after " + (DateTime.Now - executionStart).TotalMilliseconds.ToString() + " ms");
                    return;
                }
                Dictionary<string, Dictionary<string, object>> localAdjustersDictionaries = JsonStringToDict(localAdjustersPath);


                foreach (var adjusterDict in adjusterDictionaries)
                {

                    string key = adjusterDict.Key;
                    Dictionary<string, object> value = adjusterDict.Value;

                    // Same merge by document ID as for accidents: a fetched record replaces or
                    // adds, and local-only records stay.
                    localAdjustersDictionaries[key] = value;


                }
                System.IO.File.Delete(localAdjustersPath);
                System.IO.File.WriteAllLines(localAdjustersPath, DictToJsonStringsList(localAdjustersDictionaries));



            }
            Logger.Debug("DownloadNewAdjusters Exited after " + (DateTime.Now - executionStart).TotalMilliseconds.ToString() + " ms");




        }

        /// <summary>
        /// Encodes text fields for the local line file: line breaks in comments become _n_, and
        /// double quotes in comments, customerName and agentName become two single quotes; for
        /// example He said "ok" becomes He said ''ok''. The dictionary is changed in place and also
        /// returned. Every document needs an accidentID key, because the log line's indexer throws
        /// for a missing key.
        /// </summary>
        private static Dictionary<string, object> FixSingleAccident(Dictionary<string, object> singleAccident)
        {
            Logger.Debug("FixSingleAccident() Method Called with accidentID: " + singleAccident["accidentID"]?.ToString());
            string commentsStr = "comments";
            string customerNameStr = "customerName";
            string agentNameStr = "agentName";

            object comments = null;
            object costumerName = null;
            object agentName = null;
            if (singleAccident.TryGetValue(commentsStr, out comments))
            {
                string replacedComments = comments.ToString().Replace("\n", "_n_").Replace("\"", "''");
                singleAccident[commentsStr] = replacedComments;
            }
            if (singleAccident.TryGetValue(customerNameStr, out costumerName))
            {
                string replacedName = costumerName.ToString().Replace("\"", "''");
                singleAccident[customerNameStr] = replacedName;
            }
            if (singleAccident.TryGetValue(agentNameStr, out agentName))
            {
                string replacedName = agentName.ToString().Replace("\"", "''");
                singleAccident[agentNameStr] = replacedName;
            }




            return singleAccident;



        }
        /// <summary>
        /// Writes one accident under users/{userId}/Accidents/{accidentId}. An existing document is
        /// read, the incoming fields overlay its fields, and the whole map is written back with
        /// MergeAll. A new document also gets a local createdAt and isDeleted false. Both paths set
        /// lastUpdatedAt to the server timestamp, so the next incremental download picks the record
        /// up. Any exception returns false, so the queue item stays.
        /// </summary>
        private async static System.Threading.Tasks.Task<bool> UpdateFirestoreMDAsync(string accidentId, Dictionary<string, object> accidentDict)
        {
            Logger.Debug("UpdateFirestoreMDAsync() Method Called");
            try
            {
                string firestoreFilePath = $"users/{userId}/Accidents/{accidentId}";
                Google.Cloud.Firestore.DocumentReference docRef = dB.Document(firestoreFilePath);
                Google.Cloud.Firestore.DocumentSnapshot snapshot = await docRef.GetSnapshotAsync();
                if (snapshot.Exists)
                {
                    Logger.Debug("Document already available in firestore just update and merge it");
                    var existingSnapshot = snapshot.ToDictionary();
                    foreach (var entry in accidentDict)
                    {
                        existingSnapshot[entry.Key] = entry.Value;

                    }

                    existingSnapshot["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp;
                    // isDeleted is stored as a bool that is true only when its text equals true in
                    // any case; for example "True" gives true, while "yes" or a missing field
                    // gives false.
                    existingSnapshot["isDeleted"] = existingSnapshot.TryGetValue("isDeleted", out object isDeleted) && Convert.ToString(isDeleted).ToLower().Equals("true");

                    // Waiting for the write means true is returned only after the server accepted
                    // it. A failure arrives as an exception and is caught below.
                    docRef.SetAsync(existingSnapshot, Google.Cloud.Firestore.SetOptions.MergeAll).Wait();
                    Logger.Debug($"{1} Document was written To Firestore");
                    return true;



                }

                Logger.Debug("Document does not exist create a new one");


                // createdAt is the local time as text with six fractional digits, not a Firestore
                // timestamp.
                accidentDict["createdAt"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.ffffff");
                accidentDict["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp;
                accidentDict["isDeleted"] = false;

                docRef.SetAsync(accidentDict).Wait();
                Logger.Debug($"{1} Document was written To Firestore");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateFirestoreMDAsync method failed on: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes one appraiser under users/{userId}/Appraisers/{adjusterId}, with the same read,
        /// overlay and MergeAll steps as UpdateFirestoreMDAsync. When updating, the incoming
        /// createdAt is skipped so the stored creation time is kept. A new document's createdAt is
        /// always replaced by the current local time. Any exception returns false.
        /// </summary>
        private async static System.Threading.Tasks.Task<bool> UpdateFirestoreAdjusterAsync(string adjusterId, Dictionary<string, object> adjusterDict)
        {



            Logger.Debug("UpdateFirestoreAdjusterAsync() Method Called");
            try
            {


                string firestoreFilePath = $"users/{userId}/Appraisers/{adjusterId}";
                Google.Cloud.Firestore.DocumentReference docRef = dB.Document(firestoreFilePath);
                Google.Cloud.Firestore.DocumentSnapshot snapshot = await docRef.GetSnapshotAsync();

                if (snapshot.Exists)
                {

                    var existingSnapshot = snapshot.ToDictionary();
                    foreach (var entry in adjusterDict)
                    {
                        if (entry.Key == "createdAt")
                        {
                            continue;
                        }

                        existingSnapshot[entry.Key] = entry.Value;
                    }
                    existingSnapshot["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp;
                    // Same rule as for accidents: only text equal to true in any case gives a true
                    // isDeleted.
                    existingSnapshot["isDeleted"] = existingSnapshot.TryGetValue("isDeleted", out object isDeleted) && Convert.ToString(isDeleted).ToLower().Equals("true");

                    await docRef.SetAsync(existingSnapshot, Google.Cloud.Firestore.SetOptions.MergeAll);
                    Logger.Debug($"{1} Document was written to Firestore");
                    return true;



                }
                else
                {

                    adjusterDict["createdAt"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.ffffff");
                    adjusterDict["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp;
                    adjusterDict["isDeleted"] = false;

                    await docRef.SetAsync(adjusterDict);
                    return true;

                }


            }
            catch (Exception ex)
            {
                Logger.Error("UpdateFirestoreAdjusterAsync method failed on: " + ex.Message);
                return false;
            }
        }

        private static string DictToJsonString(Dictionary<string, object> singleAccidentDict)
        {
            Logger.Debug("DictToJsonString() Method Called");
            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            foreach (var item in singleAccidentDict)
            {
                string key = item.Key;
                object value = item.Value;

                sb.Append($"\"{key}\":\"{value}\",");
            }

            // Remove the trailing comma
            sb.Remove(sb.Length - 1, 1);
            sb.Append("}");

            return sb.ToString();


        }

        /// <summary>
        /// Turns each record into one line of the form "id":{...} with every value as text; for
        /// example ID a1 with x set to 5 gives "a1":{"x":"5"}. The ID itself is written without
        /// escaping. JsonStringToDict reads these lines back.
        /// </summary>
        private static List<string> DictToJsonStringsList(Dictionary<string, Dictionary<string, object>> dict)
        {
            Logger.Debug("DictToJsonStringsList() Method Called");

            List<string> linesList = new List<string>();
            foreach (var singleAccident in dict)
            {
                StringBuilder sb = new StringBuilder();


                string accidentID = singleAccident.Key;
                sb.Append($"\"{accidentID}\":");
                Dictionary<string, object> singleAccidentDict = singleAccident.Value;
                // Every value is written as its text, as before; the serializer escapes quotes,
                // backslashes and line breaks, and writes a record with no fields as {}.
                sb.Append(Newtonsoft.Json.JsonConvert.SerializeObject(singleAccidentDict.ToDictionary(item => item.Key, item => Convert.ToString(item.Value))));
                linesList.Add(sb.ToString());
            }

            return linesList;


        }

        /// <summary>
        /// Reads the line file back. The text before the first colon, with quotes removed, is the
        /// ID, and the rest after removing that "id": prefix is the record's JSON; for example
        /// "a1":{"x":"5"} gives a1 with x set to "5". IDs must not contain a colon. When an ID
        /// repeats, the later line wins.
        /// </summary>
        private static Dictionary<string, Dictionary<string, object>> JsonStringToDict(string filePath)
        {
            Logger.Debug("JsonStringToDict() Method Called");
            Dictionary<string, Dictionary<string, object>> dictionary =
                new Dictionary<string, Dictionary<string, object>>();
            // Open the input file for reading
            string[] lines = System.IO.File.ReadAllLines(filePath);
            foreach (string line in lines)
            {

                string accidentId = line.Split(':')[0].Replace("\"", "");
                string removable = line.Split(':')[0] + ":";


                var singleAccidentDict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(line.Replace(removable, ""));

                // Add the accident dictionary to the result
                dictionary[accidentId] = singleAccidentDict;


            }
            return dictionary;
        }

        public static bool IsConnectedToInternet()
        {
            Logger.Debug("IsConnectedToInternet() Method Called");
            DateTime start = DateTime.Now;
            string host = Settings.ReadSetting(SettingsKeys.INTERNET_CHECK_HOST);
            if (host == SettingsKeys.NOT_FOUND)
            {
                host = "www.google.com";
            }


            Ping p = new Ping();
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (p.Send(host, 3000).Status == IPStatus.Success)
                    {
                        var doneMilliseconds = (DateTime.Now - start).TotalMilliseconds;
                        Logger.Debug($"IsConnectedToInternet() Method done after {doneMilliseconds} ms");
                        return true;
                    }
                    else
                    {
                        Logger.Warning("No Internet connection trying again");
                    }

                }
                catch
                {

                }
            }
            var doneTimeMS = (DateTime.Now - start).TotalMilliseconds;
            Logger.Warning("No Internet connection After 3 attempts, exiting sync");
            Logger.Warning($"IsConnectedToInternet() Method Failed after {doneTimeMS} ms");

            return false;

        }

        /// <summary>
        /// BeginInvoke queues the change on the label's UI thread without waiting, so the sync code
        /// can call it from any thread. A null label is ignored, so a sync can run with no UI.
        /// </summary>
        private static void UpdateLabel(Label l, string message)
        {
            if (l == null)
            {
                return;
            }

            l.BeginInvoke(new Action(() =>
            {
                l.Visible = true;
                l.Text = message;
            }));
        }
        /// <summary>
        /// A marquee bar shows activity while the amount of work is still unknown; UpdateProgress
        /// later switches it to a filled bar.
        /// </summary>
        private static void ShowProgressBar(ProgressBar pB)
        {
            if (pB == null)
            {
                return;
            }

            pB.BeginInvoke(new Action(() =>
            {
                pB.Visible = true;
                pB.MarqueeAnimationSpeed = 5;
                pB.Style = ProgressBarStyle.Marquee;
            }));
        }


        static private void UpdateProgress(ProgressBar pB, int value)
        {
            if (pB == null)
            {
                return;
            }

            // We need this to be on the UI thread.
            pB.BeginInvoke(new Action(() =>
            {

                // Replaces the marquee that ShowProgressBar set with a bar that shows Value.
                pB.Style = ProgressBarStyle.Blocks;

                pB.Visible = true;
                // Values above Maximum are clamped, so 120 with a Maximum of 100 shows 100.
                pB.Value = Math.Min(value, pB.Maximum);
            }));

        }

        static private void hideProgress(Label l, ProgressBar pB)
        {

            // Blocks the calling thread for one second before hiding, so the final message and
            // progress stay visible at least that long.
            Thread.Sleep(1000);
            if (l != null)
            {
                l.BeginInvoke(new Action(() =>
                {

                    l.Visible = false;

                }));

            }
            if (pB != null)
            {
                pB.BeginInvoke(new Action(() =>
                {

                    pB.Visible = false;

                }));

            }

        }
    }
}
