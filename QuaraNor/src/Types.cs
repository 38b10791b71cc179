/*
 * Nests the LogLevel enum with three severities: debug, warning, error.
 */
namespace QuaraNor
{
    public static class Types
    {
        public enum LogLevel
        {
            DEBUG,WARNING,ERROR
        }
    }
}
