/*
 * Orders images either oldest first or newest first.
 */
namespace QuaraNor
{
    public enum ImagesOrder
    {
        OldToNew, NewToOld
    }
}
