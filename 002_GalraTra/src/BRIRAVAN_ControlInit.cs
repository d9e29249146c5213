/*
 * Acts as the start-up window of a borderless form, where the user picks a language and a
 * control-unit type before the main window opens. The constructor registers the .nflash file type,
 * opens a per-user registry key and restores the last language and CPU choices from it. On Load, a
 * command-line file or a configuration file marked LICENCE=USER skips this window. Otherwise the
 * configuration file's marker, language and CPU lines preset the two combo boxes. The Next button
 * stores the CPU choice, hides this form and shows the main window modally, then brings this form
 * back when it closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Reflection;

using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;

using BRIRAVAN;
using BRIRAVAN.Misc;
using Microsoft.Win32;



namespace GalraTra
{
    public partial class BRIRAVAN_ControlInit : Form
    {
        #region Init

        #region DLLImpory

        // Form sizer
        [DllImport("User32.dll")]
        public static extern Int32 SendMessage(IntPtr hwnd, UInt32 Msg, Int32 wParam, Int32 lParam);
        [DllImport("User32.dll")]
        public static extern Boolean ReleaseCapture();

        #endregion

        /// <summary>
        /// Posting WM_NCLBUTTONDOWN with one of the hit-test codes below makes Windows treat the
        /// click as landing on that part of a normal frame, so the system runs its own move or
        /// resize loop for this borderless form.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HTBORDER = 18;

        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;
        const int HTCAPTION = 0x0002;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;

        /// <summary>
        /// Width in pixels of the band along each edge in which the mouse starts a resize.
        /// </summary>
        const int BorderWidth = 6;

        public enum MouseType
        {
            None = 0,
            Left = 1,
            TopLeft = 2,
            Top = 3,
            TopRight = 4,
            Right = 5,
            BottomRight = 6,
            Bottom = 7,
            BottomLeft = 8,
        };
        /// <summary>
        /// Element 0 is the executable path, so a file passed by the registered open command
        /// arrives as element 1.
        /// </summary>
        string[] args = Environment.GetCommandLineArgs();
        string FileNameArg = "";
        /// <summary>
        /// Holds the hit-test code for the edge under the mouse, or -1 when the mouse is not on the
        /// border; Form1_MouseDown only acts when it is not -1.
        /// </summary>
        int _resizeForm = -1;

        #endregion
        const string EXT = ".nflash";
        const string FILENAME_DEF = "configuration.nflash";

        public BRIRAVAN_ControlInit()
        {
            InitializeComponent();
            this.Text = ThisApp.FullName();
            l_Name.Text = this.Text;


            // Gives cul a value before any language is chosen; the handler call at the end of the
            // constructor replaces it.
            this.cul = CultureInfo.CreateSpecificCulture("en");
            string ResName = System.Windows.Forms.Application.ProductName + ".Resources.LangRes";
            // The resource base name must match "<ProductName>.Resources.LangRes" in the assembly
            // holding BRIRAVAN_MainForm.
            this.res_man = new ResourceManager(ResName, typeof(BRIRAVAN_MainForm).Assembly);

            try
            {
                RegistryKey oReg = Registry.ClassesRoot;
                // Associates .nflash files with this executable so that opening one passes its
                // path as the first argument; any exception is ignored, so the window still opens
                // when the keys cannot be written.
                oReg.CreateSubKey(EXT).SetValue("", "nflashfile", RegistryValueKind.String);
                oReg.CreateSubKey(@"nflashfile\shell\open\command").SetValue("",
                    "\"" + System.Windows.Forms.Application.ExecutablePath + "\" \"%l\" ");
            }
            catch { }



            // Opened writable because the language and CPU choices are written back to it later;
            // created when absent.
            string RegPath = @"Software\BRIRAVAN\" + System.Windows.Forms.Application.ProductName;
            RegKey = Registry.CurrentUser.OpenSubKey(RegPath, true);
            if (RegKey == null)
                RegKey = Registry.CurrentUser.CreateSubKey(RegPath);

            // Nacitanie udajov z databazy
            try
            {
                // A missing or non-numeric value, or an index outside the list, throws and is
                // ignored, leaving the selection unchanged.
                cb_Language.SelectedIndex = int.Parse((string)RegKey.GetValue("LANGUAGE"));
            }
            catch { }

            int idx = 0;
            try
            {
                idx = int.Parse((string)RegKey.GetValue("CPU"));
            }
            catch
            {
                // Index 0 is the AUTO entry.
                idx = 0;
            }
            cb_CPU.SelectedIndex = idx;
            // Called directly so cul, the label texts and the stored LANGUAGE value are set even
            // when restoring the selection raised no change event.
            cb_Language_SelectedIndexChanged(this, EventArgs.Empty);
        }

        #region

        private void MoveForm()
        {

            // Mouse capture is released first so the posted message starts the system drag instead
            // of being held by this window.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void ResizeForm()
        {

        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Example with Width 429: a point at x 425, y 3 is past 423 and above 6, so the cursor
            // becomes SizeNESW and the top-right resize code is stored.
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = Cursors.SizeNESW;
                    _resizeForm = HTBOTTOMLEFT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    _resizeForm = HTLEFT;
                }
            }
            else if (e.Location.X > this.Width - BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNESW;
                    _resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTBOTTOMRIGHT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    _resizeForm = HTRIGHT;
                }

            }
            else
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNS;
                    _resizeForm = HTTOP;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = Cursors.SizeNS;
                    _resizeForm = HTBOTTOM;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    _resizeForm = -1;
                }
            }

        }

        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            _resizeForm = -1;
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {

            // Resizing is skipped while maximized and when the mouse is inside the border band.
            if (e.Button == MouseButtons.Left && this.WindowState != FormWindowState.Maximized && _resizeForm != -1)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, _resizeForm, 0);
            }
        }


        /// <summary>
        /// The title label acts as the caption bar for dragging the form.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                MoveForm();
            }
        }

        private void pb_Corner_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Stored as a string, matching the int.Parse the constructor uses on the next start.
            RegKey.SetValue("CPU", cb_CPU.SelectedIndex.ToString());
            this.Hide();
            BRIRAVAN_MainForm MainF;
            // AUTO sends an empty CPU string; any other case sends the box text, which may be free
            // text from the configuration file when it matches no list entry.
            if (cb_CPU.SelectedIndex == 0)
            {
                MainF = new BRIRAVAN_MainForm(FileNameArg, "");
            }
            else
            {
                MainF = new BRIRAVAN_MainForm(FileNameArg, cb_CPU.Text);
            }
            MainF.SetLanguage(res_man, cul);
            // ShowDialog blocks until the main window closes; only then is this form shown again.
            MainF.ShowDialog();
            MainF.Close();
            MainF.Dispose();
            MainF = null;
            this.Show();
            this.BringToFront();
            this.Focus();
        }

        #endregion


        //Nastavovanie jazyka
        public bool SetLanguage(CultureInfo culInfo)
        {
            // Each text is looked up separately, so one failing lookup still lets the other apply;
            // any failure puts placeholder text on that control and makes the result false.
            bool bResult = true;
            try { btnNext.Text = res_man.GetString("Next", culInfo); }
            catch { btnNext.Text = "?&Next"; bResult = false; }
            try { l_Device.Text = res_man.GetString("TypeOfDevoice", culInfo); }
            catch { l_Device.Text = "?&TypeOfDevoice"; bResult = false; }
            return bResult;
        }



        /// <summary>
        /// Static, so every instance shares the key opened by the constructor.
        /// </summary>
        static RegistryKey RegKey;
        ResourceManager res_man;    // declare Resource manager to access to specific cultureinfo
        CultureInfo cul;            // declare culture info
        private void cb_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_Language.SelectedIndex)
            {
                case 0:
                    //en
                    cul = CultureInfo.CreateSpecificCulture("en");
                    break;
                case 1:
                    //Slovensky
                    cul = CultureInfo.CreateSpecificCulture("sk");
                    break;
                // Index -1 or any unknown index falls back to English.
                default:
                    //en
                    cul = CultureInfo.CreateSpecificCulture("en");
                    break;
            }

            // Also stores -1 when nothing is selected.
            RegKey.SetValue("LANGUAGE", cb_Language.SelectedIndex.ToString());

            SetLanguage(cul);
        }

        private void MainForm_Start(string FileName)
        {
            // Unlike btnNext_Click, no language is passed and the CPU string is empty.
            BRIRAVAN_MainForm MainF = new BRIRAVAN_MainForm(FileName, "");
            MainF.ShowDialog();
            MainF.Close();
            MainF.Dispose();
        }

        private void BRIRAVAN_ControlInit_Load(object sender, EventArgs e)
        {
            // With a file argument the main window opens directly and the program exits after it
            // closes, so this window is never shown.
            if (args.Length > 1)
            {
                this.FileNameArg = args[1];
                MainForm_Start(this.FileNameArg);
                Application.Exit();
                return;
            }
            // The configuration file is read with Windows code page 1250.
            Encoding UTF8 = Encoding.GetEncoding(1250);
            string txt = "";
            // Looked up first beside the executable, then relative to the current working
            // directory.
            string strFile = AppDomain.CurrentDomain.BaseDirectory + FILENAME_DEF;
            if (!File.Exists(strFile))
            {
                strFile = FILENAME_DEF;
                if (!File.Exists(strFile))
                {
                    MessageBox.Show("File '" + FILENAME_DEF + "' not found", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                    return;
                }
            }
            txt = File.ReadAllText(strFile, UTF8);
            // A file marked LICENCE=USER skips this window entirely: the main window opens with
            // the file found above and the program ends when it closes.
            if (txt.Contains("LICENCE=USER"))
            {
                this.FileNameArg = strFile;
                MainForm_Start(this.FileNameArg);
                Application.Exit();
                return;
            }
            else
            {
                // Any file without this marker is rejected and the program ends.
                if (!txt.Contains("LICENCE=160780"))
                {
                    MessageBox.Show("Error in file '" + FILENAME_DEF + "'", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                    return;
                }
                else
                {
                    // Changing the index raises the language handler, which also rewrites LANGUAGE
                    // in the registry.
                    if (txt.Contains("LANGUAGE=sk")) cb_Language.SelectedIndex = 1; else cb_Language.SelectedIndex = 0;
                    // The key must follow a newline, so a CPU line at the very start of the file
                    // is not found.
                    int ix = txt.IndexOf("\nCPU=");
                    if (ix >= 0)
                    {
                        ix += 5;
                        // Example: for "\r\nCPU=DD05 (OPS1015); STM32L151\r\n", ix lands after
                        // "CPU=" and iy stops at the next '\r', giving "DD05 (OPS1015);
                        // STM32L151".
                        int iy = ix;
                        while ((iy < txt.Length) && (txt[iy] != '\r') && (txt[iy] != '\n')) iy++;
                        // This overrides the CPU choice restored from the registry in the
                        // constructor.
                        cb_CPU.Text = txt.Substring(ix, iy - ix);
                    }
                }
            }

            // The path resolved above is what reaches the main window.
            this.FileNameArg = strFile;
        }
    }
}
