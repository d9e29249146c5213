/*
 * Shows events from VIO objects as rows in a grid. Add subscribes to a VIO's change events, and
 * each change either appends a row (type icon, text, start time, "---", empty image) or closes the
 * rows whose text matches. A row whose Stop cell still reads "---" is active. The Clear click, the
 * auto-confirm cleanup and the stop branch all rely on that marker. The auto-confirm checkbox is
 * stored as the sixth ';' field of the parameter string, and toggling it hides or shows the
 * Stop/Clear columns and purges stopped rows. Save exports the grid as binary or ';'-separated
 * CSV, and grid row events enable or disable the Save button.
 */
namespace BRIRAVAN.Panels
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using BRIRAVAN.Misc;
    using BRIRAVAN;
    using BRIRAVAN.Properties;

    /// <summary>
    /// This control displays events and errors of every module.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class EventPanel : MainPanel
    {
        private System.Resources.ResourceManager res_man;  // declaration of resource manager
        /// <summary>
        /// Stored together with res_man by SetLanguage and used only inside that method.
        /// </summary>
        private CultureInfo cul;

        /// <summary>
        /// This constructor builds the window and initializes the data table.
        /// </summary>
        public EventPanel()
        {
            // Must run before Reset, because Reset uses dgv and bSave, which are created here.
            InitializeComponent();

            Reset();

            // hardware accell fix
            this.Height--;	// ziskanmi focusu
            this.Height++;	// se zvetsi i vnitrek
        }

        #region Public methods

        /// <summary>
        /// This method clears table rows and initialize the state of button "Save"
        /// </summary>
        public override void Reset()
        {
            dgv.Rows.Clear();

            // The table is empty after the clear, so Save starts disabled.
            bSave.EnabledState(false);
        }

        /// <summary>
        /// This method sets a language of the control and its content (e.g. captions, messages, labels).
        /// </summary>
        /// <param name="resManager">resource manager</param>
        /// <param name="culInfo">culture info</param>
        /// <returns>true/false - success/fail</returns>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            // Each failed lookup sets this to false, but the remaining captions are still applied,
            // so one missing key does not block the others.
            bool retValLanguage = true;

            this.res_man = resManager;
            this.cul = culInfo;

            try
            {
                // The "?? throw" turns a missing key (null from GetString) into an exception, so a
                // missing key and a lookup error both end in the same fallback: '?' plus the key
                // name, which stays visible in the UI.
                cb_AutoConfirm.Text = this.res_man.GetString("Auto_confirm", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                cb_AutoConfirm.Text = "?Auto_confirm";
                retValLanguage = false;
            }

            try
            {
                // Columns are found by the Name values set in InitializeComponent, so those names
                // must stay in sync with these strings.
                dgv.Columns["columnType"].HeaderText = this.res_man.GetString("Type", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                dgv.Columns["columnType"].HeaderText = "?Type";
                retValLanguage = false;
            }

            try
            {
                dgv.Columns["columnText"].HeaderText = this.res_man.GetString("Text", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                dgv.Columns["columnText"].HeaderText = "?Text";
                retValLanguage = false;
            }

            try
            {
                dgv.Columns["columnStart"].HeaderText = this.res_man.GetString("Start", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                dgv.Columns["columnStart"].HeaderText = "?Start";
                retValLanguage = false;
            }

            try
            {
                dgv.Columns["columnStop"].HeaderText = this.res_man.GetString("Stop", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                dgv.Columns["columnStop"].HeaderText = "?Stop";
                retValLanguage = false;
            }
            
            try
            {
                // The OK column takes its caption from the "Clear" key.
                dgv.Columns["columnOK"].HeaderText = this.res_man.GetString("Clear", this.cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                dgv.Columns["columnOK"].HeaderText = "?Clear";
                retValLanguage = false;
            }

            // Returns false if at least one caption fell back to its '?' text.
            return retValLanguage;
        }

        /// <summary>
        /// Method calls general SetColorPanel() (from upper class Panel) and additionally sets colors related to this module. 
        /// </summary>
        /// <param name="cs">ColorsScheme class</param>
        public override void SetColorsPanel(ColorsScheme cs)
        {
            pButton.BackColor = cs.ColorBackPanel;

            dgv.ColumnHeadersDefaultCellStyle.BackColor = cs.ColorBackPanel; // header format
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = cs.ColorBackText;

            dgv.DefaultCellStyle.SelectionBackColor = cs.ColorFrontPanel; // selecting format
            dgv.DefaultCellStyle.SelectionForeColor = cs.ColorFrontText;

            Color _alternate;
            // Lightens each channel by 64 and clamps it at 255. For example, a front color of
            // (200,100,30) gives (255,164,94).
            _alternate = Color.FromArgb(Math.Min(cs.ColorFrontPanel.R + 64, 0xFF), Math.Min(cs.ColorFrontPanel.G + 64, 0xFF), Math.Min(cs.ColorFrontPanel.B + 64, 0xFF)); // color of alternate rows
            // When every channel reaches 255 (each was 191 or more), the result equals the white
            // default cell background, so Silver is used instead to keep alternating rows
            // distinguishable.
            if (_alternate.ToArgb() == Color.White.ToArgb()) _alternate = Color.Silver;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = _alternate;
            // 381 is about half of the 765 maximum channel sum, so dark backgrounds get white
            // text. (255,164,94) sums to 513 and gets black text; Silver (192,192,192) sums to 576
            // and also gets black.
            if (dgv.AlternatingRowsDefaultCellStyle.BackColor.R + dgv.AlternatingRowsDefaultCellStyle.BackColor.G + dgv.AlternatingRowsDefaultCellStyle.BackColor.B < 381)
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
            else
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;

            cb_AutoConfirm.ForeColor = cs.ColorBackText;

            base.SetColorsPanel(cs);
        }

        /// <summary>
        /// Method calls general SetParam() (from upper class Panel) and additionally sets parameters related to this module. 
        /// </summary>
        /// <param name="str">string of formatted parameters</param>
        public override void SetParam(string str)
        {
            base.SetParam(str);

            // GetParam appends the confirm mode after the base string, and it is read back here at
            // index 5, so this pairing expects the base string to fill exactly the first five
            // fields.
            string[] values = str.Split(';');

            // Fewer than six fields, or any value other than "AutoConfirm" (including
            // "ManualConfirm"), leaves the box unchecked.
            if ((values.Length > 5) && (values[5] == "AutoConfirm"))
            {
                // Changing CheckState raises CheckedChanged, which hides the Stop/Clear columns
                // and removes rows that have already stopped.
                cb_AutoConfirm.CheckState = CheckState.Checked;
            }
            else
            {								// nevyplnene, "ManualConfirm" 	
                cb_AutoConfirm.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Method calls general GetParam() (from upper class Panel) and additionally gets formatted parameters related to this module. 
        /// </summary>
        public override string GetParam()
        {
            string str = base.GetParam();
            if (cb_AutoConfirm.CheckState == CheckState.Checked)
            {
                // One of two tokens is always appended, so the saved string always carries the
                // confirm mode.
                str += ";AutoConfirm";
            }
            else
            {
                str += ";ManualConfirm";
            }
            return str;
        }

        #endregion

        #region Event handlers - own events

        /// <summary>
        /// This method re-invokes itself on the control's thread when it is called from another thread.
        /// </summary>
        /// <param name="sender">object related to that event</param>
        /// <param name="e">event's arguments</param>
        public void UpdateAll(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
				this.Invoke(new _UpdateAll(UpdateAll), new object[] { sender, e });
            }
        }
        /// <summary>
        /// Delegate type used to marshal UpdateAll onto the control's thread.
        /// </summary>
        private delegate void _UpdateAll(object sender, EventArgs e);

        #region pWorkArea events

        #region Event handlers

        /// <summary>
        /// Forwards mouse events from pWorkArea and pButton to MainPanel's handlers, so pressing on
        /// these areas behaves as it does on the panel itself.
        /// </summary>
        private void Event_MouseDown(object sender, MouseEventArgs e)
        {
            base.MainPanel_MouseDown(sender, e);
        }

        private void Event_MouseMove(object sender, MouseEventArgs e)
        {
            base.MainPanel_Move(sender, e);
        }

        #endregion
        #endregion
        #endregion

        #region Overriden event handlers - inner events

        /// <summary>
        /// This method subscribes to the value changes of the given object. 
        /// </summary>
        /// <param name="sender">object "VIO" which called method</param>
        public override bool Add(object sender)
        {
            // The sender must be a VIO; any other object makes this cast throw
            // InvalidCastException.
            VIO _v = (VIO)sender;

            // Both events go to one handler, which decides between start and stop from the VIO's
            // current state, not from which event fired. Calling Add twice for one VIO attaches
            // the handler twice.
            _v.ActValue_Changed += new EventHandler(DataTableRow_Event);
            _v.Something_Changed += new EventHandler(DataTableRow_Event);

            // Leaves the grid without a highlighted row or current cell.
            dgv.ClearSelection();
            dgv.CurrentCell = null;

            return false;	// tady nepotrebujeme 
        }

        private delegate void DataTableRow_EventDelegate(object sender, EventArgs e);

        /// <summary>
        /// This method processes event values and adds a new row or marks/removes rows when the event has stopped.
        /// </summary>
        /// <param name="sender">object "VIO" which called method</param>
        /// <param name="e">event's arguments</param>
        private void DataTableRow_Event(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
				// Invoke blocks until the handler has run on the UI thread. The return keeps this
				// background call from touching dgv afterwards.
				this.Invoke(new DataTableRow_EventDelegate(DataTableRow_Event), new object[] { sender, e });
                return;		// kvuli true/false z Invoku se to provadi 2x, dalsi navesti uz se neprovadi
            }

            VIO _v = (VIO)sender;

            // Only a ready VIO with a non-zero actual value opens a row. Every other state,
            // including not ready, is handled as a stop.
            if ((_v.Ready) && (_v._ActValue != 0))
            {
                // EVENT
                // Type, Text, Start, Stop, OK
                Image _type;
                // The Clear column shows an empty image until the event stops.
                Image _ok = Resources.iEmpty; // empty image
                switch (_v.Type)
                {
                    case VIO.TYPE.INFO: _type = Resources.Info_20x20; _type.Tag = "INFO"; break;
                    case VIO.TYPE.WARNING: _type = Resources.Warning_20x20; _type.Tag = "WARNING"; break;
                    // Any type other than INFO and WARNING is shown as an error.
                    default: _type = Resources.Error_20x20; _type.Tag = "ERROR"; break;
                }
                // Values follow the column order Type, Text, Start, Stop, OK. The time uses an
                // hour without a leading zero, then two-digit minutes and seconds, then
                // day.month.year. "---" marks the row as still active.
                dgv.Rows.Add(_type, _v.Text, DateTime.Now.ToString("H:mm:ss dd.MM.yyyy"), "---", _ok);
                // The cell Tag holds the type word, which the CSV export writes in place of the
                // image.
                dgv.Rows[dgv.Rows.Count - 1].Cells[0].Tag = _type.Tag;
                // The CSV export writes this Tag for the OK column.
                dgv.Rows[dgv.Rows.Count - 1].Cells[4].Tag = "x";
            }
            else // STOP
            {
                // Rows are matched by text, so every row with the same text stops together,
                // whatever VIO added it.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (_v.Text.Equals((string)dgv.Rows[i].Cells[1].Value))
                    {
                        // Read before a possible removal, while the row is still present.
                        string _stop = dgv.Rows[i].Cells[3].Value.ToString();
                        if (cb_AutoConfirm.Checked)
                        {	// auto confirm, remove row
                            // Removing at i shifts the next row into index i, so i steps back
                            // and that row is checked too.
                            dgv.Rows.RemoveAt(i);
                            // Without stepping back, the row that shifts into index i would be
                            // skipped.
                            i--;
                        }
                        else if (_stop == "---")
                        {
                            // Only rows still marked "---" get a stop time, so a row that has
                            // already stopped keeps its first stop time.
                            dgv.Rows[i].Cells[3].Value = DateTime.Now.ToString("H:mm:ss dd.MM.yyyy");
                            // The exit image marks the Clear cell as the place to click to remove
                            // the row.
                            dgv.Rows[i].Cells[4].Value = Resources.iExit;
                        }
                    }
                }
            }

            dgv.ClearSelection();
        }

        /// <summary>
        /// Removes every stopped row. i advances only past kept rows, because RemoveAt shifts the
        /// next row into i. Rows [---, stopped, ---, stopped] end as the two "---" rows.
        /// </summary>
        private void DataTableRowsRemoveConfirmed()
        {
            int i = 0;

            while (i < dgv.RowCount)
            {
                if (dgv.Rows[i].Cells[3].Value.ToString() == "---")
                { // not confirmed row found, checking the next one
                    i++;
                }
                else
                { // confirmed row found, removing it
                    dgv.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// This method removes a row from the data table.
        /// </summary>
        /// <param name="sender">row to be removed</param>
        /// <param name="e">event's arguments</param>
        private void DataTableRowsRemove(object sender, EventArgs e)
        {
            // The sender is the row itself, not a control.
            DataGridViewRow _row = (DataGridViewRow)sender;
            dgv.Rows.Remove(_row);
        }

        /// <summary>
        /// This method shows or hides the confirmation columns according to checkbox "Auto confirm".
        /// </summary>
        private void cb_AutoConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked shows the Stop/Clear columns so stopped rows can be cleared by hand.
            // Checked hides them and purges rows that have already stopped, since the Clear cells
            // can no longer be clicked.
            if (cb_AutoConfirm.Checked == false)
            {
                dgv.Columns["columnStop"].Visible = true;
                dgv.Columns["columnOK"].Visible = true;
            }
            else
            {
                dgv.Columns["columnStop"].Visible = false;
                dgv.Columns["columnOK"].Visible = false;
                DataTableRowsRemoveConfirmed();
            }
        }

        /// <summary>
        /// This method removes a stopped row when its confirmation cell is clicked.
        /// </summary>
        private void dgv_Status_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //nekontrolovano eventem 'MouseDown' (bylo by to pomale)
            if ((e.ColumnIndex == 4) && (dgv.Rows[dgv.CurrentRow.Index].Cells[3].Value.ToString() != "---"))
            {
                dgv.Rows.RemoveAt(dgv.CurrentRow.Index);
            }
        }

        /// <summary>
        /// This method saves the data grid view to a specific file format.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            // On this new dialog, Cancel leaves FileName empty, so the empty check below also
            // covers a cancelled dialog.
            SaveFileDialog Dialog = new SaveFileDialog();
            Dialog.Filter = "binary file|*.bin|csv file|*.csv";
            Dialog.Title = "Save an Data File";
            Dialog.ShowDialog();
            // If the file name is not an empty string open it for saving.
            if (Dialog.FileName != "")
            {
                // Binary
                if (Dialog.FilterIndex == 1)
                {

                    // FilterIndex is 1-based, and 1 is the binary entry. FileMode.Create
                    // overwrites an existing file.
                    using (BinaryWriter _w = new BinaryWriter(File.Open(Dialog.FileName, FileMode.Create)))
                    {
                        // Layout: column count, row count, then for each cell in row order a bool
                        // flag. A non-null cell is written as true followed by its ToString text;
                        // a null cell is written as two false values. Image cells are written
                        // through ToString here, unlike in the CSV branch.
                        _w.Write(dgv.Columns.Count);
                        _w.Write(dgv.Rows.Count);
                        foreach (DataGridViewRow _row in dgv.Rows)
                        {
                            for (int j = 0; j < dgv.Columns.Count; j++)
                            {
                                object _value = _row.Cells[j].Value;
                                if (_value == null)
                                {
                                    _w.Write(false);
                                    _w.Write(false);
                                }
                                else
                                {
                                    _w.Write(true);
                                    _w.Write(_value.ToString());
                                }
                            }
                        }
                        _w.Close();
                    }

                }
                else // CSV
                {
                    // CSV: a ';'-joined header line of the current captions, then one line per
                    // row.
                    string _text = "";

                    DataGridViewRow _row = new DataGridViewRow();
                    StreamWriter _sw = new StreamWriter(Dialog.FileName);

                    // header
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        if (i > 0)
                            _sw.Write(';');
                        _sw.Write(dgv.Columns[i].HeaderText);
                    }
                    _sw.WriteLine();
                    // body
                    for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                    {
                        // The line break comes before every row except the first, so the file has
                        // no trailing newline.
                        if (i > 0)
                            _sw.WriteLine();
                        _row = dgv.Rows[i];
                        for (int j = 0; j <= dgv.Columns.Count - 1; j++)
                        {
                            if (j > 0)
                                _sw.Write(';');

                            // Image cells export their Tag: the type column gives INFO, WARNING or
                            // ERROR, and the OK column gives "x".
                            if (_row.Cells[j] is DataGridViewImageCell)
                            {
                                _text = ((DataGridViewImageCell)_row.Cells[j]).Tag.ToString();
                            }
                            else
                            {
                                _text = _row.Cells[j].Value.ToString();
                            }
                            // Replacing ';' and newlines keeps a value from splitting a field or a
                            // record. For example, "a;b" is written as "a,b".
                            _text = _text.Replace(';', ',');
                            _text = _text.Replace(Environment.NewLine, " ");
                            _sw.Write(_text);
                        }
                    }
                    _sw.Close();
                }
            }
        }

        /// <summary>
        /// This method enables the button "Save" when there is any row in the table.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Raised on every row addition, so any non-empty table has Save enabled.
            bSave.EnabledState(true);
        }

        /// <summary>
        /// This method disables the button "Save" when there is no row in the table.
        /// </summary>
        private void dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Raised after the removal, so RowCount already excludes the removed rows.
            if (dgv.RowCount == 0)
                bSave.EnabledState(false);
        }

        #endregion


        #region GENERATED CODE

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires their events; pWorkArea is inherited from MainPanel.
        /// The order of the columns added here fixes the cell indices 0 to 4 (Type, Text, Start,
        /// Stop, OK) used throughout the class.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pButton = new System.Windows.Forms.Panel();
            this.bSave = new System.Windows.Forms.Button();
            this.cb_AutoConfirm = new System.Windows.Forms.CheckBox();
            this.columnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.columnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOK = new System.Windows.Forms.DataGridViewImageColumn();
            this.pWorkArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pWorkArea
            // 
            this.pWorkArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pWorkArea.Controls.Add(this.dgv);
            this.pWorkArea.Controls.Add(this.pButton);
            this.pWorkArea.Size = new System.Drawing.Size(466, 348);
            this.pWorkArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pWorkArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Tan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.Gray;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnType,
            this.columnText,
            this.columnStart,
            this.columnStop,
            this.columnOK});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.OrangeRed;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.Color.Gray;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 30;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgv.RowTemplate.Height = 24;
            this.dgv.RowTemplate.ReadOnly = true;
            this.dgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellErrors = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.Size = new System.Drawing.Size(466, 320);
            this.dgv.TabIndex = 1;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Status_CellContentClick);
            this.dgv.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
            this.dgv.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv_RowsRemoved);
            // 
            // pButton
            // 
            this.pButton.Controls.Add(this.bSave);
            this.pButton.Controls.Add(this.cb_AutoConfirm);
            this.pButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButton.Location = new System.Drawing.Point(0, 320);
            this.pButton.Name = "pButton";
            this.pButton.Size = new System.Drawing.Size(466, 28);
            this.pButton.TabIndex = 2;
            this.pButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.BackColor = System.Drawing.Color.White;
            this.bSave.BackgroundImage = Resources.iSave;
            this.bSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bSave.ForeColor = System.Drawing.Color.Black;
            this.bSave.Location = new System.Drawing.Point(439, 3);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(24, 24);
            this.bSave.TabIndex = 1;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // cb_AutoConfirm
            // 
            this.cb_AutoConfirm.AutoSize = true;
            this.cb_AutoConfirm.Location = new System.Drawing.Point(6, 5);
            this.cb_AutoConfirm.Name = "cb_AutoConfirm";
            this.cb_AutoConfirm.Size = new System.Drawing.Size(94, 19);
            this.cb_AutoConfirm.TabIndex = 0;
            this.cb_AutoConfirm.Text = "auto confirm";
            this.cb_AutoConfirm.UseVisualStyleBackColor = true;
            this.cb_AutoConfirm.CheckedChanged += new System.EventHandler(this.cb_AutoConfirm_CheckedChanged);
            // 
            // columnType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.columnType.DefaultCellStyle = dataGridViewCellStyle6;
            this.columnType.FillWeight = 65F;
            this.columnType.HeaderText = "Type";
            this.columnType.Name = "columnType";
            this.columnType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnType.Width = 65;
            // 
            // columnText
            // 
            this.columnText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnText.HeaderText = "Text";
            this.columnText.MaxInputLength = 400;
            this.columnText.MinimumWidth = 100;
            this.columnText.Name = "columnText";
            this.columnText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnStart
            // 
            this.columnStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Format = "G";
            dataGridViewCellStyle7.NullValue = null;
            this.columnStart.DefaultCellStyle = dataGridViewCellStyle7;
            this.columnStart.FillWeight = 110F;
            this.columnStart.HeaderText = "Start";
            this.columnStart.Name = "columnStart";
            this.columnStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnStart.Width = 43;
            // 
            // columnStop
            // 
            this.columnStop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Format = "G";
            dataGridViewCellStyle8.NullValue = null;
            this.columnStop.DefaultCellStyle = dataGridViewCellStyle8;
            this.columnStop.FillWeight = 110F;
            this.columnStop.HeaderText = "Stop";
            this.columnStop.Name = "columnStop";
            this.columnStop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnStop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnStop.Width = 42;
            // 
            // columnOK
            // 
            this.columnOK.FillWeight = 50F;
            this.columnOK.HeaderText = "Clear";
            this.columnOK.Name = "columnOK";
            this.columnOK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnOK.Width = 50;
            // 
            // EventPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(60, 55);
            this.Name = "EventPanel";
            this.Size = new System.Drawing.Size(470, 375);
            this.pWorkArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pButton.ResumeLayout(false);
            this.pButton.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid whose Stop cell text "---" distinguishes active rows from stopped ones.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Panel pButton;
        private System.Windows.Forms.CheckBox cb_AutoConfirm;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.DataGridViewImageColumn columnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnText;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStop;
        private System.Windows.Forms.DataGridViewImageColumn columnOK;

        #endregion
    }
}
