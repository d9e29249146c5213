/*
 * Records signal changes into an in-memory table (db), shows a window of its rows in a
 * virtual-mode grid, and plots chosen columns as step lines on up to four charts, with an overview
 * strip (chartX) that marks the span each chart shows. Data enters through the VIO change events
 * that Add wires to db, and a one-second timer pages the grid to the newest rows in live mode,
 * caps rows by memory, and appends unsaved rows to CSV files. Every page change runs through
 * DataUpdate, which sets the grid window (TableFirstRow plus RowCount), then rebuilds chart
 * points, the overview and the buttons. Grid selection and chart drags drive each other: selected
 * rows become a shaded time span on each chart (MyStripLine), and a drag on a chart selects the
 * matching grid rows. Grid column indices equal db column indices (0 ID, 1 time as an OLE date in
 * days, 2 and up signals), and GetParam/SetParam save and restore the settings as one semicolon
 * string whose field order both must keep.
 */
namespace BRIRAVAN.Panels
{
    #region Using directives

    using Misc;
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using BRIRAVAN.Properties;

    #endregion

    /// <summary>
    /// Panel class. Its grid and its db share column indices, and a charted column is marked by its
    /// Tag holding the Series it feeds. Chart rebuilds, menus and export all look the column up
    /// through that Tag.
    /// </summary>
    public class LogPanel : MainPanel
    {
        #region Variables

        /// <summary>
        /// Replaced by SetColorsPanel. Also the source of the palette colours that new chart series
        /// take through GetNextColorPalette.
        /// </summary>
        private ColorsScheme cs = new ColorsScheme();

        /// <summary>
        /// The VIO named "ERR", taken from the VIOS in the constructor. Reset always adds it again,
        /// so after every Reset it is the first signal column, at index 2.
        /// </summary>
        private VIO _vioConnection = null;
        public DB db = new DB();

        /// <summary>
        /// Table Maxmum Length for fast scroll (for count mode)
        /// </summary>
        public int TableMaxLength = 100000;
        /// <summary>
        /// Table Maxmum time Length for fast scroll (for time mode)
        /// </summary>
        public double TableMaxTimeLength;
        /// <summary>
        /// Index of the db row shown in grid row 0. Grid row r always shows db row TableFirstRow +
        /// r, both in dgv_CellValueNeeded and in selection mapping.
        /// </summary>
        public int TableFirstRow = 0;

        /// <summary>
        /// The DGVSTATE of the last page update. Later chart rebuilds and the REFRESH after a range
        /// change reuse it, so the chart window keeps the same alignment.
        /// </summary>
        public DGVSTATE TableFixPosition = DGVSTATE.MIN;

        /// <summary>
        /// Created enabled. Its handler is attached as the last step of the constructor.
        /// </summary>
        private Timer t1s = new Timer() { Enabled = true, Interval = 1000 };
        /// <summary>
        /// Live ("Play") mode. While set, each timer tick pages to the newest rows and the page
        /// buttons and Load are disabled.
        /// </summary>
        private bool TableAutoAddRow = false;
        /// <summary>
        /// One strip line per chart, in the same order as charts.
        /// </summary>
        private List<MyStripLine> StripLines = new List<MyStripLine>();
        /// <summary>
        /// Charts 1 to 4 in a fixed order. Index i here also indexes pbs, StripLines and the
        /// overview series i in chartX.
        /// </summary>
        private List<System.Windows.Forms.DataVisualization.Charting.Chart> charts = new List<System.Windows.Forms.DataVisualization.Charting.Chart>();
        /// <summary>
        /// Colour markers left of each chart. chartX_Range paints marker i with the colour of chart
        /// i's first series.
        /// </summary>
        private List<PictureBox> pbs = new List<PictureBox>();
        private System.Resources.ResourceManager res_man;
        private System.Globalization.CultureInfo cul;

        /// <summary>
        /// Auto-save folder, stored in field 14 of the parameter string. An empty string turns
        /// auto-save off.
        /// </summary>
        public string _asdDirectory = LogPanel.LOGDIRECTORY;
        /// <summary>
        /// Current auto-save file. Empty means AutoSaveData builds a new time-stamped name on its
        /// next write.
        /// </summary>
        private string _asdFimeName = "";
        /// <summary>
        /// Once a file reaches this many counted characters, AutoSaveData closes it and starts the
        /// next file.
        /// </summary>
        public long _asdFileSizeLimit = 200000000;
        /// <summary>
        /// Row cap per auto-save file. With 100000 and 250000 unsaved rows from one day, one save
        /// pass writes three files: 100000, 100000 and 50000 rows.
        /// </summary>
        public int _asdFileRowsLimit = 100000;
        /// <summary>
        /// Timer ticks between auto-save passes, counted only while unsaved rows exist.
        /// </summary>
        public int _asdFileAutoAddPeriod = 60;
        private long _asdFileSize = 0;
        private int _asdFileRows = 0;
        /// <summary>
        /// Next db row to write to an auto-save file. Every row below it is already in a file.
        /// </summary>
        private int _asdLastSaveRow = 0;
        /// <summary>
        /// Countdown to the next auto-save pass. It is set to 2 again when the file cannot be
        /// opened, so the write is retried two ticks later.
        /// </summary>
        private int _asdTimer = 2;
        /// <summary>
        /// When the GC heap grows past this many bytes, the timer caps db.RowsCountLimit at the
        /// current row count.
        /// </summary>
        public long _asdMemLimit = 200000000;
        /// <summary>
        /// Ticks left until the next forced garbage collection.
        /// </summary>
        private int t60s = 0;

        /// <summary>
        /// Set when a chart scroll bar is clicked, so the MouseDown that follows does not start a
        /// selection drag.
        /// </summary>
        private bool chartDeactivateZoom = false;
        /// <summary>
        /// Live mode as it was at chart mouse-down. chart_MouseUp turns live mode back on from it.
        /// </summary>
        private bool chart_Mouse_TableAutoAddRow = false;

        /// <summary>
        /// Grid row where a chart drag started, or -1 when no drag is running.
        /// </summary>
        private int dgv_StartSelectedRows = -1;
        private int dgv_StopSelectedRows = -1;

        public PAGETYPE PageType = PAGETYPE.COUNT;

        public const uint RowsCountLimitMax = 500000;

        public const string LOGDIRECTORY = @"c:\BRIRAVAN_Control_Logs\";

        /// <summary>
        /// Debounce timer for dgv_SelectionChanged. It is non-null only while a strip line update
        /// is pending.
        /// </summary>
        Timer tChangeSelection = null;

        /// <summary>
        /// Column that was right-clicked, kept for cmf_Click, which runs later from the menu.
        /// </summary>
        int cmsColumnIndex;

        /// <summary>
        /// Source of the connection VIO and of device.OwnerName, which goes into auto-save file
        /// names.
        /// </summary>
        VIOS _vios;
        MessageBoxForm MsgBox;
        #endregion

        #region Create, ..
        /// <summary>
        /// The VIOS must hold a signal named "ERR", or the constructor throws before any control is
        /// built.
        /// </summary>
        public LogPanel(VIOS vios)
        {
            _vios = vios;
            // Sets the shared VIOS's selection to "ERR" so that Selected returns it on the next
            // line.
            vios.SelectIndex = _vios.FindName("ERR");
            if (_vios.SelectIndex < 0)
                throw (new Exception(" v.vio[..] name ERR not found !"));

            _vioConnection = vios.Selected;

            // Must run before the lists below, which hold the designer's charts and picture boxes.
            InitializeComponent();
            MsgBox = new MessageBoxForm(this);
            dgv.DoubleBuffered(true);

            charts.Add(chart1);
            charts.Add(chart2);
            charts.Add(chart3);
            charts.Add(chart4);

            pbs.Add(pictureBox1);
            pbs.Add(pictureBox2);
            pbs.Add(pictureBox3);
            pbs.Add(pictureBox4);

            // Each pass creates a MyStripLine, which claims the chart's Tag and throws if the Tag
            // is taken. It also adds overview series i to chartX. Those four series come first, so
            // the "range" series added below is series 4, the index chartX_Range uses.
            for (int i = 0; i < 4; i++)
            {
                MyStripLine sl = new MyStripLine(charts[i]);

                System.Windows.Forms.DataVisualization.Charting.Series s = new System.Windows.Forms.DataVisualization.Charting.Series();
                s.BorderWidth = 3;
                s.ChartArea = "ChartArea1";
                s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                s.Legend = "Legend1";
                s.Name = "chart" + i;
                s.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                switch (i)
                {
                    case 0: s.Color = System.Drawing.Color.Yellow; break;
                    case 1: s.Color = System.Drawing.Color.DodgerBlue; break;
                    case 2: s.Color = System.Drawing.Color.Magenta; break;
                    case 3: s.Color = System.Drawing.Color.GreenYellow; break;
                }
                StripLines.Add(sl);
                chartX.Series.Add(s);
            }

            System.Windows.Forms.DataVisualization.Charting.Series r = new System.Windows.Forms.DataVisualization.Charting.Series();
            r.BorderWidth = 1;
            r.ChartArea = "ChartArea1";
            r.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            r.Legend = "Legend1";
            r.Name = "range";
            r.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            r.Color = System.Drawing.Color.Black;
            chartX.Series.Add(r);

            // Builds the ID and time columns and the connection column. The time column is named
            // "?Time" here, because res_man is still null until SetLanguage runs.
            Reset();
            db.tAIOFilterMin = 0.5d;
            db.tDIOFilterMin = 0.01d;
            // Item 6 is "1 minute". Setting it raises cbRange_SelectedValueChanged, which starts
            // time paging with one-minute pages.
            cbRange.SelectedIndex = 6;

            // Shrinking the panel by one pixel and growing it back raises the resize events once,
            // now that all charts and series exist.
            this.Height--;
            this.Height++;

            t1s.Tick += (o, ae) => t1s_Event();
        }

        /// <summary>
        /// Empties the table, grid columns, chart points and strip lines, then rebuilds the columns
        /// with the connection signal only. Series stay in the charts, but after the column clear
        /// no column Tag points to them any more.
        /// </summary>
        public override void Reset()
        {
            db.Reset();
            TableFirstRow = 0;

            dgv.Rows.Clear();
            dgv.Columns.Clear();

            ChartsClear();
            // DataAutoAdd acts only when the state changes. Clearing the flag first makes the next
            // call always take its turn-on branch and jump to the last page.
            TableAutoAddRow = false;
            DataAutoAdd(true);
            foreach (MyStripLine s in StripLines)
                s.Clear();

            scGraph_SetVisiblility();

            System.GC.Collect();
            if (_vioConnection != null)
                Add(_vioConnection);
            else
                throw (new Exception(" Missing _vioConnection !"));
        }

        /// <summary>
        /// Returns false when any resource lookup fails. Each failed text gets "?" plus its key so
        /// it still shows. The range list is rebuilt in the new language, and the item positions
        /// must stay as cbRange_SelectedValueChanged expects them: five row counts, then time spans
        /// from index 5 to 14.
        /// </summary>
        public bool SetLanguage(System.Resources.ResourceManager resManager, System.Globalization.CultureInfo culInfo)
        {
            bool res = true;
            res_man = resManager;
            cul = culInfo;
            try {
                this.label1.Text = res_man.GetString("Time_axis", cul); }
            catch { this.label1.Text = "?Time_axis"; res = false; }
            try {
                this.lLogs.Text = res_man.GetString("Logs", cul); }
            catch { this.lLogs.Text = "?Logs"; res = false; }
            try {
                this.lPage.Text = res_man.GetString("Page", cul); }
            catch { this.lPage.Text = "?Page"; res = false; }
            // Only checks that the key resolves. A failure sets res to false.
            try { res_man.GetString("second", cul); }
            catch { res = false; }
            string seconds;
            try {
                seconds = res_man.GetString("seconds", cul); }
            catch { seconds = "?seconds"; res = false; }
            string minute;
            try { 
                minute = res_man.GetString("minute", cul); }
            catch { minute = "?minute"; res = false; }
            string minutes;
            try { 
                minutes = res_man.GetString("minutes", cul); }
            catch { minutes = "?minutes"; res = false; }
            string hour;
            try { 
                hour = res_man.GetString("hour", cul); }
            catch { hour = "?hour"; res = false; }
            string hours;
            try { 
                hours = res_man.GetString("hours", cul); }
            catch { hours = "?hours"; res = false; }
            string day;
            try {
                day = res_man.GetString("day", cul); }
            catch { day = "?day"; res = false; }
            string days;
            try {
                days = res_man.GetString("days", cul); }
            catch { days = "?days"; res = false; }
            // Clearing the items drops the selection, so the index is saved and set again
            // afterwards. Setting it back raises the range handler and refreshes the page.
            int t = cbRange.SelectedIndex;
            cbRange.Items.Clear();
            cbRange.Items.AddRange(new object[] {
            "10",
            "100",
            "1000",
            "10000",
            "100000",
            "30 " + seconds,
            "1 " + minute,
            "10 " + minutes,
            "30 " + minutes,
            "1 " + hour,
            "3 " + hours,
            "6 " + hours,
            "12 " + hours,
            "1 " + day,
            "7 " + days});
            cbRange.SelectedIndex = t;

            MsgBox.SetLanguage(res_man, cul);

            return res;
        }

        /// <summary>
        /// Applies the scheme to the grid, labels, message box and strip lines, then calls the base
        /// panel.
        /// </summary>
        public override void SetColorsPanel(ColorsScheme colorscheme)
        {
            cs = colorscheme;
            MsgBox.SetColorsForm(cs, EventArgs.Empty);
            this.pButton.BackColor = cs.ColorBackPanel;
            dgv.DefaultCellStyle.SelectionBackColor = cs.ColorSelectPanel;
            dgv.DefaultCellStyle.SelectionForeColor = cs.ColorSelectText;
            // The alternating row colour is derived from the front panel colour. Pure white is
            // swapped for WhiteSmoke so alternate rows still differ from the white default rows.
            Color color = ColorsScheme.ChangeColorBrightness(cs.ColorFrontPanel, 1f - cs.ColorFrontPanel.GetBrightness());
            if (color.ToArgb() == Color.White.ToArgb())
                color = Color.WhiteSmoke;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = color;
            // Text on alternating rows is white on dark backgrounds (brightness below 0.5) and
            // black otherwise. Chart column headers use the same rule.
            if (color.GetBrightness() < 0.5)
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
            else dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
            this.lLogs.ForeColor = cs.ColorBackText;
            this.lPage.ForeColor = cs.ColorBackText;

            foreach (MyStripLine sl in StripLines)
                sl.pen.Color = cs.ColorSelectPanel;

            base.SetColorsPanel(cs);
        }
        #endregion

        #region SetParam & GetParam

        /// <summary>
        /// Reads the string GetParam writes. Field 5 is Play or Pause. Fields 6 to 14 are range
        /// index, DIO and AIO filter minimum, filter maximum, file row limit, file size limit, save
        /// period, memory limit and folder. Field 15 is the splitter layout, and 16 to 19 are the
        /// column names on charts 1 to 4. Each field is parsed on its own, so a missing or bad
        /// field keeps the current value.
        /// </summary>
        public override void SetParam(string str)
        {
            base.SetParam(str);
            string[] ss = str.Split(';');

            if (ss.Length > 5 && ss[5] == "Pause")
                DataAutoAdd(false);
            else
                DataAutoAdd(true);

            // Setting the range index raises cbRange_SelectedValueChanged, which changes the page
            // type and refreshes the page at once.
            try { cbRange.SelectedIndex = int.Parse(ss[6]); } catch { }
            try { db.tDIOFilterMin = double.Parse(ss[7]); } catch { }
            try { db.tAIOFilterMin = double.Parse(ss[8]); } catch { }
            try { db.tFilterMax = double.Parse(ss[9]); } catch { }
            try { _asdFileRowsLimit = int.Parse(ss[10]); } catch { }
            try { _asdFileSizeLimit = long.Parse(ss[11]); } catch { }
            try { _asdFileAutoAddPeriod = int.Parse(ss[12]); } catch { }
            try { _asdMemLimit = long.Parse(ss[13]); } catch { }
            try { _asdDirectory = ss[14]; } catch { }
            try
            {
                // Layout field: an orientation letter, then size and splitter distance for scMain,
                // scGraph12_34, scGraph12 and scGraph34. "V" restores heights and any other letter
                // restores widths, matching how GetParam wrote them.
                string[] s = ss[15].Split(',');
                if (s[0] == "V")
                {
                    scMain.Orientation = Orientation.Vertical;
                    scMain.Height = int.Parse(s[1]);
                    scMain.SplitterDistance = int.Parse(s[2]);
                    scGraph12_34.Height = int.Parse(s[3]);
                    scGraph12_34.SplitterDistance = int.Parse(s[4]);
                    scGraph12.Height = int.Parse(s[5]);
                    scGraph12.SplitterDistance = int.Parse(s[6]);
                    scGraph34.Height = int.Parse(s[7]);
                    scGraph34.SplitterDistance = int.Parse(s[8]);
                }
                else
                {
                    scMain.Orientation = Orientation.Horizontal;
                    scMain.Width = int.Parse(s[1]);
                    scMain.SplitterDistance = int.Parse(s[2]);
                    scGraph12_34.Width = int.Parse(s[3]);
                    scGraph12_34.SplitterDistance = int.Parse(s[4]);
                    scGraph12.Width = int.Parse(s[5]);
                    scGraph12.SplitterDistance = int.Parse(s[6]);
                    scGraph34.Width = int.Parse(s[7]);
                    scGraph34.SplitterDistance = int.Parse(s[8]);
                }
            }
            catch { }

            for (int i = 0; i < 4; i++)
            {
                Chart ch = charts[i];
                try
                {
                    // Names are matched against grid column names, so the signal columns must
                    // already exist when SetParam runs. Unknown names, and the single empty name
                    // from an empty field, are skipped.
                    string[] s = ss[16 + i].Split(',');
                    if (s.Length > 0)
                    {
                        foreach (string str1 in s)
                        {
                            int cn = -1;
                            // The loop keeps the last column with a matching name.
                            for (int j = 0; j < dgv.Columns.Count; j++)
                            {
                                if (dgv.Columns[j].Name == str1)
                                {
                                    cn = j;
                                }
                            }
                            if (cn >= 0)
                            {
                                Series se = new Series();
                                se.BorderWidth = 2;
                                se.ChartArea = "ChartArea1";
                                se.ChartType = SeriesChartType.StepLine;
                                se.Legend = "Legend1";
                                se.Name = db.ColumnName(cn);
                                se.XValueType = ChartValueType.DateTime;
                                se.YValuesPerPoint = 2;
                                se.YValueType = ChartValueType.Double;
                                ch.Series.Add(se);
                                dgv.Columns[cn].Tag = ch.Series[ch.Series.Count - 1];
                                // Colours come from the palette in turn and are not stored, so a
                                // restore can give a series a different colour than before.
                                Color c = cs.GetNextColorPalette();
                                se.Color = c;

                                dgv.Columns[cn].HeaderCell.Style.BackColor = c;

                                if (c.GetBrightness() < 0.5)
                                    dgv.Columns[cn].HeaderCell.Style.ForeColor = Color.White;
                                else dgv.Columns[cn].HeaderCell.Style.ForeColor = Color.Black;
                            }
                        }
                    }
                }
                catch { }
            }
            // Rebuilds the chart points for the current page with the series just added, then
            // shows the split panels that now have series.
            ChartsDataUpdate(TableFirstRow, TableLastRow, TableFixPosition);
            scGraph_SetVisiblility();
            System.GC.Collect();
        }


        /// <summary>
        /// Return Parameters string
        /// </summary>
        /// <returns></returns>
        public override string GetParam()
        {
            // The base fields come first. Every field added here must be read back by SetParam at
            // the same position.
            string n = base.GetParam();
            if (TableAutoAddRow)
                n += ";Play";
            else
                n += ";Pause";

            int t = cbRange.SelectedIndex;
            n += ";" + t.ToString();

            n += ";" + db.tDIOFilterMin.ToString();
            n += ";" + db.tAIOFilterMin.ToString();
            n += ";" + db.tFilterMax.ToString();
            n += ";" + _asdFileRowsLimit.ToString();
            n += ";" + _asdFileSizeLimit.ToString();
            n += ";" + _asdFileAutoAddPeriod.ToString();
            n += ";" + _asdMemLimit.ToString();
            n += ";" + _asdDirectory;

            // Vertical orientation saves heights and horizontal saves widths, with the leading
            // letter telling SetParam which one it is.
            if (scMain.Orientation == Orientation.Vertical)
            {
                n += ";V," + scMain.Height.ToString() + "," + scMain.SplitterDistance.ToString();
                n += "," + scGraph12_34.Height.ToString() + "," + scGraph12_34.SplitterDistance.ToString();
                n += "," + scGraph12.Height.ToString() + "," + scGraph12.SplitterDistance.ToString();
                n += "," + scGraph34.Height.ToString() + "," + scGraph34.SplitterDistance.ToString();
            }
            else
            {
                n += ";H," + scMain.Width.ToString() + "," + scMain.SplitterDistance.ToString();
                n += "," + scGraph12_34.Width.ToString() + "," + scGraph12_34.SplitterDistance.ToString();
                n += "," + scGraph12.Width.ToString() + "," + scGraph12.SplitterDistance.ToString();
                n += "," + scGraph34.Width.ToString() + "," + scGraph34.SplitterDistance.ToString();
            }
            // Each chart's series names are joined with commas. A chart without series writes an
            // empty field, which SetParam skips.
            string s = "";
            foreach (Series ser in chart1.Series)
            {
                if (s == "")
                    s = ser.Name;
                else s += "," + ser.Name;
            }
            n += ";" + s;

            s = "";
            foreach (Series ser in chart2.Series)
            {
                if (s == "")
                    s = ser.Name;
                else s += "," + ser.Name;
            }
            n += ";" + s;

            s = "";
            foreach (Series ser in chart3.Series)
            {
                if (s == "")
                    s = ser.Name;
                else s += "," + ser.Name;
            }
            n += ";" + s;

            s = "";
            foreach (Series ser in chart4.Series)
            {
                if (s == "")
                    s = ser.Name;
                else s += "," + ser.Name;
            }
            n += ";" + s;

            return n;
        }

        #endregion

        #region Paint Event
        /// <summary>
        /// Shades the time span of the selected grid rows on one chart. It draws onto a copy of a
        /// snapshot of the chart's last full paint and puts the copy straight on screen, so the
        /// chart itself is not redrawn. It stores itself in the chart's Tag, which is how the
        /// static helpers below find it from a chart.
        /// </summary>
        public class MyStripLine
        {
            // Variables
            System.Windows.Forms.DataVisualization.Charting.Chart _ch;
            /// <summary>
            /// Smallest width in pixels of the shaded rectangle, so a span of a single row still
            /// shows.
            /// </summary>
            private static int WidthMinimum = 2;

            /// <summary>
            /// Gray at alpha 64, so the chart stays visible under the shading.
            /// </summary>
            public Brush brush = new SolidBrush(Color.FromArgb(64, Color.FromArgb(255, Color.Gray)));
            public Pen pen = new Pen(Color.Red, 1);
            /// <summary>
            /// Pixel rectangle of the span. Its Y is always 0, so it covers the whole chart height.
            /// </summary>
            Rectangle rt;
            /// <summary>
            /// Snapshot of the chart's last full paint. Draw and Clear paint over this picture.
            /// </summary>
            Bitmap ChartShot;
            /// <summary>
            /// Span ends as X-axis values (OLE dates), kept in ascending order by Calculate.
            /// </summary>
            public double Xmin, Xmax;
            /// <summary>
            /// True when the last Calculate found the span in view. ZoomIn acts only then.
            /// </summary>
            private bool _ready = false;
            private bool _visible = true;

            // Create
            public MyStripLine(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                _ch = chart;
                if (_ch.Tag != null)
                    throw (new Exception(" Chart tag is used !"));
                _ch.Tag = this;
                rt.Y = 0;
                rt.Height = _ch.Height;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }

            // Function
            public bool Calculate(double _dtStart, double _dtStop)
            {
                _ready = false;
                if (_dtStart > _dtStop)
                {
                    Xmax = _dtStart;
                    Xmin = _dtStop;
                }
                else
                {
                    Xmax = _dtStop;
                    Xmin = _dtStart;
                }
                if (Xmin < _ch.ChartAreas[0].AxisX.ScaleView.ViewMinimum)
                    Xmin = _ch.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                else if (Xmin > _ch.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                    Xmin = _ch.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                else _ready = true;
                if (Xmax < _ch.ChartAreas[0].AxisX.ScaleView.ViewMinimum)
                    Xmax = _ch.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                else if (Xmax > _ch.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                    Xmax = _ch.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                else _ready = true;

                // Pixel conversion can throw, for example before the chart area has a layout. The
                // span is then marked not ready.
                try
                {
                    rt.X = (int)_ch.ChartAreas[0].AxisX.ValueToPixelPosition(Xmin);
                    rt.Height = _ch.Height;
                    rt.Width = (int)_ch.ChartAreas[0].AxisX.ValueToPixelPosition(Xmax) - rt.X;
                    if (rt.Width < WidthMinimum)
                        rt.Width = WidthMinimum;
                }
                catch { _ready = false; }
                return _ready;
            }
            /// <summary>
            /// Starts a drag. The cursor's X becomes an axis value clamped to the view, or 0 when
            /// it is NaN, and both ends are set to it. Returns 0 for a chart without a strip line.
            /// </summary>
            public static double SetStartSelectionFromCursor(System.Windows.Forms.DataVisualization.Charting.Chart chart, MouseEventArgs e)
            {
                if (chart.Tag == null)
                    return 0;
                MyStripLine sl = (MyStripLine)chart.Tag;
                double cursorValue;
                try { cursorValue = chart.ChartAreas[0].AxisX.PixelPositionToValue(e.X); }
                catch { cursorValue = chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum; }
                if (!double.IsNaN(cursorValue))
                {
                    if (cursorValue < chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum) cursorValue = chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    else if (cursorValue > chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum) cursorValue = chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                }
                else cursorValue = 0;
                sl.Xmin = cursorValue;
                sl.Xmax = sl.Xmin;
                return sl.Xmin;
            }
            public static double SetStopSelectionFromCursor(System.Windows.Forms.DataVisualization.Charting.Chart chart, MouseEventArgs e)
            {
                if (chart.Tag == null)
                    return 0;
                MyStripLine sl = (MyStripLine)chart.Tag;
                double cursorValue;
                // If the pixel cannot be converted, the view's right edge is used instead. Unlike
                // the start, the stop is not clamped to the view.
                try { cursorValue = chart.ChartAreas[0].AxisX.PixelPositionToValue(e.X); }
                catch { cursorValue = chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum; }
                if (!double.IsNaN(cursorValue))
                    sl.Xmax = cursorValue;
                else sl.Xmax = 0;
                // The drag may go left of the start. The ends are then swapped, so Xmin stays at
                // or below Xmax. The cursor's end is returned either way, as the drag's stop.
                if (sl.Xmax < sl.Xmin)
                {
                    sl.Xmax = sl.Xmin;
                    sl.Xmin = cursorValue;
                }
                else sl.Xmax = cursorValue;
                return double.IsNaN(cursorValue) ? 0 : cursorValue;
            }

            /// <summary>
            /// Write-only. A change redraws at once, with the shading when visible and the bare
            /// snapshot when hidden.
            /// </summary>
            public bool Visible
            {
                set
                {
                    if (value != _visible)
                    {
                        _visible = value;
                        this.Draw();
                    }
                }
            }
            /// <summary>
            /// Takes a snapshot from any paint, full or partial.
            /// </summary>
            public void Load(PaintEventArgs e)
            {
                ChartShot = GraphicsBitmapConverter.GraphicsToBitmap(e.Graphics, Rectangle.Truncate(e.Graphics.VisibleClipBounds));
            }
            /// <summary>
            /// With no snapshot yet, it only invalidates the chart, whose next paint takes the
            /// snapshot, and marks the span not ready. Otherwise it shades a copy of the snapshot
            /// and draws the copy over the chart.
            /// </summary>
            public void Draw()
            {
                if (ChartShot == null) _ch.Invalidate();
                if (ChartShot != null)
                    using (Graphics g = _ch.CreateGraphics())
                        if (_visible)
                        {
                            // x,y
                            if (rt.X < 0)
                            {
                                rt.X = 0;
                                rt.Width = 0;
                            }

                            Rectangle rt1 = new Rectangle(rt.Location, rt.Size);
                            Bitmap bitmap = new Bitmap(ChartShot);

                            // A negative width, from an end that lies left of the start, is turned
                            // into a rectangle that starts at the left end.
                            if (rt.Width < 0)
                            {
                                rt1.X = rt.X + rt.Width;
                                if (rt1.X < 0)
                                    rt1.X = 0;
                                rt1.Width = -rt.Width;
                            }

                            if (rt1.Width < WidthMinimum)
                                rt1.Width = WidthMinimum;

                            Graphics gBitmap = Graphics.FromImage(bitmap);
                            gBitmap.FillRectangle(brush, rt1);
                            gBitmap.DrawRectangle(pen, rt1);
                            gBitmap.Dispose();

                            g.DrawImage(bitmap, 0, 0);
                            bitmap.Dispose();
                        }
                        else
                            g.DrawImage(ChartShot, 0, 0);
                else _ready = false;
            }
            /// <summary>
            /// Puts the bare snapshot back on screen and zeroes the width. Xmin, Xmax and the ready
            /// flag stay as they are.
            /// </summary>
            public void Clear()
            {
                if (ChartShot != null)
                    using (Graphics g = _ch.CreateGraphics())
                        g.DrawImage(ChartShot, 0, 0);
                rt.Width = 0;
            }
            /// <summary>
            /// Zooms the X axis to the current span and records a step that ZoomOut can undo.
            /// </summary>
            public void ZoomIn()
            {
                if (_ready)
                {
                    _ch.ChartAreas[0].AxisX.ScaleView.Zoom(Xmin, Xmax - Xmin, DateTimeIntervalType.Auto, true);
                }
            }
            /// <summary>
            /// Undoes one zoom step, while ZoomCancel undoes all of them.
            /// </summary>
            public void ZoomOut()
            {
                _ch.ChartAreas[0].AxisX.ScaleView.ZoomReset(1);
            }
            public void ZoomCancel()
            {
                _ch.ChartAreas[0].AxisX.ScaleView.ZoomReset(int.MaxValue);
            }
            /// <summary>
            /// Paint handler helper. It takes a new snapshot only when the clip covers the whole
            /// chart, so partial repaints do not replace it with a fragment.
            /// </summary>
            public static void Load(object sender, PaintEventArgs e)
            {
                System.Windows.Forms.DataVisualization.Charting.Chart chart = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
                if (chart.Tag == null)
                    return;
                if (e.ClipRectangle.Size == chart.Bounds.Size)
                {
                    MyStripLine sl = (MyStripLine)chart.Tag;
                    sl.ChartShot = GraphicsBitmapConverter.GraphicsToBitmap(e.Graphics, Rectangle.Truncate(e.Graphics.VisibleClipBounds));
                }
            }
            /// <summary>
            /// Static helpers that find the strip line in the chart's Tag. They do nothing for a
            /// chart without one.
            /// </summary>
            public static void Draw(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                if (chart.Tag == null)
                    return;
                MyStripLine sl = (MyStripLine)chart.Tag;
                sl.Draw();
            }
            public static void Clear(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                if (chart.Tag == null)
                    return;
                MyStripLine sl = (MyStripLine)chart.Tag;
                sl.Clear();
            }
            public static void ZoomIn(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                if (chart.Tag == null)
                    return;
                MyStripLine sl = (MyStripLine)chart.Tag;
                sl.ZoomIn();
            }
            public static void ZoomOut(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                if (chart.Tag == null)
                    return;
                MyStripLine sl = (MyStripLine)chart.Tag;
                sl.ZoomOut();
            }
            public static void ZoomCancel(System.Windows.Forms.DataVisualization.Charting.Chart chart)
            {
                if (chart.Tag == null)
                    return;
                MyStripLine sl = (MyStripLine)chart.Tag;
                sl.ZoomCancel();
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Flag values, tested in DataUpdateByRow with bitwise AND, though callers pass single
        /// values. MIN selects the first row of the page and aligns a time chart to the page start.
        /// MAX selects the last row and aligns to the page end. AUTO follows the end only when the
        /// last row was selected or the grid was empty. FIXID and FIXROW keep the selection on the
        /// same db rows.
        /// </summary>
        public enum DGVSTATE
        {
            MIN = 1,
            MAX = 2,
            FIXID = 4,
            FIXROW = 8,
            AUTO = 16,
        }

        /// <summary>
        /// Page moves for DataUpdateByPage. REFRESH reloads the page that starts at the current
        /// first row.
        /// </summary>
        public enum PAGEMOVE
        {
            FIRST = 0,
            PREV = 1,
            REFRESH = 2,
            NEXT = 3,
            LAST = 4,
        }

        /// <summary>
        /// COUNT pages by TableMaxLength rows. TIME pages by TableMaxTimeLength days of the time
        /// column.
        /// </summary>
        public enum PAGETYPE
        {
            COUNT = 0,
            TIME = 1,
        }

        /// <summary>
        /// Fixed columns of a row: DATE is the time column.
        /// </summary>
        public enum DATASTATE
        {
            DATE = 1,
        }
        #endregion

        #region Other Function

        /// <summary>
        /// Forwards mouse events from the button bar to the base panel's handlers.
        /// </summary>
        private void Event_MouseDown(object sender, MouseEventArgs e)
        {
            MainPanel_MouseDown(sender, e);
        }

        private void Event_MouseMove(object sender, MouseEventArgs e)
        {
            MainPanel_Move(sender, e);
        }

        /// <summary>
        /// Adds a grid column and a db column for one VIO and routes both of its change events into
        /// db. Returns false when the sender is not a VIO or any step throws. The grid column is
        /// added before db.ColumnAdd, so both get the same index.
        /// </summary>
        public override bool Add(object sender)
        {
            if (dgv.Columns.Count == 0)
            {
                // The ID and time columns are added once, ahead of the first signal. Value columns
                // therefore start at index 2, which the chart and export code depend on. The
                // connection's events are subscribed below, as its column is the first one added.
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = "ID";
                column.Name = "ID";
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                column.Resizable = DataGridViewTriState.True;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Frozen = true;
                column.FillWeight = 1.0F;
                column.MinimumWidth = 20;
                column.HeaderCell.Style.BackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;
                column.HeaderCell.Style.ForeColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
                dgv.Columns.Add(column);

                DataGridViewTextBoxColumn timeColumn = new DataGridViewTextBoxColumn();
                try
                {
                    // res_man is null until SetLanguage runs. The lookup then throws, and the time
                    // column is named "?Time".
                    timeColumn.Name = res_man.GetString("Time", cul); ;
                }
                catch
                {
                    timeColumn.Name = "?Time";
                }
                timeColumn.HeaderText = timeColumn.Name;
                timeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                timeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                timeColumn.Frozen = true;
                timeColumn.FillWeight = 1.0F;
                timeColumn.MinimumWidth = 20;
                timeColumn.Resizable = DataGridViewTriState.True;
                timeColumn.HeaderCell.Style.Format = "G";
                timeColumn.HeaderCell.Style.BackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;
                timeColumn.HeaderCell.Style.ForeColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
                dgv.Columns.Add(timeColumn);
            }
            try
            {
                VIO V = (VIO)sender;
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = V.Name;
                column.HeaderCell.Style.BackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;
                column.HeaderCell.Style.ForeColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Name = V.Name;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                column.Resizable = DataGridViewTriState.True;
                column.FillWeight = 1.0F;
                column.MinimumWidth = 20;
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopCenter;
                column.ToolTipText = V.Name + "\r\n" + V.Text;
                dgv.Columns.Add(column);
                // Both events go to the same db handler, so either kind of change can add a row.
                V.ActValue_Changed += new EventHandler(db.AddValue_Event);
                V.Something_Changed += new EventHandler(db.AddValue_Event);
                db.ColumnAdd(V);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs once a second. In order it logs a held change, follows the newest rows in live
        /// mode, refreshes buttons and counters, applies the memory cap, collects garbage once a
        /// minute, and auto-saves.
        /// </summary>
        private void t1s_Event()
        {
            // A change the filter held back is logged on the first tick after its filter time.
            if (db.Held != null) db.AddValue_Event(db.Held, EventArgs.Empty);
            if (TableAutoAddRow)
            {
                // Live paging. With 250 rows and a page of 100, DataUpdateByLength(250, -100) asks
                // for rows 250 down to 150, which DataUpdateByRow orders into rows 150..249.
                if (PageType == PAGETYPE.COUNT)
                    DataUpdateByLength(db.RowsCount, -TableMaxLength, DGVSTATE.AUTO);
                else
                    DataUpdateByTime(db.RowsCount, -TableMaxTimeLength, DGVSTATE.AUTO);
            }
            ButtonAndValueUpdate();
            lLogsValue.Text = db.RowsCount.ToString();

            long sizeMemory = GC.GetTotalMemory(false);
            // Bytes are cut to whole 100000-byte units, then scaled by 0.1. For example 123456789
            // bytes gives 1234 units, shown as about 123.4 "MB".
            lMemorySize.Text = (((float)(sizeMemory / 100000)) * 0.1).ToString() + "MB";
            // Past the memory limit the row limit is frozen at the current count. Below it the
            // limit goes back to RowsCountLimitMax.
            if (sizeMemory > _asdMemLimit)
                db.RowsCountLimit = (uint)db.RowsCount;
            else
                db.RowsCountLimit = RowsCountLimitMax;

            // The timer ticks every second, so with 60 ticks between collections a full GC runs
            // about every minute.
            if (t60s > 0)
                t60s--;
            else
            {
                GC.Collect();
                t60s = 59;
            }

            AutoSaveData();
        }

        /// <summary>
        /// Runs each tick, but writes only when a folder is set and unsaved rows exist, and then
        /// only after _asdTimer has counted down. A pass writes every row up to the count taken at
        /// its start. It opens new files as the size, row or day limits are hit.
        /// </summary>
        private void AutoSaveData()
        {
            if (_asdDirectory != "" && _asdLastSaveRow < db.RowsCount)
            {
                if (_asdTimer > 0)
                    _asdTimer--;
                else
                {
                    // The countdown restarts before writing, so the next pass comes
                    // _asdFileAutoAddPeriod ticks after this one, counting only ticks with unsaved
                    // rows.
                    _asdTimer = _asdFileAutoAddPeriod;
                    long maxRow = db.RowsCount;
                    do
                    {
                        // New files are named from the folder, the device owner and the current
                        // local time to the second.
                        if (_asdFimeName == "") _asdFimeName = _asdDirectory + "LOG_" + _vios.device.OwnerName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                        if (!System.IO.Directory.Exists(_asdDirectory)) System.IO.Directory.CreateDirectory(_asdDirectory);
                        System.IO.StreamWriter sw;

                        // An existing file is appended to. When it cannot be opened, the name is
                        // dropped so the next pass starts a new file, and the pass ends with a
                        // retry in two ticks.
                        if (System.IO.File.Exists(_asdFimeName))
                        {
                            try { sw = new System.IO.StreamWriter(_asdFimeName, true); }
                            catch { _asdFimeName = ""; _asdTimer = 2; break; }
                        }
                        else
                        {
                            // A new file restarts the row and size counts and gets a header of db
                            // column names from column 1 (time) on. The ID column is not written.
                            _asdFileRows = 0;
                            _asdFileSize = 0;
                            sw = new System.IO.StreamWriter(_asdFimeName);
                            string s = db.ColumnName(1);
                            for (int i = 2; i < db.ColumnsCount; i++) s += ";" + db.ColumnName(i);
                            sw.WriteLine(s);
                        }
                        _asdFileSize = sw.BaseStream.Length;

                        // The creation time as an OLE date, cut to a whole number, gives the day
                        // number that is compared with each row's time. A file that holds no row
                        // yet takes the day of its first row, which can be an earlier day when
                        // rows logged before midnight are saved after it.
                        int fileDate = _asdFileRows == 0 ? (int)db.ReadRowCell(_asdLastSaveRow, 1) : (int)System.IO.File.GetCreationTime(_asdFimeName).ToOADate();
                        // Stops at the end of the pass, at the file's size limit, or at its row
                        // limit. The loop below starts a new file if rows are left.
                        while (_asdLastSaveRow < maxRow
                            && _asdFileSize < _asdFileSizeLimit
                            && _asdFileRows < _asdFileRowsLimit)
                        {
                            // The time goes out as a raw OLE date number and empty (NaN) values as
                            // empty fields, the same layout bSave_Click writes for .csv.
                            double time = db.ReadRowCell(_asdLastSaveRow, 1);
                            string s = time.ToString();
                            for (int i = 2; i < db.ColumnsCount; i++)
                            {
                                double d = db.ReadRowCell(_asdLastSaveRow, i);
                                if (double.IsNaN(d))
                                    s += ";";
                                else
                                    s += ";" + d.ToString();
                            }
                            sw.WriteLine(s);
                            // The size count adds the line's characters, without the line break.
                            _asdFileSize += s.Length;
                            // A file only takes rows from its file's day (fileDate). The first
                            // row of another day is written, then the loop stops without counting
                            // it. The outer loop then starts a new file and writes that row again
                            // as its first line.
                            if (fileDate != (int)time) break;
                            _asdLastSaveRow++;
                            _asdFileRows++;
                        }
                        sw.Close();
                        // All rows of the pass are written, so the file stays current and the next
                        // pass appends to it.
                        if (_asdLastSaveRow == maxRow)
                        {
                            break;
                        }
                        // Rows are left after a limit or a day change. Dropping the name makes the
                        // next loop open a new file.
                        _asdFimeName = "";
                    } while (_asdLastSaveRow < maxRow);
                }
            }
        }

        /// <summary>
        /// return LOG DGV last set's row number
        /// </summary>
        public int TableLastRow
        {
            get
            {
                if (dgv.RowCount > 0)
                    return TableFirstRow + dgv.RowCount - 1;
                else return 0;
            }

        }

        /// <summary>
        /// Row count of the grid. Negative values are ignored.
        /// </summary>
        public int TableLength
        {
            get
            {
                return dgv.RowCount;
            }
            set
            {
                if (value >= 0)
                    dgv.RowCount = value;
            }
        }

        /// <summary>
        /// 1-based row ids of the page. For a page from row 150 with 100 rows, TableFirstId is 151,
        /// TableLastId is 250 and TableLastRow is 249.
        /// </summary>
        public int TableFirstId
        {
            get { return TableFirstRow + 1; }
        }
        public int TableLastId
        {
            get { return TableFirstRow + dgv.RowCount; }
        }


        /// <summary>
        /// Load is disabled in live mode. New, Save and Search need at least one row. Page buttons
        /// follow the page position when paused and are all disabled in live mode, where the timer
        /// does the paging.
        /// </summary>
        public void ButtonAndValueUpdate()
        {
            if (TableAutoAddRow) bLoad.EnabledState(false); else bLoad.EnabledState(true);
            if (db.RowsCount > 0)
            {
                bNew.EnabledState(true);
                bSave.EnabledState(true);
                bSearch.EnabledState(true);
            }
            else
            {
                bNew.EnabledState(false);
                bSave.EnabledState(false);
                bSearch.EnabledState(false);
            }
            if (!TableAutoAddRow)
            {
                if (TableFirstId > 1)
                {
                    bPrevPage.EnabledState(true);
                    bFirstPage.EnabledState(true);
                }
                else
                {
                    bPrevPage.EnabledState(false);
                    bFirstPage.EnabledState(false);
                }
                if ((TableLastId) < db.RowsCount)
                {
                    bLastPage.EnabledState(true);
                    bNextPage.EnabledState(true);
                }
                else
                {
                    bLastPage.EnabledState(false);
                    bNextPage.EnabledState(false);
                }
            }
            else
            {
                bPrevPage.EnabledState(false);
                bFirstPage.EnabledState(false);
                bLastPage.EnabledState(false);
                bNextPage.EnabledState(false);
            }
        }

        /// <summary>
        /// Removes every point of every series on the four charts, from the end, with updates
        /// suspended. The series stay.
        /// </summary>
        private void ChartsClear()
        {
            foreach (System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
                foreach(System.Windows.Forms.DataVisualization.Charting.Series s in chart.Series)
                {
                    s.Points.SuspendUpdates();
                    while (s.Points.Count > 0)
                        s.Points.RemoveAt(s.Points.Count - 1);
                    s.Points.ResumeUpdates();
                }
        }
        /// <summary>
        /// Removes the point at the given index from every series on every chart, skipping series
        /// that have no such point, then resets the charts' auto values.
        /// </summary>
        private void ChartsRemoveAt(int index)
        {
            foreach(System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
            {
                foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart.Series)
                {
                    try { s.Points.RemoveAt(index); }
                    catch { }
                }
                chart.ResetAutoValues();
            }
        }
        /// <summary>
        /// Sets each chart's X range from a start time and a signed length. A negative length ends
        /// the range at StartTime, so start 10 with length -2 gives 8..10.
        /// </summary>
        private void ChartsRangeUpdate(double StartTime, double Length)
        {
            foreach(System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
            {
                if (Length > 0d)
                {
                    chart.ChartAreas[0].AxisX.Minimum = StartTime;
                    chart.ChartAreas[0].AxisX.Maximum = StartTime + Length;
                }
                else
                {
                    chart.ChartAreas[0].AxisX.Minimum = StartTime + Length;
                    chart.ChartAreas[0].AxisX.Maximum = StartTime;
                }
            }
        }
        /// <summary>
        /// Rebuilds every series from db rows StartRow to StopRow inclusive and sets each chart's X
        /// range. StartRow not below StopRow, for example a page of one row, clears all charts. Any
        /// error leaves the charts as far as they got.
        /// </summary>
        public void ChartsDataUpdate(int StartRow, int StopRow, DGVSTATE state)
        {
            TableFixPosition = state;
            
            if (StartRow >= StopRow)
            {
                ChartsClear();
                return;
            }
            double TimeStart, TimeStop;
            try
            {
                TimeStart = db.ReadRowCell(StartRow, 1);
                TimeStop = db.ReadRowCell(StopRow, 1);
            }
            catch { ChartsClear(); return; }
            
            double lastValue = double.NaN;
            double value;
            try
            {
                double ofsetY;
                
                foreach (System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
                {
                    lock(chart)
                    {
                        double addY = 0;
                        foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart.Series)
                        {
                            s.Points.SuspendUpdates();
                            while (s.Points.Count > 0)
                                s.Points.RemoveAt(s.Points.Count - 1);
                            // A series is fed by the grid column whose Tag is that series. The
                            // column index is also its db column.
                            for (int i = 2; i < dgv.Columns.Count; i++)
                            {
                                if (s == dgv.Columns[i].Tag)
                                {
                                    // Digital signals on one chart are stacked: each one is lifted
                                    // 2 above the previous, so three digital series plot at
                                    // offsets 0, 2 and 4. Analog signals keep offset 0.
                                    if (db.ColumnVIO(i).Digital)
                                    {
                                        ofsetY = addY;
                                        addY = addY + 2;
                                    }
                                    else ofsetY = 0d;
                                    bool isNaN = false;
                                    bool wasNaN = false;
                                    
                                    lastValue = db.ReadRowCell(StartRow, i) + ofsetY;
                                    for (int j = StartRow; j <= StopRow; j++)
                                    {
                                        value = db.ReadRowCell(j, i) + ofsetY;
                                        if (double.IsNaN(value))
                                            isNaN = true;
                                        else isNaN = false;
                                        // Only changes become points, plus the first and last row,
                                        // because the step line holds each value until the next
                                        // point. Values 0,0,1,1 in rows 0..3 give points at row 0
                                        // (0), row 2 (1) and row 3 (1).
                                        if (lastValue != value || isNaN != wasNaN || j == StopRow || j == StartRow)
                                        {
                                            double x = db.ReadRowCell(j, 1);
                                            // On the first NaN, a point with the last value is put
                                            // 1.16e-07 day (about 10 ms) before it, so the step
                                            // ends just before the gap starts.
                                            if (isNaN && !wasNaN)
                                                s.Points.AddXY(x - 1.16e-07, lastValue);
                                            else if (isNaN)
                                                s.Points.AddXY(x, value);
                                            else
                                                s.Points.AddXY(x, value);
                                            lastValue = value;
                                        }
                                        wasNaN = isNaN;
                                    }
                                }
                            }
                            // Time pages show a fixed width of TableMaxTimeLength. If the data
                            // spans less than that, the window is aligned to the start whatever
                            // the state. MIN, FIXID and FIXROW align to the first row, and AUTO
                            // and MAX align to the last row. Count pages show exactly the first to
                            // last row times.
                            if (PageType == PAGETYPE.TIME)
                            {
                                if ((TimeStop - TimeStart) < TableMaxTimeLength)
                                    state= DGVSTATE.MIN;
                                switch (state)
                                {
                                    case DGVSTATE.MIN:
                                    case DGVSTATE.FIXID:
                                    case DGVSTATE.FIXROW:                                    
                                        chart.ChartAreas[0].AxisX.Minimum = TimeStart;
                                        chart.ChartAreas[0].AxisX.Maximum = chart.ChartAreas[0].AxisX.Minimum + TableMaxTimeLength;
                                        break;

                                    case DGVSTATE.AUTO:
                                    case DGVSTATE.MAX:
                                        chart.ChartAreas[0].AxisX.Maximum = TimeStop;
                                        chart.ChartAreas[0].AxisX.Minimum = chart.ChartAreas[0].AxisX.Maximum - TableMaxTimeLength;
                                        break;
                                }
                            }
                            else
                            {
                                chart.ChartAreas[0].AxisX.Minimum = db.ReadRowCell(StartRow, 1);
                                chart.ChartAreas[0].AxisX.Maximum = db.ReadRowCell(StopRow, 1);
                            }

                            // The axis range is set inside the series loop, so a chart without
                            // series keeps its old range.
                            s.Points.ResumeUpdates();
                        }
                        chart.ResetAutoValues();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Main page entry point. It sets the grid window, then rebuilds the charts from the
        /// clamped window (TableFirstRow..TableLastRow), not from the raw request, then the
        /// overview and the buttons. Returns DataUpdateByRow's result.
        /// </summary>
        public bool DataUpdate(int StartRow, int StopRow, DGVSTATE state)
        {
            bool result = DataUpdateByRow(StartRow, StopRow, state);

            ChartsDataUpdate(TableFirstRow, TableLastRow, state);
            chartX_Range();
            ButtonAndValueUpdate();
            return result;
        }
        /// <summary>
        /// Shows db rows from the smaller bound up to, but not including, the larger one, so (150,
        /// 250) and (250, 150) both show rows 150..249. Returns false, with an empty grid, when the
        /// db is empty, the start is past the end, the end is at or below 0, or both bounds are
        /// equal. Bounds are clamped, so (150, 260) on 250 rows gives 100 rows.
        /// </summary>
        public bool DataUpdateByRow(int StartRow, int StopRow, DGVSTATE state)
        {
            TableFixPosition = state;
            int FinalStart, FinalStop;
            if (StartRow > StopRow)
            {
                FinalStart = StopRow;
                FinalStop = StartRow;
            }
            else
            {
                FinalStart = StartRow;
                FinalStop = StopRow;
            }
            if (db.RowsCount <= 0 || FinalStart >= db.RowsCount || FinalStop <= 0 || FinalStop == FinalStart)
            {
                dgv.Rows.Clear();
                TableFirstRow = 0;
                dgv.RowCount = 0;
                return false;
            }
            if (FinalStart < 0)
                FinalStart = 0;
            if (FinalStop > db.RowsCount)
                FinalStop = db.RowsCount;
            int Row = FinalStart;
            int Len = FinalStop - FinalStart;
            lock (dgv)
            {
                List<int> Selectedrow = new List<int>();
                for (int j = 0; j < dgv.SelectedRows.Count; j++)
                    Selectedrow.Add(dgv.SelectedRows[j].Index);

                // How far the page moved. It maps old grid rows to the same db rows: going from
                // first row 100 to 110, the selected grid row 15 (db row 115) becomes grid row 5.
                int RowsOffset = Row - TableFirstRow;
                int FirstDisplayedIndex = dgv.FirstDisplayedScrollingRowIndex;

                TableFirstRow = Row;
                // A local with the field's name. It decides only this call's scrolling and leaves
                // the live-mode field as it is.
                bool TableAutoAddRow = false;
                if ((state & DGVSTATE.MAX) == DGVSTATE.MAX)
                    TableAutoAddRow = true;
                else if ((state & DGVSTATE.AUTO) == DGVSTATE.AUTO && ((dgv.SelectedRows.Count == 1 && dgv.SelectedRows[0].Index == dgv.Rows.Count - 1) || dgv.Rows.Count == 0))
                {
                    TableAutoAddRow = true;
                }
                // When the page does not grow, rows are cleared first so every virtual row is
                // fetched again. When it grows, RowCount only adds rows.
                if (dgv.RowCount >= Len)
                    dgv.Rows.Clear();
                dgv.RowCount = Len;
                if ((state & DGVSTATE.MIN) == DGVSTATE.MIN)
                {
                    dgv.ClearSelection();
                    // Nothing can be scrolled or selected while the grid shows no rows, for
                    // example when it is collapsed or hidden during a load.
                    if (dgv.DisplayedRowCount(false) <= 0)
                        return true;
                    dgv.FirstDisplayedScrollingRowIndex = 0;
                    dgv.Rows[0].Selected = true;
                    dgv.CurrentCell = dgv.Rows[0].Cells[0];
                }
                else if ((state & DGVSTATE.MAX) == DGVSTATE.MAX || ((state & DGVSTATE.AUTO) == DGVSTATE.AUTO && TableAutoAddRow))
                {
                    if (dgv.Rows.Count <= 0)
                        return true;
                    int Index = dgv.Rows.Count - 1;
                    dgv.ClearSelection();
                    if (dgv.DisplayedRowCount(false) > 0)
                        dgv.FirstDisplayedScrollingRowIndex = Index;
                    dgv.Rows[Index].Selected = true;
                    dgv.CurrentCell = dgv.Rows[Index].Cells[0];
                }
                else
                {
                    dgv.ClearSelection();
                    for (int i = 0; i < Selectedrow.Count; i++)
                    {
                        // Only selections that are still inside the new page are restored. A row
                        // that would map below index 0 is dropped.
                        if (Selectedrow[i] >= RowsOffset)
                        {
                            try { dgv.Rows[Selectedrow[i] - RowsOffset].Selected = true; }
                            catch { }
                        }
                    }
                    // Keeps the same db row at the top of the view when it is still on the page.
                    // Otherwise the view scrolls to the top.
                    int firstDisplayed = FirstDisplayedIndex - RowsOffset;
                    if (dgv.RowCount > 0 && firstDisplayed < dgv.RowCount && firstDisplayed >= 0)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = firstDisplayed;
                        return true;
                    }
                    else if (dgv.DisplayedRowCount(false) > 0)
                        dgv.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            return true;
        }
        /// <summary>
        /// Time page anchored at a row. A negative length ends the page at StartRow and starts it
        /// one row before the row FindTime returns for the earlier time. A positive length runs
        /// from StartRow to the row FindTime returns for the later time, capped at TableMaxLength
        /// rows with a message. The row is clamped into the db first.
        /// </summary>
        public bool DataUpdateByTime(int StartRow, double Length, DGVSTATE state)
        {
            if (db.RowsCount <= 0)
                return false;
            if (StartRow >= db.RowsCount)
                StartRow = db.RowsCount - 1;
            if (StartRow < 0)
                StartRow = 0;
            double key_Time = db.ReadRowCell(StartRow, 1);
            int MaxRow;
            if (Length < 0d)
            {
                double key_TimeMin = key_Time + Length;
                MaxRow = db.FindTime(key_TimeMin);
                if (MaxRow > 0)
                    MaxRow--;
                // The stop is StartRow + 1 because DataUpdateByRow excludes its upper bound, which
                // keeps StartRow on the page.
                return DataUpdate(MaxRow, StartRow + 1, state);
            }
            double key_TimeMax = key_Time + Length;
            MaxRow = db.FindTime(key_TimeMax);
            if (MaxRow > StartRow)
            {
                if ((MaxRow - StartRow) > TableMaxLength)
                {
                    // Keeps exactly TableMaxLength rows, StartRow to StartRow + TableMaxLength -
                    // 1. In time mode that cap is RowsCountLimitMax, set by the range handler.
                    MaxRow = StartRow + TableMaxLength - 1;
                    this.MsgBox.Show(0, "Maximum number of rows exceeded !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if ((StartRow - MaxRow) > TableMaxLength)
                {
                    StartRow = MaxRow + TableMaxLength - 1;
                    this.MsgBox.Show(0, "Maximum number of rows exceeded !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return DataUpdate(StartRow, MaxRow + 1, state);
        }
        /// <summary>
        /// Time page given by an OLE time and a signed length. Both ends become rows through
        /// FindTime, and the row for the later time is excluded by DataUpdateByRow.
        /// </summary>
        public bool DataUpdateByTime(double StartTime, double Length, DGVSTATE state)
        {
            double key_TimeMin;
            double key_TimeMax;

            if (Length < 0d)
            {
                key_TimeMin = StartTime + Length;
                key_TimeMax = StartTime;
            }
            else
            {
                key_TimeMin = StartTime;
                key_TimeMax = StartTime + Length;
            }
            int TableTimeMin = db.FindTime(key_TimeMin);
            int TableTimeMax = db.FindTime(key_TimeMax);

            return DataUpdate(TableTimeMin, TableTimeMax, state);
        }
        /// <summary>
        /// Count page from a row. A positive length shows rows address to address + Length - 1, so
        /// (200, 100) gives rows 200..299. A negative one ends at address, so (249, -100) on 250
        /// rows gives rows 150..249.
        /// </summary>
        public bool DataUpdateByLength(int address, int Length, DGVSTATE state)
        {
            int key_StatRow = address;
            // A negative length pages backwards to address, which is included as in
            // DataUpdateByTime; an address past the end means the last row.
            if (Length < 0) key_StatRow = Math.Min(address + 1, db.RowsCount);
            int key_StopRow = key_StatRow + Length;
            return DataUpdate(key_StatRow, key_StopRow, state);
        }
        /// <summary>
        /// Moves the page in COUNT or TIME mode. The row arguments are ints, so the int overload of
        /// DataUpdateByTime is used even for the literal 0. PREV pages back from the row before the
        /// page and NEXT pages on from the row after it. After any move all zooms are cancelled and
        /// each chart's plot margins are set again.
        /// </summary>
        public bool DataUpdateByPage(PAGEMOVE move, DGVSTATE stat)
        {
            bool result = false;
            switch (move)
            {
                case PAGEMOVE.FIRST:
                    if (PageType == PAGETYPE.COUNT)
                        result = DataUpdateByLength(0, TableMaxLength, stat);
                    else
                        result = DataUpdateByTime(0, TableMaxTimeLength, stat);
                    break;
                case PAGEMOVE.LAST:
                    if (PageType == PAGETYPE.COUNT)
                        result = DataUpdateByLength(db.RowsCount - 1, -TableMaxLength, stat);
                    else
                        result = DataUpdateByTime(db.RowsCount - 1, -TableMaxTimeLength, stat);
                    break;
                case PAGEMOVE.PREV:
                    if (TableFirstRow != 0)
                    {
                        int row = TableFirstRow - 1;
                        if (PageType == PAGETYPE.COUNT)
                            result = DataUpdateByLength(row, -TableMaxLength, stat);
                        else
                            result = DataUpdateByTime(row, -TableMaxTimeLength, stat);
                    }
                    break;
                case PAGEMOVE.NEXT:
                    if (TableLastRow != db.RowsCount)
                    {
                        int row = TableLastRow + 1;
                        if (PageType == PAGETYPE.COUNT)
                            result = DataUpdateByLength(row, TableMaxLength, stat);
                        else
                            result = DataUpdateByTime(row, TableMaxTimeLength, stat);
                    }
                    break;
                case PAGEMOVE.REFRESH:
                    if (PageType == PAGETYPE.COUNT)
                        result = DataUpdateByLength(TableFirstRow, TableMaxLength, stat);
                    else
                        result = DataUpdateByTime(TableFirstRow, TableMaxTimeLength, stat);
                    break;
            }
            foreach (MyStripLine sl in StripLines)
                sl.ZoomCancel();
            foreach (System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
                chart_SizeChanged(chart, EventArgs.Empty);
            return result;
        }
        /// <summary>
        /// Jumps to a 1-based page number. In count mode page 3 of 100 rows starts at row 200. In
        /// time mode page 2 of one-minute pages starts at the row FindTime returns for the first
        /// row's time plus 0.000694 day.
        /// </summary>
        public bool DataUpdateByPage(int PageIndex, DGVSTATE stat)
        {
            if (PageType == PAGETYPE.COUNT)
            {
                int index = (PageIndex - 1) * TableMaxLength;
                return DataUpdateByLength(index, TableMaxLength, stat);
            }
            else
            {
                double time = ((PageIndex - 1) * TableMaxTimeLength) + db.ReadRowCell(0, 1);
                int index = db.FindTime(time);
                return DataUpdateByTime(index, TableMaxTimeLength, stat);
            }
        }
        #endregion

        /// <summary>
        /// Acts only on a change of state. Turning on jumps to the last page with MAX selection,
        /// sets the flag and lets the columns auto-size. Turning off fixes the column widths. The
        /// play button's image is swapped each time.
        /// </summary>
        public void DataAutoAdd(bool status)
        {
            if (status && !TableAutoAddRow)
            {
                GC.Collect();
                bPlay.BackgroundImage = Resources.iPause;
                DataUpdateByPage(PAGEMOVE.LAST, DGVSTATE.MAX);
                TableAutoAddRow = true;
                dgv_AutoSizeModeColumns(true);
            }
            else if (!status && TableAutoAddRow)
            {
                TableAutoAddRow = false;
                bPlay.BackgroundImage = Resources.iNext;
                dgv_AutoSizeModeColumns(false);
            }
        }

        /// <summary>
        /// Paused: each column's width is set to its preferred width, at least its minimum width,
        /// and then the minimum drops to 20 and auto-size is turned off so the user can resize.
        /// Live: the current width becomes the minimum, so auto-size while following new rows never
        /// shrinks a column.
        /// </summary>
        private void dgv_AutoSizeModeColumns(bool Status)
        {
            if (!Status)
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    int preferredWidth = column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader, false);
                    if (preferredWidth > column.MinimumWidth)
                        column.Width = preferredWidth;
                    else column.Width = column.MinimumWidth;
                    column.MinimumWidth = 20;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
            }
            else
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    column.MinimumWidth = column.Width;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                }
            }
        }

        /// <summary>
        /// Collapses every chart panel, then opens the split panels of charts that have series.
        /// Empty charts get their zoom reset and margins set again. If no chart is shown, the main
        /// splitter moves to its minimum and that panel stays fixed, so the grid takes the space.
        /// The overview is updated last.
        /// </summary>
        private void scGraph_SetVisiblility()
        {
            // X-axis labels are turned off on all four charts. Time labels show only on the chartX
            // overview below them.
            chart1.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chart2.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chart3.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chart4.ChartAreas[0].AxisX.LabelStyle.Enabled = false;

            scMain.Panel1Collapsed = false;

            scGraph12_34.Visible = false;
            scGraph12_34.Panel1Collapsed = true;
            scGraph12_34.Panel2Collapsed = true;

            scGraph12.Visible = false;
            scGraph12.Panel1Collapsed = true;
            scGraph12.Panel2Collapsed = true;

            scGraph34.Visible = false;
            scGraph34.Panel1Collapsed = true;
            scGraph34.Panel2Collapsed = true;

            if (this.chart1.Series.Count > 0)
            {
                scMain.Panel1Collapsed = false;

                scGraph12_34.Visible = true;
                scGraph12_34.Panel1Collapsed = false;

                scGraph12.Visible = true;
                scGraph12.Panel1Collapsed = false;
            }
            else
            {
                scGraph12.Panel1Collapsed = true;

                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                chart_SizeChanged(chart1, EventArgs.Empty);
            }


            if (this.chart2.Series.Count > 0)
            {
                scMain.Panel1Collapsed = false;

                scGraph12_34.Visible = true;
                scGraph12_34.Panel1Collapsed = false;

                scGraph12.Visible = true;
                scGraph12.Panel2Collapsed = false;
            }
            else
            {
                scGraph12.Panel2Collapsed = true;
                chart2.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                chart_SizeChanged(chart2, EventArgs.Empty);
            }


            if (this.chart3.Series.Count > 0)
            {
                scMain.Panel1Collapsed = false;

                scGraph12_34.Visible = true;
                scGraph12_34.Panel2Collapsed = false;

                scGraph34.Visible = true;
                scGraph34.Panel1Collapsed = false;
            }
            else
            {
                scGraph34.Panel1Collapsed = true;
                chart3.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                chart_SizeChanged(chart3, EventArgs.Empty);
            }


            if (this.chart4.Series.Count > 0)
            {
                scMain.Panel1Collapsed = false;

                scGraph12_34.Visible = true;
                scGraph12_34.Panel2Collapsed = false;

                scGraph34.Visible = true;
                scGraph34.Panel2Collapsed = false;
            }
            else
            {
                scGraph34.Panel2Collapsed = true;
                chart4.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                chart_SizeChanged(chart4, EventArgs.Empty);
            }
            
            if (!scGraph12.Visible)
                scGraph12_34.Panel1Collapsed = true;
            if (!scGraph34.Visible)
                scGraph12_34.Panel2Collapsed = true;

            foreach (System.Windows.Forms.DataVisualization.Charting.Chart chart in charts)
                chart.Invalidate();
            dgv.Invalidate();

            if (!scGraph12_34.Visible)
            {
                scMain.SplitterDistance = scMain.MinimumSize.Height;
                scMain.FixedPanel = FixedPanel.Panel1;
            }

            chartX_Range();
        }

        /// <summary>
        /// Find index of DGV
        /// </summary>
        /// <returns>DGV row index </returns>
        private int dgv_FindTime(DateTime StartDateTime)
        {
            if (dgv.Rows.Count == 0)
                return -1;
            int i = db.FindTime(StartDateTime) - TableFirstId;
            if (i >= dgv.Rows.Count)
                i = dgv.Rows.Count - 1;
            if (i < 0)
                i = 0;
            return i;
        }

        #region Chart Event
        private void chart_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            chartDeactivateZoom = true;
        }

        /// <summary>
        /// Left button: pauses live mode, remembering it for MouseUp, starts a span at the cursor,
        /// and selects the matching grid row with one row of context shown above it. Right button:
        /// opens a chart menu. Items are localized, with English text when a lookup fails.
        /// </summary>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart ch = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
            if (chartDeactivateZoom)
            {
                chartDeactivateZoom = false;
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.chart_Mouse_TableAutoAddRow = TableAutoAddRow;
                if (TableAutoAddRow)
                    DataAutoAdd(false);

                DateTime dt = DateTime.FromOADate(MyStripLine.SetStartSelectionFromCursor(ch, e));

                dgv_StartSelectedRows = dgv_FindTime(dt);
                if (dgv_StartSelectedRows >= 0)
                {
                    try
                    {
                        if (dgv_StartSelectedRows > 0)
                            dgv.FirstDisplayedScrollingRowIndex = dgv_StartSelectedRows - 1;
                        else
                            dgv.FirstDisplayedScrollingRowIndex = dgv_StartSelectedRows;
                    }
                    catch { }
                    dgv.ClearSelection();
                    dgv.Rows[dgv_StartSelectedRows].Selected = true;
                    dgv.CurrentCell = dgv.Rows[dgv_StartSelectedRows].Cells[0];
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                CustomMenuForm scm;
                try
                {
                    scm = new CustomMenuForm(new string[] 
                    { ch.Text,
                    res_man.GetString("Horizontal_Vertical", cul),
                    res_man.GetString("Zoom_In", cul),
                    res_man.GetString("Zoom_Out", cul),
                    res_man.GetString("Zoom_Cancel", cul),
                    res_man.GetString("Refresh_Screen", cul),
						res_man.GetString("Delete_All", cul) });
                }
                catch
                {
                    scm = new CustomMenuForm(new string[] { ch.Text, "Horizontal / Vertical", "Zoom In", "Zoom Out", "Zoom Cancel", "Refresh Screen", "Delete All" });
                }

                scm.Tag = ch;
                scm.ItemClicked += new CustomMenuForm.EventHandlerDelegate((object s, EventArgs ea) =>
                    {
                        // The clicked label's Tag holds the item index. Index 0 is the title and
                        // only refreshes layout and selection.
                        int menu = (int)((Label)s).Tag; // identify menu item (SELECT)
                        switch (menu)
                        {
                            case 1:
                                if (scMain.Orientation == Orientation.Horizontal)
                                    scMain.Orientation = Orientation.Vertical;
                                else
                                    scMain.Orientation = Orientation.Horizontal;
                                break;
                            case 2:
                                MyStripLine.ZoomIn(ch);
                                break;
                            case 3:
                                MyStripLine.ZoomOut(ch);
                                break;
                            case 4:
                                MyStripLine.ZoomCancel(ch);
                                break;
                            case 5:
                                ch.Invalidate();
                                break;
                            // Removes all series of this chart. Each grid column that fed one
                            // loses its Tag and header colour, so it can be charted again.
                            case 6:
                                foreach (System.Windows.Forms.DataVisualization.Charting.Series s1 in ch.Series)
                                    for (int i = 0; i < dgv.Columns.Count; i++)
                                        if (dgv.Columns[i].Tag == s1)
                                        {
                                            dgv.Columns[i].Tag = null;
                                            dgv.Columns[i].HeaderCell.Style.BackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;
                                            dgv.Columns[i].HeaderCell.Style.ForeColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
                                            break;
                                        }
                                ch.Series.Clear();
                                scGraph_SetVisiblility();
                                break;
                        }
                        // After any item the chart's margins are set again and the selection span
                        // redrawn, since orientation and zoom move the plot.
                        chart_SizeChanged(ch, EventArgs.Empty);
                        dgv_SelectionChanged(this, EventArgs.Empty);
                    }
                );



                // Converting to client and back yields the cursor's screen point, so the menu
                // opens at the cursor.
                Point pp = PointToClient(System.Windows.Forms.Cursor.Position);

                scm.Location = PointToScreen(pp);
                scm.Show(this);
            }
        }

        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            // The drag only follows from a start row (0 or above). Any move without the left
            // button resets the start to -1, which also ends the drag.
            if (dgv_StartSelectedRows >= 0 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Windows.Forms.DataVisualization.Charting.Chart ch = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
                DateTime dt = DateTime.FromOADate(MyStripLine.SetStopSelectionFromCursor(ch, e));
                // Only the two ends of the drag are selected. dgv_SelectionChanged then shades the
                // time from the first to the last selected row.
                dgv_StopSelectedRows = dgv_FindTime(dt);
                if (dgv_StopSelectedRows >= 0)
                {
                    dgv.ClearSelection();
                    dgv.Rows[dgv_StartSelectedRows].Selected = true;
                    dgv.Rows[dgv_StopSelectedRows].Selected = true;
                }
            }
            else
                dgv_StartSelectedRows = -1;
        }

        /// <summary>
        /// Applies the final drag selection and ends the drag. Live mode comes back without a jump
        /// to the last page, so the view stays until the next timer tick pages to the newest rows.
        /// </summary>
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (dgv_StartSelectedRows >= 0 && dgv_StopSelectedRows >= 0)
            {
                dgv.ClearSelection();
                dgv.Rows[dgv_StartSelectedRows].Selected = true;
                dgv.Rows[dgv_StopSelectedRows].Selected = true;
            }


            dgv_StartSelectedRows = -1;
            dgv_StopSelectedRows = -1;

            chartDeactivateZoom = false;

            if (this.chart_Mouse_TableAutoAddRow)
            {
                GC.Collect();
                bPlay.BackgroundImage = Resources.iPause;
                TableAutoAddRow = true;
                dgv_AutoSizeModeColumns(true);
            }
        }
        #endregion

        #region Button Event
        /// <summary>
        /// Toggles live mode.
        /// </summary>
        private void bPlay_Click(object sender, EventArgs e)
        {
            DataAutoAdd(!this.TableAutoAddRow);        
        }

        /// <summary>
        /// Page buttons use MIN, so the first row of the new page is selected and a time chart is
        /// aligned to its start.
        /// </summary>
        private void bPrevPage_Click(object sender, EventArgs e)
        {
            DataUpdateByPage(PAGEMOVE.PREV, DGVSTATE.MIN);
        }

        private void bNextPage_Click(object sender, EventArgs e)
        {
            DataUpdateByPage(PAGEMOVE.NEXT, DGVSTATE.MIN);
        }

        private void bFirstPage_Click(object sender, EventArgs e)
        {
            DataUpdateByPage(PAGEMOVE.FIRST, DGVSTATE.MIN);
        }

        private void bLastPage_Click(object sender, EventArgs e)
        {
            DataUpdateByPage(PAGEMOVE.LAST, DGVSTATE.MIN);
        }

        /// <summary>
        /// Exports every db row from column 1 on, with a header of column names. The .txt choice
        /// writes each value as db text. The .csv choice writes raw numbers with empty fields for
        /// NaN, the layout bLoad_Click reads back.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "data file|*.csv|text file|*.txt";
            saveFileDialog.Title = "Save database..";
            saveFileDialog.ShowDialog();

            // If the file name is not an empty string open it for saving.
            if (saveFileDialog.FileName != "")
            {
                GC.Collect();
                System.IO.StreamWriter file = new System.IO.StreamWriter(saveFileDialog.FileName);
                string s = db.ColumnName(1);
                for (int i = 2; i < db.ColumnsCount; i++)
                    s += ";" + db.ColumnName(i);
                file.WriteLine(s);
                if (saveFileDialog.FilterIndex == 2)
                {   // "text file|*.txt"
                    for (int i = 0; i < db.RowsCount; i++)
                    {
                        s = db.ReadRowCellText(i, 1);
                        for (int j = 2; j < db.ColumnsCount; j++)
                            s += ";" + db.ReadRowCellText(i, j);
                        file.WriteLine(s);
                    }
                }
                else
                {
                    // "data file|*.csv"
                    for (int i = 0; i < db.RowsCount; i++)
                    {
                        s = db.ReadRowCell(i, 1).ToString();
                        for (int j = 2; j < db.ColumnsCount; j++)
                        {
                            double value = db.ReadRowCell(i, j);
                            if (double.IsNaN(value))
                                s += ";";
                            else
                                s += ";" + value.ToString();
                        }
                        file.WriteLine(s);
                    }
                }
                file.Close();
            }
        }

        /// <summary>
        /// Loads a .csv export into the db in place of the current rows. Headers are matched to db
        /// columns by name, and fields under unknown headers are ignored. Live mode is paused
        /// during the load and restored afterwards.
        /// </summary>
        private void bLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string path = "";
            openFileDialog.Title = "Load database..";
            openFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(path);
            openFileDialog.Filter = "data file|*.csv";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.DereferenceLinks = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                path = openFileDialog.FileName;
            }
            else path = "";
            openFileDialog.Dispose();

            if (path == "")
                return;
            System.IO.StreamReader file;
            try { file = new System.IO.StreamReader(path); }
            catch { return; }
            GC.Collect();
            this.Cursor = Cursors.WaitCursor;
            // Hidden so the grid does not repaint while rows are added.
            dgv.Visible = false;
            bool autoAddWasOn = TableAutoAddRow;
            if (TableAutoAddRow)
                DataAutoAdd(false);

            string s = file.ReadLine();
            string[] param = s.Split(';');
            int[] paramID = new int[param.Length];
            for (int i = 0; i < paramID.Length; i++)
                paramID[i] = -1;
            s = "";
            // Unknown header names are collected in s for the question below. A first header other
            // than "Time" is listed as well.
            if (param[0] != "Time")
            {
                if (s == "")
                    s = param[0];
                else s += ", " + param[0];
            }
            for (int i = 0; i < param.Length; i++)
            {
                paramID[i] = db.FindColumnName(param[i]);
                if (paramID[i] < 0)
                {
                    if (s == "")
                        s = param[i];
                    else s += ", " + param[i];
                }
            }
            // Only a Yes goes on with a partial load. Otherwise s stays non-empty and nothing is
            // loaded.
            if (s != "")
                if (this.MsgBox.Show(0, "file: " + path + "\r\nColumn: " + s + "\r\n Continue ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    s = "";
            if (s == "")
            {
                // The bulk change is bracketed by db.State(false) and db.State(true). The grid is
                // emptied first, so no virtual row reads the db while it changes.
                db.State(false);
                db.Clear();
                DataUpdateByLength(0, 0, DGVSTATE.MIN);
                DB.DBROW closingRow;
                double d;
                int ci = 1;
                while (file.Peek() >= 0)
                {
                    DB.DBROW row = new DB.DBROW();
                    row.ColumnsCount = db.ColumnsCount;
                    s = file.ReadLine();
                    param = s.Split(';');
                    // IDs are renumbered from 1 in file order, and the file does not hold them.
                    row.Value[0] = (double)ci;
                    ci++;
                    // Loading stops at the first line whose first field is not a number that
                    // FromOADate accepts.
                    try { DateTime.FromOADate(double.Parse(param[0])); }
                    catch { break; }
                    for (int i = 0; i < param.Length; i++)
                    {
                        if (paramID[i] >= 0)
                        {
                            // An empty field, or one that is not a number, is a gap (NaN).
                            if (param[i].Length == 0)
                                row.Value[paramID[i]] = double.NaN;
                            else row.Value[paramID[i]] = double.TryParse(param[i], out d) ? d : double.NaN;
                        }
                    }
                    db.RowAdd(row);
                }
                // A closing row is added 1.16e-07 day (about 10 ms) after the last loaded row. Its
                // analog values are set to NaN, so the charts draw a gap after the loaded data. A
                // file with no data rows gets no closing row.
                if (db.RowsCount > 0)
                {
                    closingRow = new DB.DBROW(db.RowRead(db.RowsCount - 1));
                    closingRow.Value[0] += 1;
                    closingRow.Value[1] += 1.16e-07;
                    // Column 2 is the first signal column, the one Reset adds for the connection.
                    // The closing row sets it to 1.
                    closingRow.Value[2] = 1d;
                    for (int i = 3; i < closingRow.Value.Count; i++)
                        closingRow.Value[i] = double.NaN;
                    db.RowAdd(closingRow);
                }
                // The loaded rows are already in a file; auto-save goes on with the rows after them.
                _asdLastSaveRow = db.RowsCount;

                db.State(true);
            }
            file.Close();
            // If live mode was on, turning it back on jumps to the newest rows. If not, the first
            // page is shown and the auto-size toggle fits the column widths to the loaded values.
            if (autoAddWasOn)
                DataAutoAdd(true);
            else
            {
                DataUpdateByPage(PAGEMOVE.FIRST, DGVSTATE.MIN);
                dgv_AutoSizeModeColumns(true);
                dgv_AutoSizeModeColumns(false);
            }
            this.Cursor = Cursors.Default;
            dgv.Visible = true;
        }

        /// <summary>
        /// After confirmation, empties the grid before clearing the db and saves from row 0 again.
        /// The auto-save file name is kept, so the next rows go into the same file.
        /// </summary>
        private void iNew_Click(object sender, EventArgs e)
        {
            if (db.RowsCount > 0)
            {
                string s;
                try
                {
                    s = res_man.GetString("Clear_all_data_Q", cul);
                }
                catch
                {
                    s = "?Clear_all_data_Q";
                }

                if (MsgBox.Show(0, s, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    DataUpdateByLength(0, 0, DGVSTATE.AUTO);
                    db.State(false);
                    db.Clear();
                    _asdLastSaveRow = 0;
                    db.State(true);
                }
                GC.Collect();
                chartX_Range();
            }
        }

        /// <summary>
        /// Modal settings dialog in the panel's colours and language, disposed on return.
        /// </summary>
        private void bSettings_Click(object sender, EventArgs e)
        {
            LogPanelSettingsForm f = new LogPanelSettingsForm();
            f.SetColorsForm(cs, EventArgs.Empty);
            f.SetLanguage(res_man, cul);

            f.ShowDialog(this);
            f.Close();
            f.Dispose();
        }

        /// <summary>
        /// Modal search dialog, set up and disposed like the settings dialog.
        /// </summary>
        private void bSearch_Click(object sender, EventArgs e)
        {
            LogPanelSearchForm f = new LogPanelSearchForm();
            f.SetColorsForm(cs, EventArgs.Empty);
            f.SetLanguage(res_man, cul);

            f.ShowDialog(this);
            f.Close();
            f.Dispose();
        }

        #endregion
        #region DataGridView function
        /// <summary>
        /// Virtual-mode cell source: grid row r reads db row TableFirstRow + r, in the same column
        /// index. Rows past the db end stay empty. The time column is shown as a local date and
        /// time, and other columns as the VIO's text followed by its unit.
        /// </summary>
        private void dgv_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex + TableFirstRow >= db.RowsCount) return;
            double value = db.ReadRowCell(e.RowIndex + this.TableFirstRow, e.ColumnIndex);
            if (e.ColumnIndex == 1)
            {
                e.Value = DateTime.FromOADate(value).ToString();
            }
            else
            {
                VIO vio = db.ColumnVIO(e.ColumnIndex);
                e.Value = VIO.ValueToString(vio, value) + vio.Unit;
            }
        }

        /// <summary>
        /// Header cells are drawn turned by 270°, from the cell's bottom-left corner, so names read
        /// upward in the 50-pixel header row. In selected rows dark backgrounds are darkened by 0.4
        /// and light ones take the selection colour.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Graphics.TranslateTransform(e.CellBounds.Left, e.CellBounds.Bottom);
                e.Graphics.RotateTransform(270.0F);
                SolidBrush headerBrush = new SolidBrush(dgv.Columns[e.ColumnIndex].HeaderCell.Style.ForeColor);
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, headerBrush, 1, 3);
                e.Graphics.ResetTransform();
                e.Handled = true;
            }
            else if (dgv.Rows[e.RowIndex].Selected)
            {
                Color c;
                if (e.CellStyle.BackColor.GetBrightness() < 0.6f)
                    c = ColorsScheme.ChangeColorBrightness(e.CellStyle.BackColor, -0.4f);
                else
                    c = e.CellStyle.SelectionBackColor;
                e.CellStyle.BackColor = c;
            }
        }

        /// <summary>
        /// Signal cells whose shown text is "1" are coloured by signal type. The test is on the
        /// whole text, unit included.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex >= 2)
                if ((string)e.Value == "1")
                    switch (db.ColumnType(e.ColumnIndex))
                    {
                        case VIO.TYPE.COIL:
                        case VIO.TYPE.INFO:
                            e.CellStyle.BackColor = Color.GreenYellow;
                            break;
                        case VIO.TYPE.WARNING:
                            e.CellStyle.BackColor = Color.Orange;
                            break;
                        case VIO.TYPE.ERROR:
                            e.CellStyle.BackColor = Color.Red;
                            break;
                    }
        }

        /// <summary>
        /// Skips the default selection fill and focus frame. dgv_CellPainting marks selected rows
        /// instead, keeping the type colours visible.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                e.PaintParts = e.PaintParts & (~DataGridViewPaintParts.SelectionBackground) & (~DataGridViewPaintParts.Focus);
        }

        /// <summary>
        /// Selection changes within 10 ms lead to one strip line update. The timer disposes itself
        /// on its first tick, and a new change then creates a new one.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (tChangeSelection == null)
            {
                tChangeSelection = new Timer() { Enabled = false, Interval = 10 };
                tChangeSelection.Tick += new EventHandler(
                    (object s, EventArgs ea) =>
                    {
                        tChangeSelection.Stop();
                        tChangeSelection.Dispose();
                        tChangeSelection = null;

                        int start = 0, stop = 0;
                        if (dgv.SelectedRows.Count <= 0)
                        {
                            foreach (MyStripLine sl in StripLines)
                                sl.Visible = false;
                        }
                        else
                        {
                            // SelectedRows is not in grid order, so the first and last entries are
                            // taken and swapped when reversed.
                            start = dgv.SelectedRows[0].Cells[0].RowIndex;
                            if (dgv.SelectedRows.Count > 1)
                                stop = dgv.SelectedRows[dgv.SelectedRows.Count - 1].Cells[0].RowIndex;
                            else
                                stop = start;

                            if (start > stop)
                            {
                                int swap = start;
                                start = stop;
                                stop = swap;
                            }
                            // The end moves one row on, so the span reaches the time the last
                            // selected value was replaced. Selecting grid rows 5 and 8 shades from
                            // row 5's time to row 9's time.
                            if ((stop + 1) < db.RowsCount)
                                stop++;
                            if ((TableFirstRow + stop) < db.RowsCount)
                            {
                                double ValueStart = db.ReadRowCell(TableFirstRow + start, 1);
                                double ValueStop = db.ReadRowCell(TableFirstRow + stop, 1);
                                foreach (MyStripLine sl in StripLines)
                                {
                                    sl.Visible = true;
                                    if (sl.Calculate(ValueStart, ValueStop))
                                        sl.Draw();
                                    else
                                        sl.Clear();
                                }
                            }
                        }

                    }
                );
                tChangeSelection.Start();
            }
        }

        /// <summary>
        /// Home and End jump to the first and last page. Arrows past the page edge slide the page
        /// by one row: from rows 100..199 with a page of 100, Down on the last row shows rows
        /// 101..200. PageUp and PageDown move one screen and load a new page when they run past its
        /// edge. The key is then passed to the panel's own OnKeyDown.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgv.Rows.Count <= 0) 
                return;

            int CurrentCell = dgv.CurrentCell.RowIndex;

            if (e.KeyCode == Keys.Home)
            {
                e.Handled = true;
                DataUpdateByPage(PAGEMOVE.FIRST, DGVSTATE.MIN);                    
            }
            else if (e.KeyCode == Keys.End)
            {
                e.Handled = true;
                DataUpdateByPage(PAGEMOVE.LAST, DGVSTATE.MAX);
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (CurrentCell == dgv.Rows.Count - 1)
                {
                    e.Handled = true;
                    if (PageType == PAGETYPE.COUNT)
                    {
                        if ((db.RowsCount - 1 > TableLastRow))
                            DataUpdateByLength(TableLastRow + 1, -TableMaxLength, DGVSTATE.MAX);
                    }
                    else
                    {
                        if ((db.RowsCount - 1 > TableLastRow))
                            DataUpdateByTime(TableLastRow + 1, -TableMaxTimeLength, DGVSTATE.MAX);
                    }
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (CurrentCell == 0)
                {
                    e.Handled = true;
                    if (PageType == PAGETYPE.COUNT)
                    {
                        if (TableFirstRow > 0)
                            DataUpdateByLength(TableFirstRow - 1, TableMaxLength, DGVSTATE.MIN);
                        else
                            DataUpdateByLength(0, TableMaxLength, DGVSTATE.MIN);
                    }
                    else
                    {
                        if (TableFirstRow > 0)
                            DataUpdateByTime(TableFirstRow - 1, TableMaxTimeLength, DGVSTATE.MIN);
                        else
                            DataUpdateByTime(0, TableMaxTimeLength, DGVSTATE.MIN);
                    }
                }
            }
            else if (e.KeyCode == Keys.Next)
            {
                e.Handled = true;
                // Example: a page of rows 100..199 with 20 rows on screen and the cursor at grid
                // row 90 gives target 110, 10 past the page. The new page then ends at db row 209,
                // rows 110..209.
                int targetRow = dgv.DisplayedRowCount(false) + CurrentCell;
                if (targetRow < dgv.Rows.Count)
                {
                    dgv.FirstDisplayedScrollingRowIndex = targetRow - dgv.DisplayedRowCount(false);
                    dgv.CurrentCell = dgv.Rows[targetRow].Cells[0];
                }
                else
                {
                    if (TableLastRow + 1 != db.RowsCount)
                    {
                        int add = targetRow - dgv.Rows.Count;
                        if (PageType == PAGETYPE.COUNT)
                            DataUpdateByLength(TableLastRow + add, -TableMaxLength, DGVSTATE.MAX);
                        else
                            DataUpdateByTime(TableLastRow + add, -TableMaxTimeLength, DGVSTATE.MAX);
                    }
                    else
                    {
                        dgv.FirstDisplayedScrollingRowIndex = TableLength - 1;
                        dgv.CurrentCell = dgv.Rows[TableLength - 1].Cells[0];
                    }
                }
            }
            else if (e.KeyCode == Keys.Prior)
            {
                e.Handled = true;
                int targetRow = CurrentCell - dgv.DisplayedRowCount(false);
                if (targetRow > 0)
                {
                    dgv.FirstDisplayedScrollingRowIndex = targetRow;
                    dgv.CurrentCell = dgv.Rows[targetRow].Cells[0];
                }
                else
                {
                    if (TableFirstRow != 0)
                    {
                        // targetRow is zero or negative here, so add is a row that many rows before the
                        // page start.
                        int add = TableFirstRow + targetRow;
                        if (this.PageType == PAGETYPE.COUNT)
                            DataUpdateByLength(add, TableMaxLength, DGVSTATE.MIN);
                        else
                            DataUpdateByTime(add, TableMaxTimeLength, DGVSTATE.MIN);
                    }
                    else
                    {
                        dgv.FirstDisplayedScrollingRowIndex = 0;
                        dgv.CurrentCell = dgv.Rows[0].Cells[0];
                    }
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Right click on a cell or header. An uncharted column gets Horizontal/Vertical and Add to
        /// graph 1 to 4. A charted column gets Horizontal/Vertical and Delete. Item 0 is the title.
        /// The row header column (index below 0) is ignored.
        /// </summary>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                cmsColumnIndex = e.ColumnIndex;
                if (cmsColumnIndex < 0) return;

                CustomMenuForm scm;
                if (dgv.Columns[e.ColumnIndex].Tag == null)
                {
                    try
                    {
                        scm = new CustomMenuForm(new string[] 
                        { dgv.Columns[e.ColumnIndex].HeaderText,
                        res_man.GetString("Horizontal_Vertical", cul),
                        res_man.GetString("Add_to_graph", cul) + " 1",
                        res_man.GetString("Add_to_graph", cul) + " 2",
                        res_man.GetString("Add_to_graph", cul) + " 3",
                    res_man.GetString("Add_to_graph", cul) + " 4"});
                    }
                    catch
                    {
                        scm = new CustomMenuForm(new string[] { dgv.Columns[e.ColumnIndex].HeaderText, "?Horizontal_Vertical", "?Add to graph 1", "?Add to graph 2", "?Add to graph 3", "?Add to graph 4" });
                    }
                }
                else
                {
                    try
                    {
                        scm = new CustomMenuForm(new string[] { dgv.Columns[e.ColumnIndex].HeaderText, 
                        res_man.GetString("Horizontal_Vertical", cul),
                        res_man.GetString("Delete", cul)});
                    }
                    catch
                    {
                        scm = new CustomMenuForm(new string[] { dgv.Columns[e.ColumnIndex].HeaderText, "?Horizontal_Vertical", "?Delete" });
                    }
                }

                scm.ItemClicked += new CustomMenuForm.EventHandlerDelegate(cmf_Click);

                scm.Show(this);

            }
        }

        /// <summary>
        /// Handles the column menu for cmsColumnIndex. Item 1 flips the orientation. For an
        /// uncharted column, items 2 to 5 add a series to chart 1 to 4 in the next palette colour
        /// and rebuild the points. For a charted column, item 2 removes its series wherever it is.
        /// The chart panels are then shown or hidden to match.
        /// </summary>
        private void cmf_Click(object sender, EventArgs e)
        {
            int menu = (int)((Label)sender).Tag; // identify menu item (SELECT)
            // Index 0 is the title, the column's name, and has no action.
            if (menu == 0)
                return;
            if (menu == 1)
            {
                if (scMain.Orientation == Orientation.Horizontal)
                    scMain.Orientation = Orientation.Vertical;
                else
                    scMain.Orientation = Orientation.Horizontal;
            }
            else if (dgv.Columns[cmsColumnIndex].Tag == null)
            {
                GC.Collect();
                Series series = new Series();
                series.BorderWidth = 2;
                series.ChartArea = "ChartArea1";
                series.ChartType = SeriesChartType.StepLine;
                series.Legend = "Legend1";
                series.Name = db.ColumnName(cmsColumnIndex);

                series.XValueType = ChartValueType.DateTime;
                series.YValuesPerPoint = 2;
                series.YValueType = ChartValueType.Double;

                menu = menu - 2;
                Color c;
                if (menu < charts.Count)
                {
                    System.Windows.Forms.DataVisualization.Charting.Chart ch = charts[menu];
                    ch.Series.Add(series);
                    dgv.Columns[cmsColumnIndex].Tag = ch.Series[ch.Series.Count - 1];
                }
                c = cs.GetNextColorPalette();
                series.Color = c;

                dgv.Columns[cmsColumnIndex].HeaderCell.Style.BackColor = c;

                if (c.GetBrightness() < 0.5)
                    dgv.Columns[cmsColumnIndex].HeaderCell.Style.ForeColor = Color.White;
                else dgv.Columns[cmsColumnIndex].HeaderCell.Style.ForeColor = Color.Black;

                ChartsDataUpdate(TableFirstRow, TableLastRow, TableFixPosition);
            }
            else if (dgv.Columns[cmsColumnIndex].Tag != null)
            {
                foreach (System.Windows.Forms.DataVisualization.Charting.Chart ch in charts)
                {
                    // Only the chart that holds the series can remove it. The others fail quietly.
                    try { ch.Series.Remove((System.Windows.Forms.DataVisualization.Charting.Series)dgv.Columns[cmsColumnIndex].Tag); }
                    catch { }
                }
                dgv.Columns[cmsColumnIndex].Tag = null;
                dgv.Columns[cmsColumnIndex].HeaderCell.Style.BackColor = dgv.ColumnHeadersDefaultCellStyle.BackColor;
                dgv.Columns[cmsColumnIndex].HeaderCell.Style.ForeColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
            }
            scGraph_SetVisiblility();
            System.GC.Collect();
        }
        #endregion

        #region Range

        /// <summary>
        /// Draws the overview. The hidden "range" series holds the page start and end, so the axis
        /// covers the page. Each chart with series gets a bar over its visible span in its first
        /// series' colour, at height i*3, which stacks the bars inside the fixed -1..13 Y axis. The
        /// axis widens to cover every chart's view and full range.
        /// </summary>
        private void chartX_Range()
        {
            try
            {
                if (TableFirstRow < this.db.RowsCount && TableLastRow < this.db.RowsCount)
                {
                    double startX = db.ReadRowCell(TableFirstRow, 1);
                    double endX = db.ReadRowCell(TableLastRow, 1);

                    if (chartX.Series[4].Points.Count == 0)
                    {
                        // Two empty points hold the page's start and end times for the axis range
                        // without drawing anything.
                        chartX.Series[4].Points.AddXY(startX, -1);
                        chartX.Series[4].Points.AddXY(endX, -1);
                        chartX.Series[4].Points[0].IsEmpty = true;
                        chartX.Series[4].Points[1].IsEmpty = true;
                    }
                    else
                    {
                        chartX.Series[4].Points[0].SetValueXY(startX, -1);
                        chartX.Series[4].Points[1].SetValueXY(endX, -1);
                    }

                    // Start values for the search below. Each shown chart lowers the minimum and
                    // raises the maximum.
                    chartX.ChartAreas[0].AxisX.Minimum = double.MaxValue;
                    chartX.ChartAreas[0].AxisX.Maximum = 0;
                    bool chartShown = false;


                    for (int i = 0; i < charts.Count; i++)
                    {
                        if (double.IsNaN(charts[i].ChartAreas[0].AxisX.Minimum)
                            || double.IsNaN(charts[i].ChartAreas[0].AxisX.Maximum)
                            || this.charts[i].Series.Count <= 0)
                        {
                            while (chartX.Series[i].Points.Count > 0)
                                chartX.Series[i].Points.RemoveAt(0);
                            continue;
                        }
                        chartShown = true;
                        double vMin = charts[i].ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                        double vMax = charts[i].ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                        if (vMin < chartX.ChartAreas[0].AxisX.Minimum)
                            chartX.ChartAreas[0].AxisX.Minimum = vMin;
                        if (vMax > chartX.ChartAreas[0].AxisX.Maximum)
                            chartX.ChartAreas[0].AxisX.Maximum = vMax;

                        // Applies the new range now so the pixel conversion below uses it.
                        chartX.Update();

                        int min = (int)chartX.ChartAreas[0].AxisX.ValueToPixelPosition(vMin);
                        int max = (int)chartX.ChartAreas[0].AxisX.ValueToPixelPosition(vMax);

                        if (min >= 0 && max >= 0 && min <= charts[i].Width && max <= charts[i].Width)
                        {
                            // Bars under 5 pixels are widened to 5 so a short view stays visible.
                            if (max - min < 5)
                            {
                                vMax = chartX.ChartAreas[0].AxisX.PixelPositionToValue((double)min + 5);
                            }
                            if (chartX.Series[i].Points.Count == 0)
                            {
                                chartX.Series[i].Points.AddXY(vMin, i * 3);
                                chartX.Series[i].Points.AddXY(vMax, i * 3);
                            }
                            else
                            {
                                chartX.Series[i].Points[0].SetValueXY(vMin, i * 3);
                                chartX.Series[i].Points[1].SetValueXY(vMax, i * 3);
                            }
                            chartX.Series[i].Color = charts[i].Series[0].Color;
                            pbs[i].BackColor = charts[i].Series[0].Color;
                        }
                        else
                        {
                            while (chartX.Series[i].Points.Count > 0)
                                chartX.Series[i].Points.RemoveAt(0);
                        }

                        vMin = charts[i].ChartAreas[0].AxisX.Minimum;
                        vMax = charts[i].ChartAreas[0].AxisX.Maximum;
                        if (vMin < chartX.ChartAreas[0].AxisX.Minimum)
                            chartX.ChartAreas[0].AxisX.Minimum = vMin;
                        if(vMax > chartX.ChartAreas[0].AxisX.Maximum)
                            chartX.ChartAreas[0].AxisX.Maximum = vMax;
                    }
                    chartX.ResetAutoValues();
                    // When no chart has series, the axis shows just the page span and the plot
                    // area turns transparent.
                    if (chartShown)
                        chartX.ChartAreas[0].BackColor = Color.Black;
                    else
                    {
                        chartX.ChartAreas[0].AxisX.Minimum = startX;
                        chartX.ChartAreas[0].AxisX.Maximum = endX;
                        chartX.ChartAreas[0].BackColor = Color.Transparent;
                    }
                }
                else
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.Series s in this.chartX.Series)
                    {
                        s.Points.SuspendUpdates();
                        while (s.Points.Count > 0)
                            s.Points.RemoveAt(s.Points.Count - 1);
                        s.Points.ResumeUpdates();
                    }
                    chartX.ChartAreas[0].BackColor = Color.Transparent;
                }
                chartX.ResetAutoValues();
            }
            catch { }
        }
        #endregion
        #region Repair

        /// <summary>
        /// Shared paint handler of the four charts. It runs the panel's OnPaint with the chart's
        /// arguments, updates the strip line snapshot on full repaints, redraws the overview and
        /// collects garbage.
        /// </summary>
        private void charts_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            MyStripLine.Load(sender, e);
            chartX_Range();
            System.GC.Collect();
        }

        /// <summary>
        /// Lets the user force a collection from the memory label.
        /// </summary>
        private void lMemorySize_DoubleClick(object sender, EventArgs e)
        {
            System.GC.Collect();
        }

        /// <summary>
        /// Owner-draw of the range list in the scheme's panel and text colours, with selected items
        /// in the selection colours.
        /// </summary>
        private void cbRange_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            object item = ((ComboBox)sender).Items[e.Index];
            if (item != null)
            {
                Font font = ((ComboBox)sender).Font;
                SolidBrush brush;
                SolidBrush textBrush;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    brush = new SolidBrush(cs.ColorSelectPanel);
                    textBrush = new SolidBrush(cs.ColorSelectText);
                }
                else
                {
                    brush = new SolidBrush(cs.ColorNormalPanel);
                    textBrush = new SolidBrush(cs.ColorNormalText);
                }

                e.Graphics.FillRectangle(brush, e.Bounds);
                e.Graphics.DrawString(item.ToString(), font, textBrush, e.Bounds);
            }

        }

        /// <summary>
        /// The first five items are row counts and switch to count paging with that many rows. The
        /// rest switch to time paging, with a row cap of RowsCountLimitMax and a page span in days
        /// for each index: 5 "30 seconds" is 30/86400, 9 "1 hour" is 1/24, 14 is 7 days. The page
        /// is then reloaded with the last state, and focus leaves the list.
        /// </summary>
        private void cbRange_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // On failure TryParse writes 0 to TableMaxLength, and the else branch replaces it.
            if (int.TryParse(comboBox.Text, out TableMaxLength))
                PageType = PAGETYPE.COUNT;
            else
            {
                this.TableMaxLength = (int)RowsCountLimitMax;
                PageType = PAGETYPE.TIME;
                switch (comboBox.SelectedIndex)
                {
                    case 5: TableMaxTimeLength = 0.00034722222222222224d; break;
                    case 6: TableMaxTimeLength = 0.0006944444444444445d; break;
                    case 7: TableMaxTimeLength = 0.006944444444444444d; break;
                    case 8: TableMaxTimeLength = 0.020833333333333332d; break;
                    case 9: TableMaxTimeLength = 0.041666666666666664d; break;
                    case 10: TableMaxTimeLength = 0.125d; break;
                    case 11: TableMaxTimeLength = 0.25d; break;
                    case 12: TableMaxTimeLength = 0.5d; break;
                    case 13: TableMaxTimeLength = 1d; break;
                    case 14: TableMaxTimeLength = 7d; break;
                }
            }
            DataUpdateByPage(PAGEMOVE.REFRESH, TableFixPosition);
            this.ActiveControl = null;
        }

        /// <summary>
        /// Sets the plot area in percent of the chart size. It keeps a 40-pixel left margin
        /// (4000/cw %), ends one pixel short of the right edge, and leaves 1 pixel above. At 800
        /// pixels wide, X is 5% and width 94.875%, 759 pixels. Below, 15 pixels are left for a
        /// visible scroll bar, else 3. Charts of 100 pixels or less get fixed percentages.
        /// </summary>
        private void chart_SizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart ch = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
            int cw = ch.Bounds.Size.Width;
            int height = ch.Bounds.Size.Height;
            if (cw > 100)
            {
                ch.ChartAreas[0].InnerPlotPosition.X = (float)4000 / cw;
                ch.ChartAreas[0].InnerPlotPosition.Width = ((float)(cw - 41) * 100 / cw);
            }
            else
            {
                ch.ChartAreas[0].InnerPlotPosition.X = 3;
                ch.ChartAreas[0].InnerPlotPosition.Width = 96;
            }
            ch.ChartAreas[0].InnerPlotPosition.Y = (float)100 / height; 
            if (ch.ChartAreas[0].AxisX.ScrollBar.IsVisible)
            {
                ch.ChartAreas[0].InnerPlotPosition.Height = ((float)(height - 15) * 100 / height);
            }
            else
            {
                ch.ChartAreas[0].InnerPlotPosition.Height = ((float)(height - 3) * 100 / height);
            }
        }

        /// <summary>
        /// Same horizontal layout as chart_SizeChanged. The overview's time axis then starts and
        /// ends in line with the charts' plot areas, which sit beside pictures of the same 10-pixel
        /// width.
        /// </summary>
        private void chartX_SizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.DataVisualization.Charting.Chart ch = (System.Windows.Forms.DataVisualization.Charting.Chart)sender;
            int cw = ch.Bounds.Size.Width;
            if (cw > 100)
            {
                ch.ChartAreas[0].InnerPlotPosition.X = (float)4000 / cw;
                ch.ChartAreas[0].InnerPlotPosition.Width = ((float)(cw - 41) * 100 / cw);
            }
            else
            {
                ch.ChartAreas[0].InnerPlotPosition.X = 3;
                ch.ChartAreas[0].InnerPlotPosition.Width = 96;
            }
        }
        #endregion

        #region close
        /// <summary>
        /// By BG program free memory
        /// </summary>
        public void Close()
        {
            t1s.Enabled = false;
            DataAutoAdd(false);
            StripLines.Clear();
            Reset();
            // Reset adds the connection's column again; dropping it unsubscribes its events, so
            // no VIO keeps the closed panel's database adding rows.
            db.Reset();
            dgv.CellFormatting -= dgv_CellFormatting;
            dgv.CellMouseDown -= dgv_CellMouseDown;
            dgv.CellPainting -= dgv_CellPainting;
            dgv.CellValueNeeded -= dgv_CellValueNeeded;
            dgv.RowPrePaint -= dgv_RowPrePaint;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.KeyDown -= dgv_KeyDown;
        }

        /// <summary>
        /// Disposes the designer container, then the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. The grid is read-only, full-row select and in virtual mode, so its
        /// cells come from dgv_CellValueNeeded. The four charts share one set of mouse, paint and
        /// size handlers. Every chart area is named "ChartArea1" and every legend "Legend1", the
        /// names the code gives new series. chartX's Y axis is fixed at -1..13 for the overview
        /// bars.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            ChartArea chartArea3 = new ChartArea();
            Legend legend3 = new Legend();
            ChartArea chartArea4 = new ChartArea();
            Legend legend4 = new Legend();
            ChartArea chartArea5 = new ChartArea();
            Legend legend5 = new Legend();
            this.dgv = new DataGridView();
            this.pButton = new Panel();
            this.bLastPage = new Button();
            this.bNextPage = new Button();
            this.cbRange = new ComboBox();
            this.lMemorySize = new System.Windows.Forms.Label();
            this.separator1 = new BRIRAVAN.Box.Separator();
            this.bSettings = new Button();
            this.bSearch = new Button();
            this.separator2 = new BRIRAVAN.Box.Separator();
            this.bSave = new Button();
            this.bLoad = new Button();
            this.bNew = new Button();
            this.bPrevPage = new Button();
            this.bFirstPage = new Button();
            this.lPage = new System.Windows.Forms.Label();
            this.separator4 = new BRIRAVAN.Box.Separator();
            this.lLogsValue = new System.Windows.Forms.Label();
            this.lLogs = new System.Windows.Forms.Label();
            this.separator3 = new BRIRAVAN.Box.Separator();
            this.bPlay = new Button();
            this.scMain = new SplitContainer();
            this.scGraph12_34 = new SplitContainer();
            this.scGraph12 = new SplitContainer();
            this.chart1 = new Chart();
            this.pictureBox1 = new PictureBox();
            this.chart2 = new Chart();
            this.pictureBox2 = new PictureBox();
            this.scGraph34 = new SplitContainer();
            this.chart3 = new Chart();
            this.pictureBox3 = new PictureBox();
            this.chart4 = new Chart();
            this.pictureBox4 = new PictureBox();
            this.panel1 = new Panel();
            this.pChartX = new Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chartX = new Chart();
            this.pictureBox5 = new PictureBox();
            this.pWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph12_34)).BeginInit();
            this.scGraph12_34.Panel1.SuspendLayout();
            this.scGraph12_34.Panel2.SuspendLayout();
            this.scGraph12_34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph12)).BeginInit();
            this.scGraph12.Panel1.SuspendLayout();
            this.scGraph12.Panel2.SuspendLayout();
            this.scGraph12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGraph34)).BeginInit();
            this.scGraph34.Panel1.SuspendLayout();
            this.scGraph34.Panel2.SuspendLayout();
            this.scGraph34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pChartX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // pWorkArea
            // 
            this.pWorkArea.Controls.Add(this.scMain);
            this.pWorkArea.Controls.Add(this.pButton);
            this.pWorkArea.Size = new Size(736, 415);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dgv.BackgroundColor = Color.Gray;
            this.dgv.BorderStyle = BorderStyle.Fixed3D;
            this.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.Silver;
            dataGridViewCellStyle1.Font = new Font("Arial Narrow", 8.150944F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeight = 50;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = Color.Gray;
            this.dgv.Location = new Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 30;
            this.dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.150944F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.150944F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgv.RowTemplate.Height = 20;
            this.dgv.RowTemplate.ReadOnly = true;
            this.dgv.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new Size(734, 102);
            this.dgv.TabIndex = 3;
            this.dgv.VirtualMode = true;
            this.dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgv.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dgv_CellValueNeeded);
            this.dgv.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgv.SelectionChanged += new EventHandler(this.dgv_SelectionChanged);
            this.dgv.KeyDown += new KeyEventHandler(this.dgv_KeyDown);
            // 
            // pButton
            // 
            this.pButton.BackColor = Color.FromArgb(210, 220, 230);
            this.pButton.Controls.Add(this.bLastPage);
            this.pButton.Controls.Add(this.bNextPage);
            this.pButton.Controls.Add(this.cbRange);
            this.pButton.Controls.Add(this.lMemorySize);
            this.pButton.Controls.Add(this.separator1);
            this.pButton.Controls.Add(this.bSettings);
            this.pButton.Controls.Add(this.bSearch);
            this.pButton.Controls.Add(this.separator2);
            this.pButton.Controls.Add(this.bSave);
            this.pButton.Controls.Add(this.bLoad);
            this.pButton.Controls.Add(this.bNew);
            this.pButton.Controls.Add(this.bPrevPage);
            this.pButton.Controls.Add(this.bFirstPage);
            this.pButton.Controls.Add(this.lPage);
            this.pButton.Controls.Add(this.separator4);
            this.pButton.Controls.Add(this.lLogsValue);
            this.pButton.Controls.Add(this.lLogs);
            this.pButton.Controls.Add(this.separator3);
            this.pButton.Controls.Add(this.bPlay);
            this.pButton.Dock = DockStyle.Bottom;
            this.pButton.Font = new Font("Microsoft Sans Serif", 8.150944F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.pButton.Location = new Point(0, 387);
            this.pButton.Name = "pButton";
            this.pButton.Padding = new Padding(1);
            this.pButton.Size = new Size(734, 26);
            this.pButton.TabIndex = 4;
            this.pButton.MouseDown += new MouseEventHandler(this.Event_MouseDown);
            this.pButton.MouseMove += new MouseEventHandler(this.Event_MouseMove);
            // 
            // bLastPage
            // 
            this.bLastPage.BackColor = Color.White;
            this.bLastPage.BackgroundImage = Resources.iLast;
            this.bLastPage.BackgroundImageLayout = ImageLayout.Center;
            this.bLastPage.Dock = DockStyle.Left;
            this.bLastPage.Location = new Point(387, 1);
            this.bLastPage.MaximumSize = new Size(24, 24);
            this.bLastPage.MinimumSize = new Size(24, 24);
            this.bLastPage.Name = "bLastPage";
            this.bLastPage.Size = new Size(24, 24);
            this.bLastPage.TabIndex = 111;
            this.bLastPage.UseVisualStyleBackColor = false;
            this.bLastPage.Click += new EventHandler(this.bLastPage_Click);
            // 
            // bNextPage
            // 
            this.bNextPage.BackColor = Color.White;
            this.bNextPage.BackgroundImage = Resources.iNextPage;
            this.bNextPage.BackgroundImageLayout = ImageLayout.Center;
            this.bNextPage.Dock = DockStyle.Left;
            this.bNextPage.Enabled = false;
            this.bNextPage.Location = new Point(363, 1);
            this.bNextPage.MaximumSize = new Size(24, 24);
            this.bNextPage.MinimumSize = new Size(24, 24);
            this.bNextPage.Name = "bNextPage";
            this.bNextPage.Size = new Size(24, 24);
            this.bNextPage.TabIndex = 110;
            this.bNextPage.UseVisualStyleBackColor = false;
            this.bNextPage.Click += new EventHandler(this.bNextPage_Click);
            // 
            // cbRange
            // 
            this.cbRange.Cursor = Cursors.Hand;
            this.cbRange.Dock = DockStyle.Left;
            this.cbRange.DrawMode = DrawMode.OwnerDrawVariable;
            this.cbRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRange.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cbRange.Items.AddRange(new object[] {
            "10",
            "100",
            "1000",
            "10000",
            "100000",
            "30 seconds",
            "1 minute",
            "10 minute",
            "30 minutes",
            "1 hour",
            "3 hour",
            "6 hours",
            "12 hours",
            "1 day",
            "7 days"});
            this.cbRange.Location = new Point(254, 1);
            this.cbRange.MaxDropDownItems = 5;
            this.cbRange.Name = "cbRange";
            this.cbRange.Size = new Size(109, 23);
            this.cbRange.TabIndex = 132;
            this.cbRange.DrawItem += new DrawItemEventHandler(this.cbRange_DrawItem);
            this.cbRange.SelectedIndexChanged += new EventHandler(this.cbRange_SelectedValueChanged);
            // 
            // lMemorySize
            // 
            this.lMemorySize.AutoSize = true;
            this.lMemorySize.BackColor = Color.WhiteSmoke;
            this.lMemorySize.BorderStyle = BorderStyle.FixedSingle;
            this.lMemorySize.Dock = DockStyle.Right;
            this.lMemorySize.FlatStyle = FlatStyle.Popup;
            this.lMemorySize.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lMemorySize.ForeColor = Color.Black;
            this.lMemorySize.Location = new Point(531, 1);
            this.lMemorySize.Margin = new Padding(0);
            this.lMemorySize.MinimumSize = new Size(62, 23);
            this.lMemorySize.Name = "lMemorySize";
            this.lMemorySize.Size = new Size(62, 23);
            this.lMemorySize.TabIndex = 130;
            this.lMemorySize.Text = "0";
            this.lMemorySize.TextAlign = ContentAlignment.MiddleRight;
            this.lMemorySize.DoubleClick += new EventHandler(this.lMemorySize_DoubleClick);
            // 
            // separator1
            // 
            this.separator1.BackColor = Color.Transparent;
            this.separator1.Dock = DockStyle.Right;
            this.separator1.Location = new Point(593, 1);
            this.separator1.MinimumSize = new Size(4, 4);
            this.separator1.Name = "separator1";
            this.separator1.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator1.Padding = new Padding(1);
            this.separator1.Size = new Size(10, 24);
            this.separator1.TabIndex = 117;
            // 
            // bSettings
            // 
            this.bSettings.BackColor = Color.White;
            this.bSettings.BackgroundImage = Resources.iSettings;
            this.bSettings.BackgroundImageLayout = ImageLayout.Center;
            this.bSettings.Dock = DockStyle.Right;
            this.bSettings.Location = new Point(603, 1);
            this.bSettings.MaximumSize = new Size(24, 24);
            this.bSettings.MinimumSize = new Size(24, 24);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new Size(24, 24);
            this.bSettings.TabIndex = 128;
            this.bSettings.UseVisualStyleBackColor = false;
            this.bSettings.Click += new EventHandler(this.bSettings_Click);
            // 
            // bSearch
            // 
            this.bSearch.BackColor = Color.White;
            this.bSearch.BackgroundImage = Resources.iGoto;
            this.bSearch.BackgroundImageLayout = ImageLayout.Center;
            this.bSearch.Dock = DockStyle.Right;
            this.bSearch.Location = new Point(627, 1);
            this.bSearch.MaximumSize = new Size(24, 24);
            this.bSearch.MinimumSize = new Size(24, 24);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new Size(24, 24);
            this.bSearch.TabIndex = 129;
            this.bSearch.UseVisualStyleBackColor = false;
            this.bSearch.Click += new EventHandler(this.bSearch_Click);
            // 
            // separator2
            // 
            this.separator2.BackColor = Color.Transparent;
            this.separator2.Dock = DockStyle.Right;
            this.separator2.Location = new Point(651, 1);
            this.separator2.MinimumSize = new Size(4, 4);
            this.separator2.Name = "separator2";
            this.separator2.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator2.Padding = new Padding(1);
            this.separator2.Size = new Size(10, 24);
            this.separator2.TabIndex = 123;
            // 
            // bSave
            // 
            this.bSave.BackColor = Color.White;
            this.bSave.BackgroundImage = Resources.iSave;
            this.bSave.BackgroundImageLayout = ImageLayout.Center;
            this.bSave.Dock = DockStyle.Right;
            this.bSave.Location = new Point(661, 1);
            this.bSave.MaximumSize = new Size(24, 24);
            this.bSave.MinimumSize = new Size(24, 24);
            this.bSave.Name = "bSave";
            this.bSave.Size = new Size(24, 24);
            this.bSave.TabIndex = 122;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new EventHandler(this.bSave_Click);
            // 
            // bLoad
            // 
            this.bLoad.BackColor = Color.White;
            this.bLoad.BackgroundImage = Resources.iLoad;
            this.bLoad.BackgroundImageLayout = ImageLayout.Center;
            this.bLoad.Dock = DockStyle.Right;
            this.bLoad.Location = new Point(685, 1);
            this.bLoad.MaximumSize = new Size(24, 24);
            this.bLoad.MinimumSize = new Size(24, 24);
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new Size(24, 24);
            this.bLoad.TabIndex = 126;
            this.bLoad.UseVisualStyleBackColor = false;
            this.bLoad.Click += new EventHandler(this.bLoad_Click);
            // 
            // bNew
            // 
            this.bNew.BackColor = Color.White;
            this.bNew.BackgroundImage = Resources.iNew;
            this.bNew.BackgroundImageLayout = ImageLayout.Center;
            this.bNew.Dock = DockStyle.Right;
            this.bNew.Location = new Point(709, 1);
            this.bNew.MaximumSize = new Size(24, 24);
            this.bNew.MinimumSize = new Size(24, 24);
            this.bNew.Name = "bNew";
            this.bNew.Size = new Size(24, 24);
            this.bNew.TabIndex = 127;
            this.bNew.UseVisualStyleBackColor = false;
            this.bNew.Click += new EventHandler(this.iNew_Click);
            // 
            // bPrevPage
            // 
            this.bPrevPage.BackColor = Color.White;
            this.bPrevPage.BackgroundImage = Resources.iPrevPage;
            this.bPrevPage.BackgroundImageLayout = ImageLayout.Center;
            this.bPrevPage.Dock = DockStyle.Left;
            this.bPrevPage.Location = new Point(230, 1);
            this.bPrevPage.MaximumSize = new Size(24, 24);
            this.bPrevPage.MinimumSize = new Size(24, 24);
            this.bPrevPage.Name = "bPrevPage";
            this.bPrevPage.Size = new Size(24, 24);
            this.bPrevPage.TabIndex = 108;
            this.bPrevPage.UseVisualStyleBackColor = false;
            this.bPrevPage.Click += new EventHandler(this.bPrevPage_Click);
            // 
            // bFirstPage
            // 
            this.bFirstPage.BackColor = Color.White;
            this.bFirstPage.BackgroundImage = Resources.iFirst;
            this.bFirstPage.BackgroundImageLayout = ImageLayout.Center;
            this.bFirstPage.Dock = DockStyle.Left;
            this.bFirstPage.Location = new Point(206, 1);
            this.bFirstPage.MaximumSize = new Size(24, 24);
            this.bFirstPage.MinimumSize = new Size(24, 24);
            this.bFirstPage.Name = "bFirstPage";
            this.bFirstPage.Size = new Size(24, 24);
            this.bFirstPage.TabIndex = 107;
            this.bFirstPage.UseVisualStyleBackColor = false;
            this.bFirstPage.Click += new EventHandler(this.bFirstPage_Click);
            // 
            // lPage
            // 
            this.lPage.AutoSize = true;
            this.lPage.BackColor = Color.Transparent;
            this.lPage.Dock = DockStyle.Left;
            this.lPage.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lPage.Location = new Point(156, 1);
            this.lPage.MinimumSize = new Size(50, 26);
            this.lPage.Name = "lPage";
            this.lPage.Size = new Size(50, 26);
            this.lPage.TabIndex = 106;
            this.lPage.Text = "Page:";
            this.lPage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // separator4
            // 
            this.separator4.BackColor = Color.Transparent;
            this.separator4.Dock = DockStyle.Left;
            this.separator4.Location = new Point(144, 1);
            this.separator4.MinimumSize = new Size(4, 4);
            this.separator4.Name = "separator4";
            this.separator4.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator4.Padding = new Padding(1);
            this.separator4.Size = new Size(12, 24);
            this.separator4.TabIndex = 102;
            // 
            // lLogsValue
            // 
            this.lLogsValue.AutoSize = true;
            this.lLogsValue.BackColor = Color.WhiteSmoke;
            this.lLogsValue.BorderStyle = BorderStyle.FixedSingle;
            this.lLogsValue.Dock = DockStyle.Left;
            this.lLogsValue.FlatStyle = FlatStyle.Popup;
            this.lLogsValue.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lLogsValue.ForeColor = Color.Black;
            this.lLogsValue.Location = new Point(82, 1);
            this.lLogsValue.Margin = new Padding(0);
            this.lLogsValue.MinimumSize = new Size(62, 23);
            this.lLogsValue.Name = "lLogsValue";
            this.lLogsValue.Size = new Size(62, 23);
            this.lLogsValue.TabIndex = 101;
            this.lLogsValue.Text = "0";
            this.lLogsValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lLogs
            // 
            this.lLogs.AutoSize = true;
            this.lLogs.BackColor = Color.Transparent;
            this.lLogs.Dock = DockStyle.Left;
            this.lLogs.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lLogs.Location = new Point(37, 1);
            this.lLogs.MinimumSize = new Size(45, 24);
            this.lLogs.Name = "lLogs";
            this.lLogs.Size = new Size(45, 24);
            this.lLogs.TabIndex = 100;
            this.lLogs.Text = "Logs:";
            this.lLogs.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // separator3
            // 
            this.separator3.BackColor = Color.Transparent;
            this.separator3.Dock = DockStyle.Left;
            this.separator3.Location = new Point(25, 1);
            this.separator3.MinimumSize = new Size(4, 4);
            this.separator3.Name = "separator3";
            this.separator3.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator3.Padding = new Padding(1);
            this.separator3.Size = new Size(12, 24);
            this.separator3.TabIndex = 99;
            // 
            // bPlay
            // 
            this.bPlay.BackColor = Color.White;
            this.bPlay.BackgroundImage = Resources.iPause;
            this.bPlay.BackgroundImageLayout = ImageLayout.Center;
            this.bPlay.Cursor = Cursors.Hand;
            this.bPlay.Dock = DockStyle.Left;
            this.bPlay.Location = new Point(1, 1);
            this.bPlay.MaximumSize = new Size(24, 24);
            this.bPlay.MinimumSize = new Size(24, 24);
            this.bPlay.Name = "bPlay";
            this.bPlay.Size = new Size(24, 24);
            this.bPlay.TabIndex = 98;
            this.bPlay.UseVisualStyleBackColor = false;
            this.bPlay.Click += new EventHandler(this.bPlay_Click);
            // 
            // scMain
            // 
            this.scMain.BackColor = Color.Transparent;
            this.scMain.Dock = DockStyle.Fill;
            this.scMain.Location = new Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = Orientation.Horizontal;
            this.scMain.Panel1.BackColor = Color.Transparent;
            this.scMain.Panel1.Controls.Add(this.scGraph12_34);
            this.scMain.Panel1.Controls.Add(this.panel1);
            this.scMain.Panel1.Controls.Add(this.pChartX);
            this.scMain.Panel1.RightToLeft = RightToLeft.No;
            this.scMain.Panel1MinSize = 34;
            this.scMain.Panel2.BackColor = Color.Transparent;
            this.scMain.Panel2.Controls.Add(this.dgv);
            this.scMain.Panel2MinSize = 30;
            this.scMain.Size = new Size(734, 387);
            this.scMain.SplitterDistance = 283;
            this.scMain.SplitterWidth = 2;
            this.scMain.TabIndex = 5;
            // 
            // scGraph12_34
            // 
            this.scGraph12_34.BorderStyle = BorderStyle.FixedSingle;
            this.scGraph12_34.Dock = DockStyle.Fill;
            this.scGraph12_34.Location = new Point(0, 0);
            this.scGraph12_34.Name = "scGraph12_34";
            this.scGraph12_34.Orientation = Orientation.Horizontal;
            this.scGraph12_34.Panel1.BackColor = Color.Transparent;
            this.scGraph12_34.Panel1.Controls.Add(this.scGraph12);
            this.scGraph12_34.Panel2.BackColor = Color.Transparent;
            this.scGraph12_34.Panel2.Controls.Add(this.scGraph34);
            this.scGraph12_34.Size = new Size(734, 245);
            this.scGraph12_34.SplitterDistance = 108;
            this.scGraph12_34.SplitterWidth = 2;
            this.scGraph12_34.TabIndex = 2;
            // 
            // scGraph12
            // 
            this.scGraph12.BorderStyle = BorderStyle.FixedSingle;
            this.scGraph12.Dock = DockStyle.Fill;
            this.scGraph12.Location = new Point(0, 0);
            this.scGraph12.Name = "scGraph12";
            this.scGraph12.Orientation = Orientation.Horizontal;
            this.scGraph12.Panel1.Controls.Add(this.chart1);
            this.scGraph12.Panel1.Controls.Add(this.pictureBox1);
            this.scGraph12.Panel2.Controls.Add(this.chart2);
            this.scGraph12.Panel2.Controls.Add(this.pictureBox2);
            this.scGraph12.Size = new Size(734, 108);
            this.scGraph12.SplitterDistance = 44;
            this.scGraph12.SplitterWidth = 2;
            this.scGraph12.TabIndex = 2;
            // 
            // chart1
            // 
            this.chart1.AntiAliasing = AntiAliasingStyles.Text;
            this.chart1.BackColor = Color.FromArgb(224, 224, 224);
            this.chart1.BorderlineColor = Color.Empty;
            this.chart1.BorderlineWidth = 0;
            chartArea1.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea1.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            chartArea1.AxisX.LabelStyle.Format = "d.M. H:mm:ss";
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea1.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea1.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Seconds;
            chartArea1.AxisX.MajorGrid.LineColor = Color.Gray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.AcrossAxis;
            chartArea1.AxisX.ScaleView.MinSize = 0.001D;
            chartArea1.AxisX.ScaleView.MinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea1.AxisX.ScaleView.Size = 1D;
            chartArea1.AxisX.ScaleView.SizeType = DateTimeIntervalType.Seconds;
            chartArea1.AxisX.ScaleView.SmallScrollMinSize = 100D;
            chartArea1.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea1.AxisX.ScrollBar.BackColor = Color.White;
            chartArea1.AxisX.ScrollBar.ButtonColor = Color.FromArgb(224, 224, 224);
            chartArea1.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 12D;
            chartArea1.AxisX2.IsLabelAutoFit = false;
            chartArea1.AxisX2.IsStartedFromZero = false;
            chartArea1.AxisX2.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisX2.LabelStyle.Interval = 0D;
            chartArea1.AxisX2.LineColor = Color.Gray;
            chartArea1.AxisX2.LineDashStyle = ChartDashStyle.Dot;
            chartArea1.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea1.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY.LabelAutoFitStyle = ((LabelAutoFitStyles)((((((LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont) 
            | LabelAutoFitStyles.StaggeredLabels) 
            | LabelAutoFitStyles.LabelsAngleStep30) 
            | LabelAutoFitStyles.LabelsAngleStep45) 
            | LabelAutoFitStyles.LabelsAngleStep90) 
            | LabelAutoFitStyles.WordWrap));
            chartArea1.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea1.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LineColor = Color.Gray;
            chartArea1.AxisY2.LineDashStyle = ChartDashStyle.Dot;
            chartArea1.AxisY2.MaximumAutoSize = 50F;
            chartArea1.BackColor = Color.Black;
            chartArea1.CursorX.LineColor = Color.Empty;
            chartArea1.CursorX.SelectionColor = Color.Empty;
            chartArea1.CursorY.LineColor = Color.Empty;
            chartArea1.CursorY.SelectionColor = Color.Empty;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 94F;
            chartArea1.InnerPlotPosition.Width = 97F;
            chartArea1.InnerPlotPosition.X = 3F;
            chartArea1.InnerPlotPosition.Y = 3F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 99F;
            chartArea1.Position.Width = 99F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 1F;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            legend1.AutoFitMinFontSize = 9;
            legend1.BackColor = Color.WhiteSmoke;
            legend1.BorderColor = Color.Black;
            legend1.Enabled = false;
            legend1.IsDockedInsideChartArea = false;
            legend1.ItemColumnSpacing = 5;
            legend1.MaximumAutoSize = 10F;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 85F;
            legend1.Position.Width = 10.5F;
            legend1.Position.X = 89F;
            legend1.Position.Y = 3F;
            legend1.ShadowColor = Color.Transparent;
            legend1.TextWrapThreshold = 27;
            legend1.Title = "Graph 1";
            legend1.TitleBackColor = Color.Gainsboro;
            legend1.TitleFont = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            legend1.TitleSeparator = LegendSeparatorStyle.Line;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(10, 0);
            this.chart1.MinimumSize = new Size(0, 50);
            this.chart1.Name = "chart1";
            this.chart1.Size = new Size(722, 50);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "Graph 1";
            this.chart1.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chart1.SizeChanged += new EventHandler(this.chart_SizeChanged);
            this.chart1.Paint += new PaintEventHandler(this.charts_Paint);
            this.chart1.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.chart1.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.chart1.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(10, 42);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // chart2
            // 
            this.chart2.AntiAliasing = AntiAliasingStyles.Text;
            this.chart2.BackColor = Color.FromArgb(224, 224, 224);
            this.chart2.BorderlineColor = Color.Empty;
            this.chart2.BorderlineWidth = 0;
            chartArea2.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea2.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            chartArea2.AxisX.LabelStyle.Format = "d.M. H:mm:ss";
            chartArea2.AxisX.MajorGrid.Interval = 0D;
            chartArea2.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea2.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea2.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Seconds;
            chartArea2.AxisX.MajorGrid.LineColor = Color.Gray;
            chartArea2.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea2.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.AcrossAxis;
            chartArea2.AxisX.ScaleView.MinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea2.AxisX.ScaleView.SizeType = DateTimeIntervalType.Seconds;
            chartArea2.AxisX.ScaleView.SmallScrollMinSize = 100D;
            chartArea2.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea2.AxisX.ScrollBar.BackColor = Color.White;
            chartArea2.AxisX.ScrollBar.ButtonColor = Color.FromArgb(224, 224, 224);
            chartArea2.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartArea2.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea2.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea2.AxisX.ScrollBar.Size = 12D;
            chartArea2.AxisX2.IsLabelAutoFit = false;
            chartArea2.AxisX2.IsStartedFromZero = false;
            chartArea2.AxisX2.LabelAutoFitMaxFontSize = 8;
            chartArea2.AxisX2.LabelStyle.Interval = 0D;
            chartArea2.AxisX2.LineColor = Color.Gray;
            chartArea2.AxisX2.LineDashStyle = ChartDashStyle.Dot;
            chartArea2.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea2.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea2.AxisY.LabelAutoFitStyle = ((LabelAutoFitStyles)((((((LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont) 
            | LabelAutoFitStyles.StaggeredLabels) 
            | LabelAutoFitStyles.LabelsAngleStep30) 
            | LabelAutoFitStyles.LabelsAngleStep45) 
            | LabelAutoFitStyles.LabelsAngleStep90) 
            | LabelAutoFitStyles.WordWrap));
            chartArea2.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea2.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea2.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LineColor = Color.Gray;
            chartArea2.AxisY2.LineDashStyle = ChartDashStyle.Dot;
            chartArea2.AxisY2.MaximumAutoSize = 50F;
            chartArea2.BackColor = Color.Black;
            chartArea2.CursorX.LineColor = Color.Empty;
            chartArea2.CursorX.SelectionColor = Color.Empty;
            chartArea2.CursorY.LineColor = Color.Empty;
            chartArea2.CursorY.SelectionColor = Color.Empty;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 94F;
            chartArea2.InnerPlotPosition.Width = 97F;
            chartArea2.InnerPlotPosition.X = 3F;
            chartArea2.InnerPlotPosition.Y = 3F;
            chartArea2.Name = "ChartArea1";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 99F;
            chartArea2.Position.Width = 99F;
            chartArea2.Position.X = 1F;
            chartArea2.Position.Y = 1F;
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.Dock = DockStyle.Fill;
            legend2.AutoFitMinFontSize = 9;
            legend2.BackColor = Color.WhiteSmoke;
            legend2.BorderColor = Color.Black;
            legend2.Enabled = false;
            legend2.IsDockedInsideChartArea = false;
            legend2.ItemColumnSpacing = 5;
            legend2.MaximumAutoSize = 10F;
            legend2.Name = "Legend1";
            legend2.Position.Auto = false;
            legend2.Position.Height = 85F;
            legend2.Position.Width = 10.5F;
            legend2.Position.X = 89F;
            legend2.Position.Y = 3F;
            legend2.ShadowColor = Color.Transparent;
            legend2.TextWrapThreshold = 27;
            legend2.Title = "Graph 1";
            legend2.TitleBackColor = Color.Gainsboro;
            legend2.TitleFont = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            legend2.TitleSeparator = LegendSeparatorStyle.Line;
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new Point(10, 0);
            this.chart2.MinimumSize = new Size(0, 50);
            this.chart2.Name = "chart2";
            this.chart2.Size = new Size(722, 60);
            this.chart2.TabIndex = 1;
            this.chart2.Text = "Graph 2";
            this.chart2.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chart2.SizeChanged += new EventHandler(this.chart_SizeChanged);
            this.chart2.Paint += new PaintEventHandler(this.charts_Paint);
            this.chart2.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.chart2.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.chart2.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox2.Dock = DockStyle.Left;
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(10, 60);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // scGraph34
            // 
            this.scGraph34.BorderStyle = BorderStyle.FixedSingle;
            this.scGraph34.Dock = DockStyle.Fill;
            this.scGraph34.Location = new Point(0, 0);
            this.scGraph34.Name = "scGraph34";
            this.scGraph34.Orientation = Orientation.Horizontal;
            this.scGraph34.Panel1.Controls.Add(this.chart3);
            this.scGraph34.Panel1.Controls.Add(this.pictureBox3);
            this.scGraph34.Panel2.Controls.Add(this.chart4);
            this.scGraph34.Panel2.Controls.Add(this.pictureBox4);
            this.scGraph34.Size = new Size(734, 135);
            this.scGraph34.SplitterDistance = 57;
            this.scGraph34.SplitterWidth = 2;
            this.scGraph34.TabIndex = 3;
            // 
            // chart3
            // 
            this.chart3.AntiAliasing = AntiAliasingStyles.Text;
            this.chart3.BackColor = Color.FromArgb(224, 224, 224);
            this.chart3.BorderlineColor = Color.Empty;
            this.chart3.BorderlineWidth = 0;
            chartArea3.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea3.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea3.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            chartArea3.AxisX.LabelStyle.Format = "d.M. H:mm:ss";
            chartArea3.AxisX.MajorGrid.Interval = 0D;
            chartArea3.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea3.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea3.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Seconds;
            chartArea3.AxisX.MajorGrid.LineColor = Color.Gray;
            chartArea3.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea3.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.AcrossAxis;
            chartArea3.AxisX.ScaleView.MinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea3.AxisX.ScaleView.SizeType = DateTimeIntervalType.Seconds;
            chartArea3.AxisX.ScaleView.SmallScrollMinSize = 100D;
            chartArea3.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea3.AxisX.ScrollBar.BackColor = Color.White;
            chartArea3.AxisX.ScrollBar.ButtonColor = Color.FromArgb(224, 224, 224);
            chartArea3.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartArea3.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea3.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea3.AxisX.ScrollBar.Size = 12D;
            chartArea3.AxisX2.IsLabelAutoFit = false;
            chartArea3.AxisX2.IsStartedFromZero = false;
            chartArea3.AxisX2.LabelAutoFitMaxFontSize = 8;
            chartArea3.AxisX2.LabelStyle.Interval = 0D;
            chartArea3.AxisX2.LineColor = Color.Gray;
            chartArea3.AxisX2.LineDashStyle = ChartDashStyle.Dot;
            chartArea3.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea3.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea3.AxisY.IsStartedFromZero = false;
            chartArea3.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea3.AxisY.LabelAutoFitStyle = ((LabelAutoFitStyles)((((((LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont) 
            | LabelAutoFitStyles.StaggeredLabels) 
            | LabelAutoFitStyles.LabelsAngleStep30) 
            | LabelAutoFitStyles.LabelsAngleStep45) 
            | LabelAutoFitStyles.LabelsAngleStep90) 
            | LabelAutoFitStyles.WordWrap));
            chartArea3.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea3.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea3.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea3.AxisY2.IsStartedFromZero = false;
            chartArea3.AxisY2.LineColor = Color.Gray;
            chartArea3.AxisY2.LineDashStyle = ChartDashStyle.Dot;
            chartArea3.AxisY2.MaximumAutoSize = 50F;
            chartArea3.BackColor = Color.Black;
            chartArea3.CursorX.LineColor = Color.Empty;
            chartArea3.CursorX.SelectionColor = Color.Empty;
            chartArea3.CursorY.LineColor = Color.Empty;
            chartArea3.CursorY.SelectionColor = Color.Empty;
            chartArea3.InnerPlotPosition.Auto = false;
            chartArea3.InnerPlotPosition.Height = 94F;
            chartArea3.InnerPlotPosition.Width = 97F;
            chartArea3.InnerPlotPosition.X = 3F;
            chartArea3.InnerPlotPosition.Y = 3F;
            chartArea3.Name = "ChartArea1";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 99F;
            chartArea3.Position.Width = 99F;
            chartArea3.Position.X = 1F;
            chartArea3.Position.Y = 1F;
            this.chart3.ChartAreas.Add(chartArea3);
            this.chart3.Dock = DockStyle.Fill;
            legend3.AutoFitMinFontSize = 9;
            legend3.BackColor = Color.WhiteSmoke;
            legend3.BorderColor = Color.Black;
            legend3.Enabled = false;
            legend3.IsDockedInsideChartArea = false;
            legend3.ItemColumnSpacing = 5;
            legend3.MaximumAutoSize = 10F;
            legend3.Name = "Legend1";
            legend3.Position.Auto = false;
            legend3.Position.Height = 85F;
            legend3.Position.Width = 10.5F;
            legend3.Position.X = 89F;
            legend3.Position.Y = 3F;
            legend3.ShadowColor = Color.Transparent;
            legend3.TextWrapThreshold = 27;
            legend3.Title = "Graph 1";
            legend3.TitleBackColor = Color.Gainsboro;
            legend3.TitleFont = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            legend3.TitleSeparator = LegendSeparatorStyle.Line;
            this.chart3.Legends.Add(legend3);
            this.chart3.Location = new Point(10, 0);
            this.chart3.MinimumSize = new Size(0, 50);
            this.chart3.Name = "chart3";
            this.chart3.Size = new Size(722, 55);
            this.chart3.TabIndex = 2;
            this.chart3.Text = "Graph 3";
            this.chart3.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chart3.SizeChanged += new EventHandler(this.chart_SizeChanged);
            this.chart3.Paint += new PaintEventHandler(this.charts_Paint);
            this.chart3.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.chart3.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.chart3.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox3.Dock = DockStyle.Left;
            this.pictureBox3.Location = new Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(10, 55);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // chart4
            // 
            this.chart4.AntiAliasing = AntiAliasingStyles.Text;
            this.chart4.BackColor = Color.FromArgb(224, 224, 224);
            this.chart4.BorderlineColor = Color.Empty;
            this.chart4.BorderlineWidth = 0;
            chartArea4.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea4.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea4.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            chartArea4.AxisX.LabelStyle.Format = "d.M. H:mm:ss";
            chartArea4.AxisX.MajorGrid.Interval = 0D;
            chartArea4.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea4.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea4.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Seconds;
            chartArea4.AxisX.MajorGrid.LineColor = Color.Gray;
            chartArea4.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea4.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.AcrossAxis;
            chartArea4.AxisX.ScaleView.MinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea4.AxisX.ScaleView.SizeType = DateTimeIntervalType.Seconds;
            chartArea4.AxisX.ScaleView.SmallScrollMinSize = 100D;
            chartArea4.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea4.AxisX.ScrollBar.BackColor = Color.White;
            chartArea4.AxisX.ScrollBar.ButtonColor = Color.FromArgb(224, 224, 224);
            chartArea4.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea4.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea4.AxisX.ScrollBar.Size = 12D;
            chartArea4.AxisX2.IsLabelAutoFit = false;
            chartArea4.AxisX2.IsStartedFromZero = false;
            chartArea4.AxisX2.LabelAutoFitMaxFontSize = 8;
            chartArea4.AxisX2.LabelStyle.Interval = 0D;
            chartArea4.AxisX2.LineColor = Color.Gray;
            chartArea4.AxisX2.LineDashStyle = ChartDashStyle.Dot;
            chartArea4.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea4.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea4.AxisY.IsStartedFromZero = false;
            chartArea4.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea4.AxisY.LabelAutoFitStyle = ((LabelAutoFitStyles)((((((LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont) 
            | LabelAutoFitStyles.StaggeredLabels) 
            | LabelAutoFitStyles.LabelsAngleStep30) 
            | LabelAutoFitStyles.LabelsAngleStep45) 
            | LabelAutoFitStyles.LabelsAngleStep90) 
            | LabelAutoFitStyles.WordWrap));
            chartArea4.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea4.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea4.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea4.AxisY2.IsStartedFromZero = false;
            chartArea4.AxisY2.LineColor = Color.Gray;
            chartArea4.AxisY2.LineDashStyle = ChartDashStyle.Dot;
            chartArea4.AxisY2.MaximumAutoSize = 50F;
            chartArea4.BackColor = Color.Black;
            chartArea4.CursorX.LineColor = Color.Empty;
            chartArea4.CursorX.SelectionColor = Color.Empty;
            chartArea4.CursorY.LineColor = Color.Empty;
            chartArea4.CursorY.SelectionColor = Color.Empty;
            chartArea4.InnerPlotPosition.Auto = false;
            chartArea4.InnerPlotPosition.Height = 94F;
            chartArea4.InnerPlotPosition.Width = 97F;
            chartArea4.InnerPlotPosition.X = 3F;
            chartArea4.InnerPlotPosition.Y = 3F;
            chartArea4.Name = "ChartArea1";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 99F;
            chartArea4.Position.Width = 99F;
            chartArea4.Position.X = 1F;
            chartArea4.Position.Y = 1F;
            this.chart4.ChartAreas.Add(chartArea4);
            this.chart4.Dock = DockStyle.Fill;
            legend4.AutoFitMinFontSize = 9;
            legend4.BackColor = Color.WhiteSmoke;
            legend4.BorderColor = Color.Black;
            legend4.Enabled = false;
            legend4.IsDockedInsideChartArea = false;
            legend4.ItemColumnSpacing = 5;
            legend4.MaximumAutoSize = 10F;
            legend4.Name = "Legend1";
            legend4.Position.Auto = false;
            legend4.Position.Height = 85F;
            legend4.Position.Width = 10.5F;
            legend4.Position.X = 89F;
            legend4.Position.Y = 3F;
            legend4.ShadowColor = Color.Transparent;
            legend4.TextWrapThreshold = 27;
            legend4.Title = "Graph 1";
            legend4.TitleBackColor = Color.Gainsboro;
            legend4.TitleFont = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            legend4.TitleSeparator = LegendSeparatorStyle.Line;
            this.chart4.Legends.Add(legend4);
            this.chart4.Location = new Point(10, 0);
            this.chart4.MinimumSize = new Size(0, 50);
            this.chart4.Name = "chart4";
            this.chart4.Size = new Size(722, 74);
            this.chart4.TabIndex = 3;
            this.chart4.Text = "Graph 4";
            this.chart4.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chart4.SizeChanged += new EventHandler(this.chart_SizeChanged);
            this.chart4.Paint += new PaintEventHandler(this.charts_Paint);
            this.chart4.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.chart4.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.chart4.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox4.Dock = DockStyle.Left;
            this.pictureBox4.Location = new Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(10, 74);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(734, 4);
            this.panel1.TabIndex = 5;
            // 
            // pChartX
            // 
            this.pChartX.Controls.Add(this.label1);
            this.pChartX.Controls.Add(this.chartX);
            this.pChartX.Controls.Add(this.pictureBox5);
            this.pChartX.Dock = DockStyle.Bottom;
            this.pChartX.Location = new Point(0, 249);
            this.pChartX.Name = "pChartX";
            this.pChartX.Size = new Size(734, 34);
            this.pChartX.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.BackColor = Color.FromArgb(224, 224, 224);
            this.label1.Font = new Font("Microsoft Sans Serif", 8.150944F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 34);
            this.label1.TabIndex = 7;
            this.label1.Text = "Time axis";
            // 
            // chartX
            // 
            this.chartX.AntiAliasing = AntiAliasingStyles.Text;
            this.chartX.BackColor = Color.FromArgb(224, 224, 224);
            this.chartX.BorderlineColor = Color.Empty;
            this.chartX.BorderlineWidth = 0;
            chartArea5.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea5.AxisX.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.IsLabelAutoFit = false;
            chartArea5.AxisX.IsStartedFromZero = false;
            chartArea5.AxisX.LabelAutoFitMaxFontSize = 9;
            chartArea5.AxisX.LabelAutoFitStyle = ((LabelAutoFitStyles)((LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont)));
            chartArea5.AxisX.LabelStyle.Format = "d.M. H:mm:ss";
            chartArea5.AxisX.MajorGrid.Interval = 0D;
            chartArea5.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea5.AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.MajorGrid.LineColor = Color.White;
            chartArea5.AxisX.MajorGrid.LineWidth = 3;
            chartArea5.AxisX.MajorTickMark.Interval = 0D;
            chartArea5.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea5.AxisX.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.MajorTickMark.LineColor = Color.White;
            chartArea5.AxisX.MajorTickMark.LineWidth = 3;
            chartArea5.AxisX.MajorTickMark.Size = 3F;
            chartArea5.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.AcrossAxis;
            chartArea5.AxisX.ScaleView.MinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea5.AxisX.ScaleView.SizeType = DateTimeIntervalType.Seconds;
            chartArea5.AxisX.ScaleView.SmallScrollMinSize = 100D;
            chartArea5.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Milliseconds;
            chartArea5.AxisX.ScrollBar.BackColor = Color.White;
            chartArea5.AxisX.ScrollBar.ButtonColor = Color.FromArgb(224, 224, 224);
            chartArea5.AxisX.ScrollBar.LineColor = Color.Black;
            chartArea5.AxisX.ScrollBar.Size = 18D;
            chartArea5.AxisX2.IsStartedFromZero = false;
            chartArea5.AxisX2.LabelStyle.Enabled = false;
            chartArea5.AxisX2.LabelStyle.Interval = 0D;
            chartArea5.AxisX2.LineColor = Color.Gray;
            chartArea5.AxisX2.LineDashStyle = ChartDashStyle.Dot;
            chartArea5.AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            chartArea5.AxisX2.MaximumAutoSize = 50F;
            chartArea5.AxisY.Enabled = AxisEnabled.False;
            chartArea5.AxisY.IsLabelAutoFit = false;
            chartArea5.AxisY.IsMarginVisible = false;
            chartArea5.AxisY.IsStartedFromZero = false;
            chartArea5.AxisY.LabelStyle.Enabled = false;
            chartArea5.AxisY.LineWidth = 0;
            chartArea5.AxisY.MajorGrid.Enabled = false;
            chartArea5.AxisY.MajorGrid.LineColor = Color.Gray;
            chartArea5.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chartArea5.AxisY.MajorTickMark.Enabled = false;
            chartArea5.AxisY.Maximum = 13D;
            chartArea5.AxisY.Minimum = -1D;
            chartArea5.AxisY.ScaleView.Zoomable = false;
            chartArea5.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea5.AxisY2.IsStartedFromZero = false;
            chartArea5.AxisY2.LabelStyle.Enabled = false;
            chartArea5.AxisY2.LineColor = Color.Gray;
            chartArea5.AxisY2.LineDashStyle = ChartDashStyle.Dot;
            chartArea5.AxisY2.MaximumAutoSize = 50F;
            chartArea5.BackColor = Color.Transparent;
            chartArea5.CursorX.LineColor = Color.Empty;
            chartArea5.CursorX.SelectionColor = Color.Empty;
            chartArea5.CursorY.LineColor = Color.Empty;
            chartArea5.CursorY.SelectionColor = Color.Empty;
            chartArea5.InnerPlotPosition.Auto = false;
            chartArea5.InnerPlotPosition.Height = 94F;
            chartArea5.InnerPlotPosition.Width = 97F;
            chartArea5.InnerPlotPosition.X = 3F;
            chartArea5.InnerPlotPosition.Y = 3F;
            chartArea5.Name = "ChartArea1";
            chartArea5.Position.Auto = false;
            chartArea5.Position.Height = 45F;
            chartArea5.Position.Width = 99F;
            chartArea5.Position.X = 1F;
            chartArea5.Position.Y = 5F;
            this.chartX.ChartAreas.Add(chartArea5);
            this.chartX.Dock = DockStyle.Fill;
            legend5.AutoFitMinFontSize = 9;
            legend5.BackColor = Color.WhiteSmoke;
            legend5.BorderColor = Color.Black;
            legend5.Enabled = false;
            legend5.IsDockedInsideChartArea = false;
            legend5.ItemColumnSpacing = 5;
            legend5.MaximumAutoSize = 10F;
            legend5.Name = "Legend1";
            legend5.Position.Auto = false;
            legend5.Position.Height = 85F;
            legend5.Position.Width = 10.5F;
            legend5.Position.X = 89F;
            legend5.Position.Y = 3F;
            legend5.ShadowColor = Color.Transparent;
            legend5.TextWrapThreshold = 27;
            legend5.Title = "Graph 1";
            legend5.TitleBackColor = Color.Gainsboro;
            legend5.TitleFont = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            legend5.TitleSeparator = LegendSeparatorStyle.Line;
            this.chartX.Legends.Add(legend5);
            this.chartX.Location = new Point(10, 0);
            this.chartX.Name = "chartX";
            this.chartX.Size = new Size(724, 34);
            this.chartX.TabIndex = 6;
            this.chartX.Text = "Graph 1";
            this.chartX.SizeChanged += new EventHandler(this.chartX_SizeChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = Color.FromArgb(224, 224, 224);
            this.pictureBox5.Dock = DockStyle.Left;
            this.pictureBox5.Location = new Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(10, 34);
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            // 
            // LogPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.MinimumSize = new Size(620, 90);
            this.Name = "LogPanel";
            this.Size = new Size(740, 442);
            this.pWorkArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pButton.ResumeLayout(false);
            this.pButton.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scGraph12_34.Panel1.ResumeLayout(false);
            this.scGraph12_34.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraph12_34)).EndInit();
            this.scGraph12_34.ResumeLayout(false);
            this.scGraph12.Panel1.ResumeLayout(false);
            this.scGraph12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraph12)).EndInit();
            this.scGraph12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.scGraph34.Panel1.ResumeLayout(false);
            this.scGraph34.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGraph34)).EndInit();
            this.scGraph34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pChartX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
        }

        private Panel pButton;
        private SplitContainer scMain;
        private BRIRAVAN.Box.Separator separator1;
        private Button bLastPage;
        private Button bNextPage;
        private Button bPrevPage;
        private Button bFirstPage;
        private System.Windows.Forms.Label lPage;
        private BRIRAVAN.Box.Separator separator4;
        private System.Windows.Forms.Label lLogsValue;
        private System.Windows.Forms.Label lLogs;
        private BRIRAVAN.Box.Separator separator3;
        private Button bPlay;
        private BRIRAVAN.Box.Separator separator2;
        private Button bSave;
        private Chart chart1;
        private SplitContainer scGraph12_34;
        private SplitContainer scGraph12;
        private SplitContainer scGraph34;
        private Button bLoad;
        private Button bNew;
        private Button bSettings;
        private Button bSearch;
        /// <summary>
        /// Public grid whose column indices match db columns. A charted column's Tag holds its
        /// Series.
        /// </summary>
        public DataGridView dgv;
        private System.Windows.Forms.Label lMemorySize;
        private ComboBox cbRange;
        private Chart chart2;
        private Chart chart3;
        private Chart chart4;
        /// <summary>
        /// Colour markers beside charts 1 to 4, painted by chartX_Range from each chart's first
        /// series.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Panel panel1;
        private Panel pChartX;
        /// <summary>
        /// Overview chart. Series 0 to 3 are the span bars of charts 1 to 4, and series 4 holds the
        /// page's time range.
        /// </summary>
        private Chart chartX;
        private System.Windows.Forms.Label label1;
        private PictureBox pictureBox5;

        #endregion

    }
}
