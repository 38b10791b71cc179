using System;
using System.Threading.Tasks;
using Google.Cloud.Firestore;

namespace QuaraNor
{
    /// <summary>
    /// The published version is kept in the top-level document app/version: "latestVersion"
    /// (a dotted version string) and "critical" (true when every copy should update at once).
    /// </summary>
    public static partial class DataBase
    {
        private static async Task<DocumentSnapshot> GetVersionDocAsync()
        {
            Connect();
            return await dB.Collection("app").Document("version").GetSnapshotAsync();
        }

        /// <summary>
        /// "0.0.0.0" when nothing is published, so no update is offered.
        /// </summary>
        public static async Task<string> GetLatestVersion()
        {
            try
            {
                var doc = await GetVersionDocAsync();
                if (doc.Exists && doc.TryGetValue("latestVersion", out string version))
                {
                    return version;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot read the latest version: " + ex.Message);
            }

            return "0.0.0.0";
        }

        public static async Task<bool> IsLatestUpdateCritical()
        {
            try
            {
                var doc = await GetVersionDocAsync();
                return doc.Exists && doc.TryGetValue("critical", out bool critical) && critical;
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot read the update's critical flag: " + ex.Message);
                return false;
            }
        }
    }
}
