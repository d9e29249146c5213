/*
 * Borderless, topmost dialog for editing a LogPanel's filter times, auto-save limits, save folder
 * and database memory limit. ShowDialog casts the owner to LogPanel, keeps it in _lp and loads its
 * current values into the numeric boxes before showing the form modally. OK checks the entries,
 * writes them back to the panel under locks and closes; Cancel and Exit just close. Because the
 * form has no system frame, the mouse handlers pass border and title-bar clicks to Windows as
 * non-client clicks so it can move and resize the window. SetLanguage and SetColorsForm apply
 * localized texts and a colour scheme; the scheme is also passed on to the message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Text;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;

using BRIRAVAN.Box;
using BRIRAVAN.Misc;

namespace BRIRAVAN.Panels
{
    public partial class LogPanelSettingsForm : Form
    {
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hwnd, uint Msg, int wParam, int lParam);
        [DllImportAttribute("User32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Hit-test code picked by the last mouse move over the form, or -1 when the pointer is not
        /// in a border band; Form1_MouseDown starts a resize only when it is not -1.
        /// </summary>
        private int _resizeForm = -1;
        /// <summary>
        /// Standard Win32 message and hit-test values: posting WM_NCLBUTTONDOWN with one of the HT
        /// codes makes Windows run its own move or resize loop as if that part of a real frame had
        /// been clicked.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTBORDER = 18;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        /// <summary>
        /// Width in pixels of the band that counts as a border. With Width 333, any X above 327 is
        /// in the right band.
        /// </summary>
        private const int BorderWidth = 6;// Размер границы для растягивания формы;
        MessageBoxForm MsgBox;// MessageBox
        private ColorsScheme cs;// Цветовая схема
        /// <summary>
        /// Set only in ShowDialog, and used by the OK handler to write the settings back.
        /// </summary>
        private LogPanel _lp;// Окно к которому привязана форма
        private ResourceManager res_man;// Для перевода языка
        private CultureInfo cul;// Для перевода языка

        #region Инициализация
        public LogPanelSettingsForm()
        {
            InitializeComponent();
            MsgBox = new MessageBoxForm(this);
            // Keeps the browse button disabled to match the checkbox, which starts unchecked.
            btnLocation.EnabledState(false);
        }

        #region Обработчики событий (Для перехода фокуса) для Компонентов
        /// <summary>
        /// Marks every key press as handled so the control does not process the character.
        /// </summary>
        private void Handle_Key(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
        #region Движение формы
        private void MoveForm()
        {
            // Capture is released first so Windows can take over the mouse, then a click on the
            // caption is faked so the form follows the pointer.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }
        #endregion
        #region Растягивание формы
        /// <summary>
        /// Reads only the top padding; setting it applies the same padding to all four sides, so
        /// the designer's padding of 2 reads back as 2.
        /// </summary>
        public int Border
        {
            get { return this.Padding.Top; }
            set { this.Padding = new Padding(value); }
        }

        /// <summary>
        /// Sorts the pointer into nine zones, checking corners before plain edges. Example with
        /// Height 453: X=3 and Y=450 (above 447) give HTBOTTOMLEFT with a diagonal cursor. pForm
        /// fills the form inside its 2-pixel padding, so these form events only fire while the
        /// pointer is over that thin outer frame.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < BorderWidth) // Left
            {
                if (e.Location.Y < BorderWidth) // Top Left
                {
                    Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > Height - BorderWidth) // Bottom Left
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
            else if (e.Location.X > Width - BorderWidth) // Right
            {
                if (e.Location.Y < BorderWidth) // Top Right
                {
                    Cursor = Cursors.SizeNESW;
                    _resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > Height - BorderWidth) // Bottom Right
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
            else // Not Left Or Right
            {
                if (e.Location.Y < BorderWidth) // Top
                {
                    Cursor = Cursors.SizeNS;
                    _resizeForm = HTTOP;
                }
                else if (e.Location.Y > Height - BorderWidth) // Bottom
                {
                    Cursor = Cursors.SizeNS;
                    _resizeForm = HTBOTTOM;
                }
                else // Not Top Or Bottom
                {
                    Cursor = Cursors.Default;
                    _resizeForm = -1;
                }
            }
        }
        /// <summary>
        /// Resets the zone so that a later click does not start a stale resize.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            _resizeForm = -1;
        }
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Resizing is started only with the left button, when the form is not maximized and
            // the last move found a border zone.
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized && _resizeForm != -1)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, _resizeForm, 0);
            }
        }
        #endregion
        #region Верхняя панель формы
        /// <summary>
        /// The title label acts as the caption: a left-button drag on it moves the form unless it
        /// is maximized.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
        private void pb_Corner_Click(object sender, EventArgs e)
        {
        }
        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Maximalize_Click(object sender, EventArgs e)
        {
            // Toggles between maximized and normal size.
            if (WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }
        private void Minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion
        #region Смена языка
        /// <summary>
        /// Each lookup sits in its own try block, so one failure does not stop the rest. A failed
        /// lookup shows "?" plus the resource key, and the method then returns false. The window
        /// title copies the label's text.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool r = true;
            res_man = resManager;
            cul = culInfo;

            try { this.l_Name.Text = res_man.GetString("LogPanelSettings_Form", cul); }
            catch { this.l_Name.Text = "?LogPanelSettings_Form"; r = false; }
            this.Text = this.l_Name.Text;

            try { this.gbFilter.Text = res_man.GetString("Filters", cul); }
            catch { this.gbFilter.Text = "?Filters"; r = false; }

            try { this.lab1.Text = res_man.GetString("Digital_filtering", cul); }
            catch { this.lab1.Text = "?Digital_filtering"; r = false; }

            try { this.lab2.Text = res_man.GetString("Analog_filtering", cul); }
            catch { this.lab2.Text = "?Analog_filtering"; r = false; }

            try { this.lab3.Text = res_man.GetString("Maximum_idle_time", cul); }
            catch { this.lab3.Text = "?Maximum_idle_time"; r = false; }

            try { this.gbSave.Text = res_man.GetString("Auto_save_data_to_file", cul); }
            catch { this.gbSave.Text = "?Auto_save_data_to_file"; r = false; }
            try { this.lab4.Text = res_man.GetString("Maximum_size_of_file", cul); }
            catch { this.lab4.Text = "?Maximum_size_of_file"; r = false; }
            try { this.lab5.Text = res_man.GetString("Maximum_rows_in_file", cul); }
            catch { this.lab5.Text = "?Maximum_rows_in_file"; r = false; }
            try { this.lab6.Text = res_man.GetString("Auto_save_interval", cul); }
            catch { this.lab6.Text = "?Auto_save_interval"; r = false; }
            try { this.checkBox1.Text = res_man.GetString("Enable_auto_save_data", cul); }
            catch { this.checkBox1.Text = "?Enable_auto_save_data"; r = false; }
            try { this.gbRAM.Text = res_man.GetString("RAM", cul); }
            catch { this.gbRAM.Text = "?RAM"; r = false; }
            try { this.label2.Text = res_man.GetString("Memory_limit_for_database", cul); }
            catch { this.label2.Text = "?Memory_limit_for_database"; r = false; }

            try { this.bOk.Text = res_man.GetString("OK", cul); }
            catch { this.bOk.Text = "?OK"; r = false; }

            try { this.b_Cancel.Text = res_man.GetString("Cancel", cul); }
            catch { this.b_Cancel.Text = "?Cancel"; r = false; }

            return r;
        }
        #endregion
        #region Смена цветовой схемы
        /// <summary>
        /// Matches the EventHandler signature so it can be subscribed to an event; the sender must
        /// be a ColorsScheme, or the cast throws.
        /// </summary>
        public void SetColorsForm(object sender, EventArgs e)
        {
            this.cs = (ColorsScheme)sender;
            l_Name.BackColor = this.cs.ColorTopPanel;
            l_Name.ForeColor = this.cs.ColorTopText;
            Exit.BackColor = this.cs.ColorTopPanel;
            // The foreground is set to the panel colour, so the Exit button's text and flat border
            // blend into the title bar.
            Exit.ForeColor = this.cs.ColorTopPanel;

            this.BackColor = this.cs.ColorBackPanel;
            pForm.BackColor = this.cs.ColorBackPanel;
            pButtons.BackColor = this.cs.ColorBackPanel;

            gbFilter.BackColor = this.cs.ColorFrontPanel;
            gbFilter.ForeColor = this.cs.ColorFrontText;
            gbSave.BackColor = this.cs.ColorFrontPanel;
            gbSave.ForeColor = this.cs.ColorFrontText;
            gbRAM.BackColor = this.cs.ColorFrontPanel;
            gbRAM.ForeColor = this.cs.ColorFrontText;
            lab1.ForeColor = lab2.ForeColor = lab3.ForeColor = lab4.ForeColor = lab5.ForeColor = lab6.ForeColor = this.cs.ColorFrontText;

            MsgBox.SetColorsForm(this.cs, EventArgs.Empty);
        }
        #endregion
        #endregion
        #region TextBox
        private void b_svCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void b_svSend_Click(object sender, EventArgs e)
        {
            // An unchecked box clears the folder path; an empty path then skips the folder check
            // and is stored as is, and ShowDialog shows it again as unchecked.
            if (checkBox1.CheckState == CheckState.Unchecked)
            {
                tbLocation.Text = "";
            }
            // Any invalid box or missing folder returns without closing or showing a message, so
            // the user can correct the entry.
            if (!nbDIOfilter.CorrectValue)
            {
                return;
            }
            if (!nbAIOfilter.CorrectValue)
            {
                return;
            }
            if (!nbMaxfilter.CorrectValue)
            {
                return;
            }
            if (!nbFileSizeLimit.CorrectValue)
            {
                return;
            }
            if (!nbFileRowsLimit.CorrectValue)
            {
                return;
            }
            if (tbLocation.Text != "")
            {
                if (!System.IO.Directory.Exists(tbLocation.Text))
                {
                    return;
                }
            }
            // The three filter times are written in one lock on db, so code that locks the same
            // object sees them change together.
            lock (_lp.db)
            {
                _lp.db.tDIOFilterMin = nbDIOfilter.Value;
                _lp.db.tAIOFilterMin = nbAIOfilter.Value;
                _lp.db.tFilterMax = nbMaxfilter.Value;
            }
            lock (_lp.dgv)
            {
                _lp._asdFileRowsLimit = (int)nbFileRowsLimit.Value;
                // Converts MB to bytes while keeping only tenths. For example, 12.34 becomes 123
                // after times 10 and truncation, then 123 × 100000 = 12,300,000 bytes. nbRAM is
                // converted the same way.
                _lp._asdFileSizeLimit = ((long)(nbFileSizeLimit.Value * 10)) * 100000L;
                _lp._asdFileAutoAddPeriod = (int)nbFileAutoAddPeriod.Value;
                _lp._asdDirectory = tbLocation.Text;
                _lp._asdMemLimit = ((long)(nbRAM.Value * 10)) * 100000L;
            }

            Close();
        }
        #endregion

        /// <summary>
        /// The Enter key submits the form the same way as OK.
        /// </summary>
        private void tb_svValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                b_svSend_Click(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Hides Form.ShowDialog, so this version runs only when called through a
        /// LogPanelSettingsForm reference. If the owner is not a LogPanel, it returns Cancel
        /// without showing the form. Each Init call gets a display format built with the decimal
        /// symbol from cVal, the current value, and the minimum and maximum.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            try { _lp = (LogPanel)owner; }
            catch { return DialogResult.Cancel; }

            this.nbDIOfilter.Init("\0\0\0" + cVal.DotSymbol + "\0\0s", _lp.db.tDIOFilterMin, 0.01, 999.99);
            this.nbAIOfilter.Init("\0\0\0" + cVal.DotSymbol + "\0\0s", _lp.db.tAIOFilterMin, 0.01, 999.99);
            this.nbMaxfilter.Init("\0\0\0" + cVal.DotSymbol + "\0\0s", _lp.db.tFilterMax, 1, 999.99);

            // Stored bytes are divided by 1,000,000 to show MB, so 12,300,000 shows as 12.3.
            this.nbFileSizeLimit.Init("\0\0\0" + cVal.DotSymbol + "\0 MB", (double)_lp._asdFileSizeLimit / 1000000, 0.1, 200);
            this.nbFileRowsLimit.Init("\0\0\0\0\0\0\0", _lp._asdFileRowsLimit, 100, 1000000);
            this.nbFileAutoAddPeriod.Init("\0\0:\0\0:\0\0", _lp._asdFileAutoAddPeriod, 30, 359999);
            // The checkbox state follows the stored path, and the change event enables or disables
            // the path controls to match.
            this.tbLocation.Text = _lp._asdDirectory; if (tbLocation.Text != "") { checkBox1.CheckState = CheckState.Checked; } else { checkBox1.CheckState = CheckState.Unchecked; }

            this.nbRAM.Init("\0\0\0" + cVal.DotSymbol + "\0 MB", (double)_lp._asdMemLimit / 1000000, 50, 1200);

            return base.ShowDialog(owner);
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            // The current path appears only as the dialog's description text, not as its starting
            // folder. Choosing OK replaces the path, and the dialog is disposed afterwards in
            // either case.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = tbLocation.Text;
            folderDialog.ShowNewFolderButton = true;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbLocation.Text = folderDialog.SelectedPath;
            }
            folderDialog.Dispose();
        }

        /// <summary>
        /// Only a checked box lets the user type or browse for a folder.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox1.CheckState == CheckState.Checked)
            {
                tbLocation.Enabled = true;
                btnLocation.EnabledState(true);
            }
            else
            {
                tbLocation.Enabled = false;
                btnLocation.EnabledState(false);
            }
        }
    }
}
