/*
 * Video size limits: unlimited, or a maximum of 10 to 30.
 */
namespace QuaraNor
{
    public enum VideoSize
    {
        Unlimited, Max_10, Max_15, Max_20, Max_25, Max_30
    }
}
