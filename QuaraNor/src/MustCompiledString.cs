/*
 * Fixed labels for two pairs of states, processed versus in progress and returned versus not
 * returned, each in Hebrew, Arabic and English. Because they are const, they can serve as switch
 * labels or attribute arguments, which Translator.GetText results cannot.
 */
namespace QuaraNor
{
    public static class MustCompiledString
    {
        public const string SEARCH_CLOSED_HE = "טופל";
        public const string SEARCH_CLOSED_AR = "تم المعالجة";
        public const string SEARCH_CLOSED_EN = "Processed";

        public const string SEARCH_OPEN_HE = "בטיפול";
        public const string SEARCH_OPEN_AR = "قيد المعالجة";
        public const string SEARCH_OPEN_EN = "In progress";

        public const string NOT_RETURNED_HE = "לא הוחזר";
        public const string NOT_RETURNED_AR = "لم يرجع";
        public const string NOT_RETURNED_EN = "Not Returned";

        public const string RETURNED_HE = "הוחזר";
        public const string RETURNED_AR = "أرجع";
        public const string RETURNED_EN = "Returned";
    }
}
