/*
 * Declares three enum values, ar, he and en, numbered 0, 1 and 2.
 */
namespace QuaraNor
{
    public enum Languages { ar, he, en }
}
