// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting (Mono's
// throws NotImplementedException). Only what the library's LogPanel uses: chart areas, legends
// and series kept in collections, each series drawn as a plain polyline (steps for StepLine)
// over its area's plot rectangle, with the axes' linear value/pixel mapping.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ScrollBarEventArgs : EventArgs { }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// This is stored but never applied to the Graphics in OnPaint, unlike the library's Chart,
        /// which smooths lines and text according to it.
        /// </summary>
        public AntiAliasingStyles AntiAliasing { get; set; }
        public Color BorderlineColor { get; set; }
        public int BorderlineWidth { get; set; }
        public ChartAreaCollection ChartAreas { get; }
        /// <summary>
        /// Legends are kept here but never painted, and OnPaint draws no gridlines or tick marks;
        /// the library's Chart draws both.
        /// </summary>
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        /// <summary>
        /// This stub never raises this event, whereas the library's Chart raises it when an axis
        /// scroll bar is clicked.
        /// </summary>
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Auto ranges are worked out at each paint, so this only asks for one.</summary>
        public void ResetAutoValues() { Invalidate(); }

        /// <summary>
        /// Plot rectangle of an area in pixels: Position and InnerPlotPosition are percentages,
        /// 100% being the last pixel (Width - 1, Height - 1).
        /// </summary>
        internal RectangleF PlotRectangle(ChartArea area)
        {
            RectangleF r = new RectangleF(0, 0, Width - 1, Height - 1);
            r = area.Position.Apply(r);
            return area.InnerPlotPosition.Apply(r);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush b = new SolidBrush(BackColor))
                g.FillRectangle(b, ClientRectangle);
            foreach (ChartArea area in ChartAreas)
            {
                RectangleF r = PlotRectangle(area);
                if (r.Width <= 0 || r.Height <= 0)
                    continue;
                if (area.BackColor.A > 0)
                    using (Brush b = new SolidBrush(area.BackColor))
                        g.FillRectangle(b, r);
                g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                DrawLabels(g, area, r);
                g.SetClip(r);
                foreach (Series s in Series)
                {
                    if (s.ChartArea != area.Name && ChartAreas.Count > 1)
                        continue;
                    List<PointF> line = new List<PointF>();
                    foreach (DataPoint p in s.Points)
                    {
                        if (p.IsEmpty || double.IsNaN(p.YValues[0]))
                            continue;
                        PointF pt = new PointF((float)area.AxisX.ValueToPixelPosition(p.XValue), (float)area.AxisY.ValueToPixelPosition(p.YValues[0]));
                        if (s.ChartType == SeriesChartType.StepLine && line.Count > 0)
                            line.Add(new PointF(pt.X, line[line.Count - 1].Y));
                        line.Add(pt);
                    }
                    if (line.Count > 1)
                        using (Pen pen = new Pen(s.Color.IsEmpty ? Color.Blue : s.Color, s.BorderWidth))
                            g.DrawLines(pen, line.ToArray());
                }
                g.ResetClip();
            }
            base.OnPaint(e);
        }

        // The view's ends are written under the X axis (as LabelStyle.Format dates) and left of
        // the Y axis, when their labels are enabled.
        private void DrawLabels(Graphics g, ChartArea area, RectangleF r)
        {
            if (area.AxisX.LabelStyle.Enabled && r.Bottom + Font.Height <= Height)
            {
                // X labels are always read as OLE dates, whatever the series' XValueType, unlike
                // the library's Chart, which formats labels by value type. A format that DateTime
                // rejects only leaves the labels out.
                string f = area.AxisX.LabelStyle.Format;
                try
                {
                    string min = DateTime.FromOADate(area.AxisX.ScaleView.ViewMinimum).ToString(f);
                    string max = DateTime.FromOADate(area.AxisX.ScaleView.ViewMaximum).ToString(f);
                    g.DrawString(min, Font, Brushes.Black, r.Left, r.Bottom);
                    g.DrawString(max, Font, Brushes.Black, r.Right - g.MeasureString(max, Font).Width, r.Bottom);
                }
                catch (ArgumentException) { }
            }
            if (area.AxisY.Enabled != AxisEnabled.False && area.AxisY.LabelStyle.Enabled && r.Left > 10)
            {
                string max = area.AxisY.ScaleView.ViewMaximum.ToString("G4");
                string min = area.AxisY.ScaleView.ViewMinimum.ToString("G4");
                g.DrawString(max, Font, Brushes.Black, 0, r.Top);
                g.DrawString(min, Font, Brushes.Black, 0, r.Bottom - Font.Height);
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart _chart;
        internal ChartAreaCollection(Chart chart) { _chart = chart; }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series> { }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
        // Points are only drawn at the next paint, so holding updates has nothing to hold.
        public void SuspendUpdates() { }
        public void ResumeUpdates() { }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
        public bool IsEmpty { get; set; }

        public void SetValueXY(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }
    }

    public class Series
    {
        public int BorderWidth { get; set; } = 1;
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; } = "";
        public string Name { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }
}
