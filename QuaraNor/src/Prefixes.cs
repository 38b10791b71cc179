/*
 * String prefixes, each a category name ending in an underscore, kept as mutable static fields.
 */
namespace QuaraNor
{
    public static class Prefixes
    {
        public static string CAR_MODEL = "CarModel_";
        public static string CLIENT_NAME = "ClientName_";
        public static string INS_AGENT = "InsAgent_";
        public static string INS_COMPANY = "InsCompany_";
        public static string REPORT_KIND = "ReportKind_";
        /// <summary>
        /// The value here adds a Name suffix before the underscore that the field name lacks.
        /// </summary>
        public static string Appraiser = "AppraiserName_";
        public static string Status = "Status_";
    }
}
