// Stand-in for the chart elements of System.Windows.Forms.DataVisualization.Charting (Mono's
// throws NotImplementedException): chart area, axes with their scale view (zoom states) and
// linear value/pixel mapping, legend and the enums, with only the members LogPanel uses.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AntiAliasingStyles { Text = 1 }
    public enum IntervalAutoMode { VariableCount = 1 }
    public enum DateTimeIntervalType { Auto, Seconds, Milliseconds }
    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }
    public enum ChartDashStyle { NotSet, Dot }
    public enum TickMarkStyle { AcrossAxis = 3 }
    public enum ScrollBarButtonStyles { SmallScroll = 1 }
    public enum AxisEnabled { Auto, False = 2 }
    public enum LegendSeparatorStyle { Line = 1 }
    public enum SeriesChartType { StepLine = 1 }
    public enum ChartValueType { Double = 1, DateTime = 2 }

    /// <summary>Position in percent of the enclosing rectangle; Auto takes all of it.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;

        internal RectangleF Apply(RectangleF r)
        {
            if (Auto)
                return r;
            return new RectangleF(r.X + r.Width * X / 100, r.Y + r.Height * Y / 100, r.Width * Width / 100, r.Height * Height / 100);
        }
    }

    public class Cursor
    {
        public Color LineColor { get; set; }
        public Color SelectionColor { get; set; }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisX2 = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisY2 = new Axis(this, true);
        }

        internal Chart Chart;
        public string Name { get; set; } = "";
        public Color BackColor { get; set; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
        public double Interval { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark : Grid
    {
        public TickMarkStyle TickMarkStyle { get; set; }
        public float Size { get; set; } = 1;
    }

    public class AxisScrollBar
    {
        private readonly Axis _axis;
        internal AxisScrollBar(Axis axis) { _axis = axis; }

        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public bool IsPositionedInside { get; set; }
        public Color LineColor { get; set; }
        public double Size { get; set; }
        /// <summary>The scroll bar shows while the axis is zoomed.</summary>
        public bool IsVisible { get { return _axis.ScaleView.IsZoomed; } }
    }

    /// <summary>
    /// The visible part of an axis. Position/Size NaN means the whole axis is in view. Zoom with
    /// saveState keeps the view it replaces; ZoomReset(n) goes back n kept views.
    /// </summary>
    public class AxisScaleView
    {
        private readonly Axis _axis;
        private readonly Stack<double[]> _saved = new Stack<double[]>();
        internal AxisScaleView(Axis axis) { _axis = axis; }

        public double MinSize { get; set; } = double.NaN;
        public DateTimeIntervalType MinSizeType { get; set; }
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;
        public DateTimeIntervalType SizeType { get; set; }
        public double SmallScrollMinSize { get; set; }
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
        public bool Zoomable { get; set; } = true;

        public bool IsZoomed { get { return !double.IsNaN(Size); } }

        public double ViewMinimum
        {
            get { return IsZoomed && !double.IsNaN(Position) ? Position : _axis.ActualMinimum; }
        }

        public double ViewMaximum
        {
            get { return IsZoomed ? ViewMinimum + Size : _axis.ActualMaximum; }
        }

        /// <summary>
        /// viewSizeType is ignored here and viewSize is always taken in axis units, while the
        /// library reads the size in the unit that type names, such as seconds on a date axis.
        /// </summary>
        public void Zoom(double viewPosition, double viewSize, DateTimeIntervalType viewSizeType, bool saveState)
        {
            if (!Zoomable)
                return;
            if (saveState)
                _saved.Push(new double[] { Position, Size });
            Position = viewPosition;
            Size = viewSize;
            _axis.Invalidate();
        }

        public void ZoomReset() { ZoomReset(1); }

        public void ZoomReset(int numberOfViews)
        {
            Position = Size = double.NaN;
            while (numberOfViews-- > 0 && _saved.Count > 0)
            {
                double[] v = _saved.Pop();
                Position = v[0];
                Size = v[1];
            }
            _axis.Invalidate();
        }
    }

    public class Axis
    {
        private readonly ChartArea _area;
        private readonly bool _vertical;

        internal Axis(ChartArea area, bool vertical)
        {
            _area = area;
            _vertical = vertical;
            ScaleView = new AxisScaleView(this);
            ScrollBar = new AxisScrollBar(this);
        }

        public AxisEnabled Enabled { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public float MaximumAutoSize { get; set; } = 75;
        /// <summary>NaN (the default) means the range comes from the data.</summary>
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; }

        internal double ActualMinimum { get { return double.IsNaN(Minimum) ? DataRange()[0] : Minimum; } }
        internal double ActualMaximum { get { return double.IsNaN(Maximum) ? DataRange()[1] : Maximum; } }

        internal void Invalidate()
        {
            if (_area.Chart != null)
                _area.Chart.Invalidate();
        }

        // Range of the area's points along this axis; a flat or empty range is widened by 1 each
        // way, and a Y range gets a 5% margin so lines stay off the border.
        private double[] DataRange()
        {
            double min = double.MaxValue, max = double.MinValue;
            if (_area.Chart != null)
                foreach (Series s in _area.Chart.Series)
                    foreach (DataPoint p in s.Points)
                    {
                        double v = _vertical ? p.YValues[0] : p.XValue;
                        if ((_vertical && p.IsEmpty) || double.IsNaN(v))
                            continue;
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
            if (min > max)
                return new double[] { 0, 1 };
            if (min == max)
                return new double[] { min - 1, max + 1 };
            // IsStartedFromZero is never read, so the automatic range reaches zero only if the
            // data does; in the library, while that flag is true, the automatic range takes in
            // zero.
            double margin = _vertical && IsMarginVisible ? (max - min) * 0.05 : 0;
            return new double[] { min - margin, max + margin };
        }

        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF r = PlotRectangle();
            double min = ScaleView.ViewMinimum, max = ScaleView.ViewMaximum;
            if (_vertical)
                return r.Bottom - (axisValue - min) / (max - min) * r.Height;
            return r.Left + (axisValue - min) / (max - min) * r.Width;
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF r = PlotRectangle();
            double min = ScaleView.ViewMinimum, max = ScaleView.ViewMaximum;
            if (_vertical)
                return min + (r.Bottom - position) / r.Height * (max - min);
            return min + (position - r.Left) / r.Width * (max - min);
        }

        private RectangleF PlotRectangle()
        {
            if (_area.Chart == null)
                throw new InvalidOperationException("The chart area is not in a chart.");
            return _area.Chart.PlotRectangle(_area);
        }
    }

    public class Legend
    {
        public int AutoFitMinFontSize { get; set; } = 7;
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsDockedInsideChartArea { get; set; } = true;
        public int ItemColumnSpacing { get; set; } = 50;
        public float MaximumAutoSize { get; set; } = 50;
        public string Name { get; set; } = "";
        public ElementPosition Position { get; } = new ElementPosition();
        public Color ShadowColor { get; set; }
        public int TextWrapThreshold { get; set; } = 25;
        public string Title { get; set; } = "";
        public Color TitleBackColor { get; set; }
        public Font TitleFont { get; set; }
        public LegendSeparatorStyle TitleSeparator { get; set; }
    }
}
