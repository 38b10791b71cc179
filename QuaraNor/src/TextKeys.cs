/*
 * Supplies translated display text: a static class whose fields each receive text from
 * Translator.GetText during class initialization, and one method that turns a stored status into
 * text for the active language. The field initializers run in the order they are declared, so all
 * lookups happen together, from top to bottom, the first time the class is initialized. Callers
 * then read the fields as plain strings with no further lookups. GetStatusString does not use the
 * fields; it picks literal text by testing Translator.langKey on each call. Translator has to be
 * able to answer GetText before the class is initialized, which happens by the first field read at
 * the latest.
 */
namespace QuaraNor
{
    /// <summary>
    /// Each field holds text that is already translated, not a key. Its initializer calls
    /// Translator.GetText once, when the runtime initializes the class, which happens no later than
    /// the first access to any field. A language change made after that point is not reflected
    /// here: the fields keep the text of whatever language was active then. If any GetText call
    /// throws during that initialization, the whole class fails with a TypeInitializationException,
    /// and every later access throws again.
    /// </summary>
    public static class TextKeys
    {
        /// <summary>
        /// Each key string repeats its field's name. Renaming a field does not change the key it
        /// looks up.
        /// </summary>
        public static string SELECT_ALL = Translator.GetText("SELECT_ALL");
        /// <summary>
        /// These fields are public and not readonly, so any code can assign a new string to one.
        /// The assigned text then replaces the translated value for every later reader, and no
        /// later step in this class restores it.
        /// </summary>
        public static string UNSELECT_ALL = Translator.GetText("UNSELECT_ALL");

        /// <summary>
        /// Static initializers run in declaration order, so GetText is called for SELECT_ALL first
        /// and for ENABLE_TIME last. If a lookup throws, the fields declared after it are never
        /// reached.
        /// </summary>
        public static string CARS = Translator.GetText("CARS");
        public static string CONTACTS = Translator.GetText("CONTACTS");



        /// <summary>
        /// Each field makes its own GetText call with its own key, and no field reuses another's
        /// text. Similar labels, such as SEARCH here and SEARCH_ALL further down, can therefore
        /// carry different translations.
        /// </summary>
        public static string SEARCH = Translator.GetText("SEARCH");
        public static string SEARCH_ACC = Translator.GetText("SEARCH_ACC");
        public static string SEARCH_MSERA = Translator.GetText("SEARCH_MSERA");
        public static string SEARCH_TVIA = Translator.GetText("SEARCH_TVIA");
        public static string SEARCH_CAPTURE = Translator.GetText("SEARCH_CAPTURE");

        public static string NEW_ACC = Translator.GetText("NEW_ACC");
        public static string NEW_TVIA = Translator.GetText("NEW_TVIA");
        public static string NEW_CAPTURE = Translator.GetText("NEW_CAPTURE");

        public static string ALL_ACC = Translator.GetText("ALL_ACC");
        public static string ALL_CAPTURES = Translator.GetText("ALL_CAPTURES");
        public static string ALL_TIPOLIM = Translator.GetText("ALL_TIPOLIM");
        public static string ALL_MSEROT = Translator.GetText("ALL_MSEROT");

        public static string MOVE_ACC = Translator.GetText("MOVE_ACC");
        public static string MOVE_TVEA = Translator.GetText("MOVE_TVEA");
        public static string MOVE_TEK = Translator.GetText("MOVE_TEK");


        public static string EDIT = Translator.GetText("EDIT");


        /// <summary>
        /// These count fields hold only the translated label. This class formats nothing, so any
        /// number shown beside them comes from the code that reads them.
        /// </summary>
        public static string ACC_COUNT = Translator.GetText("ACC_COUNT");

        public static string TVEOT_COUNT = Translator.GetText("TVEOT_COUNT");

        public static string TEKEM_COUNT = Translator.GetText("TEKEM_COUNT");

        public static string MSEROT_COUNT = Translator.GetText("MSEROT_COUNT");




        public static string PREFERENCES = Translator.GetText("PREFERENCES");




        public static string ACTIVE_OFFERS = Translator.GetText("ACTIVE_OFFERS");
        public static string PREVIOUS_OFFERS = Translator.GetText("PREVIOUS_OFFERS");
        public static string ACTIVE_TENDERS = Translator.GetText("ACTIVE_TENDERS");
        public static string PREVIOUS_TENDERS = Translator.GetText("PREVIOUS_TENDERS");
        public static string PARTS = Translator.GetText("PARTS");






        public static string DISTRIBUTE = Translator.GetText("DISTRIBUTE");




        /// <summary>
        /// NUM, YEAR, COLOR and MODEL are keys distinct from CAR_NUMBER, CAR_COLOR and CAR_MODEL
        /// further down. Changing the translation of one leaves the matching field unchanged.
        /// </summary>
        public static string NUM = Translator.GetText("NUM");
        public static string YEAR = Translator.GetText("YEAR");
        public static string COLOR = Translator.GetText("COLOR");
        public static string MODEL = Translator.GetText("MODEL");
        public static string ACC_ID = Translator.GetText("ACC_ID");
        public static string CAR_NUMBER = Translator.GetText("CAR_NUMBER");
        public static string MESIRA_ID = Translator.GetText("MESIRA_ID");
        public static string ACC_DATE_GARAGE = Translator.GetText("ACC_DATE_GARAGE");
        public static string ACC_DATE_ADJ = Translator.GetText("ACC_DATE_ADJ");
        public static string CLIENT_NAME = Translator.GetText("CLIENT_NAME");
        public static string CLIENT_EMAIL = Translator.GetText("CLIENT_EMAIL");
        /// <summary>
        /// EMAIL, CLIENT_EMAIL and MAIL_ADDRESS are three independent keys, each read from the
        /// translation source on its own.
        /// </summary>
        public static string EMAIL = Translator.GetText("EMAIL");
        public static string CAR_MODEL = Translator.GetText("CAR_MODEL");
        public static string CAR_BRANDS = Translator.GetText("CAR_BRANDS");
        public static string CAR_COLOR = Translator.GetText("CAR_COLOR");
        public static string SNIF_NAME = Translator.GetText("SNIF_NAME");
        public static string SNIF_CODE = Translator.GetText("SNIF_CODE");
        public static string UNIQUE_ID = Translator.GetText("UNIQUE_ID");
        public static string INS_AGENT = Translator.GetText("INS_AGENT");
        public static string INS_AGENTS = Translator.GetText("INS_AGENTS");
        public static string CREATED_BY_NAME = Translator.GetText("CREATED_BY_NAME");
        public static string MOKED_NEZEK = Translator.GetText("MOKED_NEZEK");

        public static string TVIAA_NUM = Translator.GetText("TVIAA_NUM");
        public static string THIRD_PARTY_INSURANCE = Translator.GetText("THIRD_PARTY_INSURANCE");
        public static string THIRD_PARTY_CUSTOMER = Translator.GetText("THIRD_PARTY_CUSTOMER");
        public static string THIRD_PARTY_CAR_NUM = Translator.GetText("THIRD_PARTY_CAR_NUM");

        public static string INS_COMPANY = Translator.GetText("INS_COMPANY");
        public static string INS_COMPANIES = Translator.GetText("INS_COMPANIES");
        public static string REPORT_KIND = Translator.GetText("REPORT_KIND");
        public static string REPORT_KINDS = Translator.GetText("REPORT_KINDS");
        /// <summary>
        /// REPORT_KIND_PRIVATE and REPORT_KIND_COMPANY look up keys separate from PRIVATE and
        /// COMPANY below, so the same word can be translated differently when it names a report
        /// kind.
        /// </summary>
        public static string REPORT_KIND_PRIVATE = Translator.GetText("REPORT_KIND_PRIVATE");
        public static string REPORT_KIND_COMPANY = Translator.GetText("REPORT_KIND_COMPANY");

        public static string ADJUSTER_NAME = Translator.GetText("ADJUSTER_NAME");
        public static string ACCIDENT_STATUS = Translator.GetText("ACCIDENT_STATUS");
        public static string NOTES = Translator.GetText("NOTES");
        /// <summary>
        /// Documents is the only field with a mixed-case name, and its key is passed as the same
        /// mixed-case string rather than in capitals like every other key here.
        /// </summary>
        public static string Documents = Translator.GetText("Documents");

        public static string TVEAA_DATE = Translator.GetText("TVEAA_DATE");
        public static string RECEIVE_DATE = Translator.GetText("RECEIVE_DATE");
        public static string CHECKUP_DATE = Translator.GetText("CHECKUP_DATE");
        public static string PURCHASE_DATE = Translator.GetText("PURCHASE_DATE");
        public static string MESIRA_DATE = Translator.GetText("MESIRA_DATE");
        public static string RETURN_DATE = Translator.GetText("RETURN_DATE");
        public static string MF_YEAR = Translator.GetText("MF_YEAR");
        public static string KM = Translator.GetText("KM");
        public static string LAST_KM = Translator.GetText("LAST_KM");
        public static string CODE = Translator.GetText("CODE");
        public static string TOWING_COMPANY = Translator.GetText("TOWING_COMPANY");
        public static string KM_BEFORE = Translator.GetText("KM_BEFORE");
        public static string KM_AFTER = Translator.GetText("KM_AFTER");
        public static string CHECKUP_LOCATION = Translator.GetText("CHECKUP_LOCATION");
        /// <summary>
        /// PHONE_NUM here and PHONE_NUMBER further down are two separate keys and can hold
        /// different text.
        /// </summary>
        public static string PHONE_NUM = Translator.GetText("PHONE_NUM");
        public static string CHASSIS_NUM = Translator.GetText("CHASSIS_NUM");

        public static string TICKET_NUM = Translator.GetText("TICKET_NUM");
        public static string MESIRA_AGREEMENT = Translator.GetText("MESIRA_AGREEMENT");
        public static string THIRD_PARTY = Translator.GetText("THIRD_PARTY");
        public static string PRIVATE = Translator.GetText("PRIVATE");
        public static string COMPANY = Translator.GetText("COMPANY");
        public static string POLICY_ACTIVATION = Translator.GetText("POLICY_ACTIVATION");
        public static string PROPERTY_TAX = Translator.GetText("PROPERTY_TAX");
        public static string CLIENT_PAYMENT = Translator.GetText("CLIENT_PAYMENT");
        public static string REPAIR_RETURN = Translator.GetText("REPAIR_RETURN");




        /// <summary>
        /// ALL_SNIFIM and SEARCH_ALL, like the ALL_ fields above, are single lookups. No field here
        /// is built by joining two translated pieces.
        /// </summary>
        public static string ALL_SNIFIM = Translator.GetText("ALL_SNIFIM");
        public static string SEARCH_ALL = Translator.GetText("SEARCH_ALL");




        /// <summary>
        /// OPEN and DONE are fixed at initialization like every field here. GetStatusString below
        /// chooses literal text on each call, so for the same status the two sources can show
        /// different wording.
        /// </summary>
        public static string OPEN = Translator.GetText("OPEN");
        public static string DONE = Translator.GetText("DONE");
        public static string AVAILABLE = Translator.GetText("AVAILABLE");
        public static string NOT_AVAILABLE = Translator.GetText("NOT_AVAILABLE");


        public static string INS_RENEWAL_SOON = Translator.GetText("INS_RENEWAL_SOON");
        public static string INS_OUTDATED = Translator.GetText("INS_OUTDATED");
        public static string TEST_RENEWAL_SOON = Translator.GetText("TEST_RENEWAL_SOON");
        public static string TEST_OUTDATED = Translator.GetText("TEST_OUTDATED");

        public static string PHONE_NUMBER = Translator.GetText("PHONE_NUMBER");
        public static string MAIL_ADDRESS = Translator.GetText("MAIL_ADDRESS");

        public static string BEFORE = Translator.GetText("BEFORE");
        public static string AFTER = Translator.GetText("AFTER");



        /// <summary>
        /// CANCEL and BUTTON_CANCEL are separate keys, as are EDIT and DETAILS_EDIT, and each is
        /// looked up only under its own key.
        /// </summary>
        public static string CANCEL = Translator.GetText("CANCEL");
        public static string FINISH = Translator.GetText("FINISH");


        public static string DETAILS_EDIT = Translator.GetText("DETAILS_EDIT");



        public static string MESIROT_HISTORY = Translator.GetText("MESIROT_HISTORY");
        public static string FIND_MESIRA_BY_DATE = Translator.GetText("FIND_MESIRA_BY_DATE");

        public static string TEST_DATE_TILL = Translator.GetText("TEST_DATE_TILL");
        public static string INS_DATE_TILL = Translator.GetText("INS_DATE_TILL");
        public static string CLOSE = Translator.GetText("CLOSE");
        public static string NOT_RETURNED = Translator.GetText("NOT_RETURNED");
        public static string PART_NAME = Translator.GetText("PART_NAME");
        public static string TOTAL = Translator.GetText("TOTAL");
        public static string TOTAL_SELECTED = Translator.GetText("TOTAL_SELECTED");
        public static string OFFERS_NUM = Translator.GetText("OFFERS_NUM");
        public static string PUBLICATION_DATE = Translator.GetText("PUBLICATION_DATE");
        public static string INS_ADJUSTER = Translator.GetText("INS_ADJUSTER");
        public static string PART_PRICE = Translator.GetText("PART_PRICE");
        public static string PART_TYPE = Translator.GetText("PART_TYPE");
        public static string SELECT_ONE = Translator.GetText("SELECT_ONE");
        public static string ATTACH_PHOTOS = Translator.GetText("ATTACH_PHOTOS");
        public static string SEND_MAIL = Translator.GetText("SEND_MAIL");
        public static string DELETE_PHOTOS = Translator.GetText("DELETE_PHOTOS");
        public static string SHARE_PHOTOS = Translator.GetText("SHARE_PHOTOS");
        public static string LABEL_ADD_CAR = Translator.GetText("LABEL_ADD_CAR");
        public static string LABEL_EDIT_CAR = Translator.GetText("LABEL_EDIT_CAR");
        public static string BUTTON_SAVE = Translator.GetText("BUTTON_SAVE");
        public static string BUTTON_CANCEL = Translator.GetText("BUTTON_CANCEL");
        public static string BUTTON_UNCOPIED_PHOTOS = Translator.GetText("BUTTON_UNCOPIED_PHOTOS");
        public static string BUTTON_ALL_PHOTOS = Translator.GetText("BUTTON_ALL_PHOTOS");
        /// <summary>
        /// COMPRESS and DONT_COMPRESS are two independent lookups; neither text is derived from the
        /// other.
        /// </summary>
        public static string COMPRESS = Translator.GetText("COMPRESS");
        public static string DONT_COMPRESS = Translator.GetText("DONT_COMPRESS");
        public static string COPY = Translator.GetText("COPY");
        public static string SUPPLIER_NAME = Translator.GetText("SUPPLIER_NAME");
        public static string LABEL_BODY_SHOP = Translator.GetText("LABEL_BODY_SHOP");
        public static string LABEL_ASSESSMENTS = Translator.GetText("LABEL_ASSESSMENTS");
        public static string LABEL_MECHANICS = Translator.GetText("LABEL_MECHANICS");
        public static string LABEL_CAR_RENTAL = Translator.GetText("LABEL_CAR_RENTAL");
        public static string SUPPLIER = Translator.GetText("SUPPLIER");
        public static string INSURANCE = Translator.GetText("INSURANCE");
        public static string AGREE = Translator.GetText("AGREE");
        public static string YES = Translator.GetText("YES");
        public static string NO = Translator.GetText("NO");
        public static string PHOTOS_AND_DOCS = Translator.GetText("PHOTOS_AND_DOCS");
        public static string PHOTOS = Translator.GetText("PHOTOS");
        public static string DOCS = Translator.GetText("DOCS");
        public static string OTHER_DOCS = Translator.GetText("OTHER_DOCS");
        public static string CLIPS = Translator.GetText("CLIPS");
        /// <summary>
        /// The seven day names are separate fields rather than an array. Nothing in this class maps
        /// a DayOfWeek value or an index to one of them.
        /// </summary>
        public static string SUNDAY = Translator.GetText("SUNDAY");
        public static string MONDAY = Translator.GetText("MONDAY");
        public static string TUESDAY = Translator.GetText("TUESDAY");
        public static string WEDNESDAY = Translator.GetText("WEDNESDAY");
        public static string THURSDAY = Translator.GetText("THURSDAY");
        public static string FRIDAY = Translator.GetText("FRIDAY");
        public static string SATURDAY = Translator.GetText("SATURDAY");
        public static string START_TIME = Translator.GetText("START_TIME");
        public static string END_TIME = Translator.GetText("END_TIME");
        public static string SAVE_AVAILABILITY = Translator.GetText("SAVE_AVAILABILITY");
        /// <summary>
        /// ENABLE_TIME is the last initializer, so its GetText call is the final one made during
        /// class initialization.
        /// </summary>
        public static string ENABLE_TIME = Translator.GetText("ENABLE_TIME");



        /// <summary>
        /// Maps a stored status to display text in the current language. Only "done", in any letter
        /// case, counts as processed; every other value shows as in progress. For example, "DONE"
        /// gives "Processed" in English and "open" gives "In progress". Unlike the fields above,
        /// this reads Translator.langKey on each call, so it follows a language change.
        /// </summary>
        public static string GetStatusString(string Engstatus)
        {
            // This check has to stay ahead of the ToLower call below, which cannot run on a null
            // status.
            if (Engstatus == null)
            {
                // Languages are matched by substring on the lowercased key, tried in the order ar,
                // en, he. The first match wins, so a key holding more than one of these codes gets
                // the earlier language.
                if (Translator.langKey.ToLower().Contains("ar")) return "قيد المعالجة";
                // Each test lowercases langKey again, so langKey must not be null. The first
                // ToLower call in this block would otherwise throw a NullReferenceException before
                // any language is tried.
                if (Translator.langKey.ToLower().Contains("en")) return "In progress";
                // Example: a key of "he-IL" lowercases to "he-il". It fails the "ar" and "en"
                // tests and returns the Hebrew text here.
                if (Translator.langKey.ToLower().Contains("he")) return "בטיפול";
                // A key with none of the three codes reaches this line. For example, "fr-FR"
                // lowercases to "fr-fr" and gets the English text, so a null status looks the same
                // to callers as any unrecognized one.
                return "In progress";
            }

            // ToLower makes the comparison case-insensitive, so "Done" and "DONE" both match.
            if (Engstatus.ToLower() == "done")
            {
                // This branch runs the same ar, en, he tests as the null branch, but returns the
                // processed wording. A key such as "en-US" lowercases to "en-us", fails the "ar"
                // test and returns "Processed" from the next line.
                if (Translator.langKey.ToLower().Contains("ar")) return "تم المعالجة";
                if (Translator.langKey.ToLower().Contains("en")) return "Processed";
                if (Translator.langKey.ToLower().Contains("he")) return "טופל";
                // As in the null branch, a language key that matches no code falls back to the
                // English wording instead of failing.
                return "Processed";
            }
            else
            {
                // Any non-null status other than "done" lands here, including values this method
                // does not otherwise know.
                if (Translator.langKey.ToLower().Contains("ar")) return "قيد المعالجة";
                // The status is not trimmed before the comparison above. A stored "done " with a
                // trailing space therefore does not equal "done" and ends up here, shown as in
                // progress.
                if (Translator.langKey.ToLower().Contains("en")) return "In progress";
                // The in-progress texts here repeat those of the null branch word for word, and
                // the English one appears again in the final return. A wording change has to be
                // made in every copy to keep the null and non-null cases consistent.
                if (Translator.langKey.ToLower().Contains("he")) return "בטיפול";
            }
            // Reached only when langKey contains none of the three codes and the status is not
            // "done"; the English text is returned.
            return "In progress";
        }
    }
}
