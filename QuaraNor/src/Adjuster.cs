/*
 * Plain appraiser record whose string fields AddAdjusterForm fills and copies into the saved
 * entry.
 */
namespace QuaraNor
{
    public class Adjuster
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string EMail { get; set; }
        public string PhoneNumber { get; set; }
        public string CreatedAt { get; set; }
    }
}
