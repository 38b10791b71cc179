// Stand-in for MediaToolkit.Model.MediaFile: only the file name, which is all QuaraNor sets or
// reads. Engine.GetThumbnail may rewrite Filename of an output file (see Engine.cs).
namespace MediaToolkit.Model
{
    public class MediaFile
    {
        public string Filename { get; set; }
    }
}
