/*
 * Holds the program's user-facing message texts as public static strings, each fetched from
 * Translator.GetText with the field's own identifier as the lookup key. The first access to any
 * field starts the type initializer, which calls GetText for every field, top to bottom in
 * declaration order, and stores each returned string in its field. From then on, callers read
 * plain strings and this class never asks Translator again. The only shared state is these fields,
 * which every part of the process reads as one set.
 */
namespace QuaraNor
{
    /// <summary>
    /// Each field's translation key is its own name via nameof, so renaming a field changes the key
    /// looked up and the matching translation entry must be renamed with it. With no static
    /// constructor, these initializers may run at any point before the first field is read, so
    /// Translator must be ready before any code touches this class.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// All values are read once, during type initialization, and then keep that text for the
        /// life of the process. A later change of language is not picked up here. If
        /// Translator.GetText throws for any field, the whole type fails to initialize and every
        /// later access throws TypeInitializationException.
        /// </summary>
        public static string CANNOT_ADD_EDIT_CAR_ERROR = Translator.GetText(nameof(CANNOT_ADD_EDIT_CAR_ERROR));
        /// <summary>
        /// nameof is resolved at compile time to the identifier's text, so nameof(CAR_EXIST_ERROR)
        /// becomes the constant "CAR_EXIST_ERROR" and no field value is read. That is why a field
        /// can name itself inside its own initializer without seeing its still-null value.
        /// </summary>
        public static string CAR_EXIST_ERROR = Translator.GetText(nameof(CAR_EXIST_ERROR));
        public static string SELECT_ATTACH_BEFORE_OR_AFTER = Translator.GetText(nameof(SELECT_ATTACH_BEFORE_OR_AFTER));
        /// <summary>
        /// C# runs static field initializers in their textual order as a single step. Reading only
        /// UPDATE_CAPTION therefore still costs one GetText call for every field declared in the
        /// class, not just this one.
        /// </summary>
        public static string UPDATE_CAPTION = Translator.GetText(nameof(UPDATE_CAPTION));
        /// <summary>
        /// The runtime runs a type initializer at most once. Threads that touch Messages while it
        /// is running wait for it to finish, so every thread reads the same set of strings.
        /// </summary>
        public static string UPDATE_STARTED = Translator.GetText(nameof(UPDATE_STARTED));
        /// <summary>
        /// INCORRECT_USER_PASSWORD, INCORRECT_PASSWORD_TEXT and WRONG_PASSWORD are three separate
        /// keys. Each needs its own translation entry, even where the wording is meant to match.
        /// </summary>
        public static string INCORRECT_USER_PASSWORD = Translator.GetText(nameof(INCORRECT_USER_PASSWORD));
        public static string NO_SYNC_NO_INTERNET = Translator.GetText(nameof(NO_SYNC_NO_INTERNET));
        public static string CANNOT_REMOVE_MD_FILES = Translator.GetText(nameof(CANNOT_REMOVE_MD_FILES));
        public static string CORRUPTED_ACC_MD_FILE = Translator.GetText(nameof(CORRUPTED_ACC_MD_FILE));
        public static string INCORRECT_PLATE_NUM = Translator.GetText(nameof(INCORRECT_PLATE_NUM));
        public static string SYSTEM_WARNING = Translator.GetText(nameof(SYSTEM_WARNING));
        public static string SYSTEM_ERROR = Translator.GetText(nameof(SYSTEM_ERROR));
        /// <summary>
        /// None of these fields is readonly, so an assignment to one from anywhere in the process
        /// replaces the text for every later reader. Nothing in this class restores the translated
        /// value afterwards.
        /// </summary>
        public static string FILES_MOVE = Translator.GetText(nameof(FILES_MOVE));
        public static string IMPORTING_DONE = Translator.GetText(nameof(IMPORTING_DONE));
        public static string COPYING_PHOTOS_PLEASE_WAIT = Translator.GetText(nameof(COPYING_PHOTOS_PLEASE_WAIT));
        public static string IMPORTING_PHOTOS_PLEASE_WAIT = Translator.GetText(nameof(IMPORTING_PHOTOS_PLEASE_WAIT));
        public static string AUTO_OP = Translator.GetText(nameof(AUTO_OP));
        /// <summary>
        /// Caption and text pairs such as INVALID_PATH_CAPTION and INVALID_PATH_TEXT are two
        /// independent lookups. The keys differ only in the suffix, for example
        /// "INVALID_PATH_CAPTION" against "INVALID_PATH_TEXT", so each half must be present under
        /// its own name.
        /// </summary>
        public static string INVALID_PATH_CAPTION = Translator.GetText(nameof(INVALID_PATH_CAPTION));
        public static string INVALID_PATH_TEXT = Translator.GetText(nameof(INVALID_PATH_TEXT));
        public static string INCORRECT_PASSWORD_CAPTION = Translator.GetText(nameof(INCORRECT_PASSWORD_CAPTION));
        public static string INCORRECT_PASSWORD_TEXT = Translator.GetText(nameof(INCORRECT_PASSWORD_TEXT));
        public static string TYPE_A_PASSWORD_CAPTION = Translator.GetText(nameof(TYPE_A_PASSWORD_CAPTION));
        public static string TYPE_A_PASSWORD_TEXT = Translator.GetText(nameof(TYPE_A_PASSWORD_TEXT));
        /// <summary>
        /// ILLEGAL_MAIL_ADDRESS and ADJUSTER_MAIL_ILLEGAL_MSG further down are separate keys.
        /// Changing the wording of one leaves the other as it is.
        /// </summary>
        public static string ILLEGAL_MAIL_ADDRESS = Translator.GetText(nameof(ILLEGAL_MAIL_ADDRESS));
        public static string NO_PHOTOS_FOUND = Translator.GetText(nameof(NO_PHOTOS_FOUND));
        public static string ILLEGAL_OPERATION = Translator.GetText(nameof(ILLEGAL_OPERATION));
        public static string COPY_ALL_PIC_CONFIRMATION = Translator.GetText(nameof(COPY_ALL_PIC_CONFIRMATION));
        public static string WHICH_PHOTOS_TO_COPY = Translator.GetText(nameof(WHICH_PHOTOS_TO_COPY));
        public static string ATTACH_ALL_PIC_CONFIRMATION = Translator.GetText(nameof(ATTACH_ALL_PIC_CONFIRMATION));
        /// <summary>
        /// The key is the name exactly as spelled here, so changing the spelling of this field also
        /// changes the key Translator is asked for.
        /// </summary>
        public static string DELETE_TEMP_PICS_FILED = Translator.GetText(nameof(DELETE_TEMP_PICS_FILED));
        /// <summary>
        /// The mail error texts MAIL_APP_OPEN_ERR and MAIL_SEND_ERR use the ERR suffix, while the
        /// next two use ERROR. The suffix is part of each key, so the spelling must match exactly.
        /// </summary>
        public static string MAIL_APP_OPEN_ERR = Translator.GetText(nameof(MAIL_APP_OPEN_ERR));
        public static string MAIL_SEND_ERR = Translator.GetText(nameof(MAIL_SEND_ERR));
        public static string MAIL_SENDING_ERROR_CHECK_SETTINGS = Translator.GetText(nameof(MAIL_SENDING_ERROR_CHECK_SETTINGS));
        public static string MAIL_SENDING_ERROR_TO_EMPTY = Translator.GetText(nameof(MAIL_SENDING_ERROR_TO_EMPTY));
        public static string MAIL_CONTAINS = Translator.GetText(nameof(MAIL_CONTAINS));
        public static string SENT_SUCCESSFULLY = Translator.GetText(nameof(SENT_SUCCESSFULLY));
        public static string UNSENT = Translator.GetText(nameof(UNSENT));
        public static string MAIL_SENDING = Translator.GetText(nameof(MAIL_SENDING));
        /// <summary>
        /// PART and FAILED are passed as the bare words "PART" and "FAILED". The translation source
        /// must hold entries under exactly those short names.
        /// </summary>
        public static string PART = Translator.GetText(nameof(PART));
        public static string FAILED = Translator.GetText(nameof(FAILED));
        /// <summary>
        /// Both confirmation fields pass their names as written as keys, so any renaming must be
        /// matched in the translation entries.
        /// </summary>
        public static string DELETE_CONFIMATION_CAPTION = Translator.GetText(nameof(DELETE_CONFIMATION_CAPTION));
        public static string DELETE_CONFIMATION_QUESTION = Translator.GetText(nameof(DELETE_CONFIMATION_QUESTION));
        /// <summary>
        /// DIR_NOT_FOUND_MESSAGE and DIR_NOT_FOUND_CAPTION list the message before the caption.
        /// Declaration order only sets the order of GetText calls and has no effect on which key
        /// each field gets.
        /// </summary>
        public static string DIR_NOT_FOUND_MESSAGE = Translator.GetText(nameof(DIR_NOT_FOUND_MESSAGE));
        public static string DIR_NOT_FOUND_CAPTION = Translator.GetText(nameof(DIR_NOT_FOUND_CAPTION));
        public static string PRINTING = Translator.GetText(nameof(PRINTING));
        public static string PRINTING_CANCELED = Translator.GetText(nameof(PRINTING_CANCELED));
        public static string EXISTING_ACCIDENT_MSG = Translator.GetText(nameof(EXISTING_ACCIDENT_MSG));
        public static string ACC_DATE_CANNOT_BE_EMPTY_MSG = Translator.GetText(nameof(ACC_DATE_CANNOT_BE_EMPTY_MSG));
        public static string CHECK_DATE_CANNOT_BE_EMPTY_MSG = Translator.GetText(nameof(CHECK_DATE_CANNOT_BE_EMPTY_MSG));
        /// <summary>
        /// The suffixes CAP and MSG here, like CAPTION and MESSAGE elsewhere, are literal parts of
        /// the key. A field named SAVING_CHANGES_FAILED_CAP asks for "SAVING_CHANGES_FAILED_CAP"
        /// and nothing shorter.
        /// </summary>
        public static string SAVING_CHANGES_FAILED_CAP = Translator.GetText(nameof(SAVING_CHANGES_FAILED_CAP));
        public static string GET_DATA_FROM_GOV_FAILED = Translator.GetText(nameof(GET_DATA_FROM_GOV_FAILED));
        public static string ADJUSTER_NAME_EMPTY_CAP = Translator.GetText(nameof(ADJUSTER_NAME_EMPTY_CAP));
        public static string ADJUSTER_NAME_EMPTY_MSG = Translator.GetText(nameof(ADJUSTER_NAME_EMPTY_MSG));
        public static string ADJUSTER_MAIL_EMPTY_CAP = Translator.GetText(nameof(ADJUSTER_MAIL_EMPTY_CAP));
        public static string ADJUSTER_MAIL_EMPTY_MSG = Translator.GetText(nameof(ADJUSTER_MAIL_EMPTY_MSG));
        public static string ADJUSTER_MAIL_ILLEGAL_MSG = Translator.GetText(nameof(ADJUSTER_MAIL_ILLEGAL_MSG));
        public static string ADJUSTER_PHONE_INCORRECT_FORMAT = Translator.GetText(nameof(ADJUSTER_PHONE_INCORRECT_FORMAT));
        public static string ADJUSTER_EXIST_CAP = Translator.GetText(nameof(ADJUSTER_EXIST_CAP));
        public static string ADJUSTER_EXIST_MSG = Translator.GetText(nameof(ADJUSTER_EXIST_MSG));
        public static string ADJUSTERS_DIR_NOT_FOUND = Translator.GetText(nameof(ADJUSTERS_DIR_NOT_FOUND));
        /// <summary>
        /// The confirmation caption uses the full CAPTION suffix, and its companion just below uses
        /// a different suffix and casing. The two keys therefore share no common pattern that could
        /// be derived from one another.
        /// </summary>
        public static string CHANGE_ACCIDENT_STATUS_CONFIRMATION_CAPTION = Translator.GetText(nameof(CHANGE_ACCIDENT_STATUS_CONFIRMATION_CAPTION));
        /// <summary>
        /// The key keeps this mixed casing as written, and the translation entry must carry the
        /// same name.
        /// </summary>
        public static string CHANGE_ACCIDENT_STATUS_Question = Translator.GetText(nameof(CHANGE_ACCIDENT_STATUS_Question));
        /// <summary>
        /// Editing and adding each have a CONFIRMATION_MESSAGE and CONFIRMATION_CAPTION key, four
        /// lookups in all. Each is stored in its own field.
        /// </summary>
        public static string CANCEL_EDITING_CONFIRMATION_MESSAGE = Translator.GetText(nameof(CANCEL_EDITING_CONFIRMATION_MESSAGE));
        public static string CANCEL_EDITING_CONFIRMATION_CAPTION = Translator.GetText(nameof(CANCEL_EDITING_CONFIRMATION_CAPTION));
        public static string CANCEL_ADDING_CONFIRMATION_MESSAGE = Translator.GetText(nameof(CANCEL_ADDING_CONFIRMATION_MESSAGE));
        public static string CANCEL_ADDING_CONFIRMATION_CAPTION = Translator.GetText(nameof(CANCEL_ADDING_CONFIRMATION_CAPTION));
        /// <summary>
        /// LOGOUT_MESSAGE and LOGOUT_CAPTION are declared apart, with the adding pair between them.
        /// Each is still looked up under its own name, whatever its position.
        /// </summary>
        public static string LOGOUT_MESSAGE = Translator.GetText(nameof(LOGOUT_MESSAGE));
        public static string ADDING_CONFIRMATION_MESSAGE = Translator.GetText(nameof(ADDING_CONFIRMATION_MESSAGE));
        public static string ADDING_CONFIRMATION_CAPTION = Translator.GetText(nameof(ADDING_CONFIRMATION_CAPTION));
        public static string LOGOUT_CAPTION = Translator.GetText(nameof(LOGOUT_CAPTION));
        public static string REMOVE_ACCIDENT_CAPTION = Translator.GetText(nameof(REMOVE_ACCIDENT_CAPTION));
        public static string REMOVE_ACCIDENT_WARNING_MESSAGE = Translator.GetText(nameof(REMOVE_ACCIDENT_WARNING_MESSAGE));
        /// <summary>
        /// The DELETATION spelling is part of the key for this field and for the two similar fields
        /// below.
        /// </summary>
        public static string ACCIDENT_DELETATION_FAILED_ON = Translator.GetText(nameof(ACCIDENT_DELETATION_FAILED_ON));
        /// <summary>
        /// The MESIRA fields follow the same CAPTION, WARNING_MESSAGE and DELETATION_FAILED_ON
        /// pattern as the accident and adjuster groups. Each of those nine keys is distinct.
        /// </summary>
        public static string REMOVE_MESIRA_CAPTION = Translator.GetText(nameof(REMOVE_MESIRA_CAPTION));
        public static string REMOVE_MESIRA_WARNING_MESSAGE = Translator.GetText(nameof(REMOVE_MESIRA_WARNING_MESSAGE));
        public static string MESIRA_DELETATION_FAILED_ON = Translator.GetText(nameof(MESIRA_DELETATION_FAILED_ON));
        public static string REMOVE_ADJUSTER_CAPTION = Translator.GetText(nameof(REMOVE_ADJUSTER_CAPTION));
        public static string REMOVE_ADJUSTER_WARNING_MESSAGE = Translator.GetText(nameof(REMOVE_ADJUSTER_WARNING_MESSAGE));
        public static string ADJUSTER_DELETATION_FAILED_ON = Translator.GetText(nameof(ADJUSTER_DELETATION_FAILED_ON));
        /// <summary>
        /// The attachment status keys are ATTACHMENT_DONE and ATTACHMENT_ERROR.
        /// ATTACH_ALL_PIC_CONFIRMATION above is a separate key with the shorter ATTACH stem.
        /// </summary>
        public static string ACCIDENT_NOT_FOUND = Translator.GetText(nameof(ACCIDENT_NOT_FOUND));
        public static string ATTACHMENT_DONE = Translator.GetText(nameof(ATTACHMENT_DONE));
        public static string ATTACHMENT_ERROR = Translator.GetText(nameof(ATTACHMENT_ERROR));
        public static string ARE_YOU_SURE_MOVE_FILE = Translator.GetText(nameof(ARE_YOU_SURE_MOVE_FILE));
        public static string ARE_YOU_SURE_DELETE_FILE = Translator.GetText(nameof(ARE_YOU_SURE_DELETE_FILE));
        public static string DELETE_CAPTION = Translator.GetText(nameof(DELETE_CAPTION));
        /// <summary>
        /// The key sent to Translator is "NO_SCANED_FILE_FOUND", spelled as the identifier is
        /// written.
        /// </summary>
        public static string NO_SCANED_FILE_FOUND = Translator.GetText(nameof(NO_SCANED_FILE_FOUND));
        public static string LEFT_UI_SIDE_EDITING = Translator.GetText(nameof(LEFT_UI_SIDE_EDITING));
        public static string RIGHT_UI_SIDE_EDITING = Translator.GetText(nameof(RIGHT_UI_SIDE_EDITING));
        public static string CLEAN_STORAGE_CONFIRMATION = Translator.GetText(nameof(CLEAN_STORAGE_CONFIRMATION));
        public static string SUBMIT_OFFER_CONFIRMATION = Translator.GetText(nameof(SUBMIT_OFFER_CONFIRMATION));
        public static string EDIT_OFFER_CONFIRMATION = Translator.GetText(nameof(EDIT_OFFER_CONFIRMATION));
        public static string SUBMIT_OFFER_ERROR = Translator.GetText(nameof(SUBMIT_OFFER_ERROR));
        /// <summary>
        /// The tender fields are plain texts like every other field here. No tender state or date
        /// check is held by this class.
        /// </summary>
        public static string PUBLISH_TENDER_CONFIRMATION = Translator.GetText(nameof(PUBLISH_TENDER_CONFIRMATION));
        public static string MSG_TENDER_EXIST_FOR_ACCIDENT = Translator.GetText(nameof(MSG_TENDER_EXIST_FOR_ACCIDENT));
        public static string NOT_ALL_PARTS_SELECTED_MSG = Translator.GetText(nameof(NOT_ALL_PARTS_SELECTED_MSG));
        public static string OFFER_SUBMITTED = Translator.GetText(nameof(OFFER_SUBMITTED));
        /// <summary>
        /// The key includes NO_ENDED as written, so it is "TENDER_PERIOD_NO_ENDED_MSG".
        /// </summary>
        public static string TENDER_PERIOD_NO_ENDED_MSG = Translator.GetText(nameof(TENDER_PERIOD_NO_ENDED_MSG));
        public static string TENDER_CLOSED_ALREADY_MSG = Translator.GetText(nameof(TENDER_CLOSED_ALREADY_MSG));
        public static string TENDER_NOT_SHOWN_USER_BLOCKED_MSG = Translator.GetText(nameof(TENDER_NOT_SHOWN_USER_BLOCKED_MSG));
        public static string TENDER_VALIDITY_CHANGE_BEFORE_PUBLISH = Translator.GetText(nameof(TENDER_VALIDITY_CHANGE_BEFORE_PUBLISH));
        public static string TENDER_VALIDITY = Translator.GetText(nameof(TENDER_VALIDITY));
        public static string ENTER_VALID_NUMBER = Translator.GetText(nameof(ENTER_VALID_NUMBER));
        public static string ASK_BEFORE_PHOTO_EDIT = Translator.GetText(nameof(ASK_BEFORE_PHOTO_EDIT));
        public static string WHAT_TO_COPY = Translator.GetText(nameof(WHAT_TO_COPY));
        public static string IS_TO_COMPRESS_BEFORE_COPY = Translator.GetText(nameof(IS_TO_COMPRESS_BEFORE_COPY));
        public static string SELECT_MAIL_TEXT_LANG = Translator.GetText(nameof(SELECT_MAIL_TEXT_LANG));
        public static string PHONE_COPIED_TO_CLIPBOARD = Translator.GetText(nameof(PHONE_COPIED_TO_CLIPBOARD));
        public static string EMAIL_COPIED_TO_CLIPBOARD = Translator.GetText(nameof(EMAIL_COPIED_TO_CLIPBOARD));
        /// <summary>
        /// PREPARING_MAIL, SENDING_MAIL, MAIL_SENDING above and SENDING_MAIL_PLEASE_WAIT are four
        /// different keys. Each needs its own translation entry.
        /// </summary>
        public static string PREPARING_MAIL = Translator.GetText(nameof(PREPARING_MAIL));
        public static string SENDING_MAIL = Translator.GetText(nameof(SENDING_MAIL));
        public static string SENDING_PHOTOS_PART = Translator.GetText(nameof(SENDING_PHOTOS_PART));
        public static string SENDING_DOCS_PART = Translator.GetText(nameof(SENDING_DOCS_PART));
        public static string SENDING_DOCS_AND_PHOTOS = Translator.GetText(nameof(SENDING_DOCS_AND_PHOTOS));
        public static string SENDING_MAIL_PLEASE_WAIT = Translator.GetText(nameof(SENDING_MAIL_PLEASE_WAIT));
        /// <summary>
        /// The key is "OUTLOOK_OPENNING" with the doubled N, exactly as the field is named.
        /// </summary>
        public static string OUTLOOK_OPENNING = Translator.GetText(nameof(OUTLOOK_OPENNING));
        public static string MAIL_SENT = Translator.GetText(nameof(MAIL_SENT));
        public static string MAIL_CANCELED = Translator.GetText(nameof(MAIL_CANCELED));
        public static string MAIL_IS_BEING_SENT_IN_BG = Translator.GetText(nameof(MAIL_IS_BEING_SENT_IN_BG));
        public static string DELETING_AN_ACCIDENT = Translator.GetText(nameof(DELETING_AN_ACCIDENT));
        /// <summary>
        /// These progress texts are plain strings with no placeholders or arguments added by this
        /// class. Any counts or names shown next to them must be joined by the caller.
        /// </summary>
        public static string CHECKING_INTERNET_CONNECTION = Translator.GetText(nameof(CHECKING_INTERNET_CONNECTION));
        public static string GETTING_ACCIDENTS = Translator.GetText(nameof(GETTING_ACCIDENTS));
        public static string SORTING_ACCIDENTS = Translator.GetText(nameof(SORTING_ACCIDENTS));
        public static string CHECKING_TO_UPLOAD_FILES = Translator.GetText(nameof(CHECKING_TO_UPLOAD_FILES));
        public static string SYNCING_DATA = Translator.GetText(nameof(SYNCING_DATA));
        public static string CHECKING_NEW_IMAGES = Translator.GetText(nameof(CHECKING_NEW_IMAGES));
        public static string CHECKING_NEW_DOCS = Translator.GetText(nameof(CHECKING_NEW_DOCS));
        public static string CHECKING_NEW_VIDEOS = Translator.GetText(nameof(CHECKING_NEW_VIDEOS));
        /// <summary>
        /// The pulling, uploading and checking fields each come as separate image, doc and video
        /// keys. There is no UPLOADING_VIDEOS field, so no key of that name is looked up here.
        /// </summary>
        public static string PULLING_IMAGES = Translator.GetText(nameof(PULLING_IMAGES));
        public static string PULLING_DOCS = Translator.GetText(nameof(PULLING_DOCS));
        public static string PULLING_VIDEOS = Translator.GetText(nameof(PULLING_VIDEOS));
        public static string UPLOADING_IMAGES = Translator.GetText(nameof(UPLOADING_IMAGES));
        public static string UPLOADING_DOCS = Translator.GetText(nameof(UPLOADING_DOCS));
        public static string UPLOADING_DATA = Translator.GetText(nameof(UPLOADING_DATA));
        public static string LOADING_USERS = Translator.GetText(nameof(LOADING_USERS));
        public static string NEW_ACCIDENT_ADDED = Translator.GetText(nameof(NEW_ACCIDENT_ADDED));
        /// <summary>
        /// FETCHING_SIZE and the CLEANING group form another set of independent lookups. A missing
        /// entry for one has no effect on how the others are fetched.
        /// </summary>
        public static string FETCHING_SIZE = Translator.GetText(nameof(FETCHING_SIZE));
        public static string CLEANING_PHOTOS = Translator.GetText(nameof(CLEANING_PHOTOS));
        public static string CLEANING_DOCS = Translator.GetText(nameof(CLEANING_DOCS));
        public static string CLEANING_VIDEOS = Translator.GetText(nameof(CLEANING_VIDEOS));
        public static string CLEANING_DONE = Translator.GetText(nameof(CLEANING_DONE));
        public static string CLEANING_FAILED = Translator.GetText(nameof(CLEANING_FAILED));
        /// <summary>
        /// The key is "CASH_NOW_EMPTY" as spelled in the identifier.
        /// </summary>
        public static string CASH_NOW_EMPTY = Translator.GetText(nameof(CASH_NOW_EMPTY));
        public static string SELECTED_MAIL_METHOD_NOT_SUPPORTED = Translator.GetText(nameof(SELECTED_MAIL_METHOD_NOT_SUPPORTED));
        /// <summary>
        /// The count-label texts are loaded once, like every other field here, so their language is
        /// fixed at type initialization.
        /// </summary>
        public static string LABEL_ACCIDENT_CNT_PREFIX = Translator.GetText(nameof(LABEL_ACCIDENT_CNT_PREFIX));
        public static string LABEL_TVIOT_CNT_PREFIX = Translator.GetText(nameof(LABEL_TVIOT_CNT_PREFIX));
        public static string LABEL_TEKIM_CNT_PREFIX = Translator.GetText(nameof(LABEL_TEKIM_CNT_PREFIX));
        public static string LABEL_PHOTOS_CNT_PREFIX = Translator.GetText(nameof(LABEL_PHOTOS_CNT_PREFIX));
        public static string LABEL_MSEROT_CNT_PREFIX = Translator.GetText(nameof(LABEL_MSEROT_CNT_PREFIX));
        public static string SETTINGS_SAVED = Translator.GetText(nameof(SETTINGS_SAVED));
        public static string CANNOT_SAVE_SETTINGS = Translator.GetText(nameof(CANNOT_SAVE_SETTINGS));
        /// <summary>
        /// INVALID_MAIL_PORT and INVALID_MAIL_SIZE_LIMIT hold only message text. No port or size
        /// value is parsed or checked in this class.
        /// </summary>
        public static string INVALID_MAIL_PORT = Translator.GetText(nameof(INVALID_MAIL_PORT));
        public static string INVALID_MAIL_SIZE_LIMIT = Translator.GetText(nameof(INVALID_MAIL_SIZE_LIMIT));
        /// <summary>
        /// These search and locate labels are keyed by their exact field names, including the
        /// MERIRA spelling on the two locate labels.
        /// </summary>
        public static string LABEL_SEARCH_TEPOL_BY = Translator.GetText(nameof(LABEL_SEARCH_TEPOL_BY));
        public static string LABEL_SEARCH_ACCIDENT_BY = Translator.GetText(nameof(LABEL_SEARCH_ACCIDENT_BY));
        public static string LABEL_SEARCH_CAPTURE_BY = Translator.GetText(nameof(LABEL_SEARCH_CAPTURE_BY));
        /// <summary>
        /// The key keeps the MSERA spelling as written. It is separate from LABEL_MSEROT_CNT_PREFIX
        /// and the MESIRA keys above.
        /// </summary>
        public static string LABEL_SEARCH_MSERA_BY = Translator.GetText(nameof(LABEL_SEARCH_MSERA_BY));
        public static string LABEL_LOCATE_MERIRA_OF = Translator.GetText(nameof(LABEL_LOCATE_MERIRA_OF));
        public static string LABEL_LOCATE_MERIRA_BY_DATE_TIME = Translator.GetText(nameof(LABEL_LOCATE_MERIRA_BY_DATE_TIME));
        public static string EDIT_ADJUSTER = Translator.GetText(nameof(EDIT_ADJUSTER));
        /// <summary>
        /// WRONG_PASSWORD, INVALID_USER_NAME and GENERAL_LOGIN_ERROR are separate from the
        /// INCORRECT_ password keys near the top. Translations must exist under all of these names.
        /// </summary>
        public static string WRONG_PASSWORD = Translator.GetText(nameof(WRONG_PASSWORD));
        public static string INVALID_USER_NAME = Translator.GetText(nameof(INVALID_USER_NAME));
        public static string GENERAL_LOGIN_ERROR = Translator.GetText(nameof(GENERAL_LOGIN_ERROR));
        /// <summary>
        /// CANNOT_FIND_MESIRA_BY_DATE uses the MESIRA spelling, while the locate labels above use
        /// MERIRA. Each key follows its own field name.
        /// </summary>
        public static string CANNOT_FIND_MESIRA_BY_DATE = Translator.GetText(nameof(CANNOT_FIND_MESIRA_BY_DATE));
        public static string TYPE_EMAIL_ADDRESS = Translator.GetText(nameof(TYPE_EMAIL_ADDRESS));
        public static string INSERT_SIGNATURE = Translator.GetText(nameof(INSERT_SIGNATURE));
        public static string WORKING_HOURS_SAVED = Translator.GetText(nameof(WORKING_HOURS_SAVED));
        /// <summary>
        /// A new message needs a field written in this same form plus a translation entry under its
        /// exact name. A static string field declared with no initializer would stay null instead
        /// of holding text.
        /// </summary>
        public static string ENTER_TENDER_EXP_DATE = Translator.GetText(nameof(ENTER_TENDER_EXP_DATE));
    }
}
