/*
 * Holds one record as plain strings, built either empty or from a string key plus a dictionary of
 * loosely typed values. The dictionary constructor reads fixed camelCase keys, turns each found
 * value into text, and fills absent ones with "" or, for the four flags, "False". Equality
 * compares only the id, plate number and the two date strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaraNor
{
    public class MesiraItem
    {
        /// <summary>
        /// Neither constructor assigns Serial, so it stays null until a caller sets it.
        /// </summary>
        public string Serial;
        public string id { get; set; }
        public string carID { get; set; }
        public string AccidentID { get; set; }
        public string PlateNumber { get; set; }
        public string CarManufacturer { get; set; }
        public string ClientName { get; set; }
        public string ClientEmail { get; set; }
        public string MesiraDate { get; set; }
        public string ReturnDate { get; set; }
        public string KmBefore { get; set; }
        public string KmAfter { get; set; }
        public string createdDate;
        public string CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public string lastUpdatedAt;
        public string LastUpdatedBy { get; set; }
        public string IsDeleted;
        public string HeskemMesiraExists { get; set; }
        public string IsReturned { get; set; }
        public string IsCancelled { get; set; }

        /// <summary>
        /// All members stay null here, unlike the dictionary constructor, which never leaves a
        /// property null.
        /// </summary>
        public MesiraItem()
        {

        }
        /// <summary>
        /// The comparison is ordinal string equality on four members only, so two items that differ
        /// just in client or kilometre fields count as equal. A null obj or a non-MesiraItem
        /// argument makes the cast or member access throw instead of returning false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return id == ((MesiraItem)obj).id &&
                PlateNumber == ((MesiraItem)obj).PlateNumber &&
                MesiraDate == ((MesiraItem)obj).MesiraDate &&
                ReturnDate == ((MesiraItem)obj).ReturnDate ;
        }
        /// <summary>
        /// The key becomes id. Some dictionary keys differ from the member they fill, for example
        /// customerMail fills ClientEmail, kilometersBefore fills KmBefore and createdAt fills
        /// createdDate. A null dictionary throws on the first lookup.
        /// </summary>
        public MesiraItem(string key, Dictionary<string, object> mseraDict)
        {

            // TryGetValue leaves the out variable null when the key is absent, so a missing key
            // and a stored null are handled alike below.
            mseraDict.TryGetValue("carID", out object carID);
            mseraDict.TryGetValue("accidentID", out object accidentID);
            mseraDict.TryGetValue("plateNumber", out object plateNumber);
            mseraDict.TryGetValue("carManufacturer", out object carManufacturer);
            mseraDict.TryGetValue("customerName", out object customerName);
            mseraDict.TryGetValue("customerMail", out object customerMail);
            mseraDict.TryGetValue("mesiraDate", out object mesiraDate);
            mseraDict.TryGetValue("createdBy", out object createdBy);
            mseraDict.TryGetValue("createdByName", out object createdByName);
            mseraDict.TryGetValue("returnDate", out object returnDate);
            mseraDict.TryGetValue("kilometersBefore", out object kmBefore);
            mseraDict.TryGetValue("kilometersAfter", out object kmAfter);
            mseraDict.TryGetValue("createdAt", out object createdAt);
            mseraDict.TryGetValue("lastUpdatedAt", out object lastUpdatedAt);
            mseraDict.TryGetValue("lastUpdatedBy", out object lastUpdatedBy);
            mseraDict.TryGetValue("isDeleted", out object isDeleted);
            mseraDict.TryGetValue("heskemMesiraExists", out object heskemMesiraExists);
            mseraDict.TryGetValue("isReturned", out object isReturned);
            mseraDict.TryGetValue("isCancelled", out object isCancelled);




            this.id = key;

            // Each value is kept through ToString, so a stored number 12000 becomes "12000", and
            // dates or decimals take the current culture's text form.
            this.carID = carID == null ? "" : carID.ToString();
            this.AccidentID = accidentID == null ? "" : accidentID.ToString();
            this.PlateNumber = plateNumber == null ? "" : plateNumber.ToString();
            this.CarManufacturer = carManufacturer == null ? "" : carManufacturer.ToString();
            this.ClientName = customerName == null ? "" : customerName.ToString();
            this.ClientEmail = customerMail == null ? "" : customerMail.ToString();
            this.MesiraDate = mesiraDate == null ? "" : mesiraDate.ToString();
            this.ReturnDate = returnDate == null ? "" : returnDate.ToString();
            this.KmBefore = kmBefore == null ? "" : kmBefore.ToString();
            this.KmAfter = kmAfter == null ? "" : kmAfter.ToString();
            this.createdDate = createdAt == null ? "": createdAt.ToString();
            this.CreatedBy = createdBy == null ? "" : createdBy.ToString();
            this.CreatedByName = createdByName == null ? "" : createdByName.ToString();
            this.lastUpdatedAt = lastUpdatedAt == null ? "" : lastUpdatedAt.ToString();
            this.LastUpdatedBy = lastUpdatedBy == null ? "" : lastUpdatedBy.ToString();
            // Flags default to "False", which matches bool.ToString output, so a stored true reads
            // "True" and a missing flag reads like a stored false.
            this.IsDeleted = isDeleted == null ? "False" : isDeleted.ToString();
            this.HeskemMesiraExists = heskemMesiraExists == null ? "False" : heskemMesiraExists.ToString();
            this.IsReturned = isReturned == null ? "False" : isReturned.ToString();
            this.IsCancelled = isCancelled == null ? "False" : isCancelled.ToString();
        }

    

    }
}
