/*
 * Keeps the user's accidents, appraisers, deliveries and cars as local line files and mirrors them
 * with Firestore and Cloud Storage. Every local change goes through UpdateRecordLocally or
 * AddFileLine, which rewrite the local record and append a JSON line to the upload queue.
 * TriggerSyncAsync later drains that queue into Firestore documents and storage objects; when
 * nothing is queued, it pulls the records changed since the last download instead. Connect sets
 * the shared userId and Firestore client that almost every method relies on. filesLock serializes
 * every read and write of the local files across threads.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// The same store as Syncer's DataBase: Firestore users/{uid}/Accidents|Appraisers|Mesirot|Cars,
    /// storage objects under "&lt;uid&gt;/", local records and the upload queue under the user's folder
    /// "&lt;userId&gt;\" (one line a record: "&lt;id&gt;":{"key":"value",...}).
    /// </summary>
    public static partial class DataBase
    {
        public enum CarsSorting { None, ByAvailablelity }
        public enum MesirotSorting { None, ByReturnDate, ByMesiraDate }

        /// <summary>
        /// The user the current connection belongs to; it is also the relative folder that holds
        /// that user's files. Only Connect sets it.
        /// </summary>
        static private string userId = "";
        private static Google.Cloud.Firestore.FirestoreDb dB;
        /// <summary>
        /// LogOut clears it, so the next Connect builds a new client even for the same user id.
        /// </summary>
        private static bool IsConnected = false;
        /// <summary>
        /// Connect resets it so the bucket is looked up again after a user switch. It stays false
        /// when the lookup finds nothing, so InitDataBucket searches again on its next call.
        /// </summary>
        static private bool dataBucketInited = false;
        private static Google.Apis.Storage.v1.Data.Bucket bucket;
        /// <summary>
        /// Keeps TriggerSyncAsync runs from overlapping. The recursive self-call passes selfCall to
        /// get past this check, and the outer call's finally block clears the flag.
        /// </summary>
        static private bool syncInProgress = false;
        /// <summary>
        /// Created lazily by InitDataBucket; Connect drops it so that a user switch gets a fresh
        /// client.
        /// </summary>
        static private Google.Cloud.Storage.V1.StorageClient storageClient = null;
        /// <summary>
        /// Guards the connection fields and userId during Connect and LogOut.
        /// </summary>
        private static readonly object connectLock = new object();
        /// <summary>
        /// Covers every read and write of the local record files and queue files, including the
        /// move of to_upload into to_upload_wip.
        /// </summary>
        private static readonly object filesLock = new object();

        private const string PROJECT_ID = "your-project-id";
        private const string INTERNET_CHECK_HOST = "internet_check_host";
        /// <summary>
        /// Key in the user's usersDict entry that holds the UTC time of the last record download,
        /// written by DownloadNewRecordsAsync.
        /// </summary>
        private const string LAST_DOWNLOAD_KEY = "lastDownloadAt";
        /// <summary>
        /// Cloud folder prefixes for car files and delivery files; accidents use their id directly
        /// under the user's folder.
        /// </summary>
        private const string CARS_CLOUD_DIR = "ReplacementCars/";
        private const string MESIROT_CLOUD_DIR = "Mesirot/";

        // identity
        public static string GetUserID()
        {
            return Settings.LoadUserData().UserID;
        }

        public static UserType GetUserType()
        {
            var data = Settings.LoadUserData();
            // Only a user who is present in usersDict and has a non-null user_type gets a type.
            // The stored value may be any numeric kind, so it is converted to int before the cast.
            // Every other case, including no active user, gives unknown.
            if (data.UserID != null && data.usersDict != null && data.usersDict.TryGetValue(data.UserID, out var user)
                && user.TryGetValue("user_type", out object type) && type != null)
            {
                return (UserType)Convert.ToInt32(type);
            }
            return UserType.unknown;
        }

        /// <summary>
        /// Idempotent and safe from any thread; after a user switch it connects for the new user.
        /// </summary>
        public static bool Connect()
        {
            lock (connectLock)
            {
                // The saved active user is compared on each call, so after a user switch the
                // client is rebuilt even while IsConnected is still true.
                string activeUser = GetUserID();
                if (IsConnected && activeUser == userId)
                {
                    return true;
                }
                Logger.Debug("connecting Firestore");
                userId = activeUser;
                dB = Google.Cloud.Firestore.FirestoreDb.Create(PROJECT_ID);
                // The storage client and the bucket lookup belong to the old user's connection, so
                // they are cleared here and rebuilt lazily by InitDataBucket.
                storageClient = null;
                dataBucketInited = false;
                IsConnected = true;
                Logger.Debug("Firestore connected sucessfully");
                return true;
            }
        }

        public async static Task<string> GetUserMailAddressAsync()
        {
            try
            {
                Connect();
                // A missing users/{userId} document and any failure both return the same not-found
                // text instead of an address.
                Google.Cloud.Firestore.DocumentSnapshot doc = await dB.Collection("users").Document(userId).GetSnapshotAsync();
                if (doc.Exists)
                {
                    return doc.GetValue<string>("email");
                }
                return "User E-Mail Not Found";
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot read user mail: " + ex.Message);
                return "User E-Mail Not Found";
            }
        }

        /// <summary>
        /// Removes the active user from usersDict and saves; returns how many users remain.
        /// </summary>
        public static int LogOut()
        {
            var data = Settings.LoadUserData();
            if (data.usersDict == null)
            {
                return 0;
            }
            // The ?? "" keeps Remove from throwing when no user is active; an id that is not in
            // the dictionary simply removes nothing.
            data.usersDict.Remove(data.UserID ?? "");
            Settings.SaveUserData(data, true);
            lock (connectLock)
            {
                // Forces the next Connect to rebuild the client, even if the same id becomes
                // active again.
                IsConnected = false;
            }
            return data.usersDict.Count;
        }

        public static void UpdateFirestoreDeviceUniqueId(string deviceId)
        {
            try
            {
                Connect();
                // MergeAll writes only UniqueId and keeps the user's other fields. Wait blocks the
                // calling thread until the write finishes, and any failure is logged rather than
                // thrown.
                dB.Document($"users/{userId}").SetAsync(new Dictionary<string, object> { { "UniqueId", deviceId } },
                    Google.Cloud.Firestore.SetOptions.MergeAll).Wait();
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateFirestoreDeviceUniqueId failed on: " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the local record files, so the next sync downloads every record again.
        /// </summary>
        public static bool ClearMDOnly()
        {
            try
            {
                lock (filesLock)
                {
                    foreach (var name in new[] { FilesNames.ACCIDENTS_MD, FilesNames.ADJUSTERS, FilesNames.MESIROT, FilesNames.CARS })
                    {
                        // File.Delete does nothing for a file that does not exist, so a partly
                        // cleared set does not fail. A kind with no local file gets a full
                        // download in DownloadNewRecordsAsync, and the upload queue is left as it
                        // is.
                        File.Delete(UserFile(name));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("ClearMDOnly failed on: " + ex.Message);
                return false;
            }
        }

        // local records
        public static List<AccidentItem> GetAccidentsMDFromDisk(ProgressBar pB, Label label, UiType uiType, string status, string snifCode, bool showDeleted)
        {
            // Each filter is skipped when its argument is null or the "all" value. Status compares
            // without regard to case, and a record without accidentStatus counts as open.
            return ReadAccidents(showDeleted, rec =>
            {
                // Captures (captureBefore) and warranty works (avodaBeahrayout) share the records,
                // told apart by isTipol, as AccidentsDetailsForm saves it.
                bool isTipol = IsTrue(Field(rec, "isTipol"));
                if (uiType == UiType.captureBefore && !isTipol) return false;
                if (uiType == UiType.avodaBeahrayout && isTipol) return false;
                if (status != null && status != Status.STATUS_ALL && !StatusOf(rec).Equals(status, StringComparison.OrdinalIgnoreCase)) return false;
                // The branch code must match exactly, with case, unlike the status check above.
                if (snifCode != null && snifCode != TextKeys.ALL_SNIFIM && Field(rec, "snif") != snifCode) return false;
                return true;
            });
        }
        /// <summary>
        /// The search helpers below match a case-insensitive substring of one field. An empty value
        /// matches every record and a null value matches none.
        /// </summary>
        public static List<AccidentItem> GetAccidentsMDFromDiskByTicketNumber(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "ticketNum", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByPalteNumber(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "plateNumber", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByInsAgent(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "agentName", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByInsCompany(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "insuranceCompany", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByCarMF(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "carManufacturer", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByCustomerName(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "customerName", value)); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByUniqueID(string value, bool showDeleted = false) { return ReadAccidents(showDeleted, rec => Contains(rec, "uniqueID", value)); }

        public static List<Adjuster> GetAdjustersFromDisk()
        {
            // Deleted appraisers are always dropped here, and the record id becomes the Adjuster
            // ID.
            return ReadRecords(FilesNames.ADJUSTERS)
                .Where(r => !IsTrue(Field(r.Value, "isDeleted")))
                .Select(r => new Adjuster
                {
                    ID = r.Key,
                    Name = Field(r.Value, "appraiserName"),
                    EMail = Field(r.Value, "appraiserMail"),
                    PhoneNumber = Field(r.Value, "appraiserPhone"),
                    CreatedAt = Field(r.Value, "createdAt")
                }).ToList();
        }

        public static Adjuster GetAdjusterByID(string id, List<Adjuster> adjusters)
        {
            // A null list gives null, and so does an id that is not found.
            return adjusters?.FirstOrDefault(a => a.ID == id);
        }

        /// <summary>
        /// status: "all", "open" (not returned yet) or "done" (returned). Deleted deliveries are hidden.
        /// </summary>
        public static List<MesiraItem> GetMesirotFromDisk(string status = "all")
        {
            // Any status other than "all" or "done" keeps the deliveries whose IsReturned is not
            // true. With "open", a missing flag gives false == false, so the delivery is kept;
            // "true" gives false == true, so it is dropped.
            return ReadMesirot(m => status == Status.STATUS_ALL
                || (status == Status.STATUS_DONE) == IsTrue(m.IsReturned));
        }
        /// <summary>
        /// Ignores the status but still hides deleted deliveries, because ReadMesirot always does.
        /// </summary>
        public static List<MesiraItem> GetMesiraMDFromDiskByCarID(string carID) { return ReadMesirot(m => m.carID == carID); }
        /// <summary>
        /// The status filter runs first and numbers the list, so after the text match the Serial
        /// values can have gaps.
        /// </summary>
        public static List<MesiraItem> GetMesiraMDFromDiskByPlateNumber(string value, string status) { return GetMesirotFromDisk(status).Where(m => ContainsText(m.PlateNumber, value)).ToList(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByManufacturer(string value, string status) { return GetMesirotFromDisk(status).Where(m => ContainsText(m.CarManufacturer, value)).ToList(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByClientName(string value, string status) { return GetMesirotFromDisk(status).Where(m => ContainsText(m.ClientName, value)).ToList(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByClientEmail(string value, string status) { return GetMesirotFromDisk(status).Where(m => ContainsText(m.ClientEmail, value)).ToList(); }
        /// <summary>
        /// Sorts the list in place by the parsed date. Dates that cannot be parsed count as
        /// DateTime.MinValue and come first.
        /// </summary>
        public static void SortMesirotByReturnDate(List<MesiraItem> mesirot) { SortByDate(mesirot, m => m.ReturnDate); }
        public static void SortMesirotByMesiraDate(List<MesiraItem> mesirot) { SortByDate(mesirot, m => m.MesiraDate); }

        public static List<CarItem> GetReplacementCarFromDisk(CarsSorting sorting)
        {
            // A missing isAvailable reads as True and a missing isOutdated as False, so records
            // that lack these fields count as available and current.
            var cars = ReadRecords(FilesNames.CARS)
                .Where(r => !IsTrue(Field(r.Value, "isDeleted")))
                .Select(r => new CarItem
                {
                    carID = r.Key,
                    plateNumber = Field(r.Value, "plateNumber"),
                    carManufacturer = Field(r.Value, "carManufacturer"),
                    color = Field(r.Value, "color"),
                    manufacturingYear = Field(r.Value, "manufacturingYear"),
                    lastKnownKilometers = Field(r.Value, "lastKnownKilometers"),
                    testUntilDate = Field(r.Value, "testUntilDate"),
                    insuranceUntilDate = Field(r.Value, "insuranceUntilDate"),
                    passCode = Field(r.Value, "carCode"),
                    InsAgentName = Field(r.Value, "insAgentName"),
                    TowingCompany = Field(r.Value, "towingCompany"),
                    isAvailable = Field(r.Value, "isAvailable", "True"),
                    isOutdated = Field(r.Value, "isOutdated", "False")
                }).ToList();
            if (sorting == CarsSorting.ByAvailablelity)
            {
                // OrderByDescending is stable: available cars come first, and each group keeps its
                // file order.
                cars = cars.OrderByDescending(c => IsTrue(c.isAvailable)).ToList();
            }
            return cars;
        }

        public static List<CarItem> FilterCarMDFromDiskByAnyField(string text, CarsSorting sorting)
        {
            // Uses reflection to match the text against every string property of each car, so any
            // string property added to CarItem becomes searchable automatically.
            return GetReplacementCarFromDisk(sorting)
                .Where(c => typeof(CarItem).GetProperties().Where(p => p.PropertyType == typeof(string))
                    .Any(p => ContainsText((string)p.GetValue(c), text)))
                .ToList();
        }

        public static void updateAccidentLocally(string accidentId, Dictionary<string, object> updates)
        {
            // The accident, appraiser and car helpers store the id in the record under their own
            // id key. They change updates in place, so the caller's dictionary gains that key too.
            updates["accidentID"] = accidentId;
            // The type and collection become the queue line's type and the Firestore path
            // users/{uid}/Accidents/{id}. TriggerSyncAsync recognises this line because its
            // lowercased type contains "md".
            UpdateRecordLocally(FilesNames.ACCIDENTS_MD, accidentId, updates, "accidentMD", "Accidents");
        }
        public static void updateAdjusterLocally(string adjusterId, Dictionary<string, dynamic> updates)
        {
            updates["appraiserID"] = adjusterId;
            UpdateRecordLocally(FilesNames.ADJUSTERS, adjusterId, updates, "adjuster", "Appraisers");
        }
        public static void updateReplacementCarLocally(string carID, Dictionary<string, object> updates)
        {
            updates["carID"] = carID;
            UpdateRecordLocally(FilesNames.CARS, carID, updates, "car", "Cars");
        }
        public static void updateMesiraLocally(string mesiraId, Dictionary<string, object> updates)
        {
            UpdateRecordLocally(FilesNames.MESIROT, mesiraId, updates, "mesira", "Mesirot");
        }
        public static void MarkAccidentAsDeleted(AccidentItem accident)
        {
            // Deleting only sets isDeleted, both locally and in the queued update. The record
            // stays in the file, and the readers hide it unless showDeleted is set.
            updateAccidentLocally(accident.Id, new Dictionary<string, object> { { "isDeleted", true } });
        }
        public static void MarkMesiraAsDeleted(MesiraItem mesira)
        {
            updateMesiraLocally(mesira.id, new Dictionary<string, object> { { "isDeleted", true } });
        }

        // upload queue: the "Photo" and "document" lines are Syncer's; "accident_id" is the
        // cloud folder under the user ("<accidentId>", "ReplacementCars/<carID>" or "Mesirot/<mesiraId>").
        public static void AddPhoto2ToUploadFile(string accidentId, string photoName)
        {
            // A replacement car's photos live under ReplacementCars/ in the cloud.
            if (!accidentId.StartsWith(CARS_CLOUD_DIR) && ReadRecords(FilesNames.CARS).ContainsKey(accidentId))
            {
                // For example, a photo for car id "c7" that is in the local cars file is queued
                // under "ReplacementCars/c7". An accident id, or an id that already has the
                // prefix, is left as it is.
                accidentId = CARS_CLOUD_DIR + accidentId;
            }
            AddFileLine("Photo", accidentId, "photoName", photoName, null);
        }
        /// <summary>
        /// Uses the cloud folder exactly as given, with no car lookup, so deleting a car photo goes
        /// through MarkReplacementCarPhotoAsDeleted instead.
        /// </summary>
        public static void MarkPhotoAsDeleted(string accidentId, string photoName) { AddFileLine("Photo", accidentId, "photoName", photoName, "isDeletedPhoto"); }
        public static void IncPhotoCounter2ToUploadFile(string accidentId, int delta)
        {
            // TriggerSyncAsync adds delta to the accident's photosCount in Firestore; a negative
            // delta lowers the count.
            AppendToUploadFile(new Dictionary<string, object> { { "type", "counter" }, { "accident_id", accidentId }, { "delta", delta } });
        }
        public static void AddDoc2ToUploadFile(string accidentId, string docName) { AddFileLine("document", accidentId, "docName", docName, null); }
        /// <summary>
        /// Delivery and car documents get their cloud prefix here, while accident documents use the
        /// id itself as their folder.
        /// </summary>
        public static void AddMesiraDoc2ToUploadFile(string mesiraId, string docName) { AddFileLine("document", MESIROT_CLOUD_DIR + mesiraId, "docName", docName, null); }
        public static void AddReplacementCarDoc2ToUploadFile(string carID, string docName) { AddFileLine("document", CARS_CLOUD_DIR + carID, "docName", docName, null); }
        public static void MarkDocAsDeleted(string accidentId, string docName) { AddFileLine("document", accidentId, "docName", docName, "isDeletedDoc"); }
        public static void MarkMesiraDocAsDeleted(string mesiraId, string docName) { AddFileLine("document", MESIROT_CLOUD_DIR + mesiraId, "docName", docName, "isDeletedDoc"); }
        public static void MarkReplacementCarDocAsDeleted(string carID, string docName) { AddFileLine("document", CARS_CLOUD_DIR + carID, "docName", docName, "isDeletedDoc"); }
        public static void MarkReplacementCarPhotoAsDeleted(string carID, string photoName) { AddFileLine("Photo", CARS_CLOUD_DIR + carID, "photoName", photoName, "isDeletedPhoto"); }

        // sync
        /// <summary>
        /// As Syncer's: with an empty queue it downloads the changed records; otherwise it
        /// moves to_upload to to_upload_wip and uploads its lines one by one. False when there is
        /// no internet connection (the queue is kept).
        /// </summary>
        public async static Task<bool> TriggerSyncAsync(Label label = null, ProgressBar pB = null, bool selfCall = false)
        {
            // A second call made while a sync is running returns true at once and does nothing.
            if (syncInProgress && !selfCall)
            {
                Logger.Warning("Sync Task already running - Ignoring TriggerSyncAsync() method");
                return true;
            }
            syncInProgress = true;
            try
            {
                Connect();
                string toUpload = UserFile(FilesNames.TO_UPLOAD);
                string toUploadWip = UserFile(FilesNames.TO_UPLOAD_WIP);

                ShowProgressBar(pB);
                UpdateLabel(label, Messages.CHECKING_INTERNET_CONNECTION);
                // Without internet nothing has been touched yet, so the queue stays for the next
                // call.
                if (!IsConnectedToInternet())
                {
                    hideProgress(label, pB);
                    return false;
                }
                UpdateLabel(label, Messages.CHECKING_TO_UPLOAD_FILES);
                lock (filesLock)
                {
                    // The user's folder and both queue files are created empty when missing, so
                    // the length checks below always find a file.
                    Directory.CreateDirectory(userId);
                    if (!File.Exists(toUploadWip)) File.Create(toUploadWip).Dispose();
                    if (!File.Exists(toUpload)) File.Create(toUpload).Dispose();
                }

                bool touploadIsEmpty = new FileInfo(toUpload).Length == 0;
                bool touploadWipIsEmpty = new FileInfo(toUploadWip).Length == 0;

                UpdateLabel(label, Messages.SYNCING_DATA);
                // There are three cases. With no work in progress and an empty queue, records are
                // downloaded. With a queue only, it is moved to work in progress and the method
                // recurses. With work in progress, it is uploaded, which also resumes an earlier
                // run that stopped partway.
                if (touploadWipIsEmpty)
                {
                    if (touploadIsEmpty)
                    {
                        // UPDATES DOWNLOAD FROM CLOUD
                        await DownloadNewRecordsAsync();
                    }
                    else
                    {
                        // The lock keeps any line from being appended between the copy and the
                        // reset. Changes made during the upload land in a fresh to_upload and wait
                        // for a later run.
                        lock (filesLock)
                        {
                            File.Delete(toUploadWip);
                            File.Copy(toUpload, toUploadWip);
                            File.Delete(toUpload);
                            File.Create(toUpload).Dispose();
                        }
                        // The recursive call now finds to_upload_wip non-empty and takes the
                        // upload branch. selfCall lets it past the guard and leaves clearing
                        // syncInProgress to this outer call.
                        return await TriggerSyncAsync(label, pB, true);
                    }
                }
                else
                {
                    bool downloadDone = false;
                    int uploadedItems = 0;
                    // Data and counter lines are processed before photo and document lines, and
                    // each group keeps its original order.
                    MoveLinesWithPhotoToEnd(toUploadWip);
                    List<string> itemsToUpload = File.ReadAllLines(toUploadWip).Where(l => l.Trim() != "").ToList();
                    int itemsToUploadCount = itemsToUpload.Count;
                    while (itemsToUpload.Count > 0)
                    {
                        var item = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(itemsToUpload[0], JsonSettings);
                        string type = item["type"].ToString().ToLower();
                        // Records are downloaded once per run, just before the first photo or
                        // document line.
                        if ((type.Contains("photo") || type.Contains("document")) && !downloadDone)
                        {
                            await DownloadNewRecordsAsync();
                            downloadDone = true;
                        }
                        UpdateLabel(label, type.Contains("photo") ? Messages.UPLOADING_IMAGES : type.Contains("document") ? Messages.UPLOADING_DOCS : Messages.UPLOADING_DATA);

                        string errorType = ErrorTypes.NO_ERROR;
                        bool itemUpdated = false;
                        // The type is lowercased here, so "accidentMD" matches through "md", while
                        // adjuster, mesira and car must match exactly.
                        if (type.Contains("md") || type == "adjuster" || type == "mesira" || type == "car")
                        {
                            itemUpdated = await UpdateFirestoreRecordAsync(item["path"].ToString(), ToDict(item["updates"]));
                        }
                        else if (type.Contains("photo") || type.Contains("document"))
                        {
                            bool isPhoto = type.Contains("photo");
                            string cloudDir = item["accident_id"].ToString();
                            string name = item[isPhoto ? "photoName" : "docName"].ToString();
                            // Strips the cloud prefix to get the local folder. For example, cloud
                            // folder "ReplacementCars/c7" with photo x.jpg is read from
                            // <photos>/c7/x.jpg and uploaded as "<uid>/ReplacementCars/c7/x.jpg".
                            // Documents get "Docs/" only in the cloud path.
                            string localId = cloudDir.StartsWith(CARS_CLOUD_DIR) ? cloudDir.Substring(CARS_CLOUD_DIR.Length)
                                : cloudDir.StartsWith(MESIROT_CLOUD_DIR) ? cloudDir.Substring(MESIROT_CLOUD_DIR.Length) : cloudDir;
                            string localPath = Path.Combine(isPhoto ? Paths.PHOTOS_DIR_NAME : Paths.DOCS_DIR_NAME, localId, name);
                            string objectFullPath = userId + "/" + cloudDir + "/" + (isPhoto ? "" : "Docs/") + name;
                            string deletedKey = isPhoto ? "isDeletedPhoto" : "isDeletedDoc";
                            // A new-file line stores "" in updates, which ToDict turns into null
                            // and which selects the upload branch. A delete line carries its
                            // deletion flag and only updates metadata.
                            var mdDict = ToDict(item["updates"]);
                            InitDataBucket();
                            if (mdDict == null)
                            {
                                itemUpdated = UploadFile(objectFullPath, localPath, out errorType);
                                if (itemUpdated)
                                {
                                    // After the upload, the object is marked not deleted and
                                    // tagged with the local id. An error from these metadata
                                    // writes sets errorType but leaves itemUpdated true.
                                    UpdateFileMD(objectFullPath, deletedKey, "false", out errorType);
                                    UpdateFileMD(objectFullPath, "accidentID", localId, out errorType);
                                }
                            }
                            else
                            {
                                // Only the flag is written; the object itself stays in the bucket.
                                itemUpdated = UpdateFileMD(objectFullPath, deletedKey, mdDict[deletedKey].ToString(), out errorType);
                            }
                        }
                        else if (type == "counter")
                        {
                            itemUpdated = await IncFirestorePhotosCountAsync(item["accident_id"].ToString(), Convert.ToInt32(item["delta"]));
                        }
                        else
                        {
                            Logger.Error("Unknown to_upload line dropped: " + itemsToUpload[0]);
                            // Unknown lines count as done, so they cannot block the rest of the
                            // queue forever.
                            itemUpdated = true;
                        }

                        // A missing local file or a missing cloud object cannot succeed on a
                        // retry, so the line is dropped as if done. Any other failure stops the
                        // loop.
                        if (itemUpdated || errorType == ErrorTypes.LOCAL_FILE_NOT_FOUND || errorType == ErrorTypes.OBJECT_NOT_FOUND)
                        {
                            itemsToUpload.RemoveAt(0);
                            // The shortened list is written back after every line, so an
                            // interrupted run resumes at the first unfinished line.
                            File.WriteAllLines(toUploadWip, itemsToUpload);
                            uploadedItems++;
                            // Percent done: 3 of 4 lines gives (int)(0.75 * 100f) = 75.
                            UpdateProgress(pB, (int)((float)uploadedItems / itemsToUploadCount * 100f));
                        }
                        else
                        {
                            // Being offline returns false. A failure while online breaks the loop
                            // but the method still returns true, and the remaining lines wait for
                            // the next sync.
                            if (!IsConnectedToInternet())
                            {
                                hideProgress(label, pB);
                                return false;
                            }
                            Logger.Debug("Item upload failed exiting while loop");
                            break;
                        }
                    }
                }
                hideProgress(label, pB);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("TriggerSyncAsync failed on: " + ex.Message);
                hideProgress(label, pB);
                return false;
            }
            finally
            {
                // Only the outermost call clears the flag, so the recursive call does not end the
                // guard early.
                if (!selfCall)
                {
                    syncInProgress = false;
                }
            }
        }

        // cloud files
        public static void InitDataBucket(string projectId = PROJECT_ID, string bucketName = "your-project-id.appspot.com")
        {
            if (dataBucketInited)
            {
                return;
            }
            if (storageClient == null)
            {
                storageClient = Google.Cloud.Storage.V1.StorageClient.Create();
            }
            // Lists the project's buckets and keeps the one with the matching name. When none
            // matches, bucket stays null and dataBucketInited stays false, so callers that use
            // bucket.Name throw into their own catch, and the next call searches again.
            foreach (Google.Apis.Storage.v1.Data.Bucket b in storageClient.ListBuckets(projectId))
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
            bucket = null;
        }

        /// <summary>
        /// The objects under "&lt;uid&gt;/&lt;prefix&gt;/" (and "/&lt;subDir&gt;/": the local folder names
        /// "docs"/"videos" stand for the cloud folders "Docs"/"Videos").
        /// </summary>
        public static List<Google.Apis.Storage.v1.Data.Object> GetListCouldFiles(string prefix, string subDir = null)
        {
            try
            {
                Connect();
                InitDataBucket();
                if (subDir != null)
                {
                    // For example, prefix "a1" with a subDir equal to DOCS_DIR_NAME, in any case,
                    // lists "<uid>/a1/Docs/". Any other subDir is used exactly as written.
                    prefix += "/" + (subDir.Equals(Paths.DOCS_DIR_NAME, StringComparison.OrdinalIgnoreCase) ? "Docs"
                        : subDir.Equals(Paths.VIDEOS_DIR_NAME, StringComparison.OrdinalIgnoreCase) ? "Videos" : subDir);
                }
                // The trailing "/" keeps prefix "a1" from also matching the objects of "a10".
                return storageClient.ListObjects(bucket.Name, userId + "/" + prefix + "/").ToList();
            }
            catch (Exception ex)
            {
                Logger.Error("GetListCouldFiles failed on: " + ex.Message);
                return new List<Google.Apis.Storage.v1.Data.Object>();
            }
        }

        /// <summary>
        /// Downloads the object into localDir; true when a new or changed file was written, or a
        /// local copy of an object marked deleted (isDeletedDoc / isDeletedVideo / isDeletedPhoto) was removed.
        /// </summary>
        public static bool DownloadFile(string objectName, string localDir, bool overwrite, bool pullFromDocs = false, bool pullFromVideos = false)
        {
            // Turns Windows separators into the running platform's separator.
            localDir = localDir.Replace('\\', Path.DirectorySeparatorChar);
            // The local name is only the object's last path segment, so cloud subfolders such as
            // "Docs/" are not recreated locally.
            string fileFullLocalName = Path.Combine(localDir, Path.GetFileName(objectName));
            try
            {
                InitDataBucket();
                Directory.CreateDirectory(localDir);
                var cloudObject = storageClient.GetObject(bucket.Name, objectName);
                // The kind of file decides which deletion flag counts. A flagged object removes
                // the local copy instead of downloading, and returns true only if there was a copy
                // to remove.
                string deletedKey = pullFromDocs ? "isDeletedDoc" : pullFromVideos ? "isDeletedVideo" : "isDeletedPhoto";
                if (cloudObject.Metadata != null && cloudObject.Metadata.TryGetValue(deletedKey, out string isDeleted) && IsTrue(isDeleted))
                {
                    if (!File.Exists(fileFullLocalName)) return false;
                    File.Delete(fileFullLocalName);
                    return true;
                }
                // An existing file is kept when overwrite is off, or when its size and MD5 match
                // the cloud object. Nothing changed, so the method returns false.
                if (File.Exists(fileFullLocalName) && (!overwrite || SameContent(fileFullLocalName, cloudObject)))
                {
                    return false;
                }
                // Downloads into a .part file and replaces the target only after the download
                // completes, so a failed download never leaves a truncated file under the real
                // name.
                string partFile = fileFullLocalName + ".part";
                using (var filestream = File.Create(partFile))
                {
                    storageClient.DownloadObject(bucket.Name, objectName, filestream, new Google.Cloud.Storage.V1.DownloadObjectOptions { ChunkSize = 80 * 1024 });
                }
                File.Delete(fileFullLocalName);
                File.Move(partFile, fileFullLocalName);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("DownloadFile method filed on: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Joins the chunks (part number -> object) in order into localDir\videoName; true when written.
        /// </summary>
        public static bool DownloadVideo(string videoName, Dictionary<int, Google.Apis.Storage.v1.Data.Object> chunks, string localDir)
        {
            localDir = localDir.Replace('\\', Path.DirectorySeparatorChar);
            string target = Path.Combine(localDir, videoName);
            try
            {
                InitDataBucket();
                Directory.CreateDirectory(localDir);
                // Completeness is judged by size only: an existing file whose length equals the
                // sum of the chunk sizes counts as current. A chunk with no size counts as 0.
                long total = chunks.Values.Sum(c => (long)(c.Size ?? 0));
                if (File.Exists(target) && new FileInfo(target).Length == total)
                {
                    return false;
                }
                string partFile = target + ".part";
                using (var filestream = File.Create(partFile))
                {
                    // Chunks are written into one stream in part-number order, whatever order the
                    // dictionary holds them in.
                    foreach (var chunk in chunks.OrderBy(c => c.Key))
                    {
                        storageClient.DownloadObject(bucket.Name, chunk.Value.Name, filestream);
                    }
                }
                File.Delete(target);
                File.Move(partFile, target);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("DownloadVideo failed on: " + ex.Message);
                return false;
            }
        }

        // records kept in Firestore
        // Under the accident: CopiedFiles/{target} and SentMails/{mail address} hold "files" (the
        // names copied or mailed there), SentToAppraisers/{appraiserID} "count" and "lastSent".
        public static async Task UpdateFirestoreCopiedFilesMDAsync(string accidentId, string target, List<string> fileNames)
        {
            await AddFileNamesAsync($"CopiedFiles/{target}", accidentId, fileNames);
        }
        public static async Task UpdateFirestoreMailSentMDAsync(string accidentId, string mailTo, List<string> fileNames)
        {
            // mailTo can hold several addresses separated by ";". Empty entries are skipped, and
            // each address gets its own SentMails document with the same names.
            foreach (string address in mailTo.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                await AddFileNamesAsync($"SentMails/{address}", accidentId, fileNames);
            }
        }
        public static async Task<List<string>> GetSentFilesNames(string accidentId, string email)
        {
            return await GetFileNamesAsync($"SentMails/{email}", accidentId);
        }
        public static async Task<List<string>> GetCopiedFilesNames(string accidentId, string target)
        {
            return await GetFileNamesAsync($"CopiedFiles/{target}", accidentId);
        }
        /// <summary>
        /// When the accident's photos were last sent to the appraiser ("" when never).
        /// </summary>
        public static async Task<string> GetLastSent(string accidentId, string adjusterId)
        {
            try
            {
                Connect();
                var doc = await dB.Document($"users/{userId}/Accidents/{accidentId}/SentToAppraisers/{adjusterId}").GetSnapshotAsync();
                // A missing value and any failure both give "", which callers read as never sent.
                return doc.TryGetValue("lastSent", out string lastSent) ? lastSent : "";
            }
            catch (Exception ex)
            {
                Logger.Error("GetLastSent failed on: " + ex.Message);
                return "";
            }
        }
        public static async Task updateAccidentSentPhotosCountAsync(string accidentId, int count, string lastSent)
        {
            // A null lastSent is stored as ""; lastUpdatedAt takes the server's time when the
            // write happens.
            await SetFirestoreFieldsAsync($"users/{userId}/Accidents/{accidentId}", new Dictionary<string, object>
            {
                { "sentPhotosCount", count },
                { "lastSent", lastSent ?? "" },
                { "lastUpdatedAt", Google.Cloud.Firestore.FieldValue.ServerTimestamp }
            });
        }
        public static async Task updateLastSentPhotosAsync(string accidentId, string adjusterId, int count)
        {
            // The time is local, with no zone, in the first pattern that ParseDate accepts.
            await SetFirestoreFieldsAsync($"users/{userId}/Accidents/{accidentId}/SentToAppraisers/{adjusterId}", new Dictionary<string, object>
            {
                { "count", count },
                { "lastSent", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff") }
            });
        }
        /// <summary>
        /// The branches (code -> name) of the "snifim" map on users/{uid}.
        /// </summary>
        public static async Task<Dictionary<string, string>> GetSnifimNames()
        {
            try
            {
                Connect();
                var doc = await dB.Document($"users/{userId}").GetSnapshotAsync();
                // A missing map and any failure both give an empty dictionary, never null.
                return doc.TryGetValue("snifim", out Dictionary<string, string> snifim) ? snifim : new Dictionary<string, string>();
            }
            catch (Exception ex)
            {
                Logger.Error("GetSnifimNames failed on: " + ex.Message);
                return new Dictionary<string, string>();
            }
        }

        private static async Task AddFileNamesAsync(string subPath, string accidentId, List<string> fileNames)
        {
            // Reads, merges and writes back: Union keeps the existing names in order, appends the
            // new ones and drops duplicates.
            var names = await GetFileNamesAsync(subPath, accidentId);
            await SetFirestoreFieldsAsync($"users/{userId}/Accidents/{accidentId}/{subPath}", new Dictionary<string, object>
            {
                { "files", names.Union(fileNames).ToList() },
                { "lastUpdatedAt", Google.Cloud.Firestore.FieldValue.ServerTimestamp }
            });
        }

        private static async Task<List<string>> GetFileNamesAsync(string subPath, string accidentId)
        {
            try
            {
                Connect();
                var doc = await dB.Document($"users/{userId}/Accidents/{accidentId}/{subPath}").GetSnapshotAsync();
                return doc.TryGetValue("files", out List<string> files) ? files : new List<string>();
            }
            catch (Exception ex)
            {
                Logger.Error("Reading the files of " + subPath + " failed on: " + ex.Message);
                return new List<string>();
            }
        }

        private static async Task SetFirestoreFieldsAsync(string path, Dictionary<string, object> fields)
        {
            try
            {
                Connect();
                // MergeAll changes only the given fields. Errors are logged and not rethrown, so
                // the calling methods return normally even when the write fails.
                await dB.Document(path).SetAsync(fields, Google.Cloud.Firestore.SetOptions.MergeAll);
            }
            catch (Exception ex)
            {
                Logger.Error("Writing " + path + " failed on: " + ex.Message);
            }
        }

        // helpers

        private static readonly Newtonsoft.Json.JsonSerializerSettings JsonSettings =
            new Newtonsoft.Json.JsonSerializerSettings { DateParseHandling = Newtonsoft.Json.DateParseHandling.None };

        private static string UserFile(string name)
        {
            // A relative path: the file lives in the user's folder under the current directory, or
            // directly in the current directory when there is no user id.
            return Path.Combine(GetUserID() ?? "", name);
        }

        private static string Field(Dictionary<string, object> rec, string key, string missing = "")
        {
            // Missing keys and null values both give missing, "" by default, so callers can
            // compare strings without null checks.
            return rec.TryGetValue(key, out object v) && v != null ? v.ToString() : missing;
        }

        private static bool IsTrue(string value)
        {
            // Only the text "true", in any case, counts; a bool turned into text ("True") passes.
            return value != null && value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        private static bool ContainsText(string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static bool Contains(Dictionary<string, object> rec, string key, string value)
        {
            return ContainsText(Field(rec, key), value);
        }

        private static string StatusOf(Dictionary<string, object> rec)
        {
            string status = Field(rec, "accidentStatus");
            // Records with no status count as open.
            return status == "" ? Status.STATUS_OPEN : status;
        }

        private static List<AccidentItem> ReadAccidents(bool showDeleted, Func<Dictionary<string, object>, bool> match)
        {
            var result = new List<AccidentItem>();
            foreach (var rec in ReadRecords(FilesNames.ACCIDENTS_MD))
            {
                var r = rec.Value;
                // Deleted records are skipped before the filter runs, unless showDeleted is set.
                if ((!showDeleted && IsTrue(Field(r, "isDeleted"))) || !match(r))
                {
                    continue;
                }
                // Serial is the 1-based position among the matching records, so the same accident
                // gets a different serial under a different filter.
                result.Add(new AccidentItem
                {
                    Id = rec.Key,
                    Serial = (result.Count + 1).ToString(),
                    AccidentDate = Field(r, "accidentDate"),
                    CheckupDate = Field(r, "checkDate"),
                    AppraiserName = Field(r, "appraiser"),
                    Snif = Field(r, "snif"),
                    CarPlateNumber = Field(r, "plateNumber"),
                    TicketNum = Field(r, "ticketNum"),
                    ClientEmail = Field(r, "customerMail"),
                    ClientName = Field(r, "customerName"),
                    CarMF = Field(r, "carManufacturer"),
                    UniqueID = Field(r, "uniqueID"),
                    InsAgent = Field(r, "agentName"),
                    InsCompany = Field(r, "insuranceCompany"),
                    CreatedByName = Field(r, "createdByName"),
                    Status = StatusOf(r),
                    Fields = r
                });
            }
            return result;
        }

        private static List<MesiraItem> ReadMesirot(Func<MesiraItem, bool> match)
        {
            var result = new List<MesiraItem>();
            foreach (var rec in ReadRecords(FilesNames.MESIROT))
            {
                var mesira = new MesiraItem(rec.Key, rec.Value);
                // Deleted deliveries are always hidden here; there is no switch to show them.
                if (IsTrue(mesira.IsDeleted) || !match(mesira))
                {
                    continue;
                }
                mesira.Serial = (result.Count + 1).ToString();
                result.Add(mesira);
            }
            return result;
        }

        private static void SortByDate(List<MesiraItem> mesirot, Func<MesiraItem, string> date)
        {
            var sorted = mesirot.OrderBy(m => ParseDate(date(m))).ToList();
            // Clears and refills the same list object, so callers that hold the list see the new
            // order.
            mesirot.Clear();
            mesirot.AddRange(sorted);
        }

        private static DateTime ParseDate(string text)
        {
            string[] formats = { "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", "d_M_yyyy" };
            // Drops any "Timestamp: " prefix and trailing "Z", then tries each format in turn with
            // the invariant culture. Text that fits none of them, including null, becomes
            // DateTime.MinValue.
            return DateTime.TryParseExact((text ?? "").Replace("Timestamp: ", "").TrimEnd('Z'), formats,
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime d)
                ? d : DateTime.MinValue;
        }

        /// <summary>
        /// The records of one local file ("&lt;id&gt;":{...} a line), by id in file order.
        /// </summary>
        private static Dictionary<string, Dictionary<string, object>> ReadRecords(string fileName, string folder = null)
        {
            var dictionary = new Dictionary<string, Dictionary<string, object>>();
            string filePath = Path.Combine(folder ?? GetUserID() ?? "", fileName);
            lock (filesLock)
            {
                if (!File.Exists(filePath))
                {
                    return dictionary;
                }
                foreach (string line in File.ReadAllLines(filePath))
                {
                    // The id ends at the first quote-colon pair on the line. Lines without one, or
                    // with it at the very start, are skipped. For example, "a1":{"snif":"3"} gives
                    // id a1 and the JSON object after the colon.
                    int keyEnd = line.IndexOf("\":");
                    if (keyEnd < 1)
                    {
                        continue;
                    }
                    // A later line with the same id replaces the earlier one. JsonSettings keeps
                    // date-like text as strings instead of turning it into DateTime.
                    dictionary[line.Substring(0, keyEnd).Trim().Trim('"')] =
                        Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(line.Substring(keyEnd + 2), JsonSettings);
                }
            }
            return dictionary;
        }

        private static void WriteRecords(string filePath, Dictionary<string, Dictionary<string, object>> records)
        {
            // Every value is turned into text by ToLocalValue, so numbers and bools come back as
            // strings the next time the file is read.
            File.WriteAllLines(filePath, records.Select(r => $"\"{r.Key}\":" + Newtonsoft.Json.JsonConvert.SerializeObject(
                r.Value.ToDictionary(f => f.Key, f => ToLocalValue(f.Value)))));
        }

        /// <summary>
        /// Values are kept as text: '"' as "''" and line breaks as "_n_", as Syncer writes them.
        /// </summary>
        private static string ToLocalValue(object value)
        {
            if (value == null) return "";
            if (value is DateTime d) return d.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            // CRLF is replaced before LF, so a Windows line break becomes one "_n_" instead of
            // leaving a stray carriage return.
            return value.ToString().Replace("\"", "''").Replace("\r\n", "_n_").Replace("\n", "_n_");
        }

        private static void UpdateRecordLocally(string fileName, string id, IDictionary<string, object> updates, string type, string collection)
        {
            // Connect sets userId, which names the folder. The local file is written before the
            // queue line is appended.
            Connect();
            lock (filesLock)
            {
                Directory.CreateDirectory(userId);
                var records = ReadRecords(fileName, userId);
                // An unknown id creates the record, so the same call both adds records and edits
                // them.
                if (!records.TryGetValue(id, out var record))
                {
                    record = new Dictionary<string, object>();
                    records[id] = record;
                }
                foreach (var update in updates)
                {
                    // Only the given keys change; the record's other fields stay as they were.
                    record[update.Key] = update.Value;
                }
                WriteRecords(Path.Combine(userId, fileName), records);
            }
            // The queue line carries only the changed fields, not the whole record;
            // UpdateFirestoreRecordAsync merges them into the cloud document.
            AppendToUploadFile(new Dictionary<string, object>
            {
                { "type", type },
                { "path", $"users/{userId}/{collection}/{id}" },
                { "updates", updates }
            });
        }

        private static void AddFileLine(string type, string cloudDir, string nameKey, string name, string deletedKey)
        {
            AppendToUploadFile(new Dictionary<string, object>
            {
                { "type", type },
                { "accident_id", cloudDir },
                { nameKey, name },
                // "" (not null) for a new file: Syncer calls ToString() on it.
                { "updates", deletedKey == null ? (object)"" : new Dictionary<string, string> { { deletedKey, "true" } } }
            });
        }

        private static void AppendToUploadFile(Dictionary<string, object> line)
        {
            Connect();
            lock (filesLock)
            {
                Directory.CreateDirectory(userId);
                // One JSON object per line, appended so that earlier queued lines keep their
                // order.
                File.AppendAllText(Path.Combine(userId, FilesNames.TO_UPLOAD), Newtonsoft.Json.JsonConvert.SerializeObject(line) + Environment.NewLine);
            }
        }

        private static Dictionary<string, object> ToDict(object json)
        {
            // Takes the nested updates value read back from a queue line and parses its text
            // again; an empty string gives null.
            return json == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(json.ToString(), JsonSettings);
        }

        private static void MoveLinesWithPhotoToEnd(string filePath)
        {
            string[] lines = File.ReadAllLines(filePath);
            // Matches the exact start of the text that AddFileLine writes, where "type" is the
            // first key added, so counter lines stay with the data lines.
            Func<string, bool> isFileLine = l => l.Trim().StartsWith("{\"type\":\"Photo\"") || l.Trim().StartsWith("{\"type\":\"document\"");
            File.WriteAllLines(filePath, lines.Where(l => !isFileLine(l)).Concat(lines.Where(isFileLine)).ToList());
        }

        /// <summary>
        /// Merges the updates into the Firestore document (as Syncer's UpdateFirestoreMDAsync),
        /// stamping lastUpdatedAt; a new document gets createdAt and isDeleted too.
        /// </summary>
        private async static Task<bool> UpdateFirestoreRecordAsync(string path, Dictionary<string, object> updates)
        {
            try
            {
                if (updates.TryGetValue("comments", out object commentsObj) && commentsObj != null)
                {
                    // Comments are turned back from the local "_n_" escape into real line breaks;
                    // other fields are sent exactly as queued.
                    updates["comments"] = commentsObj.ToString().Replace("_n_", "\n");
                }
                var docRef = dB.Document(path);
                var snapshot = await docRef.GetSnapshotAsync();
                // Reads the current document first, so that a createdAt already in the cloud is
                // never replaced by one from the queue.
                var record = snapshot.Exists ? snapshot.ToDictionary() : new Dictionary<string, object>();
                foreach (var entry in updates)
                {
                    if (snapshot.Exists && entry.Key == "createdAt")
                    {
                        continue;
                    }
                    record[entry.Key] = entry.Value;
                }
                if (!record.ContainsKey("createdAt"))
                {
                    // Local time as text with six fractional digits, set only when neither the
                    // cloud document nor the updates had one.
                    record["createdAt"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.ffffff");
                }
                record["lastUpdatedAt"] = Google.Cloud.Firestore.FieldValue.ServerTimestamp;
                // isDeleted is always written as a real bool: the text "true" gives true, and
                // anything else, or no value, gives false.
                record["isDeleted"] = record.TryGetValue("isDeleted", out object isDeleted) && IsTrue(isDeleted?.ToString());
                // record holds the whole merged document, so every field in it is written, along
                // with the server-stamped lastUpdatedAt.
                await docRef.SetAsync(record, Google.Cloud.Firestore.SetOptions.MergeAll);
                Logger.Debug($"Document {path} was written to Firestore");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateFirestoreRecordAsync failed on: " + ex.Message);
                return false;
            }
        }

        private async static Task<bool> IncFirestorePhotosCountAsync(string accidentId, int delta)
        {
            try
            {
                var docRef = dB.Document($"users/{userId}/Accidents/{accidentId}");
                var snapshot = await docRef.GetSnapshotAsync();
                // A missing document or field leaves count at 0, so the first delta becomes the
                // value. For example, 5 stored with delta -2 writes 3.
                snapshot.TryGetValue("photosCount", out long count);
                await docRef.SetAsync(new Dictionary<string, object>
                {
                    { "photosCount", count + delta },
                    { "lastUpdatedAt", Google.Cloud.Firestore.FieldValue.ServerTimestamp }
                }, Google.Cloud.Firestore.SetOptions.MergeAll);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("IncFirestorePhotosCountAsync failed on: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Brings down the accidents, appraisers, deliveries and cars changed since the last
        /// download (all of them for a missing local file) into the local files.
        /// </summary>
        private async static Task DownloadNewRecordsAsync()
        {
            var settings = Settings.LoadUserData();
            // When the user has no entry, user stays null, so the default cut-off below is used
            // and no download time is saved afterwards.
            settings.usersDict.TryGetValue(userId, out var user);
            // The default cut-off, used when no download has been recorded for this user.
            DateTime lastUpdateDate = DateTime.Parse("2020-01-01T12:00:00Z", null, System.Globalization.DateTimeStyles.RoundtripKind);
            if (user != null && user.TryGetValue(LAST_DOWNLOAD_KEY, out object lastDownload) && lastDownload != null)
            {
                lastUpdateDate = DateTime.Parse(lastDownload.ToString(), null, System.Globalization.DateTimeStyles.RoundtripKind);
            }
            // Taken before the queries run, so records changed during this download are fetched
            // again next time instead of being missed.
            string newLastDownload = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

            var kinds = new Dictionary<string, string>
            {
                { FilesNames.ACCIDENTS_MD, "Accidents" },
                { FilesNames.ADJUSTERS, "Appraisers" },
                { FilesNames.MESIROT, "Mesirot" },
                { FilesNames.CARS, "Cars" }
            };
            foreach (var kind in kinds)
            {
                string localPath = Path.Combine(userId, kind.Key);
                Google.Cloud.Firestore.Query query = dB.Collection($"users/{userId}/{kind.Value}");
                // A missing local file gets a full download of that kind. Otherwise only documents
                // whose lastUpdatedAt is after the last download are fetched.
                bool fullDownload = !File.Exists(localPath);
                if (!fullDownload)
                {
                    query = query.WhereGreaterThan("lastUpdatedAt", lastUpdateDate.ToUniversalTime());
                }
                var snapshot = await query.GetSnapshotAsync();
                Logger.Debug(snapshot.Documents.Count + " Documents read from Firestore " + kind.Value);
                // When nothing is new, the local file is left untouched.
                if (!fullDownload && snapshot.Documents.Count == 0)
                {
                    continue;
                }
                lock (filesLock)
                {
                    Directory.CreateDirectory(userId);
                    // A full download builds the file from the cloud alone. An incremental one
                    // replaces the changed ids and keeps all other records, including ones that
                    // exist only locally.
                    var records = fullDownload ? new Dictionary<string, Dictionary<string, object>>() : ReadRecords(kind.Key, userId);
                    foreach (var document in snapshot.Documents)
                    {
                        records[document.Id] = document.ToDictionary();
                    }
                    WriteRecords(localPath, records);
                }
            }

            if (user != null)
            {
                // Settings are loaded again before saving, so changes saved during the awaits are
                // kept and only the download time changes.
                settings = Settings.LoadUserData();
                if (settings.usersDict.TryGetValue(userId, out user))
                {
                    user[LAST_DOWNLOAD_KEY] = newLastDownload;
                    Settings.SaveUserData(settings, false);
                }
            }
        }

        private static bool SameContent(string localFile, Google.Apis.Storage.v1.Data.Object cloudObject)
        {
            // Sizes are compared first, and only equal sizes get hashed. When the cloud gives no
            // MD5, equal size counts as the same content.
            if ((ulong)new FileInfo(localFile).Length != (cloudObject.Size ?? 0))
            {
                return false;
            }
            if (cloudObject.Md5Hash == null)
            {
                return true;
            }
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = File.OpenRead(localFile))
            {
                // The object's Md5Hash is base64, so the local hash is encoded the same way before
                // comparing.
                return Convert.ToBase64String(md5.ComputeHash(stream)) == cloudObject.Md5Hash;
            }
        }

        private static bool UpdateFileMD(string objectFullPath, string key, string value, out string errorType)
        {
            errorType = ErrorTypes.NO_ERROR;
            try
            {
                var objectMetadata = storageClient.GetObject(bucket.Name, objectFullPath);
                if (objectMetadata.Metadata == null)
                {
                    objectMetadata.Metadata = new Dictionary<string, string>();
                }
                // Adds or overwrites one metadata key and keeps all the others.
                objectMetadata.Metadata[key] = value;
                storageClient.UpdateObject(objectMetadata);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateFileMD method filed on: " + ex.Message);
                // The error kind comes from the message text: "No such object" means the object is
                // missing, which the sync treats as done. Anything else is a connection issue, and
                // the line is retried on a later sync.
                errorType = ex.Message.Contains("No such object") ? ErrorTypes.OBJECT_NOT_FOUND : ErrorTypes.CONNECTION_ISSUE;
                return false;
            }
        }

        private static bool UploadFile(string objectFullPath, string filePath, out string errorType)
        {
            errorType = ErrorTypes.NO_ERROR;
            // A missing local file is reported as LOCAL_FILE_NOT_FOUND, which makes the sync drop
            // the line.
            if (!File.Exists(filePath))
            {
                Logger.Error("File path to upload could not be found: " + filePath);
                errorType = ErrorTypes.LOCAL_FILE_NOT_FOUND;
                return false;
            }
            try
            {
                using (var filestream = File.OpenRead(filePath))
                {
                    storageClient.UploadObject(bucket.Name, objectFullPath, "image/jpeg", filestream);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("File upload to firbase storage failed on: " + ex.Message);
                errorType = ErrorTypes.FIREBASE_ERROR;
                return false;
            }
        }

        /// <summary>
        /// Pings the host of the "internet_check_host" app setting (www.google.com when missing),
        /// read from the config file at each check.
        /// </summary>
        private static bool IsConnectedToInternet()
        {
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
            {
                ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            }, ConfigurationUserLevel.None);
            string host = config.AppSettings.Settings[INTERNET_CHECK_HOST]?.Value ?? "www.google.com";
            using (Ping p = new Ping())
            {
                // Up to three pings with a 3-second timeout each. An exception, for example from a
                // host name that cannot be resolved, counts as a failed attempt.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        if (p.Send(host, 3000).Status == IPStatus.Success)
                        {
                            return true;
                        }
                        Logger.Warning("No Internet connection trying again");
                    }
                    catch
                    {
                    }
                }
            }
            Logger.Warning("No Internet connection After 3 attempts, exiting sync");
            return false;
        }

        private static void UpdateLabel(Label l, string message)
        {
            // Skips controls that have no window handle, because BeginInvoke needs one. The change
            // is posted to the UI thread, so this can be called from the sync's worker threads.
            if (l == null || !l.IsHandleCreated) return;
            l.BeginInvoke(new Action(() =>
            {
                l.Visible = true;
                l.Text = message;
            }));
        }

        private static void ShowProgressBar(ProgressBar pB)
        {
            if (pB == null || !pB.IsHandleCreated) return;
            pB.BeginInvoke(new Action(() =>
            {
                pB.Visible = true;
                // Shows a marquee while the amount of work is unknown; UpdateProgress switches to
                // blocks once lines are being counted.
                pB.MarqueeAnimationSpeed = 5;
                pB.Style = ProgressBarStyle.Marquee;
            }));
        }

        static private void UpdateProgress(ProgressBar pB, int value)
        {
            if (pB == null || !pB.IsHandleCreated) return;
            pB.BeginInvoke(new Action(() =>
            {
                pB.Style = ProgressBarStyle.Blocks;
                pB.Visible = true;
                // Clamped to Maximum, so a value above it cannot throw.
                pB.Value = Math.Min(value, pB.Maximum);
            }));
        }

        static private void hideProgress(Label l, ProgressBar pB)
        {
            // Both controls are hidden at every exit of the sync, whether it succeeded, went
            // offline or threw.
            if (l != null && l.IsHandleCreated)
            {
                l.BeginInvoke(new Action(() => { l.Visible = false; }));
            }
            if (pB != null && pB.IsHandleCreated)
            {
                pB.BeginInvoke(new Action(() => { pB.Visible = false; }));
            }
        }
    }
}
