/*
 * A borderless, top-most dialog that moves the owning LogPanel's grid to a row chosen by time, by
 * ID or by page number. ShowDialog casts the owner to LogPanel and returns Cancel when the log is
 * empty. Otherwise it computes the page count and ID range, seeds the inputs, and runs a
 * one-second timer that keeps those limits current while the dialog is open. The Goto button,
 * Enter in the date picker and Enter_Press from either numeric box all go to b_svSend_Click. That
 * handler either asks the panel to reload data around the target or selects and scrolls to a row
 * already loaded. The mouse handlers emulate dragging and edge resizing by passing a non-client
 * hit-test code to Windows.
 */
namespace BRIRAVAN.Panels
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BRIRAVAN.Misc;
    using BRIRAVAN.Box;
    using BRIRAVAN.Properties;

    public class LogPanelSearchForm : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        public Label l_Name;
        private Panel pForm;
        private Button Exit;
        private Panel pButtons;
        private Button b_Cancel;
        private Button b_Send;
        private DateTimePicker dtStart;
        private Panel pFront;
        private CheckBox cbTime;
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with one of these hit-test codes makes Windows run its own move
        /// or size loop, as if the user had pressed that part of a standard frame.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTBORDER = 18;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 0x10;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        /// <summary>
        /// Hit-test code for the edge under the pointer, or -1 over the interior; MouseMove writes
        /// it and MouseDown reads it.
        /// </summary>
        private int _resizeForm = -1;
        /// <summary>
        /// Width in pixels of the band along each edge of the form that counts as a resize zone.
        /// </summary>
        private const int BorderWidth = 6;
        private CheckBox cbPage;
        private NumericBox nbPage;
        private Timer timer1;
        private CheckBox cbID;
        private NumericBox nbID;

        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hwnd, uint Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();

        private MessageBoxForm MsgBox;
        private ColorsScheme cs;

        public LogPanelSearchForm() {
            this.InitializeComponent();
            this.MsgBox = new MessageBoxForm(this);
        }
        private void Handle_Key(object sender, KeyPressEventArgs e){ 
            e.Handled = true; 
        }

        /// <summary>
        /// ReleaseCapture comes first so the control that took mouse capture on button-down lets
        /// go; HTCAPTION then makes Windows treat the drag as a title-bar move.
        /// </summary>
        private void MoveForm()
        {
            ReleaseCapture();
            SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Reads only the top padding; the setter applies the same value to all four sides.
        /// </summary>
        public int Border {
            get { return this.Padding.Top; }
            set { this.Padding = new Padding(value, value, value, value); }
        }

        /// <summary>
        /// Corners are tested before plain edges, so a point within 6 px of both the left and top
        /// edges, such as (3, 2), gives HTTOPLEFT rather than HTLEFT. Coordinates are
        /// client-relative and compared against the form's Width and Height.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > (Height - BorderWidth))
                {
                    Cursor = Cursors.SizeNESW;
                    _resizeForm = HTBOTTOMLEFT;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    _resizeForm = HTLEFT;
                }
            }
            else if (e.Location.X > (Width - BorderWidth))
            {
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNESW;
                    _resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > (Height - BorderWidth))
                {
                    Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTBOTTOMRIGHT;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    _resizeForm = HTRIGHT;
                }
            }
            else if (e.Location.Y < BorderWidth)
            {
                Cursor = Cursors.SizeNS;
                _resizeForm = HTTOP;
            }
            else if (e.Location.Y > (Height - BorderWidth))
            {
                Cursor = Cursors.SizeNS;
                _resizeForm = HTBOTTOM;
            }
            else
            {
                Cursor = Cursors.Default;
                _resizeForm = -1;
            }
        }

        /// <summary>
        /// Leaving the form clears the resize state, so a later click cannot start a resize from a
        /// stale edge.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            _resizeForm = -1;
        }

        /// <summary>
        /// Resizing starts only when the form is not maximized and MouseMove last found the pointer
        /// on an edge.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag
            if (e.Button == MouseButtons.Left)
            {
                // Resize window
                if ((WindowState != FormWindowState.Maximized) && (_resizeForm != -1))
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, _resizeForm, 0);
                }
            }
        }

        /// <summary>
        /// The title label acts as a caption bar: a left press on it starts a window move unless
        /// the form is maximized.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (WindowState != FormWindowState.Maximized))
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void pb_Corner_Click(object sender, EventArgs e)
        {

        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Maximalize_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
                WindowState = FormWindowState.Normal;
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private ResourceManager res_man;    // declare Resource manager to access to specific cultureinfo
        private CultureInfo cul;            // declare culture info
        /// <summary>
        /// Each string is looked up separately, so one failed lookup does not stop the rest. A
        /// failure shows "?" plus the key and makes the result false; the method returns true only
        /// if all six lookups succeed without an exception.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            this.res_man = resManager;
            this.cul = culInfo;
            {
                bool ret = true;

                // localize l_Name
                try { this.l_Name.Text = res_man.GetString("LogPanelGoto_Form", cul); }
                catch { this.l_Name.Text = "?LogPanelGoto_Form"; ret = false; }
                // The form caption copies the localized title so both show the same text.
                this.Text = this.l_Name.Text;

                // localize cbTime
                try { this.cbTime.Text = res_man.GetString("Time", cul); }
                catch { this.cbTime.Text = "?Time"; ret = false; }
                // localize cbID
                try { this.cbID.Text = res_man.GetString("ID", cul); }
                catch { this.cbID.Text = "?ID"; ret = false; }
                // localize cbPage
                try { this.cbPage.Text = res_man.GetString("Page", cul); }
                catch { this.cbPage.Text = "?Page"; ret = false; }


                // localize b_Send
                try { this.b_Send.Text = res_man.GetString("Goto", cul); }
                catch { this.b_Send.Text = "?Goto"; ret = false; }
                // localize b_Cancel
                try { this.b_Cancel.Text = res_man.GetString("Cancel", cul); }
                catch { this.b_Cancel.Text = "?Cancel"; ret = false; }
                return ret;
            }
        }
        /// <summary>
        /// The sender must be a ColorsScheme, or the cast throws. The scheme is kept in cs and also
        /// passed on to the message box so it matches this form.
        /// </summary>
        public void SetColorsForm(object sender, EventArgs e) {
            cs = (ColorsScheme)sender;

            this.l_Name.BackColor = cs.ColorTopPanel;
            this.l_Name.ForeColor = cs.ColorTopText;

            this.Exit.BackColor = cs.ColorTopPanel;
            this.Exit.ForeColor = cs.ColorTopPanel;

            this.BackColor = cs.ColorBackPanel;
            this.pForm.BackColor = cs.ColorBackPanel;
            this.pButtons.BackColor = cs.ColorBackPanel;

            this.pFront.BackColor = cs.ColorFrontPanel;
            this.pFront.ForeColor = cs.ColorFrontText;

            this.MsgBox.SetColorsForm(cs, System.EventArgs.Empty);
        }

        private void b_svCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        LogPanel _lp;

        /// <summary>
        /// Enter in either numeric box and the Goto button all end here, so the mode comes from the
        /// check boxes, not from which control raised the call.
        /// </summary>
        private void b_svSend_Click(object sender, EventArgs e)
        {
            int find = -1;

            nbPage.InitValue  = nbPage.Value;
            nbID.InitValue = nbID.Value;

            // Time mode: FindTime gives an absolute row index, and a negative result returns
            // silently. ID mode: the index is the ID minus the smallest ID held, so ID 450 with
            // minimum 401 gives index 49. Otherwise page mode passes the page number to
            // DataUpdateByPage and selects nothing.
            if (cbTime.Checked) {
                find = _lp.db.FindTime(dtStart.Value);
                if (find < 0) return;
            } else if(cbID.Checked) {
                find = (int)nbID.Value - (int)nbID.Minimum;
            } else {
                _lp.DataUpdateByPage((int)nbPage.Value, LogPanel.DGVSTATE.MIN);
                return;
            }

            // Only the ID branch reaches here with a negative index, when the entered ID is below
            // the current minimum.
            if (find < 0)
            {
                MsgBox.Show("", "Cann't find any data !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // When the target lies outside the rows now loaded in the grid, automatic adding is
            // turned off. The panel then reloads TableMaxLength rows from the target index, and no
            // row is selected here.
            if ((find > _lp.TableLastRow) || (find < _lp.TableFirstRow)) {
          
                _lp.DataAutoAdd(false);
                _lp.DataUpdateByLength(find, _lp.TableMaxLength, LogPanel.DGVSTATE.MIN);

                return;
            }

            _lp.dgv.ClearSelection();
            // The grid row is the absolute index minus the first loaded row; find 120 with
            // TableFirstRow 100 selects grid row 20.
            int row = find - _lp.TableFirstRow;
            _lp.dgv.Rows[row].Selected = true;
            try
            {
                // Setting the first displayed row can throw, for example when the grid has no room
                // to show rows; the exception is ignored so the selection still stands.
                _lp.dgv.FirstDisplayedScrollingRowIndex = row;
            }
            catch { }
        }

        private void tb_svValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter, which acts like pressing Goto.
            if (e.KeyChar == 13)
            {
                b_svSend_Click(sender, EventArgs.Empty);
            }
        }

        int PageCount;
        /// <summary>
        /// Hides Form.ShowDialog so the owner can be captured as the LogPanel. A failed cast or
        /// lookup, or an empty log, returns Cancel without showing the dialog.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            try
            {
                _lp = (LogPanel)owner;
                if (_lp.db.RowsCount == 0) return DialogResult.Cancel;
            }
            catch
            {
                return DialogResult.Cancel;
            }

            if (_lp.PageType == LogPanel.PAGETYPE.COUNT)
            {
                // Count pages use ceiling division: 250 rows at 100 per page give 249 / 100 + 1 =
                // 3, and 200 rows give 2.
                PageCount = (_lp.db.RowsCount - 1) / _lp.TableMaxLength + 1;
            }
            else
            {
                // A time page starts each page length after the first row, so the last row is on
                // page span / length + 1 (whole pages). A span of 2.5 page lengths gives 3, and a
                // zero span gives 1.
                PageCount = (int)Math.Floor((_lp.db.StopTime - _lp.db.StartTime) / _lp.TableMaxTimeLength) + 1;
            }

            // init page
            nbPage.Init(new string('\0', PageCount.ToString().Length), 1, 1, PageCount);

            // IDcount is the newest ID, so the shown rows hold the last RowsCount IDs. IDcount 500
            // with 100 rows gives idMin 401 and idMax 500.
            uint idMin = _lp.db.IDcount - (uint)(_lp.db.RowsCount) + 1;
            uint idMax = _lp.db.IDcount;

            // init id
            nbID.Init(new string('\0', idMax.ToString().Length), idMin, idMin, idMax);

            // Dates are stored as OLE Automation values. The first stored row gives the earliest
            // allowed date and the last row the latest.
            dtStart.MinDate = DateTime.FromOADate(_lp.db._rows[0].Value[(int)LogPanel.DATASTATE.DATE]);
            dtStart.MaxDate = DateTime.FromOADate(_lp.db._rows[_lp.db.RowsCount - 1].Value[(int)LogPanel.DATASTATE.DATE]);

            // The picker starts at the selected grid row's date. If that text will not convert or
            // is out of range, it falls back to the earliest date, and with no selection it starts
            // at the latest date.
            if (_lp.dgv.SelectedRows.Count > 0) {
                try {
                    dtStart.Value = Convert.ToDateTime((string)_lp.dgv.SelectedRows[0].Cells[(int)LogPanel.DATASTATE.DATE].Value);
                }catch {
                    dtStart.Value = dtStart.MinDate;
                }
            } else {
                dtStart.Value = dtStart.MaxDate;
            }

            // Checking cbTime runs its CheckStateChanged handler, so the dialog opens in time mode
            // with the other two inputs locked.
            this.cbTime.Checked = true;
            // Started just before the modal loop so that the limits follow new entries while the
            // dialog is open, and stopped when it closes.
            timer1.Enabled = true;
            try { return base.ShowDialog(owner); }
            finally { timer1.Enabled = false; }
        }

        /// <summary>
        /// Repeats the limit calculation from ShowDialog so new log entries become reachable. Only
        /// the latest date is refreshed, and the earliest stays as ShowDialog set it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            dtStart.MaxDate = DateTime.FromOADate(_lp.db._rows[_lp.db.RowsCount - 1].Value[(int)LogPanel.DATASTATE.DATE]);
            if (_lp.PageType == LogPanel.PAGETYPE.COUNT)
            {
                PageCount = (_lp.db.RowsCount - 1) / _lp.TableMaxLength + 1;
            }
            else
            {
                PageCount = (int)Math.Floor((_lp.db.StopTime - _lp.db.StartTime) / _lp.TableMaxTimeLength) + 1;
            }

            nbPage.Maximum = PageCount;
            // Computed as a signed long, so the subtraction does not wrap as the uint version in
            // ShowDialog would if RowsCount exceeded IDcount + 1.
            nbID.Minimum = (long)_lp.db.IDcount - _lp.db.RowsCount + 1;
            nbID.Maximum = _lp.db.IDcount;

        }

        private void dtStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The picker's Enter key sends the form as sender; b_svSend_Click does not use the
                // sender.
                b_svSend_Click(this, EventArgs.Empty);
            }
        }

        private void nbID_Enter_Press(object sender, EventArgs e)
        {
            b_svSend_Click(this, EventArgs.Empty);
        }

        private void nbPage_Enter_Press(object sender, EventArgs e)
        {
            b_svSend_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// The three check boxes behave like radio buttons: checking one unchecks the other two and
        /// unlocks only its own input. Unchecking does nothing, so all three can end up clear, and
        /// b_svSend_Click then falls through to page mode.
        /// </summary>
        private void cbTime_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbTime.Checked)
            {
                cbPage.Checked = false;
                dtStart.Enabled = true;
                nbPage.ReadOnly = true;
                cbID.Checked = false;
                nbID.ReadOnly = true;
            }
        }

        /// <summary>
        /// Page mode: only the page box is editable.
        /// </summary>
        private void cbPage_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbPage.Checked)
            {
                cbTime.Checked = false;
                dtStart.Enabled = false;
                nbPage.ReadOnly = false;
                cbID.Checked = false;
                nbID.ReadOnly = true;
            }
        }

        /// <summary>
        /// ID mode: only the ID box is editable.
        /// </summary>
        private void cbID_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbID.Checked)
            {
                cbTime.Checked = false;
                cbPage.Checked = false;
                dtStart.Enabled = false;
                nbPage.ReadOnly = true;
                nbID.ReadOnly = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, which was created with it, so disposing components also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pForm = new System.Windows.Forms.Panel();
            this.pFront = new System.Windows.Forms.Panel();
            this.cbID = new System.Windows.Forms.CheckBox();
            this.nbID = new BRIRAVAN.Box.NumericBox();
            this.nbPage = new BRIRAVAN.Box.NumericBox();
            this.cbPage = new System.Windows.Forms.CheckBox();
            this.cbTime = new System.Windows.Forms.CheckBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.pButtons = new System.Windows.Forms.Panel();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.b_Send = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pForm.SuspendLayout();
            this.pFront.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pForm
            // 
            this.pForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.pFront);
            this.pForm.Controls.Add(this.Exit);
            this.pForm.Controls.Add(this.l_Name);
            this.pForm.Controls.Add(this.pButtons);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(316, 167);
            this.pForm.TabIndex = 79;
            // 
            // pFront
            // 
            this.pFront.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFront.Controls.Add(this.cbID);
            this.pFront.Controls.Add(this.nbID);
            this.pFront.Controls.Add(this.nbPage);
            this.pFront.Controls.Add(this.cbPage);
            this.pFront.Controls.Add(this.cbTime);
            this.pFront.Controls.Add(this.dtStart);
            this.pFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFront.Location = new System.Drawing.Point(0, 23);
            this.pFront.Name = "pFront";
            this.pFront.Size = new System.Drawing.Size(314, 102);
            this.pFront.TabIndex = 125;
            // 
            // cbID
            // 
            this.cbID.AutoSize = true;
            this.cbID.BackColor = System.Drawing.Color.Transparent;
            this.cbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbID.Location = new System.Drawing.Point(5, 43);
            this.cbID.Name = "cbID";
            this.cbID.Size = new System.Drawing.Size(40, 21);
            this.cbID.TabIndex = 128;
            this.cbID.Text = "ID";
            this.cbID.UseVisualStyleBackColor = false;
            this.cbID.CheckStateChanged += new System.EventHandler(this.cbID_CheckStateChanged);
            // 
            // nbID
            // 
            this.nbID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.nbID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbID.BackColor = System.Drawing.Color.Transparent;
            this.nbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbID.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbID.Format = " 1";
            this.nbID.InitValue = double.MinValue;
            this.nbID.Location = new System.Drawing.Point(98, 38);
            this.nbID.Margin = new System.Windows.Forms.Padding(1);
            this.nbID.Maximum = 1;
            this.nbID.Minimum = 1;
            this.nbID.MinimumSize = new System.Drawing.Size(80, 0);
            this.nbID.Name = "nbID";
            this.nbID.Padding = new System.Windows.Forms.Padding(1);
            this.nbID.ReadOnly = false;
            this.nbID.Size = new System.Drawing.Size(107, 26);
            this.nbID.TabIndex = 127;
            this.nbID.Value = 1D;
            this.nbID.Enter_Press += new System.EventHandler(this.nbID_Enter_Press);
            // 
            // nbPage
            // 
            this.nbPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.nbPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbPage.BackColor = System.Drawing.Color.Transparent;
            this.nbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbPage.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbPage.Format = " 1";
            this.nbPage.InitValue = double.MinValue;
            this.nbPage.Location = new System.Drawing.Point(98, 66);
            this.nbPage.Margin = new System.Windows.Forms.Padding(1);
            this.nbPage.Maximum = 1;
            this.nbPage.Minimum = 1;
            this.nbPage.MinimumSize = new System.Drawing.Size(80, 0);
            this.nbPage.Name = "nbPage";
            this.nbPage.Padding = new System.Windows.Forms.Padding(1);
            this.nbPage.ReadOnly = false;
            this.nbPage.Size = new System.Drawing.Size(107, 26);
            this.nbPage.TabIndex = 126;
            this.nbPage.Value = 1D;
            this.nbPage.Enter_Press += new System.EventHandler(this.nbPage_Enter_Press);
            // 
            // cbPage
            // 
            this.cbPage.AutoSize = true;
            this.cbPage.BackColor = System.Drawing.Color.Transparent;
            this.cbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPage.Location = new System.Drawing.Point(5, 70);
            this.cbPage.Name = "cbPage";
            this.cbPage.Size = new System.Drawing.Size(60, 21);
            this.cbPage.TabIndex = 125;
            this.cbPage.Text = "Page";
            this.cbPage.UseVisualStyleBackColor = false;
            this.cbPage.CheckStateChanged += new System.EventHandler(this.cbPage_CheckStateChanged);
            // 
            // cbTime
            // 
            this.cbTime.AutoSize = true;
            this.cbTime.BackColor = System.Drawing.Color.Transparent;
            this.cbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTime.Location = new System.Drawing.Point(5, 14);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(58, 21);
            this.cbTime.TabIndex = 0;
            this.cbTime.Text = "Time";
            this.cbTime.UseVisualStyleBackColor = false;
            this.cbTime.CheckStateChanged += new System.EventHandler(this.cbTime_CheckStateChanged);
            // 
            // dtStart
            // 
            this.dtStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.dtStart.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtStart.CalendarForeColor = System.Drawing.Color.Black;
            this.dtStart.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtStart.CustomFormat = "HH:mm:ss  dd.MM.yyyy";
            this.dtStart.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(98, 8);
            this.dtStart.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dtStart.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dtStart.MinimumSize = new System.Drawing.Size(180, 26);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(209, 26);
            this.dtStart.TabIndex = 124;
            this.dtStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtStart_KeyPress);
            // 
            // Exit
            // 
            this.Exit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.Exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Exit.Image = global::BRIRAVAN.Properties.Resources.iExit_White;
            this.Exit.Location = new System.Drawing.Point(291, 0);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 80;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_Name.ForeColor = System.Drawing.Color.White;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Margin = new System.Windows.Forms.Padding(0);
            this.l_Name.Name = "l_Name";
            this.l_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_Name.Size = new System.Drawing.Size(314, 23);
            this.l_Name.TabIndex = 76;
            this.l_Name.Text = "Go to row";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.UseMnemonic = false;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.pButtons.Controls.Add(this.b_Cancel);
            this.pButtons.Controls.Add(this.b_Send);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(0, 125);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(314, 40);
            this.pButtons.TabIndex = 84;
            // 
            // b_Cancel
            // 
            this.b_Cancel.BackColor = System.Drawing.Color.White;
            this.b_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Cancel.ForeColor = System.Drawing.Color.Black;
            this.b_Cancel.Location = new System.Drawing.Point(3, 6);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(77, 28);
            this.b_Cancel.TabIndex = 2;
            this.b_Cancel.Text = "Cancel";
            this.b_Cancel.UseVisualStyleBackColor = false;
            this.b_Cancel.Click += new System.EventHandler(this.b_svCancel_Click);
            // 
            // b_Send
            // 
            this.b_Send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.b_Send.BackColor = System.Drawing.Color.White;
            this.b_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Send.ForeColor = System.Drawing.Color.Black;
            this.b_Send.Location = new System.Drawing.Point(226, 6);
            this.b_Send.Name = "b_Send";
            this.b_Send.Size = new System.Drawing.Size(85, 28);
            this.b_Send.TabIndex = 1;
            this.b_Send.Text = "Goto";
            this.b_Send.UseVisualStyleBackColor = false;
            this.b_Send.Click += new System.EventHandler(this.b_svSend_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LogPanelSearchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(320, 171);
            this.Controls.Add(this.pForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(320, 150);
            this.Name = "LogPanelSearchForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.pFront.ResumeLayout(false);
            this.pFront.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
