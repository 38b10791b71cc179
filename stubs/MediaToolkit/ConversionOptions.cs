// Stand-in for MediaToolkit.Options.ConversionOptions: only Seek, the time of the frame that
// Engine.GetThumbnail takes (null means the start of the video).
using System;

namespace MediaToolkit.Options
{
    public class ConversionOptions
    {
        public TimeSpan? Seek { get; set; }
    }
}
