/*
 * Runs a start-up wizard that must be passed before BRIRAVAN_MainForm opens: accept the terms,
 * hold a valid licence, then pick and check a device file. Page holds the current step. btnNext
 * and btnPrev change it, and ChanegePage swaps panel1, panel2 and panel3, or opens the main form
 * on the step after the last. Language, licence and key-edit changes only set LicChange;
 * timer1_Tick then refreshes every caption and status in one pass, so the screen catches up on the
 * next tick. The language index and the device file path are kept in a per-user registry key and
 * read back by the constructor. Mouse presses near the form's edges are passed to Windows as
 * non-client hit tests, so Windows resizes the window itself.
 */
namespace RenteNex
{
    using Microsoft.Win32;
    using BRIRAVAN.Misc;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;

    /// <summary>
    /// timer1 is enabled inside InitializeComponent, but its ticks only arrive through the message
    /// loop, so the constructor has created licman, MsgBox and RegKey before timer1_Tick reads
    /// them.
    /// </summary>
    public class BRIRAVAN_ControlInit : Form
    {
        /// <summary>
        /// Looks up translated strings under the ProductName.Resources.LangRes base name in the
        /// assembly that defines BRIRAVAN_MainForm; every text refresh reads through it together
        /// with cul.
        /// </summary>
        private ResourceManager res_man;
        /// <summary>
        /// Culture for all string lookups; it starts as the specific culture for "en" and is
        /// replaced on each refreshing tick according to cb_Language.
        /// </summary>
        private CultureInfo cul;
        private LicMan licman;
        /// <summary>
        /// Element 0 is the executable, so a length above 1 means an argument was given;
        /// BRIRAVAN_ControlInit_Load then uses args[1] to skip the wizard.
        /// </summary>
        private string[] args = Environment.GetCommandLineArgs();
        /// <summary>
        /// Holds the BRIRAVAN_MainForm only while it is shown modally and is reset to null
        /// afterwards; the null checks stop a second instance from opening.
        /// </summary>
        private BRIRAVAN_MainForm f1;
        /// <summary>
        /// Wizard step: 0 terms, 1 licence, 2 device, 3 launch. The buttons move it by one, and
        /// ChanegePage clamps it and acts on it.
        /// </summary>
        private int Page;
        private BRIRAVAN.MessageBoxForm MsgBox;
        /// <summary>
        /// Hit-test code chosen by Form1_MouseMove for the edge under the pointer, or -1 when the
        /// pointer is not on an edge, in which case Form1_MouseDown does nothing.
        /// </summary>
        private int _resizeForm = -1;
        /// <summary>
        /// True when the registry key had to be created or the stored language index could not be
        /// read; the constructor then starts at page 0 so the terms are shown again.
        /// </summary>
        private bool FirstStart = true;
        /// <summary>
        /// Per-user registry key, opened writable in the constructor; it is static, so all
        /// instances share it.
        /// </summary>
        private static RegistryKey RegKey;
        /// <summary>
        /// Dirty flag polled by timer1_Tick. It is set by anything that changes the language, the
        /// licence or the key box, and cleared only after a full refresh.
        /// </summary>
        private bool LicChange = true;
        /// <summary>
        /// Win32 hit-test values sent as wParam with WM_NCLBUTTONDOWN, so that Windows performs the
        /// move or resize itself.
        /// </summary>
        private const int HTBORDER = 0x12;
        private const int HTBOTTOM = 0x0f;
        private const int HTBOTTOMLEFT = 0x10;
        private const int HTBOTTOMRIGHT = 0x11;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int WM_NCLBUTTONDOWN = 0xa1;
        /// <summary>
        /// Width in pixels of the band along each edge that counts as a resize zone; on a
        /// 380-pixel-wide form, X from 375 to 379 selects the right edge.
        /// </summary>
        private const int BorderWidth = 6;
        private IContainer components;
        private Panel pForm;
        private PictureBox pictureBox1;
        private Panel panel1;
        private ComboBox cb_Language;
        private RichTextBox richTextBox1;
        private CheckBox checkBox1;
        private Panel pBottom;
        private Button btnNext;
        private Button btnPrev;
        private Panel panel2;
        private Label label1;
        private TextBox tbLicenceKey;
        private RichTextBox richLicence;
        private Label label2;
        private Button btnRegistration;
        private Panel panel3;
        private Label lLicInfo;
        private BRIRAVAN.Box.Separator separator1;
        private ColorDialog colorDialog1;
        private RichTextBox richDevice;
        private Button btnDevice;
        private TextBox tbDevice;
        private Label label3;
        private Button btnSetting;
        private Button btnCopyTo;
        private Button btnEditLicenceKey;
        private PictureBox pictureBox2;
        private Label lWarningCopy;
        private Panel panel4;
        private Button btnCancelLicenceKey;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Releases the mouse capture WinForms took on the button press, so the non-client message
        /// sent next can start Windows' own drag loop.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Used to deliver WM_NCLBUTTONDOWN, together with a hit-test code, to this window.
        /// </summary>
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, uint Msg, int wParam, int lParam);

        public BRIRAVAN_ControlInit()
        {
            this.InitializeComponent();
            this.btnNext.EnabledState(false);
            this.btnPrev.EnabledState(false);
            this.btnRegistration.EnabledState(true);
            // With Fill docking the three pages overlap at full size; only the Visible flags set
            // by ChanegePage decide which one shows.
            this.panel1.Dock = DockStyle.Fill;
            this.panel2.Dock = DockStyle.Fill;
            this.panel3.Dock = DockStyle.Fill;
            this.cul = CultureInfo.CreateSpecificCulture("en");
            string baseName = System.Windows.Forms.Application.ProductName + ".Resources.LangRes";
            this.res_man = new ResourceManager(baseName, typeof(BRIRAVAN_MainForm).Assembly);
            string name = @"Software\BRIRAVAN\" + System.Windows.Forms.Application.ProductName;
            // OpenSubKey returns null when the key is missing, which is how a first run is
            // detected; the key is then created.
            RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(name, true);
            if (RegKey == null)
            {
                RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(name);
            }
            else
            {
                this.FirstStart = false;
            }
            try
            {
                // The catch covers a stored value that is not a string; the box is then left
                // empty.
                this.tbDevice.Text = (string) RegKey.GetValue("FileDevice");
            }
            catch
            {
                this.tbDevice.Text = "";
            }
            try
            {
                // Setting SelectedIndex fires cb_Language_SelectedIndexChanged, which sets
                // LicChange. A missing value makes int.Parse throw on null, and a non-numeric or
                // out-of-range index also throws; each of these forces the terms page.
                this.cb_Language.SelectedIndex = int.Parse((string) RegKey.GetValue("Language"));
            }
            catch
            {
                this.FirstStart = true;
            }
            this.MsgBox = new BRIRAVAN.MessageBoxForm(this);
            this.licman = new LicMan(System.Windows.Forms.Application.ProductName, AppDomain.CurrentDomain.BaseDirectory);
            // Licence manager notifications only raise the dirty flag; the visible update happens
            // in timer1_Tick.
            this.licman.ChangeLicenceEvent += new EventHandler(this.ChangeLicence);
            // A first run always starts at the terms page. A returning user with a licence goes
            // straight to the device page; without one, Page keeps its default of 0.
            if (this.FirstStart)
            {
                this.Page = 0;
            }
            else if (this.licman.LicenceStatus != LicMan.LicenceType.NONE)
            {
                this.licman.Start();
                this.Page = 2;
            }
            // Only the drive letter of the executable is passed, so "c:\Apps\x.exe" gives "C". The
            // identification text is shown in richLicence and later mailed by
            // btnRegistration_Click.
            string s = System.Windows.Forms.Application.ExecutablePath.Substring(0, 1).ToUpper();
            this.richLicence.Text = System.Windows.Forms.Application.ProductName + "\r\n" + this.licman.CreateIdentification(s);
            this.LicChange = true;
        }

        /// <summary>
        /// Searches for and verifies a licence, starting the licence manager only when verification
        /// succeeds; otherwise it returns false and leaves the manager alone.
        /// </summary>
        private bool TestLicence()
        {
            if (this.licman.SearchAndVerifyLicence())
            {
                this.licman.Start();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the licence between its two locations, depending on the current status. A
        /// STORAGE_OK licence is moved into the system after the user confirms. A LOCAL_OK licence
        /// is moved to the drive of a folder the user picks. A failed move shows the
        /// Fail_Copy_Licence text.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (this.licman.GetLicenceStatus() == LicMan.LicenceType.STORAGE_OK)
            {
                DialogResult dialogResult;
                try
                {
                    dialogResult = this.MsgBox.Show("Realy move licence to system ?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                catch
                {
                    dialogResult = this.MsgBox.Show("?Error_Licence_File", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.MsgBox.Hide();
                // Because of short-circuit evaluation, the move runs only when the user confirmed
                // with OK.
                if ((dialogResult == DialogResult.OK) && !this.licman.MoveLicenceToLocal())
                {
                    try
                    {
                        this.MsgBox.Show(this.res_man.GetString("Fail_Copy_Licence", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch
                    {
                        this.MsgBox.Show(this.res_man.GetString("Fail_Copy_Licence", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.MsgBox.Hide();
                }
            }
            else if (this.licman.GetLicenceStatus() == LicMan.LicenceType.LOCAL_OK)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog {
                    ShowNewFolderButton = false
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only the drive letter is kept, so picking "E:\Keys" passes "E".
                    string destination = dialog.SelectedPath.Substring(0, 1);
                    if (!this.licman.MoveLicenceToDisc(destination))
                    {
                        try
                        {
                            this.MsgBox.Show(this.res_man.GetString("Fail_Copy_Licence", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        catch
                        {
                            this.MsgBox.Show(this.res_man.GetString("Fail_Copy_Licence", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        this.MsgBox.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a file picker for a device description file, starting in the first candidate
        /// folder that exists, then shows the chosen file through LoadInformation.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string path = "";
            // Candidates in priority order: the path currently in tbDevice, then a Devices folder
            // for this product under the common, roaming, local and documents folders.
            string[] folders = new string[] { this.tbDevice.Text, Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\BRIRAVAN\" + System.Windows.Forms.Application.ProductName + @"\Devices\" };
            bool found = false;
            foreach (string folder in folders)
            {
                try
                {
                    // Path.GetDirectoryName strips the file name, so a file path in tbDevice
                    // yields its folder, while the candidates ending in a backslash yield the
                    // folder itself. Once found is set, later candidates are skipped, and an
                    // invalid path throws into the empty catch so the next candidate is tried.
                    if ((((folder.Length > 0) && !found) && Directory.Exists(Path.GetDirectoryName(folder))) && Directory.Exists(Path.GetDirectoryName(folder)))
                    {
                        dialog.InitialDirectory = Path.GetDirectoryName(folder);
                        found = true;
                    }
                }
                catch
                {
                }
            }
            dialog.FileName = Path.GetFileNameWithoutExtension(path);
            // The first filter matches names ending in the language code plus ".nco", e.g.
            // "*sk.nco" for Slovak, because the parent of the specific culture for "sk" is "sk";
            // the second filter accepts any .nco file.
            dialog.Filter = "(*" + this.cul.Parent.Name + ".nco)|*" + this.cul.Parent.Name + ".nco|(*.nco)|*.nco";
            dialog.RestoreDirectory = true;
            dialog.DereferenceLinks = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tbDevice.Text = dialog.FileName;
                this.LoadInformation(dialog.FileName);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Toggles between editing and saving the key. Entering edit mode enables the box, shows
        /// Cancel and disables navigation. Saving normalizes the text, writes it as the local
        /// licence while the manager is stopped, then restarts the manager and re-enables
        /// navigation.
        /// </summary>
        private void btnEditLicenceKey_Click(object sender, EventArgs e)
        {
            if (this.tbLicenceKey.Enabled)
            {
                this.btnCancelLicenceKey.Visible = false;
                this.btnEditLicenceKey.Text = this.res_man.GetString("EditKey", this.cul);
                this.tbLicenceKey.Enabled = false;
                string text = this.tbLicenceKey.Text;
                // Spaces, CR and LF are removed and underscores become hyphens, so "AB_CD 12"
                // becomes "AB-CD12".
                text = text.Replace(" ", string.Empty);
                text = text.Replace("_", "-");
                text = text.Replace("\r", string.Empty);
                text = text.Replace("\n", string.Empty);
                this.tbLicenceKey.Text = text;
                this.licman.Stop();
                // These three words, in any letter case, are replaced by a key built from the
                // manager's LocalID and the current Unix time before the write.
                if (((this.tbLicenceKey.Text.ToUpper() == "SERVICEPERSON") || (this.tbLicenceKey.Text.ToUpper() == "MASTER_CODE_A")) || (this.tbLicenceKey.Text.ToUpper() == "MASTER_CODE_B"))
                {
                    this.tbLicenceKey.Text = LicMan.CreateKey(this.licman.LocalID, UnixTime.UnixTimestamp());
                }
                this.licman.WriteLocalLicence(this.tbLicenceKey.Text);
                this.btnPrev.EnabledState(true);
                this.btnNext.EnabledState(true);
                this.licman.Start();
                // The next tick overwrites tbLicenceKey with the status text, so the raw key is
                // visible only while editing.
                this.LicChange = true;
            }
            else if (!this.tbLicenceKey.Enabled)
            {
                this.btnCancelLicenceKey.Visible = true;
                this.btnEditLicenceKey.Text = this.res_man.GetString("SaveKey", this.cul);
                this.tbLicenceKey.Enabled = true;
                // Edit mode shows the stored local key in place of the status text that the
                // refresh put there.
                this.tbLicenceKey.Text = this.licman.GetLicenceLocalKey();
                this.btnNext.EnabledState(false);
                this.btnPrev.EnabledState(false);
            }
        }

        /// <summary>
        /// Leaves edit mode without writing; the typed text disappears because the refresh
        /// triggered by LicChange replaces the box contents with the status text.
        /// </summary>
        private void btnCancelLicenceKey_Click(object sender, EventArgs e)
        {
            this.btnCancelLicenceKey.Visible = false;
            this.btnEditLicenceKey.Text = this.res_man.GetString("EditKey", this.cul);
            this.tbLicenceKey.Enabled = false;
            this.btnPrev.EnabledState(true);
            this.btnNext.EnabledState(true);
            this.LicChange = true;
        }

        /// <summary>
        /// Handler for licman.ChangeLicenceEvent; it only marks the screen dirty.
        /// </summary>
        private void ChangeLicence(object sender, EventArgs e)
        {
            this.LicChange = true;
        }

        /// <summary>
        /// Runs the deferred refresh when LicChange is set. It picks the culture from the language
        /// box, saves the index, shows the licence status, translates every caption and reapplies
        /// the current page through ChanegePage.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.LicChange)
            {
                // Index 0 is English and 1 Slovak, following the order of cb_Language.Items; any
                // other index, including -1 for no selection, falls back to English.
                switch (this.cb_Language.SelectedIndex)
                {
                    case 0:
                        this.cul = CultureInfo.CreateSpecificCulture("en");
                        break;

                    case 1:
                        this.cul = CultureInfo.CreateSpecificCulture("sk");
                        break;

                    default:
                        this.cul = CultureInfo.CreateSpecificCulture("en");
                        break;
                }
                // Stored as a string because the constructor reads it back with a string cast and
                // int.Parse.
                RegKey.SetValue("Language", this.cb_Language.SelectedIndex.ToString());
                // With no licence, the status reads as failed, the move button is hidden, any open
                // main form is closed and the wizard is held at the licence page at most.
                if (this.licman.LicenceStatus == LicMan.LicenceType.NONE)
                {
                    this.lLicInfo.Text = this.res_man.GetString("Licence_validate", this.cul) + this.res_man.GetString("LicenceStatusFail", this.cul);
                    this.tbLicenceKey.Text = this.res_man.GetString("LicenceStatusFail", this.cul);
                    this.btnCopyTo.Visible = false;
                    if (this.f1 != null)
                    {
                        this.f1.Close();
                    }
                    if (this.Page > 1)
                    {
                        this.Page = 1;
                    }
                    if (this.Page == 2)
                    {
                        this.btnNext.Enabled = false;
                    }
                    else
                    {
                        this.btnNext.Enabled = true;
                    }
                }
                else if (this.licman.LicenceStatus == LicMan.LicenceType.LOCAL_OK)
                {
                    DateTime licenceDateTimeEnd = this.licman.GetLicenceDateTimeEnd();
                    if (licenceDateTimeEnd == UnixTime.UnixTimestamp())
                    {
                        this.lLicInfo.Text = this.res_man.GetString("Licence_validate", this.cul) + this.res_man.GetString("LicenceStatusStorage", this.cul);
                    }
                    else
                    {
                        this.lLicInfo.Text = this.res_man.GetString("Licence_validate", this.cul) + this.res_man.GetString("LicenceStatusLocal", this.cul) + ", " + licenceDateTimeEnd.ToString();
                    }
                    this.tbLicenceKey.Text = this.res_man.GetString("LicenceStatusLocal", this.cul);
                    this.btnCopyTo.Text = this.res_man.GetString("MoveToStorage", this.cul);
                    this.btnCopyTo.Visible = true;
                    if (this.Page == 2)
                    {
                        this.btnNext.Enabled = false;
                    }
                    else
                    {
                        this.btnNext.Enabled = true;
                    }
                }
                else if (this.licman.LicenceStatus == LicMan.LicenceType.STORAGE_OK)
                {
                    DateTime time2 = this.licman.GetLicenceDateTimeEnd();
                    if (time2 == UnixTime.UnixTimestamp())
                    {
                        this.lLicInfo.Text = this.res_man.GetString("Licence_validate", this.cul) + this.res_man.GetString("LicenceStatusStorage", this.cul);
                    }
                    else
                    {
                        this.lLicInfo.Text = this.res_man.GetString("Licence_validate", this.cul) + this.res_man.GetString("LicenceStatusStorage", this.cul) + ", " + time2.ToString();
                    }
                    this.tbLicenceKey.Text = this.res_man.GetString("LicenceStatusStorage", this.cul);
                    this.btnCopyTo.Text = this.res_man.GetString("MoveInTheSystem", this.cul);
                    this.btnCopyTo.Visible = true;
                    if (this.Page == 2)
                    {
                        this.btnNext.Enabled = false;
                    }
                    else
                    {
                        this.btnNext.Enabled = true;
                    }
                }
                // The read-me path is built from the parent culture, e.g.
                // StartupPath\sk\ReadMe_sk.rtf; RichTextBox.LoadFile throws when that file is
                // missing.
                this.label1.Text = this.res_man.GetString("Licence_file", this.cul);
                this.richTextBox1.LoadFile(System.Windows.Forms.Application.StartupPath + @"\" + this.cul.Parent.Name + @"\ReadMe_" + this.cul.Parent.Name + ".rtf");
                this.checkBox1.Text = this.res_man.GetString("License_terms_conf", this.cul);
                this.btnPrev.Text = this.res_man.GetString("Prev", this.cul);
                // On the device page Next launches the main form, so its caption becomes Start
                // there.
                if (this.Page != 2)
                {
                    this.btnNext.Text = this.res_man.GetString("Next", this.cul);
                }
                else
                {
                    this.btnNext.Text = this.res_man.GetString("Start", this.cul);
                }
                this.label2.Text = this.res_man.GetString("Generate_key", this.cul);
                this.btnRegistration.Text = this.res_man.GetString("Send_email", this.cul);
                this.label3.Text = this.res_man.GetString("Device_Option", this.cul);
                this.lWarningCopy.Text = this.res_man.GetString("WarningCopy", this.cul);
                if (this.tbLicenceKey.Enabled)
                {
                    this.btnEditLicenceKey.Text = this.res_man.GetString("SaveKey", this.cul);
                }
                else
                {
                    this.btnEditLicenceKey.Text = this.res_man.GetString("EditKey", this.cul);
                }
                this.btnCancelLicenceKey.Text = this.res_man.GetString("Cancel", this.cul);
                // The message box form is retranslated as well, so later dialogs use the selected
                // language.
                this.MsgBox.SetLanguage(this.res_man, this.cul);
                // Reapplying the page refreshes panel visibility and the Next and Prev states
                // after the status handling above.
                this.ChanegePage();
                // Cleared only here, so ticks with no pending change do no work.
                this.LicChange = false;
            }
        }

        /// <summary>
        /// When disposing, releases the designer component container, which owns timer1, then the
        /// form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ResizeForm()
        {
        }

        /// <summary>
        /// Hands a left press on an edge to Windows as a non-client press carrying the stored
        /// hit-test code, which starts the native resize loop. Nothing happens when the window is
        /// maximized or the pointer is not on an edge.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (((e.Button == MouseButtons.Left) && (base.WindowState != FormWindowState.Maximized)) && (this._resizeForm != -1))
            {
                ReleaseCapture();
                SendMessage(base.Handle, WM_NCLBUTTONDOWN, this._resizeForm, 0);
            }
        }

        /// <summary>
        /// Lets a left press drag the whole window, unless the window is maximized.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (base.WindowState != FormWindowState.Maximized))
            {
                this.MoveForm();
            }
        }

        /// <summary>
        /// Resets the edge code so that a press after the pointer has left cannot use a stale
        /// value.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            this._resizeForm = -1;
        }

        /// <summary>
        /// Sorts the pointer position into one of eight edge zones, checking corners first. On a
        /// 500-high form, X=2 and Y=495 give HTBOTTOMLEFT, since 495 exceeds 500 minus 6. Positions
        /// away from every edge restore the default cursor and -1.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    this._resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > (base.Height - BorderWidth))
                {
                    this.Cursor = Cursors.SizeNESW;
                    this._resizeForm = HTBOTTOMLEFT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    this._resizeForm = HTLEFT;
                }
            }
            else if (e.Location.X > (base.Width - BorderWidth))
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNESW;
                    this._resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > (base.Height - BorderWidth))
                {
                    this.Cursor = Cursors.SizeNWSE;
                    this._resizeForm = HTBOTTOMRIGHT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    this._resizeForm = HTRIGHT;
                }
            }
            else if (e.Location.Y < BorderWidth)
            {
                this.Cursor = Cursors.SizeNS;
                this._resizeForm = HTTOP;
            }
            else if (e.Location.Y > (base.Height - BorderWidth))
            {
                this.Cursor = Cursors.SizeNS;
                this._resizeForm = HTBOTTOM;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this._resizeForm = -1;
            }
        }

        /// <summary>
        /// Designer layout: pForm fills the form and holds the header image, the bottom bar with
        /// the navigation buttons and language box, and the three page panels, of which panel2 and
        /// panel3 start hidden. timer1 is created enabled and owned by components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRAVAN_ControlInit));
            this.pForm = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSetting = new System.Windows.Forms.Button();
            this.richDevice = new System.Windows.Forms.RichTextBox();
            this.btnDevice = new System.Windows.Forms.Button();
            this.tbDevice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.separator1 = new BRIRAVAN.Box.Separator();
            this.lLicInfo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancelLicenceKey = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lWarningCopy = new System.Windows.Forms.Label();
            this.btnEditLicenceKey = new System.Windows.Forms.Button();
            this.btnCopyTo = new System.Windows.Forms.Button();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.richLicence = new System.Windows.Forms.RichTextBox();
            this.tbLicenceKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.cb_Language = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pForm.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).BeginInit();
            this.panel1.SuspendLayout();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pForm.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.panel3);
            this.pForm.Controls.Add(this.panel2);
            this.pForm.Controls.Add(this.panel1);
            this.pForm.Controls.Add(this.pBottom);
            this.pForm.Controls.Add(this.pictureBox1);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(0x407, 0x1f0);
            this.pForm.TabIndex = 0x4f;
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel3.Controls.Add(this.btnSetting);
            this.panel3.Controls.Add(this.richDevice);
            this.panel3.Controls.Add(this.btnDevice);
            this.panel3.Controls.Add(this.tbDevice);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.separator1);
            this.panel3.Controls.Add(this.lLicInfo);
            this.panel3.Location = new System.Drawing.Point(0, 0x5e);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0x142, 320);
            this.panel3.TabIndex = 0x57;
            this.panel3.Visible = false;
            this.btnSetting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSetting.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetting.BackgroundImage = (Image) resources.GetObject("btnSetting.BackgroundImage");
            this.btnSetting.BackgroundImageLayout = ImageLayout.Center;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Location = new System.Drawing.Point(0x11e, 0x56);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(0x1c, 0x1c);
            this.btnSetting.TabIndex = 0x4e;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Visible = false;
            this.richDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.richDevice.BackColor = System.Drawing.SystemColors.Window;
            this.richDevice.Font = new System.Drawing.Font("Lucida Console", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.richDevice.Location = new System.Drawing.Point(6, 0x54);
            this.richDevice.Name = "richDevice";
            this.richDevice.ReadOnly = true;
            this.richDevice.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richDevice.Size = new System.Drawing.Size(0x10f, 0xe5);
            this.richDevice.TabIndex = 0x4d;
            this.richDevice.Text = "";
            this.btnDevice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDevice.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDevice.BackgroundImage = (Image) resources.GetObject("btnDevice.BackgroundImage");
            this.btnDevice.BackgroundImageLayout = ImageLayout.Center;
            this.btnDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDevice.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnDevice.ForeColor = System.Drawing.Color.Black;
            this.btnDevice.Location = new System.Drawing.Point(0x11e, 0x34);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(0x1c, 0x1c);
            this.btnDevice.TabIndex = 0x4c;
            this.btnDevice.UseVisualStyleBackColor = false;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            this.tbDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDevice.BackColor = System.Drawing.SystemColors.Window;
            this.tbDevice.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.tbDevice.Location = new System.Drawing.Point(6, 0x36);
            this.tbDevice.MaxLength = 0x400;
            this.tbDevice.MinimumSize = new System.Drawing.Size(0x28, 0x18);
            this.tbDevice.Name = "tbDevice";
            this.tbDevice.Size = new System.Drawing.Size(0x10f, 0x15);
            this.tbDevice.TabIndex = 0x4b;
            this.tbDevice.WordWrap = false;
            this.tbDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDevice_KeyDown);
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.label3.Location = new System.Drawing.Point(3, 0x23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x45, 15);
            this.label3.TabIndex = 0x3e;
            this.label3.Text = "Zariadenie:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.separator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Location = new System.Drawing.Point(2, 0x18);
            this.separator1.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator1.Name = "separator1";
            this.separator1.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator1.Padding = new Padding(1);
            this.separator1.Size = new System.Drawing.Size(0x13e, 8);
            this.separator1.TabIndex = 0x3d;
            this.lLicInfo.AutoSize = true;
            this.lLicInfo.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lLicInfo.Location = new System.Drawing.Point(3, 5);
            this.lLicInfo.Name = "lLicInfo";
            this.lLicInfo.Size = new System.Drawing.Size(0x38, 15);
            this.lLicInfo.TabIndex = 0x3c;
            this.lLicInfo.Text = "Licencia:";
            this.lLicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel2.Controls.Add(this.btnCancelLicenceKey);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnEditLicenceKey);
            this.panel2.Controls.Add(this.btnCopyTo);
            this.panel2.Controls.Add(this.btnRegistration);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.richLicence);
            this.panel2.Controls.Add(this.tbLicenceKey);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0x2a7, 0x5e);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(0x158, 0x140);
            this.panel2.TabIndex = 0x56;
            this.panel2.Visible = false;
            this.btnCancelLicenceKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelLicenceKey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCancelLicenceKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelLicenceKey.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnCancelLicenceKey.ForeColor = System.Drawing.Color.Black;
            this.btnCancelLicenceKey.Location = new System.Drawing.Point(150, 0x11f);
            this.btnCancelLicenceKey.Name = "btnCancelLicenceKey";
            this.btnCancelLicenceKey.Size = new System.Drawing.Size(90, 0x1c);
            this.btnCancelLicenceKey.TabIndex = 0x43;
            this.btnCancelLicenceKey.Text = "Zrušiť";
            this.btnCancelLicenceKey.UseVisualStyleBackColor = false;
            this.btnCancelLicenceKey.Visible = false;
            this.btnCancelLicenceKey.Click += new System.EventHandler(this.btnCancelLicenceKey_Click);
            this.panel4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.lWarningCopy);
            this.panel4.Location = new System.Drawing.Point(5, 0x9b);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(0x14e, 80);
            this.panel4.TabIndex = 0x42;
            this.pictureBox2.Image = RenteNex.Properties.Resources.warning_icon;
            this.pictureBox2.Location = new System.Drawing.Point(3, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(0x51, 0x47);
            this.pictureBox2.TabIndex = 0x41;
            this.pictureBox2.TabStop = false;
            this.lWarningCopy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.lWarningCopy.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lWarningCopy.Location = new System.Drawing.Point(0x57, 5);
            this.lWarningCopy.Name = "lWarningCopy";
            this.lWarningCopy.Size = new System.Drawing.Size(242, 0x47);
            this.lWarningCopy.TabIndex = 0x40;
            this.lWarningCopy.Text = "?Neupravuj ani nekopíruj licenčný kľúč !  Licencia  je previazaná s hardvérom počítača. ";
            this.lWarningCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditLicenceKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEditLicenceKey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEditLicenceKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditLicenceKey.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnEditLicenceKey.ForeColor = System.Drawing.Color.Black;
            this.btnEditLicenceKey.Location = new System.Drawing.Point(0xfb, 0x11f);
            this.btnEditLicenceKey.Name = "btnEditLicenceKey";
            this.btnEditLicenceKey.Size = new System.Drawing.Size(90, 0x1c);
            this.btnEditLicenceKey.TabIndex = 0x3f;
            this.btnEditLicenceKey.Text = "Zmeniť";
            this.btnEditLicenceKey.UseVisualStyleBackColor = false;
            this.btnEditLicenceKey.Click += new System.EventHandler(this.btnEditLicenceKey_Click);
            this.btnCopyTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCopyTo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCopyTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyTo.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnCopyTo.ForeColor = System.Drawing.Color.Black;
            this.btnCopyTo.Location = new System.Drawing.Point(5, 0x11f);
            this.btnCopyTo.Name = "btnCopyTo";
            this.btnCopyTo.Size = new System.Drawing.Size(0x8b, 0x1c);
            this.btnCopyTo.TabIndex = 0x3e;
            this.btnCopyTo.Text = "Presuň licenciu";
            this.btnCopyTo.UseVisualStyleBackColor = false;
            this.btnCopyTo.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnRegistration.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRegistration.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRegistration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegistration.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnRegistration.ForeColor = System.Drawing.Color.Black;
            this.btnRegistration.Location = new System.Drawing.Point(0xf9, 0x51);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(90, 0x1c);
            this.btnRegistration.TabIndex = 60;
            this.btnRegistration.Text = "Poslať email";
            this.btnRegistration.UseVisualStyleBackColor = false;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x9b, 15);
            this.label2.TabIndex = 0x3b;
            this.label2.Text = "Generované licenčné číslo:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.richLicence.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.richLicence.BackColor = System.Drawing.SystemColors.Window;
            this.richLicence.Font = new System.Drawing.Font("Lucida Console", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.richLicence.Location = new System.Drawing.Point(5, 0x18);
            this.richLicence.Name = "richLicence";
            this.richLicence.ReadOnly = true;
            this.richLicence.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richLicence.Size = new System.Drawing.Size(0x14e, 0x33);
            this.richLicence.TabIndex = 0x3a;
            this.richLicence.Text = "";
            this.tbLicenceKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbLicenceKey.BackColor = System.Drawing.SystemColors.Window;
            this.tbLicenceKey.Enabled = false;
            this.tbLicenceKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.tbLicenceKey.Location = new System.Drawing.Point(5, 0x101);
            this.tbLicenceKey.MaxLength = 0x400;
            this.tbLicenceKey.MinimumSize = new System.Drawing.Size(0x28, 0x18);
            this.tbLicenceKey.Name = "tbLicenceKey";
            this.tbLicenceKey.Size = new System.Drawing.Size(0x14e, 0x18);
            this.tbLicenceKey.TabIndex = 0x39;
            this.tbLicenceKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLicenceKey.WordWrap = false;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.label1.Location = new System.Drawing.Point(7, 0xef);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x5b, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "?Licenčný kľúč:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Location = new System.Drawing.Point(0x157, 0x5e);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x139, 320);
            this.panel1.TabIndex = 0x54;
            this.checkBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.checkBox1.Location = new System.Drawing.Point(5, 0x128);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(0xe7, 0x13);
            this.checkBox1.TabIndex = 0x39;
            this.checkBox1.Text = "Súhlasím s licenčnými podmienkamy";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.richTextBox1.Font = new System.Drawing.Font("Arial", 8.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.richTextBox1.Location = new System.Drawing.Point(5, 6);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(0x12d, 0x11a);
            this.richTextBox1.TabIndex = 0x38;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.pBottom.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btnPrev);
            this.pBottom.Controls.Add(this.btnNext);
            this.pBottom.Controls.Add(this.cb_Language);
            this.pBottom.Dock = DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 0x1c2);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(0x405, 0x2c);
            this.pBottom.TabIndex = 0x55;
            this.btnPrev.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrev.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPrev.Enabled = false;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnPrev.ForeColor = System.Drawing.Color.Black;
            this.btnPrev.Location = new System.Drawing.Point(0x345, 8);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(90, 0x1c);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "< Späť";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNext.Enabled = false;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(0x3a4, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 0x1c);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Ďalej >";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.cb_Language.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xee);
            this.cb_Language.FormattingEnabled = true;
            this.cb_Language.Items.AddRange(new object[] { "English", "Slovensky" });
            this.cb_Language.Location = new System.Drawing.Point(4, 8);
            this.cb_Language.Name = "cb_Language";
            this.cb_Language.Size = new System.Drawing.Size(110, 0x17);
            this.cb_Language.TabIndex = 0x37;
            this.cb_Language.Text = "English";
            this.cb_Language.SelectedIndexChanged += new System.EventHandler(this.cb_Language_SelectedIndexChanged);
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x405, 0x47);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0x53;
            this.pictureBox1.TabStop = false;
            this.timer1.Enabled = true;
            this.timer1.Interval = 0x3e8;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xd6, 0xd6, 0xd6);
            base.ClientSize = new System.Drawing.Size(0x40b, 500);
            base.Controls.Add(this.pForm);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(380, 500);
            base.Name = "BRIRAVAN_ControlInit";
            base.Padding = new Padding(2);
            this.Text = "BRIRAVAN Control One";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIRAVAN_ControlInit_FormClosing);
            base.Load += new System.EventHandler(this.BRIRAVAN_ControlInit_Load);
            base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            base.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            base.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.pictureBox2).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reads a device file of KEY=VALUE lines and lists the NAME, DEVICE, ADDRESS and PORT
        /// entries in richDevice under colored headings. It returns true only when every line
        /// splits into exactly two parts and any DEVICE file it names exists. The result is passed
        /// to btnNext.EnabledState, and the path is saved to the registry whenever the file exists,
        /// valid or not.
        /// </summary>
        private bool LoadInformation(string FileName)
        {
            this.richDevice.Text = "";
            if (File.Exists(FileName))
            {
                bool state = true;
                StreamReader reader = new StreamReader(FileName);
                int lineNumber = 0;
                while (reader.Peek() >= 0)
                {
                    lineNumber++;
                    // A line with no '=' or with more than one, including an empty line, does not
                    // split into two parts and is flagged with its 1-based number. A flagged NAME,
                    // ADDRESS or PORT line still prints its heading without a value, and unknown
                    // keys with two parts are ignored.
                    string[] words = reader.ReadLine().Split(new char[] { '=' });
                    if (words.Length != 2)
                    {
                        this.richDevice.AppendText("! Line:" + lineNumber.ToString(), Color.Red);
                        state = false;
                    }
                    if (words[0] == "NAME")
                    {
                        this.richDevice.AppendText("\r\nDEVICE NAME\r\n  ", Color.DarkBlue);
                        if (words.Length == 2)
                        {
                            this.richDevice.AppendText(words[1], Color.Black);
                        }
                        this.richDevice.AppendText("\r\n");
                    }
                    if (words[0] == "DEVICE")
                    {
                        this.richDevice.AppendText("\r\nMODBUS CONFIG FILE\r\n  ", Color.DarkBlue);
                        if (words.Length == 2)
                        {
                            // The DEVICE value is accepted when it resolves as given (absolute, or
                            // relative to the current directory) or relative to the device file's
                            // folder, e.g. "cfg.txt" placed next to the .nco file.
                            if (File.Exists(words[1]) || File.Exists(Path.GetDirectoryName(FileName) + @"\" + words[1]))
                            {
                                this.richDevice.AppendText(words[1], Color.Black);
                            }
                            else
                            {
                                this.richDevice.AppendText("Not found: " + words[1], Color.Red);
                                state = false;
                            }
                        }
                        this.richDevice.AppendText("\r\n");
                    }
                    if (words[0] == "ADDRESS")
                    {
                        this.richDevice.AppendText("\r\nADDRESS\r\n  ", Color.DarkBlue);
                        if (words.Length == 2)
                        {
                            this.richDevice.AppendText(words[1], Color.Black);
                        }
                        this.richDevice.AppendText("\r\n");
                    }
                    if (words[0] == "PORT")
                    {
                        this.richDevice.AppendText("\r\nPORT\r\n  ", Color.DarkBlue);
                        if (words.Length == 2)
                        {
                            this.richDevice.AppendText(words[1], Color.Black);
                        }
                        this.richDevice.AppendText("\r\n");
                    }
                }
                reader.Close();
                this.btnNext.EnabledState(state);
                RegKey.SetValue("FileDevice", FileName);
                return state;
            }
            // A missing file, including an empty path, shows the translated not-found text and
            // disables Next.
            this.richDevice.AppendText("\r\n  " + this.res_man.GetString("File_Not_Found", this.cul), Color.DarkRed);
            this.btnNext.EnabledState(false);
            return false;
        }

        /// <summary>
        /// Acts as a press on the caption, so Windows drags the window.
        /// </summary>
        private void MoveForm()
        {
            ReleaseCapture();
            SendMessage(base.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Closes the licence manager as the form closes.
        /// </summary>
        private void BRIRAVAN_ControlInit_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.licman.Close();
        }

        /// <summary>
        /// With a command-line argument and any licence, skips the wizard: it opens the main form
        /// on args[1], calls Connect, shows the form modally and then exits the application.
        /// Without a licence it only shows the licence error, and the wizard stays open.
        /// </summary>
        private void BRIRAVAN_ControlInit_Load(object sender, EventArgs e)
        {
            // Equal to MinimumSize, so the form opens at its smallest allowed size.
            base.Size = new Size(380, 500);
            this.Text = this.Text + " v." + System.Windows.Forms.Application.ProductVersion.ToString();
            if (this.args.Length > 1)
            {
                if (this.licman.LicenceStatus != LicMan.LicenceType.NONE)
                {
                    if (this.f1 == null)
                    {
                        this.f1 = new BRIRAVAN_MainForm(this.args[1]);
                        this.f1.SetLanguage(this.res_man, this.cul);
                        this.f1.Connect();
                        this.f1.ShowDialog();
                        this.f1.Close();
                        this.f1.Dispose();
                        this.f1 = null;
                        System.Windows.Forms.Application.Exit();
                    }
                }
                else
                {
                    try
                    {
                        this.MsgBox.Show(this.res_man.GetString("Error_Licence_File", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch
                    {
                        this.MsgBox.Show(this.res_man.GetString("Error_Licence_File", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.MsgBox.Hide();
                }
            }
        }

        /// <summary>
        /// Ends the application's message loop.
        /// </summary>
        private void pb_Corner_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Toggles between maximized and normal.
        /// </summary>
        private void Maximalize_Click(object sender, EventArgs e)
        {
            if (base.WindowState != FormWindowState.Maximized)
            {
                base.WindowState = FormWindowState.Maximized;
            }
            else
            {
                base.WindowState = FormWindowState.Normal;
            }
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// On every page except the device page, Next follows the terms check box; on the device
        /// page LoadInformation controls Next instead.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Page != 2)
            {
                if (this.checkBox1.Checked)
                {
                    this.btnNext.EnabledState(true);
                }
                else
                {
                    this.btnNext.EnabledState(false);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Applies Page: values below 0 are clamped to 0, pages 0 to 2 show their panel, and page 3
        /// launches the main form. Values above 3 match no case and change nothing.
        /// </summary>
        private void ChanegePage()
        {
            if (this.Page < 0)
            {
                this.Page = 0;
            }
            switch (this.Page)
            {
                case 0:
                    this.btnPrev.EnabledState(false);
                    // Called directly to match Next to the current check box state, because
                    // changing the page does not raise CheckedChanged.
                    this.checkBox1_CheckedChanged(this, EventArgs.Empty);
                    this.panel2.Visible = false;
                    this.panel1.Visible = true;
                    this.panel3.Visible = false;
                    this.btnNext.Text = this.res_man.GetString("Next", this.cul);
                    break;

                case 1:
                    this.panel1.Visible = false;
                    this.panel2.Visible = true;
                    this.panel3.Visible = false;
                    this.btnPrev.EnabledState(true);
                    this.btnNext.EnabledState(true);
                    this.btnNext.Text = this.res_man.GetString("Next", this.cul);
                    break;

                case 2:
                    // Without a licence the device page is refused and Page returns to 1, leaving
                    // the visible panel as it was.
                    if (this.licman.LicenceStatus == LicMan.LicenceType.NONE)
                    {
                        this.btnNext.Text = this.res_man.GetString("Next", this.cul);
                        try
                        {
                            this.MsgBox.Show(this.res_man.GetString("Error_Licence_File", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        catch
                        {
                            this.MsgBox.Show(this.res_man.GetString("Error_Licence_File", this.cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        this.MsgBox.Hide();
                        this.Page = 1;
                        break;
                    }
                    this.panel1.Visible = false;
                    this.panel2.Visible = false;
                    this.panel3.Visible = true;
                    this.btnPrev.EnabledState(true);
                    this.LoadInformation(this.tbDevice.Text);
                    // Checked so that going back to the terms page keeps Next enabled; on this
                    // page the handler leaves Next alone.
                    this.checkBox1.Checked = true;
                    this.btnNext.Text = this.res_man.GetString("Start", this.cul);
                    break;

                case 3:
                    // Hides the wizard while the main form runs modally on the device file, then
                    // shows the wizard again; the null check stops a second instance from opening.
                    if (this.f1 == null)
                    {
                        base.Hide();
                        Thread.Sleep(500);
                        this.f1 = new BRIRAVAN_MainForm(this.tbDevice.Text);
                        this.f1.SetLanguage(this.res_man, this.cul);
                        this.f1.ShowDialog();
                        this.f1.Close();
                        this.f1.Dispose();
                        this.f1 = null;
                        Thread.Sleep(500);
                        base.Show();
                        // Page returns to 2, so the next Next click launches the main form again.
                        this.Page = 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Next and Prev only step Page by one; ChanegePage applies the bounds and the licence
        /// check.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Page++;
            this.ChanegePage();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            this.Page--;
            this.ChanegePage();
        }

        /// <summary>
        /// Opens the default mail client with a registration message. Each body piece is
        /// URL-encoded, so newlines and the identification text survive in the mailto link.
        /// </summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            Process.Start("mailto:sales@vendor.example?subject=Registracia/Registration BRIRAVAN_Control&body=" + HttpUtility.UrlEncode("Firma/Company:\n\n\n") + HttpUtility.UrlEncode("\n============DO_NOT_CHANGE=============\n") + HttpUtility.UrlEncode(this.richLicence.Text) + HttpUtility.UrlEncode("\n=========================================\n"));
        }

        /// <summary>
        /// The new language takes effect on the next tick.
        /// </summary>
        private void cb_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LicChange = true;
        }

        /// <summary>
        /// Enter reloads the typed path without going through the file picker.
        /// </summary>
        private void tbDevice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.LoadInformation(this.tbDevice.Text);
            }
        }

        public enum MouseType
        {
            None,
            Left,
            TopLeft,
            Top,
            TopRight,
            Right,
            BottomRight,
            Bottom,
            BottomLeft
        }
    }
}
