/*
 * Holds one accident record as typed string properties plus a loose Fields map, and flattens that
 * map into the string dictionary a details form reads. GetAccidentDict pulls almost every entry
 * through Field, so absent or null values come out as text rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public class AccidentItem
    {
        /// <summary>
        /// Of these properties only Id and Status reach GetAccidentDict; the others, UniqueID
        /// included, are not read there, so changing them alone leaves that dictionary unchanged.
        /// </summary>
        public string Id { get; set; }
        public string Serial { get; set; }
        public string AccidentDate { get; set; }
        public string CheckupDate { get; set; }
        public string AppraiserName { get; set; }
        public string Snif { get; set; }
        public string CarPlateNumber { get; set; }
        public string TicketNum { get; set; }
        public string ClientEmail { get; set; }
        public string ClientName { get; set; }
        public string CarMF { get; set; }
        public string UniqueID { get; set; }
        public string InsAgent { get; set; }
        public string InsCompany { get; set; }
        public string CreatedByName { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The stored fields of the record (accidents_md), as DataBase read them.
        /// </summary>
        internal Dictionary<string, object> Fields { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// The record keyed by the TextKeys texts that AccidentsDetailsForm reads; a missing field
        /// gives "", and the notes get their line breaks back.
        /// </summary>
        public Dictionary<string, string> GetAccidentDict()
        {
            var dict = new Dictionary<string, string>();
            // Id comes from the property, not from Fields, so this entry is null when Id was never
            // set, unlike the Field-based entries.
            dict[TextKeys.ACC_ID] = Id;
            dict[TextKeys.UNIQUE_ID] = Field("uniqueID");
            dict[TextKeys.ACC_DATE_GARAGE] = Field("accidentDate");
            dict[TextKeys.CHECKUP_DATE] = Field("checkDate");
            dict[TextKeys.PURCHASE_DATE] = Field("purchaseDate");
            dict[TextKeys.CREATED_BY_NAME] = Field("createdByName");
            dict[TextKeys.CAR_NUMBER] = Field("plateNumber");
            dict[TextKeys.TICKET_NUM] = Field("ticketNum");
            dict[TextKeys.CLIENT_NAME] = Field("customerName");
            dict[TextKeys.CLIENT_EMAIL] = Field("customerMail");
            dict[TextKeys.CAR_MODEL] = Field("carManufacturer");
            dict[TextKeys.CAR_COLOR] = Field("color");
            dict[TextKeys.INS_AGENT] = Field("agentName");
            dict[TextKeys.INS_COMPANY] = Field("insuranceCompany");
            // A stored value "a_n_b" becomes "a\r\nb"; Field runs first, so Replace never sees
            // null.
            dict[TextKeys.NOTES] = Field("comments").Replace("_n_", "\r\n");
            // Status is also taken from the property, with null turned into "" to match the other
            // entries.
            dict[TextKeys.ACCIDENT_STATUS] = Status ?? "";
            dict[TextKeys.MOKED_NEZEK] = Field("mokedNezek");
            dict[TextKeys.TVIAA_NUM] = Field("tviaaNum");
            dict[TextKeys.THIRD_PARTY_CAR_NUM] = Field("thirdPartCarNum");
            dict[TextKeys.THIRD_PARTY_CUSTOMER] = Field("thirdPartyCustomer");
            dict[TextKeys.THIRD_PARTY_INSURANCE] = Field("thirdPartyInsurance");
            dict[TextKeys.PHONE_NUM] = Field("phone");
            dict[TextKeys.CHECKUP_LOCATION] = Field("checkLocation");
            dict[TextKeys.KM] = Field("kilometers");
            dict[TextKeys.CHASSIS_NUM] = Field("shelda");
            dict[TextKeys.MF_YEAR] = Field("manufacturingYear");
            dict[TextKeys.ADJUSTER_NAME] = Field("appraiser");
            dict[TextKeys.REPORT_KIND] = Field("reportType");
            dict[TextKeys.MESIRA_ID] = Field("mesiraID");
            // Each call builds a new dictionary, so callers may change it without touching Fields.
            return dict;
        }

        private string Field(string key)
        {
            // Lookups use the default case-sensitive comparer, so "CheckDate" would not match
            // "checkDate"; non-string values go through ToString, e.g. a boxed 120000 gives
            // "120000".
            return Fields.TryGetValue(key, out object value) && value != null ? value.ToString() : "";
        }
    }
}
