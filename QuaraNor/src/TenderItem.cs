/*
 * Models a tender document from Firestore, holding car details, publisher, status and lists of
 * parts and images. Property names map to document fields through FirestoreProperty, while the
 * snapshot constructor reads the same field names by hand and replaces missing or null values with
 * empty strings or empty lists, so readers of an item built that way need not test for null.
 */
using Google.Cloud.Firestore;
using System.Collections.Generic;

namespace QuaraNor
{
    public class TenderItem
    {
        /// <summary>
        /// Has no FirestoreProperty; the snapshot constructor takes it from the document ID, and
        /// OffersCount is never set there, so it stays 0.
        /// </summary>
        public string ID {get;set;}
        public int OffersCount { get; set; }

        [FirestoreProperty("insCompanyID")]
        public string InsuranceCompanyID { get; set; }

        [FirestoreProperty("accidentID")]
        public string AccidentID { get; set; }

        [FirestoreProperty("plateNumber")]
        public string CarNumber { get; set; }

        [FirestoreProperty("color")]
        public string Color { get; set; }

        [FirestoreProperty("carManufacturer")]
        public string CarManufacturer { get; set; }

        [FirestoreProperty("model")]
        public string Model { get; set; }

        [FirestoreProperty("manufacturingYear")]
        public string ManufacturingYear { get; set; }

        /// <summary>
        /// Timestamp is a struct, so a missing createdAt leaves the default value rather than null.
        /// </summary>
        [FirestoreProperty("createdAt")]
        public Timestamp PublicationDate { get; set; }
        [FirestoreProperty("createdByName")]
        public string PublisherName { get; set; }

        [FirestoreProperty("status")]
        public string Status { get; set; }
        
        [FirestoreProperty("minViewOffersDate")]
        public string MinViewOffersDate { get; set; }
        
        [FirestoreProperty("isDeleted")]
        public bool IsDeleted { get; set; } 
        
        /// <summary>
        /// These two lack FirestoreProperty; parts is filled from the partsV2 field, not from a
        /// field named parts.
        /// </summary>
        public List<string> parts { get; set; }
        public List<string> images { get; set; }

        /// <summary>
        /// Leaves every string and list null, unlike the snapshot constructor.
        /// </summary>
        public TenderItem() { }

        public TenderItem(DocumentSnapshot firebaseTender)
        {
            ID = firebaseTender.Id;
            firebaseTender.TryGetValue("accidentID", out string accidentID);
            AccidentID = accidentID ?? string.Empty;
            firebaseTender.TryGetValue("plateNumber", out string carNumber);
            CarNumber = carNumber ?? string.Empty;
            firebaseTender.TryGetValue("color", out string color);
            Color = color ?? string.Empty;
            firebaseTender.TryGetValue("insCompanyID", out string insuranceCompanyID);
            InsuranceCompanyID = insuranceCompanyID ?? string.Empty;
            firebaseTender.TryGetValue("carManufacturer", out string carManufacturer);
            CarManufacturer = carManufacturer ?? string.Empty;
            firebaseTender.TryGetValue("model", out string model);
            Model = model ?? string.Empty;
            firebaseTender.TryGetValue("manufacturingYear", out string manuYear);
            ManufacturingYear = manuYear ?? string.Empty;
            firebaseTender.TryGetValue("createdAt", out Timestamp createdAt);
            PublicationDate = createdAt;
            firebaseTender.TryGetValue("createdByName", out string createdByName);
            PublisherName = createdByName ?? string.Empty;    
            firebaseTender.TryGetValue("status", out string state);
            Status = state ?? string.Empty;
            // A missing isDeleted leaves the out variable false, so the item counts as not
            // deleted.
            firebaseTender.TryGetValue("isDeleted", out bool isDeleted);
            IsDeleted = isDeleted;
            // Reads partsV2; a missing list yields an empty one, e.g. a document without partsV2
            // gives parts.Count == 0.
            firebaseTender.TryGetValue("partsV2", out List<string> listOfParts);
            parts = listOfParts ?? new List<string>();
            firebaseTender.TryGetValue("images", out List<string> listOfImages);
            images = listOfImages ?? new List<string>();
            firebaseTender.TryGetValue("minViewOffersDate", out string minViewOffersDateObj);
            MinViewOffersDate = minViewOffersDateObj ?? string.Empty;
        }

    }
}
