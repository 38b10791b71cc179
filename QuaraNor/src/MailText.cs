/*
 * Mail texts (greeting, subject parts, intros by content kind, car detail labels and signature
 * lines) held as static fields, each fetched from Translator with its own field name as the key.
 */
namespace QuaraNor
{
    public static class MailText
    {
        /// <summary>
        /// Static initializers run once, on first use of the class, so each text is read from
        /// Translator a single time and later lookups are not repeated unless a field is
        /// reassigned.
        /// </summary>
        public static string HI = Translator.GetText(nameof(HI));
        public static string FOLLOW_UP = Translator.GetText(nameof(FOLLOW_UP));
        public static string SUBJECT_PHOTOS_PART1 = Translator.GetText(nameof(SUBJECT_PHOTOS_PART1));
        public static string SUBJECT_MESIRA_PHOTOS_PART1 = Translator.GetText(nameof(SUBJECT_MESIRA_PHOTOS_PART1));
        public static string SUBJECT_MESIRA_PHOTOS_DOCS_PART1 = Translator.GetText(nameof(SUBJECT_MESIRA_PHOTOS_DOCS_PART1));
        public static string SUBJECT_MESIRA_DOCS_PART1 = Translator.GetText(nameof(SUBJECT_MESIRA_DOCS_PART1));
        public static string SUBJECT_DOCS_PART1 = Translator.GetText(nameof(SUBJECT_DOCS_PART1));
        public static string SUBJECT_PART2 = Translator.GetText(nameof(SUBJECT_PART2));
        public static string INTRO_PHOTOS = Translator.GetText(nameof(INTRO_PHOTOS));
        public static string INTRO_DOCS = Translator.GetText(nameof(INTRO_DOCS));
        public static string INTRO_MESIRA_PHOTOS = Translator.GetText(nameof(INTRO_MESIRA_PHOTOS));
        public static string INTRO_MESIRA_PHOTOS_DOCS = Translator.GetText(nameof(INTRO_MESIRA_PHOTOS_DOCS));
        public static string INTRO_MESIRA_DOCS = Translator.GetText(nameof(INTRO_MESIRA_DOCS));

        public static string FROM_DATE = Translator.GetText(nameof(FROM_DATE));
        public static string CAR_OWNER = Translator.GetText(nameof(CAR_OWNER));
        public static string CAR_PLATE_NUM = Translator.GetText(nameof(CAR_PLATE_NUM));
        public static string CAR_MODEL = Translator.GetText(nameof(CAR_MODEL));
        /// <summary>
        /// The key comes from nameof, so it is the identifier exactly as spelled; renaming a field
        /// changes the key Translator receives.
        /// </summary>
        public static string SIGNUTRE_LINE1 = Translator.GetText(nameof(SIGNUTRE_LINE1));
        public static string SIGNUTRE_LINE2 = Translator.GetText(nameof(SIGNUTRE_LINE2));
    }
}
