namespace Syncer
{
    /// <summary>
    /// Helper class for enum style values
    /// </summary>
    public static class AttachmentsType
    {
        public const string PHOTOS_ONLY = "photos only";
        public const string DOCS_ONLY = "docs only";
        public const string ALL = "all";
    }

    /// <summary>
    /// Helper class for enum style values
    /// </summary>
    public static class Status
    {
        /// <summary>
        /// Lowercase, matching the "done" that GetHebrewStatusString checks for.
        /// </summary>
        public const string STATUS_OPEN = "open";
        public const string STATUS_DONE = "done";
        public const string STATUS_ALL = "all";
    }

    public static class Types
    {
        public enum LogLevel { DEBUG, WARNING, ERROR};
    }
}
