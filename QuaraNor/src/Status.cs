/*
 * String values for status: open, done, and all.
 */
namespace QuaraNor
{
    public static class Status
    {
        public const string STATUS_OPEN = "open";
        public const string STATUS_DONE = "done";
        public const string STATUS_ALL = "all";
    }
}
