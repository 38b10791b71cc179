/*
 * String labels choosing which attachments to include: photos, docs or all.
 */
namespace QuaraNor
{
    public static class AttachmentsType
    {
        public const string PHOTOS_ONLY = "photos only";
        public const string DOCS_ONLY = "docs only";
        public const string ALL = "all";        
    }
}
