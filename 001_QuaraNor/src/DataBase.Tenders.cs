using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static partial class DataBase
    {
        public static async Task<bool> AmIBlocked() { throw new NotImplementedException(); }
        public static async Task<List<string>> GetSupplierCarBrands(bool refresh = false) { throw new NotImplementedException(); }
        public static async Task RegisterTendersAndListen(Label badge, List<string> carBrands) { throw new NotImplementedException(); }
        public static async Task<int> GetTenderValidityHours() { throw new NotImplementedException(); }
        public static async Task SetTendersValidityHours(int hours) { throw new NotImplementedException(); }
        public static async Task<Dictionary<string, (string, string)>> LoadWorkingHours() { throw new NotImplementedException(); }
        public static DateTime EstimateDateTimeAfterWorkingHours(int hours, Dictionary<string, (string, string)> workingHours) { throw new NotImplementedException(); }
        public static async Task CreateTenderAsync(string accidentId, Dictionary<string, string> accidentDetails, List<Part> parts, int validityHours, string minViewOffersDate) { throw new NotImplementedException(); }
        public static async Task<string> GetTenderDocumentIdByAccidentId(string accidentId) { throw new NotImplementedException(); }
        public static async Task<Dictionary<string, object>> GetAvailableOmdanKeys(string accidentId) { throw new NotImplementedException(); }
        public static async Task<List<Part>> GetPartsByAccidentID(string accidentId, string omdanKey) { throw new NotImplementedException(); }
        public static async Task<List<string>> GetBrands() { throw new NotImplementedException(); }
        public static async Task SetBrands(List<string> brands) { throw new NotImplementedException(); }
        public static async Task<List<(string ID, Dictionary<string, string> Data)>> GetSuppliersList() { throw new NotImplementedException(); }
        public static async Task<List<string>> GetBlockedSuppliersIDs() { throw new NotImplementedException(); }
        public static async Task SetBlockedSuppliersIDs(List<string> ids) { throw new NotImplementedException(); }
    }
}
