/*
 * Holds the shared string constants: appSettings keys and the value returned for a missing key,
 * ErrorTypes labels, status labels in Hebrew, Hebrew texts for message boxes and progress labels,
 * mail text pieces, folder names and paths, and name prefixes. All are plain static fields, so any
 * code can reassign them at run time; only the three SEARCH_ values in HebrewTextKeys are const.
 * HebrewTextKeys maps between the English status strings in Status and the Hebrew search labels.
 * Settings.ReadSetting returns SettingsKeys.NOT_FOUND or Paths.TEMP_ACCIDENT_DIR_PATH when a key
 * is missing.
 */
using System;

namespace Syncer
{
    /// <summary>
    /// Both values are lowercase, and == on strings is ordinal and case-sensitive, so only the
    /// exact lowercase text matches them.
    /// </summary>
    public static class UiPart
    {
        public static string LEFT = "left";
        public static string RIGHT = "right"; 
    }
    /// <summary>
    /// NO_ERROR is a string like the others, so success and failure are told apart by comparing
    /// text, not by type.
    /// </summary>
    public static class ErrorTypes
    {
        public static string NO_ERROR = "no error";
        public static string CONNECTION_ISSUE = "connection issue";
        public static string OBJECT_NOT_FOUND = "object not found";
        public static string LOCAL_FILE_NOT_FOUND = "local file not found";
        public static string FIREBASE_ERROR = "firebase error";
    }

    /// <summary>
    /// Base names without extensions; TO_UPLOAD and TO_UPLOAD_WIP differ only by the _wip suffix,
    /// and the field ADJUSTERS holds "adjusters_md", ending in _md like ACCIDENTS_MD.
    /// </summary>
    public static class FilesNames
    {
        public static string TO_UPLOAD = "to_upload";
        public static string TO_UPLOAD_WIP = "to_upload_wip";
        public static string ACCIDENTS_MD = "accidents_md";
        public static string ADJUSTERS = "adjusters_md";

    }

    /// <summary>
    /// Keys into the appSettings section that Settings reads and writes; NOT_FOUND is not a key but
    /// the value Settings.ReadSetting returns for a missing key when no default is asked for.
    /// </summary>
    public static class SettingsKeys
    {
        public static string LAST_DOWNLOAD = "last_download";
        public static string USER_ID = "user_id";
        public static string IS_ADJUSTER = "is_adjuster";
        public static string USER_NAME = "user_name";
        public static string PASSWORD = "password";
        public static string NOT_FOUND = "Not Found";
        /// <summary>
        /// When this key is missing, ReadSetting(key, true) returns Paths.TEMP_ACCIDENT_DIR_PATH
        /// instead of NOT_FOUND.
        /// </summary>
        public static string TEMP_DIR_PATH = "temp_dir_path";
        /// <summary>
        /// The host that IsConnectedToInternet pings; www.google.com when the key is missing.
        /// </summary>
        public static string INTERNET_CHECK_HOST = "internet_check_host";
    }

    /// <summary>
    /// Hebrew display texts, plus the two mappings between English status strings and the Hebrew
    /// search labels.
    /// </summary>
    public static class HebrewTextKeys
    {
        /// <summary>
        /// Null gives SEARCH_OPEN. A value equal to Status.STATUS_DONE after lowercasing gives
        /// SEARCH_CLOSED. Anything else gives SEARCH_OPEN. For example, "DONE" lowercases to "done"
        /// and maps to SEARCH_CLOSED, while "open" or "all" map to SEARCH_OPEN.
        /// </summary>
        public static string GetHebrewStatusString(string Engstatus)
        {
            // Checked first, since calling ToLower on null would throw.
            if (Engstatus == null)
            {
                return SEARCH_OPEN;
            }
            if (Engstatus.ToLower() == Status.STATUS_DONE)
            {
                return SEARCH_CLOSED;
            }
            return SEARCH_OPEN;
        }

        /// <summary>
        /// Returns the literal words "closed" or "open". hebStatus must not be null, because
        /// ToLower is called on it directly. Only SEARCH_CLOSED gives "closed"; SEARCH_OPEN,
        /// SEARCH_ALL and any other text give "open".
        /// </summary>
        public static string GetEnglishStatus(string hebStatus)
        {
            // Lowercasing leaves Hebrew letters unchanged, so for Hebrew input this is in effect
            // an exact comparison.
            if (hebStatus.ToLower() == SEARCH_CLOSED)
            {
                return "closed";
            }
            return "open";
        }

        /// <summary>
        /// An escaped \' in a regular double-quoted literal is the same character as ', so NUM and
        /// PHONE_NUMBER both hold a plain apostrophe.
        /// </summary>
        public static string NUM = "מס\'"; 
        public static string ACC_ID = "מזהה תאונה"; 
        public static string CAR_NUMBER = "מספר רכב"; 
        public static string ACC_DATE = "תאריך תאונה"; 
        public static string CLIENT_NAME = "שם לקוח"; 
        public static string CAR_MODEL = "יצרן רכב"; 
        public static string INS_AGENT = "שם סוכן"; 
        public static string INS_COMPANY = "חברת ביטוח"; 
        public static string REPORT_KIND = "סוג דוח"; 
        public static string REPORT_KIND_PRIVATE = "פרטי"; 
        public static string REPORT_KIND_COMPANY = "חברה";
        public static string ADJUSTER_NAME = "שם שמאי"; 
        public static string ACCIDENT_STATUS = "סטטוס"; 
        public static string NOTES = "הערות";
        public static string CHECKUP_DATE = "תאריך בדיקה";
        public static string MF_YEAR = "שנת יצור";
        public static string KM = "מד אוץ";
        public static string CHECKUP_LOCATION = "נבדק ב-";
        public static string PHONE_NUM = "מס טלפון";
        public static string CHASSIS_NUM = "מס שלדה";

        /// <summary>
        /// These action labels are not SEARCH_CLOSED, so GetEnglishStatus maps either of them to
        /// "open".
        /// </summary>
        public static string OPEN = "הפוך ל- בטיפול";
        public static string CLOSE = "הפוך לטופל";
        public static string PHONE_NUMBER = "מס' טלפון";
        public static string MAIL_ADDRESS = "מייל";
        /// <summary>
        /// Being const, these three can appear in switch case labels and attribute arguments,
        /// unlike the static fields above. GetHebrewStatusString returns SEARCH_OPEN or
        /// SEARCH_CLOSED, never SEARCH_ALL.
        /// </summary>
        public const string SEARCH_ALL = "הכל";
        public const string SEARCH_OPEN = "בטיפול";
        public const string SEARCH_CLOSED = "טופל";
        
    }

    /// <summary>
    /// Hebrew captions and bodies for message boxes and progress labels. Captions and bodies are
    /// grouped in pairs by their suffixes, such as _CAPTION or _CAP with _MESSAGE, _MSG or _TEXT.
    /// </summary>
    public static class Messages
    {

        public static string UPDATE_CAPTION = "העדכון מתחיל";
        public static string UPDATE_STARTED = "העדכון כבר מוכן, מתחיל בתהליך ההתקנה. לאחר הלחיצה על אישור יתחיל תהליך העדכון";
        public static string INCORRECT_USER_PASSWORD = "שם משתמש או סיסמא שגויים";
        public static string NO_SYNC_NO_INTERNET = "הסנכרון נכשל - נא לוודא שהינך מחובר לאינטרנט";
        public static string INCORRECT_PLATE_NUM = "מספר רכב לא תקין";
        public static string SYSTEM_WARNING = "אזהרת מערכת";
        public static string SYSTEM_ERROR = "שגיאת מערכת";
        public static string FILES_MOVE = "העברת תמונות";
        public static string IMPORTING_DONE = "ייבוא תמונות הסתיים בהצלחה";
        public static string COPYING_PHOTOS_PLEASE_WAIT = "מעתיק תמונות - אנא המתן ...";
        public static string IMPORTING_PHOTOS_PLEASE_WAIT = "מייבא תמונות - אנא המתן ...";
        public static string AUTO_OP = "פעולה אוטומטית";
        public static string INVALID_PATH_CAPTION = "נתיב לא חוק";
        public static string INVALID_PATH_TEXT = "לא ניתן לבצע חיפוש מאחר שלא נבחר נתיב חיפוש או שנבחר נתיב חיפוש שגוי, כדי להחליף את נתיב החיפוש עליך להיכנס למסך ההגדרות ולהגדיר אותו שם";
        public static string INCORRECT_PASSWORD_CAPTION = "סיסמא לא נכונה";
        public static string INCORRECT_PASSWORD_TEXT = "הסיסמא שהזנת לא נכונה - נא להזין אותה שוב או פנה לתמיכה התכנית כדי לקבל עזרה - 0500000000";
        public static string TYPE_A_PASSWORD_CAPTION = "הזן את הסיסמא";
        public static string TYPE_A_PASSWORD_TEXT = "נא להזין את סיסמת המנהל מערכת בכדי להמשיך";
        public static string NO_PHOTOS_FOUND = "לא נמצאו תמונות עבור תאונה זאת";
        public static string ILLEGAL_OPERATION = "פעולה לא חוקית";

        public static string COPY_ALL_PIC_CONFIRMATION = "לא נבחרו תמונות האם ברצונך להעתיק את כל התמונות";
        public static string ATTACH_ALL_PIC_CONFIRMATION = "לא נבחרו תמונות האם ברצונך לצרף את כל התמונות";
        public static string DELETE_TEMP_PICS_FILED = "מחיקת חלק מהתמונות נכשלה, בדוק שהתמונות בתיקייה הזמנית אינן בשימוש";

        public static string MAIL_APP_OPEN_ERR = "אירעה שגיאה בפתיחת תוכנת המייל";
        public static string DELETE_CONFIMATION_CAPTION = "מחיקת תמונות";
        public static string DELETE_CONFIMATION_QUESTION = "האם אתה בטוח שברצונך למחוק תמונות מסומנות?";
        public static string DIR_NOT_FOUND_MESSAGE = "לא נמצאה תיקייה זמנית";
        public static string DIR_NOT_FOUND_CAPTION = "תיקייה זמנית";

        public static string PRINTING = "הדפסה";
        public static string PRINTING_CANCELED = "ההדפסה בוטלה";


        //Entry
        public static string EXISTING_ACCIDENT_MSG = " תאונה כבר קיימת עם מספר רכב ותאריך זהים";

        //data
        public static string SAVING_CHANGES_FAILED_CAP = "השמירה נכשלה";
        public static string GET_DATA_FROM_GOV_FAILED = "שליפת נתונים ממשרד תחבורה נכשלה";
        public static string ADJUSTER_NAME_EMPTY_CAP = "שם שמאי";
        public static string ADJUSTER_NAME_EMPTY_MSG = "שם שמאי הינו שדה חובה";

        public static string ADJUSTER_MAIL_EMPTY_CAP = "מייל שמאי";
        public static string ADJUSTER_MAIL_EMPTY_MSG = "מייל שמאי הינו שדה חובה";
        public static string ADJUSTER_MAIL_ILLEGAL_MSG = "מייל שמאי אינו חוקי";
        public static string ADJUSTER_EXIST_CAP = "שמאי קיים במערכת";
        public static string ADJUSTER_EXIST_MSG = "שמאי קיים במערכת, האם ברצונך לעדכן נתוני שמאי זה?";
        public static string ADJUSTERS_DIR_NOT_FOUND = "תיקיית שמאים אינה קיימת במחשב - לא ניתן להוסיף שמאי";

        public static string CHANGE_ACCIDENT_STATUS_CONFIRMATION_CAPTION = "שינוי סטטוס תאונה";
        public static string CHANGE_ACCIDENT_STATUS_Question = "האם אתה בטוח שברצונך לשנות סטטוס תאונה ?";
        public static string CANCEL_EDITING_CONFIRMATION_MESSAGE = "שים לב! עוד לא שמרת את השינויים, האם אתה בטוח שברצונך לצאת מבלי לשמור";
        public static string CANCEL_EDITING_CONFIRMATION_CAPTION = "ביטול עריבה ויציאה";

        public static string CANCEL_ADDING_CONFIRMATION_MESSAGE = "שים לב! עוד לא שמרת את התאונה החדשה, האם אתה בטוח שברצונך לצאת מבלי להוסיף";
        public static string CANCEL_ADDING_CONFIRMATION_CAPTION = "ביטול הוספה ויציאה";

        public static string LOGOUT_MESSAGE = "אתה עומד להתנתק מהמערכת, האם אתה בטוח שברצונך להתנתק?";
        public static string ADDING_CONFIRMATION_MESSAGE = "אתה עומד להוסיף תיק של תאונה חדשה - האם אתה בטוח שברצונך להוסיף?";

        public static string ADDING_CONFIRMATION_CAPTION = "שמירה";
        public static string LOGOUT_CAPTION = "התנתקות";

        // delete accident and adjuster
        public static string REMOVE_ACCIDENT_CAPTION = "מחיקת תאונה לצמיתות";
        public static string REMOVE_ACCIDENT_WARNING_MESSAGE = "אתה עומד למחוק את התאונה המסומנת האם אתה בטוח שברצונך להמשיך ";
        /// <summary>
        /// Ends in a colon and a space, like ADJUSTER_DELETATION_FAILED_ON, so text concatenated
        /// onto it follows after a separator.
        /// </summary>
        public static string ACCIDENT_DELETATION_FAILED_ON = "תהליך מחיקת תאונה נכשל: ";

        public static string REMOVE_ADJUSTER_CAPTION = "מחיקת שמאי לצמיתות";
        public static string REMOVE_ADJUSTER_WARNING_MESSAGE = "אתה עומד למחוק שמאי מהרשימה, האם אתה בטוח שברצונך להמשיך ";
        public static string ADJUSTER_DELETATION_FAILED_ON = "תהליך מחיקת שמאי נכשל: ";

        public static string ACCIDENT_NOT_FOUND = "לא נמצאה תאונה ";
        public static string DRIVE_SYNC_NOT_FOUND = " לא נמצאה התקנה של תוכנת סינכרון במחשב שלך";

        //files
        public static string ATTACHMENT_DONE = "קובץ צורף בהצלחה ";
        public static string ATTACHMENT_ERROR = "שגיאה בצירוף הקובץ ";
        /// <summary>
        /// The interpolation only joins literal pieces, so the value is fixed when the type
        /// initializes: a first sentence ending in "Outlook.", a newline, then a second sentence.
        /// </summary>
        public static string ATTACHMENT_SIZE_ERROR = $"{"לא ניתן לצרף תמונות בגודל כולל של יותר מ 20 מגה בייט באמצעות תוכנת ה"} Outlook.\n{"נסה שנית עם מספר מצומצם יותר של תמונות"}";

        public static string ARE_YOU_SURE_MOVE_FILE = "האם אתה בטוח שברצונך להעביר תמונות מסומנות לתאונה זו? ";
        public static string ARE_YOU_SURE_DELETE_FILE = "האם אתה בטוח שברצונך למחוק קובץ זה? ";
        public static string DELETE_CAPTION = "מחיקת קובץ ";
        public static string NO_SCANED_FILE_FOUND = "לא נמצאו קבצים ";

        public static string LEFT_UI_SIDE_EDITING = "כעת ניתן לשנות גודל הצוגה בצד שמאל ";
        public static string RIGHT_UI_SIDE_EDITING = "כעת ניתן לשנות גודל הצוגה בצד ימין ";

        //loading
        public static string PREPARING_MAIL = "מכין את המייל... אנא המתן";
        public static string DELETING_AN_ACCIDENT = "מוחק את התאונה... אנא המתן";
        public static string CHECKING_INTERNET_CONNECTION = "בודק תקינות החיבור לרשת";
        public static string GETTING_ACCIDENTS = "מאתר תאונות....אנא המתן";

        public static string CHECKING_TO_UPLOAD_FILES = "בודק סטטוס סנכרון";
        public static string SYNCING_DATA = "מסנכרן נתונים... אנא המתן";

        public static string CHECKING_NEW_IMAGES = "בודק אם יש תמונות חדשות";
        public static string CHECKING_NEW_DOCS = "בודק אם יש מסמכים חדשים";

        public static string PULLING_IMAGES = "מוריד תמונות חדשות... אנא המתן";
        public static string PULLING_DOCS = "מוריד מסמכים חדשים... אנא המתן";

        public static string UPLOADING_IMAGES = "מעלה תמונות";
        public static string UPLOADING_DOCS = "מעלה מסמכים";
        public static string UPLOADING_DATA = "מעלה נתונים";


        /// <summary>
        /// Both prefixes end with a space, so appending a count such as 12 gives the prefix text, a
        /// space, then 12.
        /// </summary>
        public static string LABEL_ACCIDENT_CNT_PREFIX = "סך הכל תאונות שנמצאו: ";
        public static string LABEL_PHOTOS_CNT_PREFIX = "סך הכל תמונות: ";

    }

    /// <summary>
    /// Hebrew pieces of a mail subject, body and signature. None has a placeholder, so any values
    /// for a specific accident must be joined around them.
    /// </summary>
    public static class MailText
    {
        public static string HI = "שלום";
        public static string SUBJECT_PART1 = "תמונות מתאונה של רכב";
        public static string SUBJECT_PART2 = "מס\'";
        public static string INTRO = "מצורף בזאת תמונות לאחר תאונה";

        public static string FROM_DATE = "מתאריך";
        public static string CAR_OWNER = "בעל הרכב:";
        public static string CAR_PLATE_NUM = "מספר רישוי:";
        public static string CAR_MODEL = "דגם הרכב:";
        public static string SIGNUTRE_LINE1 = "בברכה,";
        public static string SIGNUTRE_LINE2 = "והמשך יום נפלא";
    }

    public static class Paths
    {
        public static string PHOTOS_DIR_NAME = "photos";
        public static string DOCS_DIR_NAME = "docs";
        /// <summary>
        /// Computed once, when Paths is first used, from the current user's Desktop folder with a
        /// Hebrew-named folder appended after a backslash. This is also the fallback that
        /// Settings.ReadSetting returns when called with returnDefault true.
        /// </summary>
        public static string TEMP_ACCIDENT_DIR_PATH = $"{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}\\תמונות_זמניות_להעתקה";
        /// <summary>
        /// A fixed absolute path on the C: drive, the same for every user, under the c:\temp folder
        /// where Program writes its log. The backslashes are doubled because this is a regular, not
        /// verbatim, literal.
        /// </summary>
        public static string TEMP_APP_DIR = "c:\\temp\\AdjusterApp";
        
    }

    /// <summary>
    /// Each prefix ends with an underscore. Inside Prefixes the simple name Status refers to the
    /// field below, not to the Status class.
    /// </summary>
    public static class Prefixes
    {
        public static string CAR_MODEL = "CarModel_";
        public static string CLIENT_NAME = "ClientName_";
        public static string INS_AGENT = "InsAgent_";
        public static string INS_COMPANY = "InsCompany_";
        public static string REPORT_KIND = "ReportKind_";
        public static string Appraiser = "AppraiserName_";
        public static string Status = "Status_";
    }

    /// <summary>
    /// Hebrew labels for selecting and clearing all items.
    /// </summary>
    public static class LayoutText
    {
        public static string SELECT_ALL = "בחר הכל";
        public static string UNSELECT_ALL = "נקה בחירה";


    }

}
