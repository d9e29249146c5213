// Stand-in for the third-party gTrackBar control's colour sets (designer-only values).
using System.Drawing;

namespace gTrackBar
{
    public class ColorPack
    {
        public Color Border { get; set; }
        public Color Face { get; set; }
        public Color Highlight { get; set; }
    }

    public class ColorLinearGradient
    {
        public Color ColorA { get; set; }
        public Color ColorB { get; set; }
    }
}
