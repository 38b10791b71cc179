/*
 * Reads and writes the Firestore documents behind part tenders: the tenders and their offers,
 * per-user settings (brands, blocked suppliers, validity hours, working hours) and the part lists
 * of an accident's appraisals. Each call goes through TendersDb, which calls Connect and returns
 * the shared dB, and user-scoped calls use the static userId through MyUserDoc, so the connection
 * and userId of the partial class must be ready before any of these run. IsTenderActive and
 * MatchesBrands decide which tenders count, and both the badge listener and GetTendersAsync apply
 * them to the same kind of snapshots. A supplier's brands are cached in static fields keyed by
 * userId and kept current by SetBrands. EstimateDateTimeAfterWorkingHours turns a count of working
 * hours into a wall-clock time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Cloud.Firestore;

namespace QuaraNor
{
    /// <summary>
    /// Tenders for car parts. Paths (top-level where a user of another account must read them):
    /// tenders/{tenderId} (the fields TenderItem reads, plus validityHours),
    /// tenders/{tenderId}/offers/{supplierId} (supplierID, supplierName, prices in partsV2 order, total, createdAt),
    /// users/{uid}: carBrands (supplier), blockedSuppliers, tenderValidityHours, workingHours (insurance),
    /// users/{uid}/Accidents/{accidentId}: omdan, a map of appraisal key -> list of {name, type} parts.
    /// </summary>
    public static partial class DataBase
    {
        public const string TENDER_STATUS_OPEN = "open";
        /// <summary>
        /// Returned by GetTenderValidityHours when the user document has no tenderValidityHours
        /// field.
        /// </summary>
        private const int DEFAULT_TENDER_VALIDITY_HOURS = 48;

        /// <summary>
        /// Brand cache filled by GetSupplierCarBrands and SetBrands.
        /// </summary>
        private static List<string> supplierCarBrands;
        /// <summary>
        /// The userId that supplierCarBrands was loaded for, so signing in as another user reloads
        /// the list instead of reusing it.
        /// </summary>
        private static string supplierCarBrandsUserId;
        /// <summary>
        /// The one listener kept alive; each RegisterTendersAndListen call stops the previous one
        /// and stores its own.
        /// </summary>
        private static FirestoreChangeListener tendersListener;

        private static FirestoreDb TendersDb()
        {
            Connect();
            return dB;
        }

        private static DocumentReference MyUserDoc()
        {
            return TendersDb().Collection("users").Document(userId);
        }

        /// <summary>
        /// The global black list is the union of the insurance companies' blocked lists.
        /// </summary>
        public static async Task<bool> AmIBlocked()
        {
            // Blocked lists live on each insurance user, so every user document is read; the first
            // list that holds userId answers true, and users with a missing or null list are
            // skipped.
            QuerySnapshot users = await TendersDb().Collection("users").GetSnapshotAsync();
            foreach (DocumentSnapshot user in users.Documents)
            {
                if (user.TryGetValue("blockedSuppliers", out List<string> blocked) && blocked != null && blocked.Contains(userId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The signed-in supplier's brands, read once per user unless refresh is asked.
        /// </summary>
        public static async Task<List<string>> GetSupplierCarBrands(bool refresh = false)
        {
            Connect();
            // Reloads when nothing is cached, a refresh is asked for, or the cached list belongs
            // to another user.
            if (supplierCarBrands == null || refresh || supplierCarBrandsUserId != userId)
            {
                supplierCarBrandsUserId = userId;
                supplierCarBrands = await GetBrands();
            }
            return supplierCarBrands;
        }

        /// <summary>
        /// Keeps one listener on the tenders collection and sets the badge to the number of active
        /// tenders: an insurance company's own (carBrands null), or those of a supplier's brands.
        /// </summary>
        public static Task RegisterTendersAndListen(Label badge, List<string> carBrands)
        {
            Query query = TendersDb().Collection("tenders");
            // An insurance company gets a server-side filter on its own tenders; a supplier
            // listens to the whole collection and is filtered by brand in the callback.
            if (carBrands == null)
            {
                query = query.WhereEqualTo("insCompanyID", userId);
            }
            // The listener of an earlier main window stops; its badge may be gone already.
            tendersListener?.StopAsync();
            tendersListener = query.Listen(snapshot =>
            {
                // The count is taken over the whole snapshot each time, not as a delta; e.g. 5
                // tenders of which 3 are open, unexpired and of a matching brand set the badge to
                // "3".
                string count = snapshot.Documents.Count(doc => IsTenderActive(doc) && MatchesBrands(doc, carBrands)).ToString();
                if (badge.IsDisposed)
                {
                    return;
                }
                // Invoke needs a window handle, so before the label has one its text is set
                // directly.
                if (badge.IsHandleCreated)
                {
                    badge.Invoke(new Action(() => badge.Text = count));
                }
                else
                {
                    badge.Text = count;
                }
            });
            // Nothing is awaited; the completed task only lets callers await this like the other
            // methods.
            return Task.CompletedTask;
        }

        /// <summary>
        /// A tender is active while its status is open, it is not deleted and its validity hours
        /// since createdAt have not passed.
        /// </summary>
        public static bool IsTenderActive(DocumentSnapshot tender)
        {
            // A missing field leaves status null and isDeleted false, so a tender without status
            // is inactive and one without isDeleted counts as not deleted.
            tender.TryGetValue("status", out string status);
            tender.TryGetValue("isDeleted", out bool isDeleted);
            if (status != TENDER_STATUS_OPEN || isDeleted)
            {
                return false;
            }
            // Expiry applies only when both createdAt and validityHours exist; otherwise an open
            // tender stays active. E.g. createdAt 10:00 UTC with 48 hours stays active until 10:00
            // UTC two days later.
            if (tender.TryGetValue("createdAt", out Timestamp createdAt) && tender.TryGetValue("validityHours", out long validityHours))
            {
                return createdAt.ToDateTime().AddHours(validityHours) > DateTime.UtcNow;
            }
            return true;
        }

        /// <summary>
        /// No brand list (insurance) matches every tender; otherwise the tender's car manufacturer
        /// must be one of the brands, in any casing.
        /// </summary>
        public static bool MatchesBrands(DocumentSnapshot tender, List<string> carBrands)
        {
            if (carBrands == null)
            {
                return true;
            }
            tender.TryGetValue("carManufacturer", out string carManufacturer);
            // Both sides are trimmed and compared ignoring case, so " bmw" matches "BMW"; a tender
            // without carManufacturer matches no supplier.
            return carManufacturer != null && carBrands.Any(brand => string.Equals(brand.Trim(), carManufacturer.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The tenders of this user for TendesForm, active or previous (closed, not deleted), each
        /// with its offers count. A supplier sees those of its brands, none when blocked.
        /// </summary>
        public static async Task<List<TenderItem>> GetTendersAsync(bool active, UserType userType)
        {
            Query query = TendersDb().Collection("tenders");
            List<string> brands = null;
            if (userType == UserType.supplier)
            {
                // A blocked supplier gets an empty list before any tender is read.
                if (await AmIBlocked())
                {
                    return new List<TenderItem>();
                }
                // refresh forces a fresh read so brand changes are picked up every time the list
                // loads.
                brands = await GetSupplierCarBrands(refresh: true);
            }
            else
            {
                query = query.WhereEqualTo("insCompanyID", userId);
            }
            QuerySnapshot snapshot = await query.GetSnapshotAsync();
            List<TenderItem> tenders = new List<TenderItem>();
            foreach (DocumentSnapshot doc in snapshot.Documents)
            {
                doc.TryGetValue("isDeleted", out bool isDeleted);
                // Deleted tenders are dropped in both modes; with active false every tender
                // IsTenderActive rejects is listed, which includes open tenders whose validity has
                // run out.
                if (isDeleted || IsTenderActive(doc) != active || !MatchesBrands(doc, brands))
                {
                    continue;
                }
                TenderItem tender = new TenderItem(doc);
                // One extra read per listed tender, only to count its offers.
                tender.OffersCount = (await doc.Reference.Collection("offers").GetSnapshotAsync()).Count;
                tenders.Add(tender);
            }
            // Newest first by the TenderItem's PublicationDate.
            return tenders.OrderByDescending(t => t.PublicationDate.ToDateTime()).ToList();
        }

        public static async Task<bool> IsTenderActiveAsync(string tenderId)
        {
            DocumentSnapshot tender = await TendersDb().Collection("tenders").Document(tenderId).GetSnapshotAsync();
            // A tender id with no document counts as inactive.
            return tender.Exists && IsTenderActive(tender);
        }

        /// <summary>
        /// The offers of a tender: supplier id, supplier name, prices in the order of the tender's
        /// parts, and the total.
        /// </summary>
        public static async Task<List<(string SupplierID, string SupplierName, List<double> Prices, double Total)>> GetOffersAsync(string tenderId)
        {
            QuerySnapshot offers = await TendersDb().Collection("tenders").Document(tenderId).Collection("offers").GetSnapshotAsync();
            var result = new List<(string, string, List<double>, double)>();
            foreach (DocumentSnapshot offer in offers.Documents)
            {
                offer.TryGetValue("supplierName", out string supplierName);
                offer.TryGetValue("prices", out List<double> prices);
                offer.TryGetValue("total", out double total);
                // The document id is used as the supplier id because SubmitOfferAsync keys each
                // offer by userId; missing fields become an empty name, an empty price list and a
                // total of 0.
                result.Add((offer.Id, supplierName ?? string.Empty, prices ?? new List<double>(), total));
            }
            return result;
        }

        /// <summary>
        /// Writes (or replaces) this supplier's offer on a tender.
        /// </summary>
        public static async Task SubmitOfferAsync(string tenderId, List<double> prices)
        {
            DocumentSnapshot me = await MyUserDoc().GetSnapshotAsync();
            me.TryGetValue("name", out string myName);
            // Keyed by userId, so submitting again replaces this supplier's earlier offer rather
            // than adding a second one; total is the sum of prices and createdAt is set by the
            // server.
            await TendersDb().Collection("tenders").Document(tenderId).Collection("offers").Document(userId).SetAsync(new Dictionary<string, object>
            {
                { "supplierID", userId },
                { "supplierName", myName ?? string.Empty },
                { "prices", prices },
                { "total", prices.Sum() },
                { "createdAt", FieldValue.ServerTimestamp }
            });
        }

        public static async Task<int> GetTenderValidityHours()
        {
            DocumentSnapshot me = await MyUserDoc().GetSnapshotAsync();
            if (me.TryGetValue("tenderValidityHours", out long hours))
            {
                // Firestore integers come back as long and are narrowed to int here.
                return (int)hours;
            }
            return DEFAULT_TENDER_VALIDITY_HOURS;
        }

        public static async Task SetTendersValidityHours(int hours)
        {
            // MergeAll keeps the other fields of the user document.
            await MyUserDoc().SetAsync(new Dictionary<string, object> { { "tenderValidityHours", hours } }, SetOptions.MergeAll);
        }

        /// <summary>
        /// Day name (DayOfWeek, e.g. "Sunday") -> (start, end) as "HH:mm", for the working days only.
        /// </summary>
        public static async Task<Dictionary<string, (string, string)>> LoadWorkingHours()
        {
            Dictionary<string, (string, string)> workingHours = new Dictionary<string, (string, string)>();
            DocumentSnapshot me = await MyUserDoc().GetSnapshotAsync();
            // Expects a map of day name to a map with start and end; a day that lacks one of them
            // gets null in that slot.
            if (me.TryGetValue("workingHours", out Dictionary<string, Dictionary<string, string>> days) && days != null)
            {
                foreach (var day in days)
                {
                    day.Value.TryGetValue("start", out string start);
                    day.Value.TryGetValue("end", out string end);
                    workingHours[day.Key] = (start, end);
                }
            }
            return workingHours;
        }

        /// <summary>
        /// Replaces the working hours that LoadWorkingHours reads.
        /// </summary>
        public static async Task SaveWorkingHours(Dictionary<string, (string, string)> workingHours)
        {
            Dictionary<string, object> days = workingHours.ToDictionary(
                day => day.Key,
                day => (object)new Dictionary<string, object> { { "start", day.Value.Item1 }, { "end", day.Value.Item2 } });
            // MergeAll keeps the user document's other fields such as carBrands and
            // blockedSuppliers.
            await MyUserDoc().SetAsync(new Dictionary<string, object> { { "workingHours", days } }, SetOptions.MergeAll);
        }

        public static DateTime EstimateDateTimeAfterWorkingHours(int hours, Dictionary<string, (string, string)> workingHours)
        {
            // Counts from local time now.
            return EstimateDateTimeAfterWorkingHours(hours, workingHours, DateTime.Now);
        }

        /// <summary>
        /// Counts the given open hours forward from 'from' through the weekly working hours. With no
        /// open hours in the week the hours are counted as plain hours.
        /// </summary>
        public static DateTime EstimateDateTimeAfterWorkingHours(int hours, Dictionary<string, (string, string)> workingHours, DateTime from)
        {
            var week = new Dictionary<DayOfWeek, (TimeSpan Start, TimeSpan End)>();
            foreach (var day in workingHours ?? new Dictionary<string, (string, string)>())
            {
                // Day names parse case-insensitively and times in invariant form such as "08:00";
                // a day whose values don't parse or whose end is not after its start is left out
                // and treated as closed.
                if (Enum.TryParse(day.Key, true, out DayOfWeek dayOfWeek)
                    && TimeSpan.TryParse(day.Value.Item1, CultureInfo.InvariantCulture, out TimeSpan start)
                    && TimeSpan.TryParse(day.Value.Item2, CultureInfo.InvariantCulture, out TimeSpan end)
                    && end > start)
                {
                    week[dayOfWeek] = (start, end);
                }
            }
            if (week.Count == 0)
            {
                // With no usable day the loop below could never finish, so plain hours are added
                // instead.
                return from.AddHours(hours);
            }

            TimeSpan remaining = TimeSpan.FromHours(hours);
            DateTime current = from;
            while (true)
            {
                // Each open day first moves current up to the opening time, then spends the time
                // until closing. E.g. from Thursday 15:00 with Sunday to Thursday 08:00-17:00 and
                // 5 hours: Thursday gives 2, leaving 3; Friday and Saturday are not listed; Sunday
                // 08:00 plus 3 returns Sunday 11:00.
                if (week.TryGetValue(current.DayOfWeek, out var open))
                {
                    DateTime opens = current.Date + open.Start;
                    DateTime closes = current.Date + open.End;
                    if (current < opens)
                    {
                        current = opens;
                    }
                    if (current < closes)
                    {
                        if (closes - current >= remaining)
                        {
                            return current + remaining;
                        }
                        remaining -= closes - current;
                    }
                }
                // Moving to midnight means the next open day starts counting at its opening time.
                current = current.Date.AddDays(1);
            }
        }

        /// <summary>
        /// Publishes a tender for the accident's parts and returns once it is stored.
        /// </summary>
        public static async Task CreateTenderAsync(string accidentId, Dictionary<string, string> accidentDetails, List<Part> parts, int validityHours, string minViewOffersDate)
        {
            CollectionReference tenders = TendersDb().Collection("tenders");
            // A null details map or a missing or null value becomes an empty string.
            string Detail(string key) => accidentDetails != null && accidentDetails.TryGetValue(key, out string value) ? value ?? string.Empty : string.Empty;
            // carManufacturer is the field MatchesBrands compares with supplier brands, and status
            // open, isDeleted false and validityHours with the server createdAt are what
            // IsTenderActive checks.
            Dictionary<string, object> tender = new Dictionary<string, object>
            {
                { "insCompanyID", userId },
                { "accidentID", accidentId },
                { "plateNumber", Detail(TextKeys.CAR_NUMBER) },
                { "color", Detail(TextKeys.CAR_COLOR) },
                { "carManufacturer", Detail(TextKeys.CAR_MODEL) },
                { "model", Detail(TextKeys.CAR_MODEL) },
                { "manufacturingYear", Detail(TextKeys.MF_YEAR) },
                { "createdAt", FieldValue.ServerTimestamp },
                { "createdByName", Detail(TextKeys.CREATED_BY_NAME) },
                { "status", TENDER_STATUS_OPEN },
                { "minViewOffersDate", minViewOffersDate },
                { "validityHours", validityHours },
                { "isDeleted", false },
                { "partsV2", (parts ?? new List<Part>()).Select(part => part.Name).ToArray() },
                { "images", new string[0] }
            };
            // AddAsync gives the tender a generated id; its link to the accident is only the
            // accidentID field that GetTenderDocumentIdByAccidentId queries.
            await tenders.AddAsync(tender);
        }

        public static async Task<string> GetTenderDocumentIdByAccidentId(string accidentId)
        {
            QuerySnapshot tenders = await TendersDb().Collection("tenders").WhereEqualTo("insCompanyID", userId).WhereEqualTo("accidentID", accidentId).GetSnapshotAsync();
            // The first of this user's tenders for the accident that is not deleted, or null when
            // there is none.
            DocumentSnapshot tender = tenders.Documents.FirstOrDefault(doc => !(doc.TryGetValue("isDeleted", out bool isDeleted) && isDeleted));
            return tender?.Id;
        }

        private static DocumentReference AccidentDoc(string accidentId)
        {
            // Accidents sit under the signed-in user's document, so only that user's accidents are
            // reached.
            return MyUserDoc().Collection("Accidents").Document(accidentId);
        }

        /// <summary>
        /// The appraisals ("omdan" map of the accident document) that hold parts.
        /// </summary>
        public static async Task<Dictionary<string, object>> GetAvailableOmdanKeys(string accidentId)
        {
            DocumentSnapshot accident = await AccidentDoc(accidentId).GetSnapshotAsync();
            if (!accident.TryGetValue("omdan", out Dictionary<string, object> omdan) || omdan == null)
            {
                return new Dictionary<string, object>();
            }
            // Keeps only appraisals whose value is a non-empty list; empty lists and values of
            // other types are dropped.
            return omdan.Where(entry => entry.Value is List<object> partsList && partsList.Count > 0).ToDictionary(entry => entry.Key, entry => entry.Value);
        }

        public static async Task<List<Part>> GetPartsByAccidentID(string accidentId, string omdanKey)
        {
            List<Part> parts = new List<Part>();
            DocumentSnapshot accident = await AccidentDoc(accidentId).GetSnapshotAsync();
            // A null omdanKey, a missing omdan map or an unknown key all give an empty list.
            if (omdanKey != null && accident.TryGetValue("omdan", out Dictionary<string, List<Dictionary<string, string>>> omdan)
                && omdan != null && omdan.TryGetValue(omdanKey, out var omdanParts))
            {
                foreach (var part in omdanParts)
                {
                    part.TryGetValue("name", out string name);
                    part.TryGetValue("type", out string type);
                    parts.Add(new Part { Name = name, Type = type });
                }
            }
            return parts;
        }

        public static async Task<List<string>> GetBrands()
        {
            DocumentSnapshot me = await MyUserDoc().GetSnapshotAsync();
            me.TryGetValue("carBrands", out List<string> brands);
            return brands ?? new List<string>();
        }

        public static async Task SetBrands(List<string> brands)
        {
            await MyUserDoc().SetAsync(new Dictionary<string, object> { { "carBrands", brands } }, SetOptions.MergeAll);
            // Updates the cache so GetSupplierCarBrands returns the new list without a read unless
            // a refresh is asked for.
            supplierCarBrandsUserId = userId;
            supplierCarBrands = brands;
        }

        /// <summary>
        /// The users whose type (User.Type) is supplier (a UserType by number or name), with their name
        /// as "Name".
        /// </summary>
        public static async Task<List<(string ID, Dictionary<string, string> Data)>> GetSuppliersList()
        {
            QuerySnapshot users = await TendersDb().Collection("users").GetSnapshotAsync();
            var result = new List<(string ID, Dictionary<string, string> Data)>();
            foreach (DocumentSnapshot supplier in users.Documents)
            {
                // Users with no type are skipped; Enum.TryParse accepts the type stored either as
                // its number or as its exact name.
                if (!supplier.TryGetValue("type", out object type) || type == null
                    || !Enum.TryParse(type.ToString(), out UserType userType) || userType != UserType.supplier)
                {
                    continue;
                }
                Dictionary<string, string> data = new Dictionary<string, string>();
                // A supplier without a name gets an empty Data map but is still listed.
                if (supplier.TryGetValue("name", out string name) && name != null)
                {
                    data["Name"] = name;
                }
                result.Add((supplier.Id, data));
            }
            return result;
        }

        public static async Task<List<string>> GetBlockedSuppliersIDs()
        {
            DocumentSnapshot me = await MyUserDoc().GetSnapshotAsync();
            me.TryGetValue("blockedSuppliers", out List<string> blocked);
            return blocked ?? new List<string>();
        }

        public static async Task SetBlockedSuppliersIDs(List<string> ids)
        {
            // Replaces this user's list, one of the lists AmIBlocked reads across all users.
            await MyUserDoc().SetAsync(new Dictionary<string, object> { { "blockedSuppliers", ids } }, SetOptions.MergeAll);
        }
    }
}
