/*
 * Holds shared string constants in three static classes: labels for the two UI sides, error type
 * texts and base file names. None of the classes has methods, so callers read the fields directly.
 */
namespace QuaraNor
{
    public static class UiPart
    {
        public static string LEFT = "left";
        public static string RIGHT = "right";
    }

    public static class ErrorTypes
    {
        public static string NO_ERROR = "no error";
        public static string CONNECTION_ISSUE = "connection issue";
        public static string OBJECT_NOT_FOUND = "object not found";
        public static string MD_OBJECT_NOT_FOUND = "md object not found";
        public static string LOCAL_FILE_NOT_FOUND = "local file not found";
        public static string FIREBASE_ERROR = "firebase error";
    }


    public static class FilesNames
    {
        public static string TO_UPLOAD = "to_upload";
        public static string TO_UPLOAD_WIP = "to_upload_wip";

        /// <summary>
        /// The four values below end in "_md", though field names such as ADJUSTERS leave it out.
        /// The value, not the field name, is the string a caller gets.
        /// </summary>
        public static string ACCIDENTS_MD = "accidents_md";
        public static string ADJUSTERS = "adjusters_md";
        public static string MESIROT = "mesirot_md";
        public static string CARS = "cars_md";
    }
}
