using System;
using System.Collections.Generic;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// LogPanel's data store: one row per logged moment. Column 0 is the running ID, column 1 the
    /// time (OLE date), then the logged VIOs in the order they were added. A cell holds the VIO's
    /// actual value, or NaN while the VIO is not ready.
    /// </summary>
    public class DB
    {
        public class DBROW
        {
            public List<double> Value = new List<double>();

            public DBROW() { }
            public DBROW(DBROW row) { Value = new List<double>(row.Value); }

            /// <summary>Setting it grows the row with NaN cells or cuts it.</summary>
            public int ColumnsCount
            {
                get { return Value.Count; }
                set
                {
                    while (Value.Count < value) Value.Add(double.NaN);
                    if (Value.Count > value) Value.RemoveRange(value, Value.Count - value);
                }
            }
        }

        public List<DBROW> _rows = new List<DBROW>();
        private List<VIO> _columns = new List<VIO>();
        private bool _state = true;

        /// <summary>Minimum time in seconds since the last row before a digital change adds a row.</summary>
        public double tDIOFilterMin = 0.01d;
        /// <summary>Minimum time in seconds since the last row before an analog change adds a row.</summary>
        public double tAIOFilterMin = 0.5d;
        /// <summary>Maximum idle time in seconds: after it, any event adds a row, changed or not.</summary>
        public double tFilterMax = 60d;
        /// <summary>Most rows kept; the oldest rows are dropped past it.</summary>
        public uint RowsCountLimit = 500000;
        /// <summary>The newest row's ID.</summary>
        public uint IDcount = 0;
        /// <summary>The VIO whose change the filter held back last, until a row is added; LogPanel's timer passes it again.</summary>
        public VIO Held;

        public DB() { Reset(); }

        public int RowsCount { get { return _rows.Count; } }
        public int ColumnsCount { get { return _columns.Count; } }
        public double StartTime { get { return _rows.Count > 0 ? _rows[0].Value[1] : 0d; } }
        public double StopTime { get { return _rows.Count > 0 ? _rows[_rows.Count - 1].Value[1] : 0d; } }

        /// <summary>Rows are added only while the state is on.</summary>
        public void State(bool on) { _state = on; }

        /// <summary>Drops every row; the columns stay.</summary>
        public void Clear()
        {
            lock (this)
            {
                _rows.Clear();
                IDcount = 0;
            }
        }

        /// <summary>Drops every row and every logged column, leaving ID and time.</summary>
        public void Reset()
        {
            lock (this)
            {
                foreach (VIO v in _columns)
                {
                    v.ActValue_Changed -= AddValue_Event;
                    v.Something_Changed -= AddValue_Event;
                }
                _columns = new List<VIO> { new VIO { Name = "ID" }, new VIO { Name = "Time" } };
                Clear();
                _state = true;
            }
        }

        public void ColumnAdd(VIO vio)
        {
            lock (this)
            {
                _columns.Add(vio);
                foreach (DBROW row in _rows) row.ColumnsCount = _columns.Count;
            }
        }

        public string ColumnName(int column) { return _columns[column].Name; }
        public VIO ColumnVIO(int column) { return _columns[column]; }
        public VIO.TYPE ColumnType(int column) { return _columns[column].Type; }
        public int FindColumnName(string name) { return _columns.FindIndex(v => v.Name == name); }

        public double ReadRowCell(int row, int column) { return _rows[row].Value[column]; }

        /// <summary>The cell as shown: the time as a date, values in their VIO's format and unit, NaN as "".</summary>
        public string ReadRowCellText(int row, int column)
        {
            double d = ReadRowCell(row, column);
            if (double.IsNaN(d)) return "";
            if (column == 1) return DateTime.FromOADate(d).ToString();
            return VIO.ValueToString(_columns[column], d) + _columns[column].Unit;
        }

        public DBROW RowRead(int row) { return _rows[row]; }

        /// <summary>Appends a row as given (its ID cell included) and counts its ID.</summary>
        public void RowAdd(DBROW row)
        {
            lock (this)
            {
                row.ColumnsCount = _columns.Count;
                _rows.Add(row);
                IDcount = (uint)row.Value[0];
                while (_rows.Count > RowsCountLimit) _rows.RemoveAt(0);
            }
        }

        /// <summary>Index of the first row at or after the OLE time; RowsCount when there is none.</summary>
        public int FindTime(double time)
        {
            int lo = 0, hi = _rows.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (_rows[mid].Value[1] < time) lo = mid + 1;
                else hi = mid;
            }
            return lo;
        }

        public int FindTime(DateTime time) { return FindTime(time.ToOADate()); }

        private static double CellValue(VIO v) { return v.Ready ? v._ActValue : double.NaN; }

        /// <summary>
        /// Handler for the logged VIOs' events (sender is the VIO). A row of every column's value
        /// is added when the sender's value differs from the last row and its filter time (digital
        /// or analog) has passed since that row, or when the last row is older than tFilterMax. A
        /// change within its filter time is kept in Held.
        /// </summary>
        public void AddValue_Event(object sender, EventArgs e)
        {
            VIO vio = sender as VIO;
            if (!_state || vio == null || _columns.Count <= 2) return;
            lock (this)
            {
                double now = DateTime.Now.ToOADate();
                if (_rows.Count > 0)
                {
                    DBROW last = _rows[_rows.Count - 1];
                    double idle = (now - last.Value[1]) * 86400d;
                    int c = _columns.IndexOf(vio);
                    bool changed = false;
                    if (c >= 0)
                    {
                        double v = CellValue(vio), l = last.Value[c];
                        changed = !(v == l || (double.IsNaN(v) && double.IsNaN(l)));
                    }
                    double filter = vio.Digital ? tDIOFilterMin : tAIOFilterMin;
                    if (!(changed && idle >= filter) && idle < tFilterMax) { if (changed) Held = vio; return; }
                }
                DBROW row = new DBROW();
                row.Value.Add(IDcount + 1);
                row.Value.Add(now);
                for (int i = 2; i < _columns.Count; i++) row.Value.Add(CellValue(_columns[i]));
                Held = null;
                RowAdd(row);
            }
        }
    }
}
