using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static partial class DataBase
    {
        public enum CarsSorting { None, ByAvailablelity }
        public enum MesirotSorting { None, ByReturnDate, ByMesiraDate }

        // identity
        public static string GetUserID() { throw new NotImplementedException(); }
        public static UserType GetUserType() { throw new NotImplementedException(); }
        public static bool Connect() { throw new NotImplementedException(); }
        public static async Task<string> GetUserMailAddressAsync() { throw new NotImplementedException(); }
        public static int LogOut() { throw new NotImplementedException(); }
        public static void UpdateFirestoreDeviceUniqueId(string deviceId) { throw new NotImplementedException(); }
        public static bool ClearMDOnly() { throw new NotImplementedException(); }

        // local records
        public static List<AccidentItem> GetAccidentsMDFromDisk(ProgressBar pB, Label label, UiType uiType, string status, string snifCode, bool showDeleted) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByTicketNumber(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByPalteNumber(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByInsAgent(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByInsCompany(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByCarMF(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByCustomerName(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<AccidentItem> GetAccidentsMDFromDiskByUniqueID(string value, bool showDeleted = false) { throw new NotImplementedException(); }
        public static List<Adjuster> GetAdjustersFromDisk() { throw new NotImplementedException(); }
        public static Adjuster GetAdjusterByID(string id, List<Adjuster> adjusters) { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesirotFromDisk(string status = "all") { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByCarID(string carID) { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByPlateNumber(string value, string status) { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByManufacturer(string value, string status) { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByClientName(string value, string status) { throw new NotImplementedException(); }
        public static List<MesiraItem> GetMesiraMDFromDiskByClientEmail(string value, string status) { throw new NotImplementedException(); }
        public static void SortMesirotByReturnDate(List<MesiraItem> mesirot) { throw new NotImplementedException(); }
        public static void SortMesirotByMesiraDate(List<MesiraItem> mesirot) { throw new NotImplementedException(); }
        public static List<CarItem> GetReplacementCarFromDisk(CarsSorting sorting) { throw new NotImplementedException(); }
        public static List<CarItem> FilterCarMDFromDiskByAnyField(string text, CarsSorting sorting) { throw new NotImplementedException(); }
        public static void updateAccidentLocally(string accidentId, Dictionary<string, object> updates) { throw new NotImplementedException(); }
        public static void updateAdjusterLocally(string adjusterId, Dictionary<string, dynamic> updates) { throw new NotImplementedException(); }
        public static void updateReplacementCarLocally(string carID, Dictionary<string, object> updates) { throw new NotImplementedException(); }
        public static void MarkAccidentAsDeleted(AccidentItem accident) { throw new NotImplementedException(); }
        public static void MarkMesiraAsDeleted(MesiraItem mesira) { throw new NotImplementedException(); }

        // upload queue
        public static void AddPhoto2ToUploadFile(string accidentId, string photoName) { throw new NotImplementedException(); }
        public static void MarkPhotoAsDeleted(string accidentId, string photoName) { throw new NotImplementedException(); }
        public static void IncPhotoCounter2ToUploadFile(string accidentId, int delta) { throw new NotImplementedException(); }
        public static void AddDoc2ToUploadFile(string accidentId, string docName) { throw new NotImplementedException(); }
        public static void AddMesiraDoc2ToUploadFile(string mesiraId, string docName) { throw new NotImplementedException(); }
        public static void AddReplacementCarDoc2ToUploadFile(string carID, string docName) { throw new NotImplementedException(); }
        public static void MarkDocAsDeleted(string accidentId, string docName) { throw new NotImplementedException(); }
        public static void MarkMesiraDocAsDeleted(string mesiraId, string docName) { throw new NotImplementedException(); }
        public static void MarkReplacementCarDocAsDeleted(string carID, string docName) { throw new NotImplementedException(); }
        public static void MarkReplacementCarPhotoAsDeleted(string carID, string photoName) { throw new NotImplementedException(); }

        // sync
        public static async Task<bool> TriggerSyncAsync(Label label = null, ProgressBar pB = null, bool selfCall = false) { throw new NotImplementedException(); }

        // cloud files
        public static void InitDataBucket(string projectId = "your-project-id", string bucketName = "your-project-id.appspot.com") { throw new NotImplementedException(); }
        public static List<Google.Apis.Storage.v1.Data.Object> GetListCouldFiles(string prefix, string subDir = null) { throw new NotImplementedException(); }
        public static bool DownloadFile(string objectName, string localDir, bool overwrite, bool pullFromDocs = false, bool pullFromVideos = false) { throw new NotImplementedException(); }
        public static bool DownloadVideo(string videoName, Dictionary<int, Google.Apis.Storage.v1.Data.Object> chunks, string localDir) { throw new NotImplementedException(); }

        // records kept in Firestore
        public static async Task UpdateFirestoreCopiedFilesMDAsync(string accidentId, string target, List<string> fileNames) { throw new NotImplementedException(); }
        public static async Task UpdateFirestoreMailSentMDAsync(string accidentId, string mailTo, List<string> fileNames) { throw new NotImplementedException(); }
        public static async Task<List<string>> GetSentFilesNames(string accidentId, string email) { throw new NotImplementedException(); }
        public static async Task<List<string>> GetCopiedFilesNames(string accidentId, string target) { throw new NotImplementedException(); }
        public static async Task<string> GetLastSent(string accidentId, string adjusterId) { throw new NotImplementedException(); }
        public static async Task updateAccidentSentPhotosCountAsync(string accidentId, int count, string lastSent) { throw new NotImplementedException(); }
        public static async Task updateLastSentPhotosAsync(string accidentId, string adjusterId, int count) { throw new NotImplementedException(); }
        public static async Task<Dictionary<string, string>> GetSnifimNames() { throw new NotImplementedException(); }
    }
}
