// Stand-in for the third-party gTrackBar slider control, written from its callers (SupplyPanel,
// ValuesEditForm): a WinForms TrackBar underneath does the work; the designer's colour and shape
// properties are kept as plain properties and do not change the drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace gTrackBar
{
    public class gTrackBar : TrackBar
    {
        public enum eBrushStyle { Path, Radial }
        public enum eShape { Rectangle, Pill }
        public enum eTickType { None, Both }
        public enum eValueDivisor { e1, ValueAdjusted }

        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised on every change of Value, by the user or by code.
        /// </summary>
        public new event ValueChangedEventHandler ValueChanged;

        public gTrackBar()
        {
            base.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        public int MinValue
        {
            get { return Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return Maximum; }
            set { Maximum = value; }
        }

        /// <summary>
        /// Kept within MinValue..MaxValue.
        /// </summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int ChangeSmall
        {
            get { return SmallChange; }
            set { SmallChange = value; }
        }

        public int ChangeLarge
        {
            get { return LargeChange; }
            set { LargeChange = value; }
        }

        /// <summary>
        /// Distance between ticks; at least 1.
        /// </summary>
        public int TickInterval
        {
            get { return TickFrequency; }
            set { TickFrequency = Math.Max(1, value); }
        }

        public eTickType TickType
        {
            get { return TickStyle == TickStyle.None ? eTickType.None : eTickType.Both; }
            set { TickStyle = value == eTickType.None ? TickStyle.None : TickStyle.Both; }
        }

        public ColorPack AButColor { get; set; }
        public Color ArrowColorHover { get; set; }
        public Color ArrowColorUp { get; set; }
        public Color BorderColor { get; set; }
        public bool BorderShow { get; set; }
        public LinearGradientMode BrushDirection { get; set; }
        public eBrushStyle BrushStyle { get; set; }
        public ColorPack ColorDown { get; set; }
        public ColorPack ColorHover { get; set; }
        public ColorPack ColorUp { get; set; }
        public bool FloatValue { get; set; }
        public Font FloatValueFont { get; set; }
        public Color FloatValueFontColor { get; set; }
        public string Label { get; set; }
        public StringAlignment LabelAlighnment { get; set; }
        public Color LabelColor { get; set; }
        public bool ShowFocus { get; set; }
        public LineCap SliderCapEnd { get; set; }
        public LineCap SliderCapStart { get; set; }
        public ColorLinearGradient SliderColorHigh { get; set; }
        public PointF SliderFocalPt { get; set; }
        public PointF SliderHighlightPt { get; set; }
        public eShape SliderShape { get; set; }
        public Size SliderSize { get; set; }
        public float SliderWidthHigh { get; set; }
        public float SliderWidthLow { get; set; }
        public Color TickColor { get; set; }
        public int TickOffset { get; set; }
        public float TickThickness { get; set; }
        public int TickWidth { get; set; }
        public bool UpDownShow { get; set; }
        public int UpDownWidth { get; set; }
        public float ValueAdjusted { get; set; }
        public Color ValueBoxBackColor { get; set; }
        public Color ValueBoxBorder { get; set; }
        public Font ValueBoxFont { get; set; }
        public Color ValueBoxFontColor { get; set; }
        public Size ValueBoxSize { get; set; }
        public eValueDivisor ValueDivisor { get; set; }
        public string ValueStrFormat { get; set; }
    }
}
