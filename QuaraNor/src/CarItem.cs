/*
 * Car record held entirely as strings, including the year, the kilometers and the isAvailable and
 * isOutdated flags, so any numeric or true/false use of those values needs parsing first.
 */
namespace QuaraNor
{
    public class CarItem
    {
        public string carID { get; set; }
        public string plateNumber { get; set; }
        public string carManufacturer { get; set; }
        public string color { get; set; }
        public string manufacturingYear { get; set; }
        public string lastKnownKilometers { get; set; }
        public string testUntilDate { get; set; }
        public string insuranceUntilDate { get; set; }
        public string passCode { get; set; }
        public string InsAgentName { get; set; }
        public string TowingCompany { get; set; }
        public string isAvailable { get; set; }
        public string isOutdated { get; set; }
    }
}
