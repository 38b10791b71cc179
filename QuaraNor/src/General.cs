/*
 * Holds the Operation enum: search, move, or an unknown operation.
 */
namespace QuaraNor
{
    public static class General
    {
        public enum Operation
        {
            Search, Move, Unkown
        }
    }
}
