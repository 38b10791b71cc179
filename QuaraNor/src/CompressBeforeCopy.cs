using System.Linq;

namespace QuaraNor
{
    /// <summary>
    /// Member order fixes the ints saved through UserData.Compress, so reordering changes saved
    /// choices.
    /// </summary>
    public enum CompressBeforeCopy
    {
        No, // The default.
        All,
        ForTempDir, // at the beginning of the download operation
        ForCopyTo, // after the download operation
        AlwaysAsk
    }
}
