/*
 * Main window of a serial-port flasher. It loads firmware and data images from files and writes
 * them to a device, reads device memory back into files, and captures a text dump that the device
 * can stream. A background thread (ComPort_Theard) runs a state machine held in COM_sw: each loop
 * sends one request and moves to the next state based on the reply. That thread shares static
 * fields with the UI: the job flags COM_SendStatus and COM_ReadStatus, COM_SilenceMode,
 * COM_Address, COM_Bar, the read buffers and the two LED objects. UI handlers only set those flags
 * and fill the write buffers; the 100 ms timer reads them back to draw LEDs, status text and
 * progress bars, and to save finished read-backs. Settings come from a key=value configuration
 * file, then the registry, then defaults, and the configuration reader called from Load must run
 * before the thread starts, because it sets the port parameters and chip choice the thread relies
 * on.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Text;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Globalization;
using System.Resources;
using System.IO;

using BRIRAVAN.Box;
using BRIRAVAN.Panels;
using BRIRAVAN.Misc;

using GalraTra.Properties;

namespace GalraTra
{
    /// <summary>
    /// Borderless form that draws its own title bar and resize edges. Protocol state and buffers
    /// are static fields shared between the UI thread and the COM thread started by the
    /// configuration reader; instance fields hold UI-only state such as the configuration lines,
    /// dialogs and resource strings.
    /// </summary>
    public class BRIRAVAN_MainForm : Form
    {
        #region RXTX vars
        /// <summary>
        /// Fixed request frames that the COM thread sends unchanged. Those beginning with 248 use
        /// the same framing as the frames built inside the thread; the COM_BOOT_* ones are sent
        /// only from the boot states, which run while silence mode is on.
        /// </summary>
        static byte[] COM_HW_RESET   = new byte[] { 248, 254, 3, 32, 0, 0, 61, 249 };
        static byte[] COM_F17        = new byte[] { 248, 17, 130, 124 };

        /// <summary>
        /// Sent in BOOT_RESET and again after the protect/unprotect and extended erase steps to
        /// restart the boot handshake. In BOOT_RESET the reply must be a single byte, 121 or 31.
        /// </summary>
        static byte[] COM_BOOT_RESET = new byte[] { 127 };
        static byte[] COM_BOOT_ID    = new byte[] { 2, 253 };

        /// <summary>
        /// Sent in the order BOOT_TEST_PROTECT, _ADDR, _DATA. The RX side expects a one-byte 121
        /// after the first two and exactly five bytes after the last; any other reply restarts the
        /// sequence from BOOT_RESET.
        /// </summary>
        static byte[] COM_BOOT_TEST_PROTECT             = new byte[] { 17, 238 };
        static byte[] COM_BOOT_TEST_PROTECT_ADDR        = new byte[] { 8, 0, 0, 0, 8 };
        static byte[] COM_BOOT_TEST_PROTECT_DATA        = new byte[] { 3, 252 };
        /// <summary>
        /// Also sent in BOOT_ALL_ERASE3. The TX side then sleeps 2 s and allows another 2 s for the
        /// two-byte reply.
        /// </summary>
        static byte[] COM_BOOT_UNPROTECT = new byte[] { 146, 109 };
        /// <summary>
        /// Also sent in BOOT_ALL_ERASE1, whose reply must be two bytes: 121 followed by 121 or 31.
        /// </summary>
        static byte[] COM_BOOT_PROTECT = new byte[] { 130, 125 };
        /// <summary>
        /// Reply 121 leads to BOOT_ERASE2, which sends a page list; reply 31 switches to the
        /// extended erase path instead.
        /// </summary>
        static byte[] COM_BOOT_ERASE1  = new byte[] { 67, 188 };
        static byte[] COM_BOOT_EXT_ERASE1  = new byte[] { 68, 187 };
        static byte[] COM_BOOT_WRITE1  = new byte[] { 49, 206 };

        /// <summary>
        /// Sent in INIT_READ. The reply whose byte 2 is 24 carries the six region bounds that the
        /// read states use.
        /// </summary>
        static byte[] COM_ADDR  = new byte[] { 248, 254, 3, 64, 0,0, 61, 231 };
        /// <summary>
        /// Sent once by the COM thread when the UI sets SEND_EXP after a captured text dump;
        /// sending it also ends export mode.
        /// </summary>
        static byte[] COM_EXP   = new byte[] { 69, 88, 80, 13, 10 };

        /// <summary>
        /// Flash base address. The firmware write buffers and the main read buffer are indexed by
        /// address minus this value, so image byte 0 corresponds to this address.
        /// </summary>
        static uint STM32_FLASH_OFFSET = 0x08000000;

        /// <summary>
        /// Size of the transmit frame buffer. The longest frames built below are 254 bytes (a
        /// 252-byte bootloader chunk plus length and checksum) and 137 bytes (128 data bytes plus 9
        /// framing bytes).
        /// </summary>
        static uint TX_BFR_MAX = 256;
        /// <summary>
        /// Size of the receive buffer and of the export text FIFO. The COM thread zeroes the whole
        /// receive buffer before each read, so byte checks never see data from an older reply.
        /// </summary>
        static uint RX_BFR_MAX = 8192;

        /// <summary>
        /// Bits of COM_SendStatus. SEND_BOOT, SEND_MAIN, SEND_BKP and SEND_ACT can be combined, and
        /// each is cleared when its image finishes. SEND_EXP is set on its own, by the timer, to
        /// ask the thread to send COM_EXP.
        /// </summary>
        static uint SEND_NO     = 0;
        static uint SEND_BOOT   = (0x80);
        static uint SEND_MAIN   = (0x01);
        static uint SEND_BKP    = (0x02);
        static uint SEND_ACT    = (0x04);
        static uint SEND_EXP    = (     0x40);
        /// <summary>
        /// Bits of COM_ReadStatus. READ_MAIN, READ_BKP and READ_ACT combine and are cleared as each
        /// region finishes. READ_EXP has the same value as SEND_EXP but lives in the other variable
        /// and is tested by equality; it means export text capture is running.
        /// </summary>
        static uint READ_NO     = 0;
        static uint READ_MAIN   = (0x08);
        static uint READ_BKP    = (0x10);
        static uint READ_ACT    = (0x20);
        static uint READ_EXP    = (     0x40);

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

        /// <summary>
        /// Latching activity indicator, written by the COM thread and read by the 100 ms UI timer.
        /// Between two reads, states are OR-combined so an ERROR is not hidden by a later OK. A
        /// one-shot timer clears the state 300 ms after the last SetState.
        /// </summary>
        public class ComPortLED
        {
            /// <summary>
            /// Values are bit flags, so OK and ERROR can be set together as 3; GetState reports
            /// that combination as ERROR.
            /// </summary>
            public enum STATE
            {
                NOTHING = 0,
                OK = 1,
                ERROR = 2
            };

            /// <summary>
            /// Raw flag combination, written by SetState, by the timeout callback and by GetState.
            /// </summary>
            public STATE State;
            /// <summary>
            /// True once GetState has consumed the value, so the next SetState replaces State
            /// instead of OR-ing into it.
            /// </summary>
            public bool Readed = true;

            /// <summary>
            /// One-shot clear timer. It is created disarmed and is re-armed for 300 ms on every
            /// SetState.
            /// </summary>
            System.Threading.Timer tTimeOut;

            /// <summary>
            /// The timer is created with both due time and period infinite; only SetState arms it.
            /// </summary>
            public ComPortLED()
            {
                // The callback runs on a thread-pool thread and only resets State; Readed keeps
                // its value.
                tTimeOut = new System.Threading.Timer(delegate(Object obj) // ================================================ TIMER 
                {
                    State = STATE.NOTHING;
                },
                null,
                        System.Threading.Timeout.Infinite, // Fire one time only.
                        System.Threading.Timeout.Infinite); // No periodic firing.
                tTimeOut.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }

            /// <summary>
            /// Example: after a GetState, SetState(OK) stores 1; a SetState(ERROR) before the next
            /// read then gives 1 | 2 = 3.
            /// </summary>
            public void SetState(STATE NewState)
            {
                if (Readed)
                {
                    State = NewState;
                    Readed = false;
                }
                else State |= NewState;
                
                // Each call pushes the clear back to 300 ms from now, so steady traffic keeps the
                // LED lit between ticks.
                tTimeOut.Change(300, System.Threading.Timeout.Infinite);
            }

            /// <summary>
            /// Reduces the flags to one value, with ERROR taking precedence over OK, then clears
            /// them and marks them read. A stored 3 therefore reads as ERROR and the next read as
            /// NOTHING unless new states arrive.
            /// </summary>
            public STATE GetState()
            {
                STATE retS;

                if ((State & STATE.ERROR) == STATE.ERROR) retS = STATE.ERROR;
                else if ((State & STATE.OK) == STATE.OK) retS = STATE.OK;
                else retS = STATE.NOTHING;

                State = STATE.NOTHING;
                Readed = true;
                return retS;
            }
        }
        #endregion






        #region ALL
        /// <summary>
        /// Loop condition of the COM thread. Exit paths set it false so the thread leaves its loop
        /// and closes the port itself.
        /// </summary>
        public static bool Theards_Enable = true;

        /// <summary>
        /// Write images loaded from files: bootloader image, main program, backup-region data and
        /// actual data. The two firmware images are indexed by flash address minus the flash base,
        /// the backup data by address minus StartBkpAddr, and the actual data by offset from 0.
        /// </summary>
        static Buffer wbuf_fw_init    = new Buffer(256000);
        static Buffer wbuf_fw_main    = new Buffer(1024000);
        static Buffer wbuf_data_flash = new Buffer(256000);
        static Buffer wbuf_data_iic   = new Buffer(256000);

        /// <summary>
        /// Read-back targets filled by the COM thread. INIT_READ resets them and fills them with
        /// 255 before each read job. Their Init flag tells the UI timer that a region is complete
        /// and should be saved.
        /// </summary>
        static Buffer rbuf_fw_main    = new Buffer(1024000);
        static Buffer rbuf_data_flash = new Buffer(256000);
        static Buffer rbuf_data_iic   = new Buffer(256000);


        /// <summary>
        /// FIFO of export-mode bytes from the COM thread, drained by the UI timer. rtb_exptxt_erase
        /// tells the timer to clear the text view when a capture starts. t_exptxt counts timer
        /// ticks of silence and is reset to 20 on every received chunk.
        /// </summary>
        static Buffer rbuf_exptxt     = new Buffer(RX_BFR_MAX);
        static bool rtb_exptxt_erase = false;
        static uint t_exptxt = 0;

        /// <summary>
        /// Current job. The UI sets it and the COM thread consumes it; either side clears it to
        /// stop.
        /// </summary>
        static uint COM_SendStatus = SEND_NO;
        static uint COM_ReadStatus = READ_NO;
        /// <summary>
        /// When true, the COM thread runs the boot-state branch of its reply handling and ignores
        /// 248 frames. It follows the bootloader write-enable checkbox, except on the read tab.
        /// </summary>
        static bool COM_SilenceMode = false;
        /// <summary>
        /// Sampling pair for stall detection in the timer. The initial value only has to differ
        /// from COM_Address's initial 0, so the first sample counts as a change and resets
        /// COM_WriteErrorCnt.
        /// </summary>
        static uint COM_Address_Old = 0x12345678;
        /// <summary>
        /// Address of the next chunk to send or read. For actual data it is an offset from 0. It
        /// also serves as the progress counter.
        /// </summary>
        static uint COM_Address;
        /// <summary>
        /// Transfer time of one byte in ms, used for the bootloader reply timeouts. ComPort_Changed
        /// recomputes it on connect as 11000 / baud; for example, 57600 baud gives about 0.19 ms.
        /// </summary>
        static float COM_t1Byte = 10;

        /// <summary>
        /// Counts 500 ms samples in which COM_Address did not change; a change resets it to 3.
        /// Reaching 0 switches the status text to waiting for response, after about 1.5 s without
        /// progress.
        /// </summary>
        static uint COM_WriteErrorCnt = 15;
        /// <summary>
        /// Progress fractions from 0 to 1 for status bars 1 to 4: bootloader, main program, backup
        /// data and actual data.
        /// </summary>
        static float[] COM_Bar = new float[4];




        #endregion

        #region BRIRAVAN_Flasher


        /// <summary>
        /// Header values parsed from the loaded bootloader and main images; the COM thread takes
        /// start, stop and backup addresses from them.
        /// </summary>
        static IdentifyDevice ID_BootFile = new IdentifyDevice();
        static IdentifyDevice ID_MainFile = new IdentifyDevice();
        /// <summary>
        /// What the device reported: whether a bootloader and a main program are present, their
        /// versions and text fields, and the region bounds from INIT_READ.
        /// </summary>
        static Flesher Boot_Program = new Flesher();
        /// <summary>
        /// Chip selection from the device string. AllErase picks the protect/unprotect erase
        /// sequence in the boot path, and Bootloader makes LoadBootFile insist on DeviceSW 7.
        /// </summary>
        static CPU cpu = new CPU();

        /// <summary>
        /// Serial port wrapper shared by both threads. The COM thread does all the reads and
        /// writes; the UI opens, closes and reconfigures it.
        /// </summary>
        static BRIRAVAN.ComPortForm Port;
        /// <summary>
        /// Modal progress dialog shown, with the main form hidden, while a send or read job runs.
        /// </summary>
        static BRIRAVAN_StatusBoxForm StatusBox = new BRIRAVAN_StatusBoxForm();
        static MessageWait MsgWait;
        BRIRAVAN.MessageBoxForm MsgBox;

        /// <summary>
        /// Set when the configuration file has LICENCE=USER. The form then starts the job on load
        /// and closes itself when the job ends or a listed file fails to load.
        /// </summary>
        static bool AutoCloseApp = false;
        

        /// <summary>
        /// Activity indicators set by the COM thread and drawn by t100ms_Tick.
        /// </summary>
        static ComPortLED RxLED = new ComPortLED();
        static ComPortLED TxLED = new ComPortLED();

        /// <summary>
        /// States of the COM thread. The BOOT_* states run only in silence mode. The
        /// MAIN/BKP/ACT_WRITE and *_READ states use 248-framed requests and replies. ID is the idle
        /// and dispatch state. INIT has no transmit case, and its reply case does nothing.
        /// </summary>
        enum ComPortSwitch
        {
            INIT,
            ID,
            RESET,
            BOOT_RESET,
            BOOT_TEST_PROTECT,
            BOOT_TEST_PROTECT_ADDR,
            BOOT_TEST_PROTECT_DATA,
            BOOT_UNPROTECT,
            BOOT_INIT1,
            BOOT_PROTECT,
            BOOT_ERASE1,
            BOOT_ERASE2,
            BOOT_ALL_ERASE1,
            BOOT_ALL_ERASE2,
            BOOT_ALL_ERASE3,
            BOOT_ALL_ERASE4,
            BOOT_EXT_ERASE1,
            BOOT_EXT_ERASE2,
            BOOT_EXT_ERASE3,

            BOOT_ID,
            BOOT_WRITE1,
            BOOT_WRITE2,
            BOOT_WRITE3,

            MAIN_ERASE,
            MAIN_WRITE,
            BKP_WRITE,
            ACT_WRITE,

            INIT_READ,
            MAIN_READ,
            BKP_READ,
            ACT_READ
        };

        /// <summary>
        /// Shared between the threads: the COM thread advances it, and the UI resets it to ID to
        /// stop or restart a job.
        /// </summary>
        static ComPortSwitch COM_sw = ComPortSwitch.ID;

        #endregion







        #region Calling DLL librarry functions

        /// <summary>
        /// Used together with ReleaseCapture to hand a mouse press to Windows as a non-client
        /// click, so the system performs the move or resize of this borderless window.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage (IntPtr hwnd, uint Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture ();

        #endregion

        #region Public Windows Form 

        /// <summary>
        /// Reads only the top padding but sets all four sides to the same value.
        /// </summary>
        public int Border
        {
            get
            {
                return this.Padding.Top;
            }
            set
            {
                Padding = new Padding(value);
            }
        }

        // Constants
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Win32 hit-test codes, passed as wParam of WM_NCLBUTTONDOWN to choose which edge or
        /// corner Windows drags.
        /// </summary>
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
        /// Width in pixels of the band along each edge in which the cursor becomes a resize cursor.
        /// </summary>
        private const int BorderWidth = 6;

        #endregion
        // Data

        #region Private Windows Form 

        private bool MouseMoveStatus = true;
        /// <summary>
        /// Hit-test code under the pointer, or -1 when the pointer is away from the edges.
        /// Form1_MouseMove sets it and the next press uses it.
        /// </summary>
        private int _resize = -1;

        #endregion


        #region Поля и свойства win form



        /// <summary>
        /// Per-user key holding the last used port settings, file names and export folders. It is
        /// opened or created by the configuration reader and used until exit.
        /// </summary>
        private static RegistryKey RegKey;


        public ColorsScheme ColorsSch = new ColorsScheme();


        /// <summary>
        /// Resource set and culture for every UI string. cul stays null when a device type is
        /// passed to the constructor; GetString then falls back to the current UI culture.
        /// </summary>
        ResourceManager res_man;
        CultureInfo cul;

        private OpenFileDialog OFD = new OpenFileDialog();
        private SaveFileDialog SFD = new SaveFileDialog();



        #region File data 
        /// <summary>
        /// Lines of the configuration file as key=value text. They are read on load and written
        /// back with updated keys by nFlasherSave, so keys this form does not know are kept.
        /// </summary>
        private List<string> _fData = new List<string>();
        /// <summary>
        /// _FileName is the configuration path. _DeviceType is a device string that overrides the
        /// file's CPU line. _DeviceName is the title shown and saved as NAME.
        /// </summary>
        private string _FileName = "";
        private string _DeviceType = "";
        private string _DeviceName = "";
        #endregion


        /// <summary>
        /// Tick counter that lets the slower half of t100ms_Tick run only on every fifth 100 ms
        /// tick.
        /// </summary>
        private uint t500ms = 5;
        /// <summary>
        /// Off-screen rich text box used to build the device info text before its Text is copied to
        /// rtb_info in one assignment.
        /// </summary>
        private RichTextBox _rtb = new RichTextBox();


        #endregion














        #region Конструкторы

        /// <summary>
        /// Without a configuration file, LoadFileLine on the empty name fails silently and leaves
        /// no lines, so defaults and registry values apply.
        /// </summary>
        public BRIRAVAN_MainForm()
        {
            InitializeComponent();


            Init();

            _FileName = "";
            _DeviceType = "";


        }

        /// <summary>
        /// FileName is the configuration file. A non-empty DeviceName replaces the file's CPU line
        /// and skips the LANGUAGE lookup. Nothing reads these fields before Load, so setting them
        /// after Init is enough.
        /// </summary>
        public BRIRAVAN_MainForm(string FileName, string DeviceName)
        {
            InitializeComponent();


            Init();

            _FileName = FileName;
            _DeviceType = DeviceName;
        }
        #endregion






        #region Events (Form1_MouseMove, Form1_MouseLeave, Form1_MouseDown, lName_MouseMove, lName_MouseDown, Exit_Click, Maximalize_Click, Minimize_Click, BRIRAVAN_MainForm_SizeChanged)

        /// <summary>
        /// Raised from SizeChanged except while minimized. It is initialized with an empty delegate
        /// so it can be invoked without a null check.
        /// </summary>
        public event EventHandler SizeChangedEvent = delegate { };

        #region Закругление краев

        /// <summary>
        /// Picks a resize zone from the pointer position: the left and right bands first (with
        /// their corners), then top, then bottom. Example: with Width 800, X = 797 is above 794, so
        /// it is in the right band; Y = 3 is below 6, which makes it top-right.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Left
            if (e.Location.X < BorderWidth)
            {
                // Top-Left
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNWSE;
                    _resize = HTTOPLEFT;
                }
                else
                    // Bottom-Left
                    if (e.Location.Y > Height -        BorderWidth)
                    {
                        Cursor = Cursors.SizeNESW;
                        _resize = HTBOTTOMLEFT;
                    }
                    else
                    {
                        Cursor = Cursors.SizeWE;
                        _resize = HTLEFT;
                    }
            } // Right
            else if (e.Location.X > Width       - BorderWidth)
            {
                // Top-Right
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNESW;
                    _resize = HTTOPRIGHT;
                }
                else
                    // Bottom-Right
                    if (e.Location.Y > Height -        BorderWidth)
                    {
                        Cursor = Cursors.SizeNWSE;
                        _resize = HTBOTTOMRIGHT;
                    }
                    else
                    {
                        Cursor = Cursors.SizeWE;
                        _resize = HTRIGHT;
                    }
            } // Top
            else if (e.Location.Y < BorderWidth)
            {
                Cursor = Cursors.SizeNS;
                _resize = HTTOP;
            } // Bottom
            else if (e.Location.Y > Height      - BorderWidth)
            {
                Cursor = Cursors.SizeNS;
                _resize = HTBOTTOM;
            }
            else
            {
                Cursor = Cursors.Default;
                _resize = -1;
            }
        }

        /// <summary>
        /// Leaving the form clears the zone, so a later press cannot reuse a stale edge.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            _resize = -1;
        }

        /// <summary>
        /// Starts a resize only with the left button, outside maximized state and inside a zone.
        /// ReleaseCapture frees the mouse so the system resize loop can take it.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized && _resize != -1)
            {
                BRIRAVAN_MainForm.ReleaseCapture();
                BRIRAVAN_MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, _resize, 0);
            }
        }
        #endregion На верх бутоонов 

        /// <summary>
        /// Drag-to-restore from the title label. While maximized, when the pointer (button still
        /// down) is more than 50 px below the label's top, the form returns to normal size and a
        /// system caption drag starts from there.
        /// </summary>
        private void lName_MouseMove(object sender, MouseEventArgs e)
        {

            // MouseMoveStatus is cleared on every press and set again only after a move reported
            // above 50 px, so the restore needs a drag that starts near the title.
            if (e.Button == MouseButtons.Left && WindowState == FormWindowState.Maximized && e.Y > 50 && MouseMoveStatus == true) 
            {
                SuspendLayout();
                // Computed before the state change moves the form: the new top is the current top
                // plus the pointer's Y inside the label, minus 10 (the value of HTLEFT).
                int top = Location.Y + e.Y - HTLEFT;

                WindowState = FormWindowState.Normal;

                Top = top;

                ResumeLayout();
                BRIRAVAN_MainForm.ReleaseCapture();
                BRIRAVAN_MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }

            if (e.Y < 50) MouseMoveStatus = true;


        }

        /// <summary>
        /// A single press moves the window through the system caption drag. A double click is left
        /// to the label's DoubleClick handler, which toggles maximize.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks != 2 && WindowState != FormWindowState.Maximized)
                {
                    BRIRAVAN_MainForm.ReleaseCapture();
                    BRIRAVAN_MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                }
                MouseMoveStatus = false;
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            BRIRAVAN_MainForm_Exit();
        }

        /// <summary>
        /// Toggle between maximized and normal; also wired to the title label's double click.
        /// </summary>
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

        /// <summary>
        /// Listeners are not called for a minimize.
        /// </summary>
        private void BRIRAVAN_MainForm_SizeChanged(object sender, System.EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
                SizeChangedEvent(sender, e);
        }
        #endregion

























        #region Init (Init())

        /// <summary>
        /// Creates the port wrapper, message box and wait object that later code uses. It must run
        /// before the configuration reader, which sets port parameters on Port and starts the COM
        /// thread.
        /// </summary>
        void Init()
        {
            Port = new BRIRAVAN.ComPortForm();
            // Short reply timeout for idle polling; the COM thread changes it for each request.
            Port.RxTimeOut = 100;
            Port.ComPortConnection_Changed += new EventHandler(ComPort_Changed);

            MsgBox = new BRIRAVAN.MessageBoxForm(this);
            MsgWait = new MessageWait();
            MsgWait.TimeOut(0);
        }
        #endregion


        #region Load / Exit

        /// <summary>
        /// Loads the configuration. In auto mode (LICENCE=USER), a successful load opens the port
        /// dialog if the port is still closed and then starts the job at once; a failed load, or a
        /// port that stays closed, closes the application.
        /// </summary>
        private void BRIRAVAN_MainForm_Load(object sender, EventArgs e)
        {
            this.Text = ThisApp.FullName();
            l_Name.Text = this.Text;

            bool loaded = BRIRAVAN_MainForm_Read();

            if (AutoCloseApp)
            {
                if (loaded)
                {
                    if (!Port.IsOpen())
                    {
                        Port.ShowDialog();
                        this.Focus();
                    }

                    if (Port.IsOpen())
                        b_start_Click(this, EventArgs.Empty);
                    else
                        BRIRAVAN_MainForm_AutoExit();
                }
                else
                    BRIRAVAN_MainForm_AutoExit();
            }
        }

        /// <summary>
        /// Applies the configuration file over registry values and defaults, selects the chip and
        /// which groups are visible, starts the COM thread and loads the listed images. Returns
        /// false when any listed image fails to load, which Load treats as a reason to exit in auto
        /// mode.
        /// </summary>
        private bool BRIRAVAN_MainForm_Read()
        {
            bool retB = true;
            LoadFileLine(_FileName);

            string portParam = "";
            string resName, regPath;
            string[] parts;

            // Device string and language come from the file only when no device type was passed
            // in. The fallback device string matches the last chip branch below.
            if (_DeviceType.Length == 0)
            {
                l_device.Text = GetLineData("CPU");
                if (l_device.Text == "") l_device.Text = "M53 (PS987D); STM32F103";

                string lang = GetLineData("LANGUAGE");
                if (lang.Length > 0)
                {
                    try
                    {
                        // An unknown culture name falls back to English.
                        cul = CultureInfo.CreateSpecificCulture(lang);
                    }
                    catch
                    {
                        cul = CultureInfo.CreateSpecificCulture("en");
                    }
                }
                else
                    cul = CultureInfo.CreateSpecificCulture("en");
            }
            else
                l_device.Text = _DeviceType;

            _DeviceName = GetLineData("NAME");
            if (_DeviceName.Length > 0)
            {
                l_Name.Text = _DeviceName;
                this.Text = _DeviceName;
            }

            // Branches are tested in this order with Contains, so the first matching chip name
            // wins; a string that matches none leaves cpu unchanged.
            if (l_device.Text.Contains("STM32F373"))
            {
                cpu.SetCPU(CPU.ID.STM32F373);
                // For this chip, a BOOT token in the device string also makes LoadBootFile require
                // the bootloader marking in the image.
                if (l_device.Text.Contains("BOOT")) cpu.Bootloader = true;
                else cpu.Bootloader = false;
                cpu.AllErase = false;
            }
            else if (l_device.Text.Contains("STM32L151"))
            {
                cpu.SetCPU(CPU.ID.STM32L151);
                // AllErase makes the boot path use the protect/restart/unprotect sequence instead
                // of the page erase.
                cpu.AllErase = true;
                cpu.Bootloader = false;
            }
            else if (l_device.Text.Contains("STM32F070x6"))
            {
                cpu.SetCPU(CPU.ID.STM32F070x6);
                cpu.AllErase = false;
                cpu.Bootloader = false;
            }
            else if (l_device.Text.Contains("STM32F070xB"))
            {
                cpu.SetCPU(CPU.ID.STM32F070xB);
                cpu.AllErase = false;
                cpu.Bootloader = false;
            }
            else if (l_device.Text.Contains("STM32F103"))
            {
                cpu.SetCPU(CPU.ID.STM32F10x_HD);
                cpu.AllErase = false;
                cpu.Bootloader = true;
            }

            // A MEM: token makes visibility token-driven, each of BOOT, MAIN, ACT and BKP showing
            // its group. Example: a string containing MEM:BOOT,MAIN shows only the bootloader and
            // firmware groups.
            if (l_device.Text.Contains("MEM:"))
            {
                gb_stm32boot.Visible = false;
                gb_nesboot.Visible = false;
                gb_nesboot_actdata.Visible = false;
                gb_nesboot_bkpdata.Visible = false;

                if (l_device.Text.Contains("BOOT")) gb_stm32boot.Visible = true;
                if (l_device.Text.Contains("MAIN")) gb_nesboot.Visible = true;
                if (l_device.Text.Contains("ACT")) gb_nesboot_actdata.Visible = true;
                if (l_device.Text.Contains("BKP")) gb_nesboot_bkpdata.Visible = true;
            }
            else if (l_device.Text.Contains("DD05 (OPS1015)"))
            {
                gb_stm32boot.Visible = true;
                gb_stm32boot.Text = "Firmware";
                gb_nesboot.Visible = false;
                gb_nesboot_actdata.Visible = false;
                gb_nesboot_bkpdata.Visible = false;
            }
            else if (l_device.Text.Contains("OPS1015A") || l_device.Text.Contains("DPM03"))
            {
                cpu.SetCPU(CPU.ID.STM32F373);
                cpu.AllErase = false;
                cpu.Bootloader = false;

                gb_stm32boot.Visible = true;
                gb_stm32boot.Text = "Firmware";
                gb_nesboot.Visible = false;
                gb_nesboot_actdata.Visible = false;
                gb_nesboot_bkpdata.Visible = true;
                gb_nesboot_bkpdata.Text = "Data";
            }

            // Localized strings come from the LangRes resource embedded in this assembly, under
            // the product's namespace.
            resName = Application.ProductName + ".Resources.LangRes";
            res_man = new ResourceManager(resName, typeof(BRIRAVAN_MainForm).Assembly);

            // Creating the key when it is missing keeps RegKey non-null for every later GetValue
            // and SetValue.
            regPath = "Software\\BRIRAVAN\\" + Application.ProductName;
            RegKey = Registry.CurrentUser.OpenSubKey(regPath, true);
            if (RegKey == null) RegKey = Registry.CurrentUser.CreateSubKey(regPath);

            // Re-armed here because the COM thread started just below loops on this flag.
            Theards_Enable = true;

            // Port settings come from the file's PORT line, else the registry, else the default
            // string "57600;Even".
            portParam = GetLineData("PORT");
            if (portParam == "")
            {
                try
                {
                    portParam = (string)RegKey.GetValue("PORT");
                }
                catch { }
                if (portParam == null) portParam = "57600;Even";
            }
            Port.SetParam(portParam);

            SetLanguage(res_man, cul);

            // The thread starts only after the port parameters are set; it idles in 200 ms steps
            // while the port is closed.
            Thread comThread = new Thread(new ThreadStart(ComPort_Theard));
            comThread.Priority = ThreadPriority.AboveNormal;
            comThread.Name = "COM_Theard";
            comThread.Start();

            l_COM.Text = Port.GetStringParam();

            // Without a main program slot there is nothing to read back, so the read tab is
            // removed.
            if (!gb_nesboot.Visible) tabControl1.Controls.Remove(tab_LoadFromDevice);

            // nFlasherSave always writes LICENCE=USER, so any configuration saved from this form
            // reopens in auto mode.
            if (GetLineData("LICENCE").Contains("USER")) AutoCloseApp = true;

            // Entries have the form path;ENABLE or path;DISABLE, as written by nFlasherSave. A
            // listed file is loaded, and its checkbox is cleared when the second part contains
            // DIS. Without such an entry, only the last used name from the registry is remembered;
            // the file is not loaded.
            parts = GetLineData("FW_INIT").Split(';');
            if (parts.Length == 2)
            {
                if (!stm32boot_Load(parts[0])) retB = false;
                if (parts[1].Contains("DIS")) cb_stm32boot.Checked = false;
            }
            else
                wbuf_fw_init.FileName = (string)RegKey.GetValue("FW_INIT");

            parts = GetLineData("FW_MAIN").Split(';');
            if (parts.Length == 2)
            {
                if (!nesboot_Load(parts[0])) retB = false;
                if (parts[1].Contains("DIS")) cb_nesboot.Checked = false;
            }
            else
                wbuf_fw_main.FileName = (string)RegKey.GetValue("FW_MAIN");

            parts = GetLineData("DATA_IIC").Split(';');
            if (parts.Length == 2)
            {
                if (!nesboot_actdata_Load(parts[0])) retB = false;
                if (parts[1].Contains("DIS")) cb_nesboot_actdata.Checked = false;
            }
            else
                wbuf_data_iic.FileName = (string)RegKey.GetValue("DATA_IIC");

            parts = GetLineData("DATA_FLASH").Split(';');
            if (parts.Length == 2)
            {
                if (!nesboot_bkpdata_Load(parts[0])) retB = false;
                if (parts[1].Contains("DIS")) cb_nesboot_bkpdata.Checked = false;
            }
            else
                wbuf_data_flash.FileName = (string)RegKey.GetValue("DATA_FLASH");

            tb_ExportFileName.Text = GetLineData("EXP_NAME");
            tb_ExportDir.Text = GetLineData("EXP_DIR");
            if (tb_ExportDir.Text == "") tb_ExportDir.Text = (string)RegKey.GetValue("EXP_DIR");

            // Three booleans for the read checkboxes, as written by nFlasherSave;
            // Convert.ToBoolean throws on anything other than True or False text.
            parts = GetLineData("EXP_CFG").Split(';');
            if (parts.Length == 3)
            {
                ceb_LoadMainProgram.Checked = Convert.ToBoolean(parts[0]);
                ceb_LoadDefaultData.Checked = Convert.ToBoolean(parts[1]);
                ceb_LoadActualData.Checked = Convert.ToBoolean(parts[2]);
            }

            return retB;
        }

        /// <summary>
        /// Offers to save the configuration when any image is loaded. Cancel in that question, or
        /// in the save dialogs, aborts the exit.
        /// </summary>
        private void BRIRAVAN_MainForm_Exit()
        {
            if (wbuf_fw_init.Length > 0 || wbuf_fw_main.Length > 0 || wbuf_data_iic.Length > 0 || wbuf_data_flash.Length > 0)
            {
                DialogResult result;
                try
                {
                    // The fallback prompt covers a GetString that throws because the resource set
                    // cannot be found.
                    result = MsgBox.Show(res_man.GetString("Save_settings_before_Exit", cul), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                catch
                {
                    result = MsgBox.Show("?Save_settings_before_Exit", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }

                if (result == DialogResult.Cancel) return;
                if (result == DialogResult.Yes) result = nFlasherSave();
                if (result == DialogResult.Cancel) return;
            }

            // Only images that are currently loaded overwrite their stored names, so a failed load
            // keeps the previous name.
            RegKey.SetValue("PORT", Port.GetParam());
            if (wbuf_fw_init.Init) RegKey.SetValue("FW_INIT", wbuf_fw_init.FileName);
            if (wbuf_fw_main.Init) RegKey.SetValue("FW_MAIN", wbuf_fw_main.FileName);
            if (wbuf_data_iic.Init) RegKey.SetValue("DATA_IIC", wbuf_data_iic.FileName);
            if (wbuf_data_flash.Init) RegKey.SetValue("DATA_FLASH", wbuf_data_flash.FileName);

            // Stops the COM thread and waits 2 s for it to close the port. Close then raises
            // FormClosing, which sets the flag and waits again.
            Theards_Enable = false;
            Thread.Sleep(2000);
            MsgWait.Close();
            Close();
        }

        /// <summary>
        /// Also runs for closes not started by the Exit button. The 2 s sleep gives the COM thread
        /// time to leave its loop and close the port before the form goes away.
        /// </summary>
        private void BRIRAVAN_MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Theards_Enable = false;
            Thread.Sleep(2000);
            MsgWait.Close();
        }

        /// <summary>
        /// Applies a colour scheme passed as sender. The window buttons get the same fore and back
        /// colour so only their images show, and the port and message forms are recoloured too.
        /// </summary>
        private void SetColorsForm(object sender, EventArgs e)
        {
            ColorsScheme cs = (ColorsScheme)sender;

            l_Name.BackColor = cs.ColorTopPanel;
            l_Name.ForeColor = cs.ColorTopText;

            Exit.BackColor = cs.ColorTopPanel;
            Exit.ForeColor = cs.ColorTopPanel;
            Minimize.BackColor = cs.ColorTopPanel;
            Minimize.ForeColor = cs.ColorTopPanel;
            Maximalize.BackColor = cs.ColorTopPanel;
            Maximalize.ForeColor = cs.ColorTopPanel;

            pbTxD.BackColor = cs.ColorTopPanel;
            pbRxD.BackColor = cs.ColorTopPanel;

            this.BackColor = cs.ColorBackPanel;
            pTop.BackColor = cs.ColorFrontPanel;

            l_COM.BackColor = cs.ColorBackPanel;
            l_COM.ForeColor = cs.ColorBackText;

            Port.SetColorsForm(sender, e);
            MsgBox.SetColorsForm(sender, e);
        }

        /// <summary>
        /// Acts only in auto mode. It closes the port before stopping the thread, then waits 1.5 s
        /// for the thread to finish.
        /// </summary>
        private void BRIRAVAN_MainForm_AutoExit()
        {
            if (AutoCloseApp)
            {
                Port.ComClose();
                Theards_Enable = false;
                Thread.Sleep(1500);
                MsgWait.Close();
                Close();
            }
        }

        /// <summary>
        /// Key handler that marks every keypress it receives as handled, so the control never sees
        /// it.
        /// </summary>
        private void Handle_Key(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion


        #region File lines

        /// <summary>
        /// A missing or unreadable file leaves the list empty instead of failing, so every later
        /// lookup returns "".
        /// </summary>
        private void LoadFileLine(string FileName)
        {
            _fData.Clear();
            try
            {
                _fData.AddRange(File.ReadAllLines(FileName));
            }
            catch { }
        }

        /// <summary>
        /// Writes all lines back, including keys this form does not use.
        /// </summary>
        private void SaveFileLine(string FileName)
        {
            File.WriteAllLines(FileName, _fData.GetRange(0, _fData.Count));
        }

        /// <summary>
        /// Keeps the text before the first '=' and replaces everything after it. An index at or
        /// past the end returns false.
        /// </summary>
        private bool SetLineData(int _line, string data)
        {
            if (_line >= _fData.Count) return false;

            string[] items = _fData[_line].Split('=');
            _fData[_line] = items[0] + "=" + data;
            return true;
        }

        /// <summary>
        /// Updates every line whose key matches exactly and appends key=data when none does, so the
        /// result is always true.
        /// </summary>
        private bool SetLineData(string _lineName, string data)
        {
            bool found = false;
            for (int i = 0; i < _fData.Count; i++)
            {
                string[] items = _fData[i].Split('=');
                if (items.Length != 0 && items[0] == _lineName)
                {
                    _fData[i] = _lineName + "=" + data;
                    found = true;
                }
            }

            if (!found)
            {
                _fData.Add(_lineName + "=" + data);
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Key part before the first '='; returns "" past the end of the list.
        /// </summary>
        private string GetLineName(int _line)
        {
            if (_line >= _fData.Count) return "";
            return _fData[_line].Split('=')[0];
        }

        /// <summary>
        /// A line with no '=', or with more than one, yields "".
        /// </summary>
        private string GetLineData(int _line)
        {
            if (_line >= _fData.Count) return "";

            string[] items = _fData[_line].Split('=');
            if (items.Length != 2) return "";
            return items[1];
        }

        /// <summary>
        /// Exact, case-sensitive key match. When a key appears more than once, the last line wins.
        /// The value is the text between the first and second '=', so "A=x=y" yields "x".
        /// </summary>
        private string GetLineData(string _lineName)
        {
            string data = "";
            for (int i = 0; i < _fData.Count; i++)
            {
                string[] items = _fData[i].Split('=');
                if (items.Length != 0 && items[0] == _lineName)
                {
                    data = items[1];
                }
            }
            return data;
        }

        private bool DelLineData(int _line)
        {
            if (_line >= _fData.Count) return false;

            _fData.RemoveAt(_line);
            return true;
        }

        /// <summary>
        /// Removes each line whose key matches exactly and reports whether any was found.
        /// </summary>
        private bool DelLineData(string _lineName)
        {
            bool found = false;
            for (int i = 0; i < _fData.Count; i++)
            {
                string[] items = _fData[i].Split('=');
                if (items.Length != 0 && items[0] == _lineName)
                {
                    _fData.RemoveAt(i);
                    found = true;
                }
            }
            return found;
        }
        #endregion


        #region Language

        /// <summary>
        /// Passes the resource set and culture to the child forms, then relabels the controls. Each
        /// lookup has its own fallback label prefixed with ?&amp;, and any fallback makes the
        /// result false. ResourceManager.GetString returns null for a missing key and throws only
        /// when the resource set itself cannot be found, which is the case the catch blocks handle.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool retB = true;

            res_man = resManager;
            cul = culInfo;

            Port.SetLanguage(res_man, cul);
            MsgBox.SetLanguage(res_man, cul);
            StatusBox.SetLanguage(res_man, cul);

            // Connect button text follows the current port state.
            if (Port.IsOpen())
                b_Connect.Text = res_man.GetString("Disconnect", cul);
            else
                b_Connect.Text = res_man.GetString("Connect", cul);

            try { l_info.Text = res_man.GetString("DEVICE", cul); }
            catch { l_info.Text = "?&DEVICE"; retB = false; }

            try { b_start.Text = res_man.GetString("Start", cul); }
            catch { b_start.Text = "?&Start"; retB = false; }

            try { tab_LoadFromDevice.Text = res_man.GetString("LoadFromDevice", cul); }
            catch { tab_LoadFromDevice.Text = "?&LoadFromDevice"; retB = false; }

            try { tab_SendToDevice.Text = res_man.GetString("SendToDevice", cul); }
            catch { tab_SendToDevice.Text = "?&SendToDevice"; retB = false; }

            try { tab_OwnerNotes.Text = res_man.GetString("OwnerNotes", cul); }
            catch { tab_OwnerNotes.Text = "?&OwnerNotes"; retB = false; }

            try { tab_DataReceived.Text = res_man.GetString("DataReceived", cul); }
            catch { tab_DataReceived.Text = "?&DataReceived"; retB = false; }

            try
            {
                cb_nesboot.Text = cb_nesboot_actdata.Text = cb_nesboot_bkpdata.Text = cb_stm32boot.Text = res_man.GetString("WriteEnable", cul);
            }
            catch
            {
                cb_nesboot.Text = cb_nesboot_actdata.Text = cb_nesboot_bkpdata.Text = cb_stm32boot.Text = "?&WriteEnable";
                retB = false;
            }

            try
            {
                b_ExportDir.Text = b_nesboot.Text = b_nesboot_actdata.Text = b_nesboot_bkpdata.Text = b_stm32boot.Text = res_man.GetString("Open", cul);
            }
            catch
            {
                b_ExportDir.Text = b_nesboot.Text = b_nesboot_actdata.Text = b_nesboot_bkpdata.Text = b_stm32boot.Text = "?&Open";
                retB = false;
            }

            try { l_BaseFileName.Text = res_man.GetString("BaseFileName", cul); }
            catch { l_BaseFileName.Text = "?&BaseFileName"; retB = false; }

            try { l_Dir.Text = res_man.GetString("SaveLocation", cul); }
            catch { l_Dir.Text = "?&SaveLocation"; retB = false; }

            try { ceb_LoadMainProgram.Text = res_man.GetString("LoadMainProgram", cul); }
            catch { ceb_LoadMainProgram.Text = "?&LoadMainProgram"; retB = false; }

            try { ceb_LoadDefaultData.Text = res_man.GetString("LoadDefaultData", cul); }
            catch { ceb_LoadDefaultData.Text = "?&LoadDefaultData"; retB = false; }

            try { ceb_LoadActualData.Text = res_man.GetString("LoadActualData", cul); }
            catch { ceb_LoadActualData.Text = "?&LoadActualData"; retB = false; }

            return retB;
        }
        #endregion


        #region COM port thread

        /// <summary>
        /// Runs one request and one reply per loop. While the port is closed, it resets to ID and
        /// forgets what the device reported. Otherwise it discards stale input, sends the frame for
        /// COM_sw (in export mode, only the closing command), waits until the frame is out, and
        /// reads the reply with retries. The reply advances COM_sw along one of three paths: export
        /// capture, the boot states in silence mode, or 248-framed replies. Any other reply,
        /// including an empty one, counts as an error.
        /// </summary>
        static void ComPort_Theard()
        {
            // tx is reused across loops: INIT_READ writes the 248, 252, 5 header, and the *_READ
            // states leave it in place.
            byte[] tx = new byte[TX_BFR_MAX];
            Buffer rx = new Buffer(RX_BFR_MAX);
            // Number of failed ID polls tolerated before Boot_Program is cleared; every valid ID
            // reply resets it to 10.
            uint idErrorCnt = 10;
            // len and sum carry over to the reply half of the same loop. len is the chunk size the
            // reply step adds to COM_Address, and sum is the byte total the device must echo for
            // 248 writes.
            uint len = 0;
            uint sum = 0;
            ushort crc = 0;

            COM_sw = ComPortSwitch.ID;

            while (Theards_Enable)
            {
                if (!Port.IsOpen())
                {
                    COM_sw = ComPortSwitch.ID;
                    Boot_Program.MainExist = false;
                    Boot_Program.BootExist = false;
                    Thread.Sleep(200);
                    continue;
                }

                // Bytes already waiting before a request are late replies. Dropping them keeps
                // them from being taken as the answer to the new request. Export mode is exempt
                // because its stream is the data itself.
                if (COM_ReadStatus != READ_EXP && Port.GetRxLength() > 0)
                {
                    Thread.Sleep(10);
                    Port.DiscardInBuffer();
                }

                // ---------------- TX ----------------
                if (COM_ReadStatus != READ_EXP)
                {
                    // pages and n are used only by the two erase-list cases below.
                    uint pages;
                    int n;

                    switch (COM_sw)
                    {
                        // Idle and dispatch state. In silence mode it waits for SEND_BOOT. With a
                        // send job, it keeps polling until an ID reply has set BootExist, then
                        // starts with the first pending image in the order main, backup, actual.
                        // With a read job it goes to INIT_READ. With no job it just polls.
                        case ComPortSwitch.ID:
                            if (COM_SilenceMode)
                            {
                                if ((COM_SendStatus & SEND_BOOT) != 0) COM_sw = ComPortSwitch.BOOT_RESET;
                            }
                            else if (COM_SendStatus != SEND_NO)
                            {
                                if (!Boot_Program.BootExist)
                                {
                                    // The poll reply is parsed in the ID reply case, which sets
                                    // BootExist and the version fields.
                                    if (Port.Write(COM_F17, (ushort)COM_F17.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                                }
                                else if ((COM_SendStatus & SEND_MAIN) != 0)
                                {
                                    COM_sw = ComPortSwitch.MAIN_ERASE;
                                    COM_Address = ID_MainFile.StartAddr;
                                }
                                else if ((COM_SendStatus & SEND_BKP) != 0)
                                {
                                    COM_sw = ComPortSwitch.BKP_WRITE;
                                    COM_Address = ID_MainFile.StartBkpAddr;
                                }
                                else if ((COM_SendStatus & SEND_ACT) != 0)
                                {
                                    COM_sw = ComPortSwitch.ACT_WRITE;
                                    COM_Address = 0;
                                }
                                // Longer reply timeout while a send job is pending than for plain
                                // idle polling.
                                Port.RxTimeOut = 250;
                            }
                            else if (COM_ReadStatus != READ_NO)
                            {
                                COM_sw = ComPortSwitch.INIT_READ;
                            }
                            else
                            {
                                if (Port.Write(COM_F17, (ushort)COM_F17.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                                Port.RxTimeOut = 100;
                            }
                            break;

                        // Sent after the last 248 write job; COM_sw returns to ID at once, with a
                        // longer reply timeout for the next loop.
                        case ComPortSwitch.RESET:
                            if (Port.Write(COM_HW_RESET, (ushort)COM_HW_RESET.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            COM_sw = ComPortSwitch.ID;
                            Port.RxTimeOut = 350;
                            break;

                        // Start of the boot sequence. It is repeated until a one-byte 121 or 31
                        // reply arrives, and every failed boot step returns here, so COM_Address
                        // restarts at the bootloader image's start.
                        case ComPortSwitch.BOOT_RESET:
                            if (Port.Write(COM_BOOT_RESET, (ushort)COM_BOOT_RESET.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            COM_Address = ID_BootFile.StartAddr;
                            Port.RxTimeOut = 250;
                            break;

                        case ComPortSwitch.BOOT_TEST_PROTECT:
                            if (Port.Write(COM_BOOT_TEST_PROTECT, (ushort)COM_BOOT_TEST_PROTECT.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        case ComPortSwitch.BOOT_TEST_PROTECT_ADDR:
                            if (Port.Write(COM_BOOT_TEST_PROTECT_ADDR, (ushort)COM_BOOT_TEST_PROTECT_ADDR.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        case ComPortSwitch.BOOT_TEST_PROTECT_DATA:
                            if (Port.Write(COM_BOOT_TEST_PROTECT_DATA, (ushort)COM_BOOT_TEST_PROTECT_DATA.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        // Sends the same bytes as BOOT_ID. The reply side accepts five bytes
                        // starting with 121 and then chooses the erase path from cpu.AllErase.
                        case ComPortSwitch.BOOT_INIT1:
                            if (Port.Write(COM_BOOT_ID, (ushort)COM_BOOT_ID.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            COM_Address = ID_BootFile.StartAddr;
                            Port.RxTimeOut = 250;
                            break;

                        // These states send the restart byte again after an erase step, with
                        // COM_Address back at the image start.
                        case ComPortSwitch.BOOT_ALL_ERASE2:
                        case ComPortSwitch.BOOT_ALL_ERASE4:
                        case ComPortSwitch.BOOT_EXT_ERASE3:
                            if (Port.Write(COM_BOOT_RESET, (ushort)COM_BOOT_RESET.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            COM_Address = ID_BootFile.StartAddr;
                            Port.RxTimeOut = 250;
                            break;

                        // The 2 s sleep before reading, plus a 2 s reply timeout, gives the
                        // operation time to finish.
                        case ComPortSwitch.BOOT_UNPROTECT:
                        case ComPortSwitch.BOOT_ALL_ERASE3:
                            if (Port.Write(COM_BOOT_UNPROTECT, (ushort)COM_BOOT_UNPROTECT.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Thread.Sleep(2000);
                            Port.RxTimeOut = 2000;
                            break;

                        case ComPortSwitch.BOOT_PROTECT:
                        case ComPortSwitch.BOOT_ALL_ERASE1:
                            if (Port.Write(COM_BOOT_PROTECT, (ushort)COM_BOOT_PROTECT.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        case ComPortSwitch.BOOT_ERASE1:
                            if (Port.Write(COM_BOOT_ERASE1, (ushort)COM_BOOT_ERASE1.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        // Frame layout: the page count minus 1, then page numbers 0 to pages-1,
                        // then the XOR of all preceding bytes. Example: 3 pages give 2, 0, 1, 2
                        // and checksum 2^0^1^2 = 1, so 5 bytes (n + 2) are sent.
                        case ComPortSwitch.BOOT_ERASE2:
                            pages = cpu.GetErasePages(ID_BootFile.StartAddr, ID_BootFile.StopAddr);
                            tx[0] = (byte)(pages - 1);
                            sum = tx[0];
                            for (n = 0; n < pages; n++)
                            {
                                tx[n + 1] = (byte)n;
                                sum ^= tx[n + 1];
                            }
                            tx[n + 1] = (byte)sum;
                            if (Port.Write(tx, (ushort)(n + 2))) TxLED.SetState(ComPortLED.STATE.OK);
                            Thread.Sleep(2000);
                            Port.RxTimeOut = 250;
                            break;

                        case ComPortSwitch.BOOT_EXT_ERASE1:
                            if (Port.Write(COM_BOOT_EXT_ERASE1, (ushort)COM_BOOT_ERASE1.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        // Frame layout: a two-byte page count (high byte first), two-byte page
                        // numbers, then the XOR of the count and all page numbers as two bytes;
                        // the count bytes are copied once more after the checksum. The length
                        // n*2+6 includes them. Example: 3 pages give 0,3 0,0 0,1 0,2, checksum 0,0
                        // (3^0^1^2 = 0), then 0,3, 12 bytes in all.
                        case ComPortSwitch.BOOT_EXT_ERASE2:
                            pages = cpu.GetErasePages(ID_BootFile.StartAddr, ID_BootFile.StopAddr);
                            tx[0] = (byte)(pages / 256);
                            tx[1] = (byte)(pages % 256);
                            sum = tx[0] * 256u + tx[1];
                            for (n = 0; n < pages; n++)
                            {
                                tx[(n + 1) * 2] = (byte)(n / 256);
                                tx[(n + 1) * 2 + 1] = (byte)(n % 256);
                                sum ^= (uint)n;
                            }
                            tx[(n + 1) * 2] = (byte)(sum / 256);
                            tx[(n + 1) * 2 + 1] = (byte)(sum % 256);
                            tx[(n + 2) * 2] = tx[0];
                            tx[(n + 2) * 2 + 1] = tx[1];
                            if (Port.Write(tx, (ushort)(n * 2 + 6))) TxLED.SetState(ComPortLED.STATE.OK);
                            Thread.Sleep(2000);
                            Port.RxTimeOut = 2000;
                            break;

                        case ComPortSwitch.BOOT_ID:
                            if (Port.Write(COM_BOOT_ID, (ushort)COM_BOOT_ID.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 250;
                            break;

                        // Write command for one chunk; it falls back to ID when the UI has cleared
                        // the job. The timeout is the command's byte time plus 1 ms.
                        case ComPortSwitch.BOOT_WRITE1:
                            if (COM_SendStatus == SEND_NO)
                            {
                                COM_sw = ComPortSwitch.ID;
                                break;
                            }
                            if (Port.Write(COM_BOOT_WRITE1, (ushort)COM_BOOT_WRITE1.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = (int)(COM_t1Byte * COM_BOOT_WRITE1.Length) + 1;
                            break;

                        // Chunk address as four bytes followed by their XOR.
                        case ComPortSwitch.BOOT_WRITE2:
                            tx[0] = union.GetByte(COM_Address, 3);
                            tx[1] = union.GetByte(COM_Address, 2);
                            tx[2] = union.GetByte(COM_Address, 1);
                            tx[3] = union.GetByte(COM_Address, 0);
                            tx[4] = (byte)(tx[0] ^ tx[1] ^ tx[2] ^ tx[3]);
                            if (Port.Write(tx, 5)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = (int)(COM_t1Byte * 5) + 1;
                            break;

                        // Chunk of at most 252 bytes: the length minus 1, then data from the
                        // bootloader image at COM_Address minus the flash base, then the XOR of
                        // the length byte and the data. Example: a 1024-byte image goes out as
                        // four 252-byte chunks and one of 16 bytes.
                        case ComPortSwitch.BOOT_WRITE3:
                            len = ID_BootFile.StopAddr + 1 - COM_Address;
                            if (len > 252) len = 252;
                            tx[0] = (byte)(len - 1);
                            sum = tx[0];
                            for (int k = 0; k < len; k++)
                            {
                                tx[1 + k] = wbuf_fw_init.data[COM_Address - STM32_FLASH_OFFSET + k];
                                sum ^= tx[1 + k];
                            }
                            tx[len + 1] = union.GetByte(sum, 0);
                            if (Port.Write(tx, (ushort)(len + 2))) TxLED.SetState(ComPortLED.STATE.OK);
                            // Timeout equals the transfer time of the frame; at 57600 baud a
                            // 254-byte frame gives about 48 ms.
                            Port.RxTimeOut = (int)(COM_t1Byte * (len + 2));
                            break;

                        // Frame: 248, 251, 8, start address, stop address, then a CRC16 of those
                        // 11 bytes (13 bytes in all). COM_sw moves to MAIN_WRITE before the reply
                        // is read, so the MAIN_WRITE reply case checks that reply. The 4 s timeout
                        // leaves time for the erase.
                        case ComPortSwitch.MAIN_ERASE:
                            if (COM_SendStatus == SEND_NO)
                            {
                                COM_sw = ComPortSwitch.ID;
                                break;
                            }
                            tx[0] = 248;
                            tx[1] = 251;
                            tx[2] = 8;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            tx[7] = union.GetByte(ID_MainFile.StopAddr, 3);
                            tx[8] = union.GetByte(ID_MainFile.StopAddr, 2);
                            tx[9] = union.GetByte(ID_MainFile.StopAddr, 1);
                            tx[10] = union.GetByte(ID_MainFile.StopAddr, 0);
                            crc = Port.CRC16(tx, 11);
                            tx[11] = union.GetByte(crc, 0);
                            tx[12] = union.GetByte(crc, 1);
                            if (Port.Write(tx, 13)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 4000;
                            COM_sw = ComPortSwitch.MAIN_WRITE;
                            break;

                        case ComPortSwitch.MAIN_WRITE:
                            if (COM_SendStatus == SEND_NO)
                            {
                                COM_sw = ComPortSwitch.ID;
                                break;
                            }
                            // Frame: 248, 253, len+4, four address bytes, len data bytes, then the
                            // CRC16 of everything before it, len+9 bytes in all. tx[2] is filled
                            // after the loop, once len is known. The plain byte total in sum is
                            // what the reply must echo; for example, 128 bytes of 255 give sum
                            // 32640.
                            tx[0] = 248;
                            tx[1] = 253;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            // Chunks are capped at 128 bytes; the last one is whatever remains up
                            // to StopAddr inclusive.
                            len = ID_MainFile.StopAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            sum = 0;
                            for (int k = 0; k < len; k++)
                            {
                                tx[7 + k] = wbuf_fw_main.data[COM_Address - STM32_FLASH_OFFSET + k];
                                sum += tx[7 + k];
                            }
                            tx[2] = (byte)(len + 4);
                            crc = Port.CRC16(tx, (ushort)(len + 7));
                            tx[7 + len] = union.GetByte(crc, 0);
                            tx[8 + len] = union.GetByte(crc, 1);
                            if (Port.Write(tx, (ushort)(len + 9))) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 100;
                            break;

                        // Same frame as MAIN_WRITE, with data taken from the backup image at
                        // COM_Address minus StartBkpAddr, over the backup range from the main
                        // image header.
                        case ComPortSwitch.BKP_WRITE:
                            if (COM_SendStatus == SEND_NO)
                            {
                                COM_sw = ComPortSwitch.ID;
                                break;
                            }
                            tx[0] = 248;
                            tx[1] = 253;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            len = ID_MainFile.StopBkpAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            sum = 0;
                            for (int k = 0; k < len; k++)
                            {
                                tx[7 + k] = wbuf_data_flash.data[COM_Address - ID_MainFile.StartBkpAddr + k];
                                sum += tx[7 + k];
                            }
                            tx[2] = (byte)(4 + len);
                            crc = Port.CRC16(tx, (ushort)(len + 7));
                            tx[7 + len] = union.GetByte(crc, 0);
                            tx[8 + len] = union.GetByte(crc, 1);
                            if (Port.Write(tx, (ushort)(len + 9))) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 100;
                            break;

                        // Same frame again, but COM_Address counts from 0 and the length limit is
                        // the size of the backup range. The actual-data image is therefore sent as
                        // offsets 0 to StopBkpAddr - StartBkpAddr.
                        case ComPortSwitch.ACT_WRITE:
                            if (COM_SendStatus == SEND_NO)
                            {
                                COM_sw = ComPortSwitch.ID;
                                break;
                            }
                            tx[0] = 248;
                            tx[1] = 253;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            len = ID_MainFile.StopBkpAddr - ID_MainFile.StartBkpAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            sum = 0;
                            for (int k = 0; k < len; k++)
                            {
                                tx[7 + k] = wbuf_data_iic.data[COM_Address + k];
                                sum += tx[7 + k];
                            }
                            tx[2] = (byte)(4 + len);
                            crc = Port.CRC16(tx, (ushort)(len + 7));
                            tx[7 + len] = union.GetByte(crc, 0);
                            tx[8 + len] = union.GetByte(crc, 1);
                            if (Port.Write(tx, (ushort)(len + 9))) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 100;
                            break;

                        // Clears all three read buffers and fills them with 255, asks for the
                        // region bounds, and writes the 248, 252, 5 header that the *_READ states
                        // reuse in tx[0..2].
                        case ComPortSwitch.INIT_READ:
                            rbuf_fw_main.Reset();
                            rbuf_fw_main.Fill(255);
                            rbuf_data_iic.Reset();
                            rbuf_data_iic.Fill(255);
                            rbuf_data_flash.Reset();
                            rbuf_data_flash.Fill(255);
                            if (Port.Write(COM_ADDR, (ushort)COM_ADDR.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 400;
                            tx[0] = 248;
                            tx[1] = 252;
                            tx[2] = 5;
                            break;

                        // Request: header, address, requested length (at most 128), then the CRC16
                        // of the first 8 bytes, 10 bytes in all. When the job was cancelled,
                        // COM_sw goes back to ID but this last request is still sent.
                        case ComPortSwitch.MAIN_READ:
                            if (COM_ReadStatus == READ_NO) COM_sw = ComPortSwitch.ID;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            len = Boot_Program.StopMainAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            tx[7] = (byte)len;
                            crc = Port.CRC16(tx, 8);
                            tx[8] = union.GetByte(crc, 0);
                            tx[9] = union.GetByte(crc, 1);
                            if (Port.Write(tx, 10)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 500;
                            break;

                        // Same request for the backup range reported in the INIT_READ reply.
                        case ComPortSwitch.BKP_READ:
                            if (COM_ReadStatus == READ_NO) COM_sw = ComPortSwitch.ID;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            len = Boot_Program.StopBkpAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            tx[7] = (byte)len;
                            crc = Port.CRC16(tx, 8);
                            tx[8] = union.GetByte(crc, 0);
                            tx[9] = union.GetByte(crc, 1);
                            if (Port.Write(tx, 10)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 500;
                            break;

                        // Same request for the actual-data range reported in the INIT_READ reply.
                        case ComPortSwitch.ACT_READ:
                            if (COM_ReadStatus == READ_NO) COM_sw = ComPortSwitch.ID;
                            tx[3] = union.GetByte(COM_Address, 3);
                            tx[4] = union.GetByte(COM_Address, 2);
                            tx[5] = union.GetByte(COM_Address, 1);
                            tx[6] = union.GetByte(COM_Address, 0);
                            len = Boot_Program.StopActAddr + 1 - COM_Address;
                            if (len > 128) len = 128;
                            tx[7] = (byte)len;
                            crc = Port.CRC16(tx, 8);
                            tx[8] = union.GetByte(crc, 0);
                            tx[9] = union.GetByte(crc, 1);
                            if (Port.Write(tx, 10)) TxLED.SetState(ComPortLED.STATE.OK);
                            Port.RxTimeOut = 500;
                            break;
                    }

                    while (Port.Sending()) Thread.Sleep(1);

                    // The wait above ensures the frame has fully left before reading, so the reply
                    // timeout starts after the transmit. A transmit error turns the TX LED red.
                    if (Port.PortTxError)
                    {
                        Port.PortTxError = false;
                        TxLED.SetState(ComPortLED.STATE.ERROR);
                    }
                }
                else
                {
                    // In export mode nothing is requested. The only transmit is COM_EXP when the
                    // timer has set SEND_EXP, and that transmit also ends export mode.
                    if (COM_SendStatus == SEND_EXP)
                    {
                        if (Port.Write(COM_EXP, (ushort)COM_EXP.Length)) TxLED.SetState(ComPortLED.STATE.OK);
                        COM_SendStatus = SEND_NO;
                        COM_ReadStatus = READ_NO;
                    }
                    Port.RxTimeOut = 300;
                }

                // ---------------- RX ----------------
                for (int k = 0; k < rx.Length; k++) rx.data[k] = 0;

                // Latency is raised by 40 only for read replies and restored after reading.
                int latency = Port.Latency;
                if (COM_sw == ComPortSwitch.INIT_READ || COM_sw == ComPortSwitch.MAIN_READ || COM_sw == ComPortSwitch.BKP_READ || COM_sw == ComPortSwitch.ACT_READ)
                    Port.Latency += 40;

                // An empty read is retried up to 5 times, 30 ms apart, before it counts as no
                // reply.
                int retry = 5;
                rx.Length = (uint)Port.Read(rx.data, (ushort)rx.MaxLength);
                while (rx.Length == 0 && retry > 0)
                {
                    retry--;
                    Thread.Sleep(30);
                    rx.Length = (uint)Port.Read(rx.data, (ushort)rx.MaxLength);
                }
                Port.Latency = latency;

                // A reply starting with 32, 32, 13, 10 switches to export mode from any state:
                // jobs are dropped, the FIFO is reset, and the timer is told to clear the text
                // view.
                if (rx.data[0] == 32 && rx.data[1] == 32 && rx.data[2] == 13 && rx.data[3] == 10 && COM_ReadStatus != READ_EXP)
                {
                    COM_ReadStatus = READ_EXP;
                    COM_SendStatus = SEND_NO;
                    rbuf_exptxt.Reset();
                    rtb_exptxt_erase = true;
                }

                if (rx.Length > 0) RxLED.SetState(ComPortLED.STATE.OK);

                // Export bytes are queued for the UI, and any data restarts the 20-tick quiet
                // countdown.
                if (COM_ReadStatus == READ_EXP)
                {
                    for (int k = 0; k < rx.Length; k++) rbuf_exptxt.wFIFO(rx.data[k]);
                    if (rx.Length != 0) t_exptxt = 20;
                }
                else if (COM_SilenceMode)
                {
                    // Boot-state replies. A single 121 is treated as acceptance. 31 is accepted
                    // only where a case lists it; otherwise, like any other unexpected reply, it
                    // sends the sequence back to BOOT_RESET.
                    switch (COM_sw)
                    {
                        case ComPortSwitch.BOOT_RESET:
                            // Either 121 or 31 ends the restart step; any other reply leaves the
                            // state, so the restart byte is sent again.
                            if (rx.Length == 1 && (rx.data[0] == 121 || rx.data[0] == 31))
                                COM_sw = ComPortSwitch.BOOT_TEST_PROTECT;
                            else
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        // Reply 121 leads to the three-step check; reply 31 leads to
                        // BOOT_UNPROTECT.
                        case ComPortSwitch.BOOT_TEST_PROTECT:
                            if (rx.Length == 1 && rx.data[0] == 121)
                                COM_sw = ComPortSwitch.BOOT_TEST_PROTECT_ADDR;
                            else if (rx.Length == 1 && rx.data[0] == 31)
                                COM_sw = ComPortSwitch.BOOT_UNPROTECT;
                            else
                            {
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                                COM_sw = ComPortSwitch.BOOT_RESET;
                            }
                            break;

                        case ComPortSwitch.BOOT_TEST_PROTECT_ADDR:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_TEST_PROTECT_DATA;
                            else COM_sw = ComPortSwitch.BOOT_RESET;
                            break;

                        // Only the byte count of this reply is checked.
                        case ComPortSwitch.BOOT_TEST_PROTECT_DATA:
                            if (rx.Length == 5) COM_sw = ComPortSwitch.BOOT_INIT1;
                            else COM_sw = ComPortSwitch.BOOT_RESET;
                            break;

                        case ComPortSwitch.BOOT_UNPROTECT:
                            if (rx.Length == 2 && rx.data[0] == 121 && rx.data[1] == 121) COM_sw = ComPortSwitch.BOOT_INIT1;
                            else COM_sw = ComPortSwitch.BOOT_RESET;
                            break;

                        // Requires five bytes starting with 121. cpu.AllErase then chooses between
                        // the protect/unprotect sequence and the page erase.
                        case ComPortSwitch.BOOT_INIT1:
                            if (rx.Length == 5 && rx.data[0] == 121)
                            {
                                if (cpu.AllErase) COM_sw = ComPortSwitch.BOOT_ALL_ERASE1;
                                else COM_sw = ComPortSwitch.BOOT_ERASE1;
                            }
                            else COM_sw = ComPortSwitch.BOOT_RESET;
                            break;

                        // A reply that is not exactly one byte leaves the state unchanged, so the
                        // erase command is sent again on the next loop.
                        case ComPortSwitch.BOOT_ERASE1:
                            if (rx.Length == 1)
                            {
                                if (rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_ERASE2;
                                else if (rx.data[0] == 31) COM_sw = ComPortSwitch.BOOT_EXT_ERASE1;
                                else
                                {
                                    COM_sw = ComPortSwitch.BOOT_RESET;
                                    RxLED.SetState(ComPortLED.STATE.ERROR);
                                }
                            }
                            break;

                        case ComPortSwitch.BOOT_ERASE2:
                        case ComPortSwitch.BOOT_ALL_ERASE4:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_ID;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        // All-erase sequence: protect, restart, unprotect, restart, then BOOT_ID,
                        // as after the page erase.
                        case ComPortSwitch.BOOT_ALL_ERASE1:
                            if (rx.Length == 2 && rx.data[0] == 121 && (rx.data[1] == 121 || rx.data[1] == 31))
                                COM_sw = ComPortSwitch.BOOT_ALL_ERASE2;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_ALL_ERASE2:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_ALL_ERASE3;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_ALL_ERASE3:
                            if (rx.Length == 2 && rx.data[0] == 121 && rx.data[1] == 121) COM_sw = ComPortSwitch.BOOT_ALL_ERASE4;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_EXT_ERASE1:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_EXT_ERASE2;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_EXT_ERASE2:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_EXT_ERASE3;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        // After the extended erase, this restart must answer 31, while BOOT_RESET
                        // also accepts 121.
                        case ComPortSwitch.BOOT_EXT_ERASE3:
                            if (rx.Length == 1 && rx.data[0] == 31) COM_sw = ComPortSwitch.BOOT_ID;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        // Any reply longer than one byte that starts with 121 starts the chunk
                        // write loop.
                        case ComPortSwitch.BOOT_ID:
                            if (rx.Length > 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_WRITE1;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_WRITE1:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_WRITE2;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        case ComPortSwitch.BOOT_WRITE2:
                            if (rx.Length == 1 && rx.data[0] == 121) COM_sw = ComPortSwitch.BOOT_WRITE3;
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;

                        // Chunk accepted: advance by len and update bar 0. Past StopAddr the
                        // bootloader job is done: SEND_BOOT is cleared, silence mode ends, and the
                        // thread returns to ID, where any remaining SEND_MAIN, SEND_BKP or
                        // SEND_ACT flags continue over 248 frames. Example: with stop 0x080003FF,
                        // the last chunk leaves COM_Address at 0x08000400.
                        case ComPortSwitch.BOOT_WRITE3:
                            if (rx.Length == 1 && rx.data[0] == 121)
                            {
                                COM_Address += len;
                                COM_Bar[0] = (float)(COM_Address - ID_BootFile.StartAddr) / (ID_BootFile.StopAddr - ID_BootFile.StartAddr);
                                if (COM_Address > ID_BootFile.StopAddr)
                                {
                                    COM_SendStatus &= ~SEND_BOOT;
                                    COM_sw = ComPortSwitch.ID;
                                    COM_SilenceMode = false;
                                    COM_Bar[0] = 1;
                                }
                                else
                                    COM_sw = ComPortSwitch.BOOT_WRITE1;
                            }
                            else
                            {
                                COM_sw = ComPortSwitch.BOOT_RESET;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            break;
                    }
                }
                else if (rx.data[0] == 248)
                {
                    // 248-framed replies. In the write and read cases, a wrong address marks the
                    // RX LED red and leaves COM_sw unchanged, so the same chunk is requested again
                    // on the next loop.
                    uint addr;

                    switch (COM_sw)
                    {
                        case ComPortSwitch.INIT:
                            break;

                        // Accepts only replies whose bytes 1 and 3 are 17 and 7. Byte 2 equal to 4
                        // means no main program; otherwise bytes 7 to 10 hold the main program's
                        // version and three text fields follow from byte 11. Bytes 4 to 6 always
                        // hold the bootloader version.
                        case ComPortSwitch.ID:
                            if (rx.data[0] != 248 || rx.data[1] != 17 || rx.data[3] != 7) break;

                            idErrorCnt = 10;
                            Boot_Program.BootExist = true;
                            if (rx.data[2] == 4)
                            {
                                Boot_Program.MainExist = false;
                            }
                            else
                            {
                                Boot_Program.MainExist = true;
                                Boot_Program.Dev.DeviceSW      = rx.data[7];
                                Boot_Program.Dev.DeviceVersion = rx.data[8];
                                Boot_Program.Dev.DeviceUpdate  = rx.data[9];
                                Boot_Program.Dev.DeviceRepair  = rx.data[10];

                                // Hardware name: up to 16 chars ending at 0 or '_'. After one
                                // skipped separator comes the software name under the same rules,
                                // then the creation text of up to 24 chars, ending only at 0. Each
                                // loop takes at least one char. Example: ABC_DEF_GH gives ABC, DEF
                                // and GH.
                                int cnt = 0;
                                int pos = 11;
                                string txt = "";
                                do
                                {
                                    txt += (char)rx.data[pos + cnt];
                                    cnt++;
                                } while (rx.data[pos + cnt] != 0 && cnt < 16 && rx.data[pos + cnt] != '_');
                                Boot_Program.Dev.InfoHW = txt;

                                pos += cnt;
                                cnt = 0;
                                txt = "";
                                if (rx.data[pos] != 0)
                                {
                                    pos++;
                                    do
                                    {
                                        txt += (char)rx.data[pos + cnt];
                                        cnt++;
                                    } while (rx.data[pos + cnt] != 0 && cnt < 16 && rx.data[pos + cnt] != '_');
                                }
                                Boot_Program.Dev.InfoSW = txt;

                                txt = "";
                                pos += cnt;
                                cnt = 0;
                                if (rx.data[pos] != 0)
                                {
                                    pos++;
                                    do
                                    {
                                        txt += (char)rx.data[pos + cnt];
                                        cnt++;
                                    } while (rx.data[pos + cnt] != 0 && cnt < 24);
                                }
                                Boot_Program.Dev.InfoCreate = txt;
                            }
                            Boot_Program.BootDeviceVersion = rx.data[4];
                            Boot_Program.BootDeviceUpdate  = rx.data[5];
                            Boot_Program.BootDeviceRepair  = rx.data[6];
                            // Slows the polling rate once the device has answered.
                            Thread.Sleep(100);
                            break;

                        // The reply must carry the chunk address in bytes 3 to 6, 6 in byte 2, and
                        // the echoed byte total in bytes 7 and 8. A wrong address marks an error.
                        // A right address with other contents leaves the state unchanged, so the
                        // chunk is sent again either way. After the last chunk the next pending
                        // image follows; otherwise the state moves to RESET.
                        case ComPortSwitch.MAIN_WRITE:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address)
                            {
                                if (rx.data[2] == 6 && rx.data[7] == union.GetByte(sum, 1) && rx.data[8] == union.GetByte(sum, 0))
                                {
                                    COM_Address += len;
                                    // Bar fraction example: start 0x08000000, stop 0x080003FF and
                                    // COM_Address 0x08000200 give 512/1023, about 0.50. The final
                                    // chunk pushes it slightly above 1, which is why it is then
                                    // set to exactly 1.
                                    COM_Bar[1] = (float)(COM_Address - ID_MainFile.StartAddr) / (ID_MainFile.StopAddr - ID_MainFile.StartAddr);
                                    if (COM_Address > ID_MainFile.StopAddr)
                                    {
                                        COM_Bar[1] = 1;
                                        COM_SendStatus &= ~SEND_MAIN;
                                        if ((COM_SendStatus & SEND_BKP) != 0)
                                        {
                                            COM_sw = ComPortSwitch.BKP_WRITE;
                                            COM_Address = ID_MainFile.StartBkpAddr;
                                        }
                                        else if ((COM_SendStatus & SEND_ACT) != 0)
                                        {
                                            COM_sw = ComPortSwitch.ACT_WRITE;
                                            COM_Address = 0;
                                        }
                                        else
                                        {
                                            COM_SendStatus = SEND_NO;
                                            COM_sw = ComPortSwitch.RESET;
                                        }
                                    }
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        case ComPortSwitch.BKP_WRITE:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address)
                            {
                                if (rx.data[2] == 6 && rx.data[7] == union.GetByte(sum, 1) && rx.data[8] == union.GetByte(sum, 0))
                                {
                                    COM_Address += len;
                                    COM_Bar[2] = (float)(COM_Address - ID_MainFile.StartBkpAddr) / (ID_MainFile.StopBkpAddr - ID_MainFile.StartBkpAddr);
                                    if (COM_Address > ID_MainFile.StopBkpAddr)
                                    {
                                        COM_Bar[2] = 1;
                                        COM_SendStatus &= ~SEND_BKP;
                                        if ((COM_SendStatus & SEND_ACT) != 0)
                                        {
                                            COM_sw = ComPortSwitch.ACT_WRITE;
                                            COM_Address = 0;
                                        }
                                        else
                                        {
                                            COM_SendStatus = SEND_NO;
                                            COM_sw = ComPortSwitch.RESET;
                                        }
                                    }
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        case ComPortSwitch.ACT_WRITE:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address)
                            {
                                if (rx.data[2] == 6 && rx.data[7] == union.GetByte(sum, 1) && rx.data[8] == union.GetByte(sum, 0))
                                {
                                    COM_Address += len;
                                    // COM_Address is an offset here, so the fraction is the offset
                                    // divided by the range size, and completion means offset >=
                                    // size. Example: a 256-byte range finishes after two 128-byte
                                    // chunks.
                                    COM_Bar[3] = (float)COM_Address / (ID_MainFile.StopBkpAddr - ID_MainFile.StartBkpAddr + 1);
                                    if (COM_Address >= ID_MainFile.StopBkpAddr - ID_MainFile.StartBkpAddr + 1)
                                    {
                                        COM_Bar[3] = 1;
                                        COM_SendStatus = SEND_NO;
                                        COM_sw = ComPortSwitch.RESET;
                                    }
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        // Byte 2 equal to 1 is treated as a refusal and ends the read job. Equal
                        // to 24, the reply carries six 32-bit bounds, read with LowEndian false,
                        // for the main, backup and actual ranges; all later read states use them.
                        // Any other value leaves the state, so the request is repeated.
                        case ComPortSwitch.INIT_READ:
                            if (rx.data[2] == 1)
                            {
                                COM_ReadStatus = READ_NO;
                                COM_sw = ComPortSwitch.ID;
                                RxLED.SetState(ComPortLED.STATE.ERROR);
                            }
                            else if (rx.data[2] == 24)
                            {
                                for (int k = 0; k < 4; k++) COM_Bar[k] = 0;

                                rx.LowEndian = false;
                                Boot_Program.StartMainAddr = rx.GetUInt32(3);
                                Boot_Program.StopMainAddr  = rx.GetUInt32(7);
                                Boot_Program.StartBkpAddr  = rx.GetUInt32(11);
                                Boot_Program.StopBkpAddr   = rx.GetUInt32(15);
                                Boot_Program.StartActAddr  = rx.GetUInt32(19);
                                Boot_Program.StopActAddr   = rx.GetUInt32(23);

                                if ((COM_ReadStatus & READ_MAIN) != 0)
                                {
                                    COM_sw = ComPortSwitch.MAIN_READ;
                                    COM_Address = Boot_Program.StartMainAddr;
                                }
                                else if ((COM_ReadStatus & READ_BKP) != 0)
                                {
                                    COM_sw = ComPortSwitch.BKP_READ;
                                    COM_Address = Boot_Program.StartBkpAddr;
                                }
                                else if ((COM_ReadStatus & READ_ACT) != 0)
                                {
                                    COM_sw = ComPortSwitch.ACT_READ;
                                    COM_Address = Boot_Program.StartActAddr;
                                }
                                else
                                {
                                    COM_ReadStatus = READ_NO;
                                    COM_sw = ComPortSwitch.ID;
                                }
                            }
                            break;

                        // Copies len bytes from offset 7 into the buffer at address minus the
                        // flash base, and sets Length to the end of that chunk. The saved file
                        // therefore runs from the flash base to the last byte read, with any bytes
                        // below StartMainAddr left at 255. rx.Length must exceed len so the data
                        // bytes are present.
                        case ComPortSwitch.MAIN_READ:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address && rx.Length > len)
                            {
                                for (int k = 0; k < len; k++)
                                    rbuf_fw_main.data[addr - STM32_FLASH_OFFSET + k] = rx.data[7 + k];
                                rbuf_fw_main.Length = COM_Address - STM32_FLASH_OFFSET + len;

                                COM_Address += len;
                                COM_Bar[1] = (float)(COM_Address - Boot_Program.StartMainAddr) / (Boot_Program.StopMainAddr - Boot_Program.StartMainAddr);
                                if (COM_Address > Boot_Program.StopMainAddr)
                                {
                                    COM_Bar[1] = 1;
                                    rbuf_fw_main.Init = true;
                                    COM_ReadStatus &= ~READ_MAIN;
                                    if ((COM_ReadStatus & READ_BKP) != 0)
                                    {
                                        COM_sw = ComPortSwitch.BKP_READ;
                                        COM_Address = Boot_Program.StartBkpAddr;
                                    }
                                    else if ((COM_ReadStatus & READ_ACT) != 0)
                                    {
                                        COM_sw = ComPortSwitch.ACT_READ;
                                        COM_Address = Boot_Program.StartActAddr;
                                    }
                                    else
                                    {
                                        COM_ReadStatus = READ_NO;
                                        COM_sw = ComPortSwitch.ID;
                                    }
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        // Backup data is appended at the buffer's current Length, which INIT_READ
                        // reset, so the file starts at the region's first byte.
                        case ComPortSwitch.BKP_READ:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address && rx.Length > len)
                            {
                                for (int k = 0; k < len; k++)
                                    rbuf_data_flash.data[rbuf_data_flash.Length + k] = rx.data[7 + k];
                                rbuf_data_flash.Length += len;

                                COM_Address += len;
                                COM_Bar[2] = (float)(COM_Address - Boot_Program.StartBkpAddr) / (Boot_Program.StopBkpAddr - Boot_Program.StartBkpAddr);
                                if (COM_Address > Boot_Program.StopBkpAddr)
                                {
                                    COM_Bar[2] = 1;
                                    rbuf_data_flash.Init = true;
                                    COM_ReadStatus &= ~READ_BKP;
                                    if ((COM_ReadStatus & READ_ACT) != 0)
                                    {
                                        COM_sw = ComPortSwitch.ACT_READ;
                                        COM_Address = Boot_Program.StartActAddr;
                                    }
                                    else
                                    {
                                        COM_ReadStatus = READ_NO;
                                        COM_sw = ComPortSwitch.ID;
                                    }
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;

                        case ComPortSwitch.ACT_READ:
                            rx.LowEndian = false;
                            addr = rx.GetUInt32(3);
                            if (addr == COM_Address && rx.Length > len)
                            {
                                for (int k = 0; k < len; k++)
                                    rbuf_data_iic.data[rbuf_data_iic.Length + k] = rx.data[7 + k];
                                rbuf_data_iic.Length += len;

                                COM_Address += len;
                                COM_Bar[3] = (float)(COM_Address - Boot_Program.StartActAddr) / (Boot_Program.StopActAddr - Boot_Program.StartActAddr);
                                if (COM_Address > Boot_Program.StopActAddr)
                                {
                                    COM_Bar[3] = 1;
                                    rbuf_data_iic.Init = true;
                                    // Actual data is last in the read order, so finishing it ends
                                    // the whole read job.
                                    COM_ReadStatus = READ_NO;
                                    COM_sw = ComPortSwitch.ID;
                                }
                            }
                            else RxLED.SetState(ComPortLED.STATE.ERROR);
                            break;
                    }
                }
                else
                {
                    // A reply that is not 248-framed, or an empty one, is an error. While polling
                    // in ID, once idErrorCnt has counted down from 10, every further failure
                    // clears what is known about the device.
                    RxLED.SetState(ComPortLED.STATE.ERROR);
                    if (COM_sw == ComPortSwitch.ID)
                    {
                        if (idErrorCnt > 0) idErrorCnt--;
                        else Boot_Program.Clear();
                    }
                }
            }

            // Reached only after Theards_Enable is cleared; the thread closes the port itself on
            // the way out.
            Port.ComClose();
        }

        /// <summary>
        /// Runs when the port wrapper reports a connect or disconnect. On disconnect any job is
        /// dropped; exceptions, such as a missing resource set, are ignored.
        /// </summary>
        private void ComPort_Changed(object sender, EventArgs e)
        {
            try
            {
                if (Port.IsOpen())
                {
                    l_COM.ForeColor = Color.Black;
                    l_COM.Text = Port.GetStringParam();
                    b_Connect.Text = res_man.GetString("Disconnect", cul);
                    b_start.Enabled = true;
                    // Milliseconds per byte at 11 bit times per byte; for example, 115200 baud
                    // gives about 0.095 ms.
                    COM_t1Byte = 11000f / Port.ComBaudRate;
                }
                else
                {
                    l_COM.ForeColor = Color.Gray;
                    l_COM.Text = Port.GetStringParam();
                    COM_SendStatus = SEND_NO;
                    COM_ReadStatus = READ_NO;
                    b_Connect.Text = res_man.GetString("Connect", cul);
                    b_start.Enabled = false;
                }
            }
            catch { }
        }
        #endregion


        #region Timer 100ms

        /// <summary>
        /// Runs every 100 ms, the Timer's default interval since none is set. Every tick it draws
        /// the LEDs and moves export text into the view. Every fifth tick it also refreshes the
        /// device info, status text and progress bars, and saves finished read-backs.
        /// </summary>
        private void t100ms_Tick(object sender, EventArgs e)
        {
            MsgWait.TimeOut(2);

            ComPortLED.STATE txState = TxLED.GetState();
            if (txState == ComPortLED.STATE.NOTHING) pbTxD.Image = Resources.iTXD_off;
            else if (txState == ComPortLED.STATE.OK) pbTxD.Image = Resources.iTXD_white;
            else if (txState == ComPortLED.STATE.ERROR) pbTxD.Image = Resources.iTXD_red;

            ComPortLED.STATE rxState = RxLED.GetState();
            if (rxState == ComPortLED.STATE.NOTHING) pbRxD.Image = Resources.iRXD_off;
            else if (rxState == ComPortLED.STATE.OK) pbRxD.Image = Resources.iRXD_white;
            else if (rxState == ComPortLED.STATE.ERROR) pbRxD.Image = Resources.iRXD_red;

            StatusBox.RxD(pbRxD.Image);
            StatusBox.TxD(pbTxD.Image);

            // Start of an export capture: stamp the view with the time, lock Start and the tabs,
            // and show the received-data tab.
            if (rtb_exptxt_erase)
            {
                rtb_exptxt_erase = false;
                rtb_ExpData.Text = res_man.GetString("CreateTime", cul) + DateTime.Now.ToString("d.M.yyyy HH:mm:ss") + "\r\n";
                b_start.Enabled = false;
                tabControl1.SelectedTab = tab_DataReceived;
                tabControl1.Enabled = false;
            }

            // Drains the FIFO only while capturing; the bytes are decoded with code page 28592.
            if (COM_ReadStatus == READ_EXP && !tabControl1.Enabled)
            {
                byte b;
                List<byte> bytes = new List<byte>();
                while (rbuf_exptxt.rFIFO(out b)) bytes.Add(b);

                rtb_ExpData.AppendText(Encoding.GetEncoding(28592).GetString(bytes.ToArray()));
                rtb_ExpData.SelectionStart = rtb_ExpData.Text.Length;
                rtb_ExpData.ScrollToCaret();

                // The capture ends after 20 ticks (about 2 s) without new bytes.
                if (t_exptxt != 0)
                    t_exptxt--;
                else
                {
                    b_start.Enabled = true;
                    // The text after the first "v.c." names the file: the first character is
                    // always taken, then any following digits. Example: v.c.4711 gives 4711_a.txt.
                    // Setting SEND_EXP makes the COM thread send COM_EXP and leave export mode.
                    int pos = rtb_ExpData.Find("v.c.");
                    if (pos >= 0)
                    {
                        tabControl1.Enabled = true;
                        COM_SendStatus = SEND_EXP;

                        string name = "";
                        int i = 4;
                        char c = rtb_ExpData.Text[pos + i];
                        do
                        {
                            name += c;
                            i++;
                            c = rtb_ExpData.Text[pos + i];
                        } while (char.IsNumber(c));
                        name += "_a.txt";

                        SFD.Filter = res_man.GetString("TextFile", cul) + " (*.txt)|*.txt";
                        SFD.Title = res_man.GetString("MsgSaveExportedData", cul);
                        SFD.FileName = name;
                        SFD.InitialDirectory = (string)RegKey.GetValue("EXPTXT_DIR");

                        // The owner notes are appended to the captured text before saving, and the
                        // chosen folder is remembered under EXPTXT_DIR.
                        if (SFD.ShowDialog() == DialogResult.OK && SFD.FileName.Length > 0)
                        {
                            RegKey.SetValue("EXPTXT_DIR", Path.GetDirectoryName(SFD.FileName));

                            rtb_ExpData.AppendText("\r\n ---- NOTES -----\r\n");
                            rtb_ExpData.AppendText(rtb_Notes.Text);
                            rtb_ExpData.AppendText("\r\n ---- END NOTES -----\r\n");

                            StreamWriter sw = new StreamWriter(SFD.FileName);
                            sw.Write(rtb_ExpData.Text);
                            sw.Close();
                        }
                    }
                    else
                    {
                        // Without the marker the capture is discarded and nothing is sent.
                        COM_SendStatus = SEND_NO;
                        rtb_ExpData.Text = "";
                    }
                }
            }

            // The rest runs only on every fifth tick: t500ms counts 4 down to 0 between runs.
            if (t500ms > 0)
            {
                t500ms--;
                return;
            }
            t500ms = 4;

            _rtb.Text = "";
            _rtb.Font = rtb_info.Font;

            if (!Boot_Program.BootExist)
            {
                if (Port.IsOpen())
                    _rtb.AppendText(res_man.GetString("StatusBootloaderNotFound", cul) + "\n", Color.Red);
                else
                    _rtb.AppendText(res_man.GetString("Disconnected", cul) + "\n", Color.Black);
            }
            else
                _rtb.AppendText(res_man.GetString("StatusBootloader", cul) + Boot_Program.BootDeviceVersion.ToString() + "." + Boot_Program.BootDeviceUpdate.ToString() + "." + Boot_Program.BootDeviceRepair.ToString() + "\n", Color.DarkBlue);

            if (Port.IsOpen())
            {
                if (!Boot_Program.MainExist)
                {
                    try
                    {
                        _rtb.AppendText(res_man.GetString("MsgMainProgramNotFound", cul), Color.Red);
                    }
                    catch
                    {
                        _rtb.AppendText("?MsgMainProgramNotFound", Color.Red);
                    }
                }
                else
                {
                    _rtb.AppendText(res_man.GetString("MsgMainProgram", cul) + Boot_Program.Dev.InfoHW + "_" + Boot_Program.Dev.InfoSW + "_" + Boot_Program.Dev.DeviceVersion.ToString() + "." + Boot_Program.Dev.DeviceUpdate.ToString() + "." + Boot_Program.Dev.DeviceRepair.ToString() + " ( " + Boot_Program.Dev.InfoCreate + " )", Color.DarkBlue);
                    // A repair number of 255 in the main program version is reported with the
                    // main-program error message.
                    if (Boot_Program.Dev.DeviceRepair == 255)
                        _rtb.AppendText(", " + res_man.GetString("MsgErrorMainProgram", cul), Color.Red);
                }
            }
            rtb_info.Text = _rtb.Text;

            // Stall detection: COM_WriteErrorCnt drops by one for each 500 ms sample in which
            // COM_Address did not move, and is reset to 3 when it did.
            if (COM_Address_Old == COM_Address)
            {
                if (COM_WriteErrorCnt != 0) COM_WriteErrorCnt--;
            }
            else
                COM_WriteErrorCnt = 3;
            COM_Address_Old = COM_Address;

            // Status text follows COM_sw. In each write or read state it shows progress, or
            // waiting for response once COM_WriteErrorCnt reaches 0.
            if (COM_sw == ComPortSwitch.BOOT_RESET)
            {
                try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
            }
            else if (COM_sw == ComPortSwitch.BOOT_WRITE1 || COM_sw == ComPortSwitch.BOOT_WRITE2 || COM_sw == ComPortSwitch.BOOT_WRITE3)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusWritingBootloader", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusWritingBootloader", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.MAIN_WRITE)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusWritingMainProgram", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusWritingMainProgram", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.BKP_WRITE)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusWritingBkp", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusWritingBkp", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.ACT_WRITE)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusWritingAct", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusWritingAct", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.MAIN_READ)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusReadingMainProgram", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusReadingMainProgram", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.BKP_READ)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusReadingBkp", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusReadingBkp", Color.Green); }
                }
            }
            else if (COM_sw == ComPortSwitch.ACT_READ)
            {
                if (COM_WriteErrorCnt == 0)
                {
                    try { StatusBox.Status(res_man.GetString("StatusWaitForResponse", cul), Color.Red); }
                    catch { StatusBox.Status("?StatusWaitForResponse", Color.Red); }
                }
                else
                {
                    try { StatusBox.Status(res_man.GetString("StatusReadingAct", cul), Color.Green); }
                    catch { StatusBox.Status("?StatusReadingAct", Color.Green); }
                }
            }
            else
            {
                if (!Boot_Program.BootExist)
                {
                    if (!COM_SilenceMode)
                    {
                        try { StatusBox.Status(res_man.GetString("StatusBootloaderNotFound", cul), Color.Red); }
                        catch { StatusBox.Status("?StatusBootloaderNotFound", Color.Red); }
                    }
                    else
                        StatusBox.Status("", Color.Red);
                }
                else
                    StatusBox.Status("", Color.Green);

                // Idle after a job: a Cancel button becomes Repeat, returning Retry, which
                // b_start_Click's loop uses to run the job again. An Abort button, which marks a
                // read job, becomes OK.
                if (COM_SendStatus == SEND_NO && COM_ReadStatus == READ_NO)
                {
                    if (StatusBox.btn_DialogResult == DialogResult.Cancel)
                    {
                        try { StatusBox.btn(res_man.GetString("Repeat", cul)); }
                        catch { StatusBox.btn("?Repeat"); }
                        StatusBox.btn(Color.YellowGreen);
                        StatusBox.btn_DialogResult = DialogResult.Retry;
                        StatusBox.Status("OK", Color.Green);
                    }
                    else if (StatusBox.btn_DialogResult == DialogResult.Abort)
                    {
                        try { StatusBox.btn(res_man.GetString("OK", cul)); }
                        catch { StatusBox.btn("?OK"); }
                        StatusBox.btn(Color.YellowGreen);
                        StatusBox.Status("OK", Color.Green);
                    }
                    else if (StatusBox.btn_DialogResult != DialogResult.Retry)
                    {
                        StatusBox.Status("", Color.Green);
                    }
                }
            }

            // Finished read-backs are written to <dir>\<name>_main.bin, _bkp.bin and _act.bin.
            // Init is cleared so each is saved once, and a SaveToFile result of 0 is reported as a
            // write error.
            if (rbuf_fw_main.Init)
            {
                string path = tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_main.bin";
                if (rbuf_fw_main.SaveToFile(path) == 0)
                    MessageBox.Show(res_man.GetString("MsgErrorWriting", cul), path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbuf_fw_main.Init = false;
            }
            if (rbuf_data_flash.Init)
            {
                string path = tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_bkp.bin";
                if (rbuf_data_flash.SaveToFile(path) == 0)
                    MessageBox.Show(res_man.GetString("MsgErrorWriting", cul), path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbuf_data_flash.Init = false;
            }
            if (rbuf_data_iic.Init)
            {
                string path = tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_act.bin";
                if (rbuf_data_iic.SaveToFile(path) == 0)
                    MessageBox.Show(res_man.GetString("MsgErrorWriting", cul), path, MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbuf_data_iic.Init = false;
            }

            StatusBox.bars(1, COM_Bar[0]);
            StatusBox.bars(2, COM_Bar[1]);
            StatusBox.bars(3, COM_Bar[2]);
            StatusBox.bars(4, COM_Bar[3]);
        }

        /// <summary>
        /// Toggles the connection; the port dialog opens the port. Settings are stored only when
        /// the port ends up open.
        /// </summary>
        private void b_Connect_Click(object sender, EventArgs e)
        {
            if (!Port.IsOpen())
            {
                Port.ShowDialog();
                this.Focus();
            }
            else if (Port.IsOpen())
            {
                Port.ComClose();
            }

            if (Port.IsOpen()) RegKey.SetValue("PORT", Port.GetParam());
        }
        #endregion


        #region Page «SEND TO DEVICE»

        /// <summary>
        /// Shows the file name, the size in kB (integer division, so a file under 1 kB shows 0) and
        /// the header version. The text is grey when the write checkbox is off.
        /// </summary>
        private void rtb_stm32boot_refresh()
        {
            this.rtb_stm32boot.Text = "";
            if (wbuf_fw_init.Init)
            {
                if (cb_stm32boot.Checked) this.rtb_stm32boot.SelectionColor = Color.Black; else this.rtb_stm32boot.SelectionColor = Color.Gray;
                this.rtb_stm32boot.AppendText(str.TrimPath(65, wbuf_fw_init.FileName) + "\n");

                if (cb_stm32boot.Checked) this.rtb_stm32boot.SelectionColor = Color.DarkBlue; else this.rtb_stm32boot.SelectionColor = Color.Gray;
                this.rtb_stm32boot.AppendText(res_man.GetString("Size", cul) + Convert.ToString(wbuf_fw_init.Length / 1024) + "kB, ");
                this.rtb_stm32boot.AppendText(ID_BootFile.Dev.InfoHW + "_" + ID_BootFile.Dev.InfoSW + "_" + ID_BootFile.Dev.DeviceVersion.ToString() + "." + ID_BootFile.Dev.DeviceUpdate.ToString() + "." + ID_BootFile.Dev.DeviceRepair.ToString() + " ( " + ID_BootFile.Dev.InfoCreate + " )");
            }
        }


        /// <summary>
        /// Sets the checkbox to the load result. When that changes its value, the CheckedChanged
        /// handler also updates silence mode.
        /// </summary>
        bool stm32boot_Load(string FileName)
        {
            bool retB = LoadBootFile(FileName);
            cb_stm32boot.Checked = retB;
            rtb_stm32boot_refresh();
            return retB;
        }

        /// <summary>
        /// Refuses the check when no image is loaded. The same checkbox switches the COM thread
        /// into silence mode, the boot-state path.
        /// </summary>
        private void cb_stm32boot_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked == true && !wbuf_fw_init.Init)
            {
                cb.Checked = false;
            }
            rtb_stm32boot_refresh();
            COM_SilenceMode = cb.Checked;
        }

        /// <summary>
        /// Seeds the dialog with the current name; a Path error from an empty or bad name is
        /// ignored. Only a successful load is stored in the registry.
        /// </summary>
        private void b_stm32boot_Click(object sender, EventArgs e)
        {
            try
            {
                OFD.FileName = System.IO.Path.GetFileNameWithoutExtension(wbuf_fw_init.FileName);
                OFD.InitialDirectory = System.IO.Path.GetDirectoryName(wbuf_fw_init.FileName);
            }
            catch { }
            OFD.Filter = "(*.bin)|*.bin";
            OFD.RestoreDirectory = true;
            OFD.DereferenceLinks = true;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                // A chosen path that contains the program folder, compared case-insensitively, is
                // cut to the part after it. Example: with the program in C:\App, C:\App\fw\a.bin
                // is stored as fw\a.bin.
                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToUpper() + "\\";
                if (OFD.FileName.ToUpper().Contains(Path))
                {
                    OFD.FileName = OFD.FileName.Substring(Path.Length);
                }



                if (stm32boot_Load(OFD.FileName) == true)
                {
                    // toto NESwork napsat do registru, 
                    // naposledy ok nactene soubory
                    RegKey.SetValue("FW_INIT", OFD.FileName);
                }
            }
        }

        /// <summary>
        /// Loads the file and finds the identification marker. The header right after it holds CRC,
        /// start and stop address, a no-CRC range and the backup range as 32-bit values at offsets
        /// 0 to 24, four version bytes at 28 to 31, and text fields of 16, 16 and 24 bytes from
        /// offset 32. A missing marker fails without a message; an empty or unreadable file shows a
        /// message and calls the auto-exit.
        /// </summary>
        bool LoadBootFile(string FileName)
        {
            uint pos;
            uint filesize = wbuf_fw_init.LoadFromFile(FileName);
            if (filesize > 0)
            {
                pos = wbuf_fw_init.FindBytes(ID_BootFile.Dev.Firmware, (uint)ID_BootFile.Dev.ID_SIZE);
                if (pos != UInt32.MaxValue)
                {
                    pos += (uint)ID_BootFile.Dev.ID_SIZE;

                    ID_BootFile.CRC               = wbuf_fw_init.GetUInt32(pos);
                    ID_BootFile.StartAddr         = wbuf_fw_init.GetUInt32(pos + 4);
                    ID_BootFile.StopAddr          = wbuf_fw_init.GetUInt32(pos + 8);
                    ID_BootFile.StartNoCRCAddr    = wbuf_fw_init.GetUInt32(pos + 12);
                    ID_BootFile.StopNoCRCAddr     = wbuf_fw_init.GetUInt32(pos + 16);
                    ID_BootFile.StartBkpAddr      = wbuf_fw_init.GetUInt32(pos + 20);
                    ID_BootFile.StopBkpAddr       = wbuf_fw_init.GetUInt32(pos + 24);

                    ID_BootFile.Dev.DeviceSW      = wbuf_fw_init.data[pos + 28];
                    ID_BootFile.Dev.DeviceVersion = wbuf_fw_init.data[pos + 29];
                    ID_BootFile.Dev.DeviceUpdate  = wbuf_fw_init.data[pos + 30];
                    ID_BootFile.Dev.DeviceRepair  = wbuf_fw_init.data[pos + 31];

                    ID_BootFile.Dev.InfoHW        = wbuf_fw_init.GetString(pos + 32, 16);
                    ID_BootFile.Dev.InfoSW        = wbuf_fw_init.GetString(pos + 48, 16);
                    ID_BootFile.Dev.InfoCreate    = wbuf_fw_init.GetString(pos + 64, 24);

                    // When cpu.Bootloader is set, a bootloader image must carry DeviceSW 7;
                    // otherwise it is rejected and the auto-exit is called.
                    if (ID_BootFile.Dev.DeviceSW != 7 && cpu.Bootloader)
                    {
                        MsgBox.Show(FileName + res_man.GetString("MsgInvalitFileBootloader", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        wbuf_fw_init.Init = false;
                        BRIRAVAN_MainForm_AutoExit();
                    }
                    else
                        wbuf_fw_init.Init = true;
                }
                else wbuf_fw_init.Init = false;
            }
            else
            {
                MsgBox.Show(FileName + res_man.GetString("MsgFileNotFound", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbuf_fw_init.Init = false;
                BRIRAVAN_MainForm_AutoExit();
            }
            return wbuf_fw_init.Init;
        }

        private void rtb_nesboot_refresh()
        {
            this.rtb_nesboot.Text = "";
            if (wbuf_fw_main.Init)
            {
                if (cb_nesboot.Checked) rtb_nesboot.SelectionColor = Color.Black; else rtb_nesboot.SelectionColor = Color.Gray;
                rtb_nesboot.AppendText(str.TrimPath(60, wbuf_fw_main.FileName) + "\n");

                if (cb_nesboot.Checked) rtb_nesboot.SelectionColor = Color.DarkBlue; else rtb_nesboot.SelectionColor = Color.Gray;
                rtb_nesboot.AppendText(res_man.GetString("Size", cul) + Convert.ToString(wbuf_fw_main.Length / 1024) + "kB, ");
                rtb_nesboot.AppendText(ID_MainFile.Dev.InfoHW + "_" + ID_MainFile.Dev.InfoSW + "_" + ID_MainFile.Dev.DeviceVersion.ToString() + "." + ID_MainFile.Dev.DeviceUpdate.ToString() + "." + ID_MainFile.Dev.DeviceRepair.ToString() + " ( " + ID_MainFile.Dev.InfoCreate + " )");
            }
        }

        bool nesboot_Load(string FileName)
        {
            bool retB = LoadMainFile(FileName);
            cb_nesboot.Checked = retB;
            rtb_nesboot_refresh();
            return retB;
        }

        private void cb_nesboot_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked == true && !wbuf_fw_main.Init)
            {
                cb.Checked = false;
            }
            rtb_nesboot_refresh();
        }

        private void b_nesboot_Click(object sender, EventArgs e)
        {
            try
            {
                OFD.FileName = System.IO.Path.GetFileNameWithoutExtension(wbuf_fw_main.FileName);
                OFD.InitialDirectory = System.IO.Path.GetDirectoryName(wbuf_fw_main.FileName);
            }
            catch { }
            OFD.Filter = " (*.bin)|*.bin";
            OFD.RestoreDirectory = true;
            OFD.DereferenceLinks = true;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToUpper() + "\\";
                if (OFD.FileName.ToUpper().Contains(Path))
                {
                    OFD.FileName = OFD.FileName.Substring(Path.Length);
                }

                if (nesboot_Load(OFD.FileName) == true)
                {
                    // toto NESwork napsat do registru, 
                    // naposledy ok nactene soubory
                    RegKey.SetValue("FW_MAIN", OFD.FileName);
                }
            }
        }

        /// <summary>
        /// Same header layout as LoadBootFile. Here an image with DeviceSW 7 is rejected as a main
        /// program, and that rejection does not call the auto-exit.
        /// </summary>
        bool LoadMainFile(string FileName)
        {
            uint pos;
            uint filesize = wbuf_fw_main.LoadFromFile(FileName);
            if (filesize > 0)
            {
                pos = wbuf_fw_main.FindBytes(ID_MainFile.Dev.Firmware, (uint)ID_MainFile.Dev.ID_SIZE);
                if (pos != UInt32.MaxValue)
                {
                    pos += (uint)ID_MainFile.Dev.ID_SIZE;

                    ID_MainFile.CRC               = wbuf_fw_main.GetUInt32(pos);
                    ID_MainFile.StartAddr         = wbuf_fw_main.GetUInt32(pos + 4);
                    ID_MainFile.StopAddr          = wbuf_fw_main.GetUInt32(pos + 8);
                    ID_MainFile.StartNoCRCAddr    = wbuf_fw_main.GetUInt32(pos + 12);
                    ID_MainFile.StopNoCRCAddr     = wbuf_fw_main.GetUInt32(pos + 16);
                    ID_MainFile.StartBkpAddr      = wbuf_fw_main.GetUInt32(pos + 20);
                    ID_MainFile.StopBkpAddr       = wbuf_fw_main.GetUInt32(pos + 24);

                    ID_MainFile.Dev.DeviceSW      = wbuf_fw_main.data[pos + 28];
                    ID_MainFile.Dev.DeviceVersion = wbuf_fw_main.data[pos + 29];
                    ID_MainFile.Dev.DeviceUpdate  = wbuf_fw_main.data[pos + 30];
                    ID_MainFile.Dev.DeviceRepair  = wbuf_fw_main.data[pos + 31];

                    ID_MainFile.Dev.InfoHW        = wbuf_fw_main.GetString(pos + 32, 16);
                    ID_MainFile.Dev.InfoSW        = wbuf_fw_main.GetString(pos + 48, 16);
                    ID_MainFile.Dev.InfoCreate    = wbuf_fw_main.GetString(pos + 64, 24);
                    if (ID_MainFile.Dev.DeviceSW == 7)
                    {
                        MsgBox.Show(FileName + res_man.GetString("MsgInvalitFileMain", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        wbuf_fw_main.Init = false;
                    }
                    else
                        wbuf_fw_main.Init = true;
                }
                else wbuf_fw_main.Init = false;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FileName + res_man.GetString("MsgFileNotFound", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbuf_fw_main.Init = false;
                BRIRAVAN_MainForm_AutoExit();
            }
            return wbuf_fw_main.Init;
        }

        private void rtb_nesboot_actdata_refresh()
        {
            this.rtb_nesboot_actdata.Text = "";
            if (wbuf_data_iic.Init)
            {
                if (cb_nesboot_actdata.Checked) rtb_nesboot_actdata.SelectionColor = Color.Black; else rtb_nesboot_actdata.SelectionColor = Color.Gray;
                rtb_nesboot_actdata.AppendText(str.TrimPath(60, wbuf_data_iic.FileName) + "\n");

                if (cb_nesboot_actdata.Checked) rtb_nesboot_actdata.SelectionColor = Color.DarkBlue; else rtb_nesboot_actdata.SelectionColor = Color.Gray;
                rtb_nesboot_actdata.AppendText(res_man.GetString("Size", cul) + Convert.ToString(wbuf_data_iic.Length / 1024) + "kB");
            }
        }

        bool nesboot_actdata_Load(string FileName)
        {
            bool retB = LoadActFile(FileName);
            cb_nesboot_actdata.Checked = retB;
            rtb_nesboot_actdata_refresh();
            return retB;
        }

        private void cb_nesboot_actdata_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked == true && !wbuf_data_iic.Init)
            {
                cb.Checked = false;
            }
            rtb_nesboot_actdata_refresh();
        }

        /// <summary>
        /// Requires a main image first, because actual and backup writes take their address range
        /// from the main image header. The dialog lists only files ending in _act.bin.
        /// </summary>
        private void b_nesboot_actdata_Click(object sender, EventArgs e)
        {
            if (!wbuf_fw_main.Init)
            {
                MsgBox.Show(res_man.GetString("MsgSelectMainFirst", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                OFD.FileName = System.IO.Path.GetFileNameWithoutExtension(wbuf_data_iic.FileName);
                OFD.InitialDirectory = System.IO.Path.GetDirectoryName(wbuf_data_iic.FileName);
            }
            catch { }
            OFD.Filter = " (*act.bin)|*_act.bin";
            OFD.RestoreDirectory = true;
            OFD.DereferenceLinks = true;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToUpper() + "\\";
                if (OFD.FileName.ToUpper().Contains(Path))
                {
                    OFD.FileName = OFD.FileName.Substring(Path.Length);
                }

                if (nesboot_actdata_Load(OFD.FileName) == true)
                {
                    // toto NESwork napsat do registru, 
                    // naposledy ok nactene soubory
                    RegKey.SetValue("DATA_IIC", OFD.FileName);
                }

            }
        }


        /// <summary>
        /// Any non-empty file is accepted as backup data; its contents are not parsed. An empty or
        /// unreadable file calls the auto-exit.
        /// </summary>
        bool LoadBkpFile(string FileName)
        {
            uint filesize = wbuf_data_flash.LoadFromFile(FileName);
            if (filesize > 0)
            {
                wbuf_data_flash.Init = true;
            }
            else
            {
                MsgBox.Show(FileName + res_man.GetString("MsgFileNotFound", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbuf_data_flash.Init = false;
                BRIRAVAN_MainForm_AutoExit();
            }
            return wbuf_data_flash.Init;
        }

        private void rtb_nesboot_bkpdata_refresh()
        {
            this.rtb_nesboot_bkpdata.Text = "";
            if (wbuf_data_flash.Init)
            {
                if (cb_nesboot_bkpdata.Checked) rtb_nesboot_bkpdata.SelectionColor = Color.Black; else rtb_nesboot_bkpdata.SelectionColor = Color.Gray;
                rtb_nesboot_bkpdata.AppendText(str.TrimPath(60, wbuf_data_flash.FileName) + "\n");

                if (cb_nesboot_bkpdata.Checked) rtb_nesboot_bkpdata.SelectionColor = Color.DarkBlue; else rtb_nesboot_bkpdata.SelectionColor = Color.Gray;
                rtb_nesboot_bkpdata.AppendText(res_man.GetString("Size", cul) + Convert.ToString(wbuf_data_flash.Length / 1024) + "kB");
            }
        }

        bool nesboot_bkpdata_Load(string FileName)
        {
            bool retB = LoadBkpFile(FileName);
            cb_nesboot_bkpdata.Checked = retB;
            rtb_nesboot_bkpdata_refresh();
            return retB;
        }

        private void cb_nesboot_bkpdata_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked == true && !wbuf_data_flash.Init)
            {
                cb.Checked = false;
            }
            rtb_nesboot_bkpdata_refresh();
        }

        /// <summary>
        /// Also requires a main image first, for the same backup range. The dialog lists only files
        /// ending in _bkp.bin.
        /// </summary>
        private void b_nesboot_bkpdata_Click(object sender, EventArgs e)
        {
            if (!wbuf_fw_main.Init)
            {
                MsgBox.Show(res_man.GetString("MsgSelectMainFirst", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                OFD.FileName = System.IO.Path.GetFileNameWithoutExtension(wbuf_data_flash.FileName);
                OFD.InitialDirectory = System.IO.Path.GetDirectoryName(wbuf_data_flash.FileName);
            }
            catch { }
            OFD.Filter = " (*bkp.bin)|*_bkp.bin";
            OFD.RestoreDirectory = true;
            OFD.DereferenceLinks = true;

            if (OFD.ShowDialog() == DialogResult.OK)
            {
                string Path = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToUpper() + "\\";
                if (OFD.FileName.ToUpper().Contains(Path))
                {
                    OFD.FileName = OFD.FileName.Substring(Path.Length);
                }

                if (nesboot_bkpdata_Load(OFD.FileName) == true)
                {
                    // toto NESwork napsat do registru, 
                    // naposledy ok nactene soubory
                    RegKey.SetValue("DATA_FLASH", OFD.FileName);

                }

            }
        }















        /// <summary>
        /// Any non-empty file is accepted as actual data, without parsing. An empty or unreadable
        /// file shows a message and calls the auto-exit.
        /// </summary>
        bool LoadActFile(string FileName)
        {
            uint filesize = wbuf_data_iic.LoadFromFile(FileName);
            if (filesize > 0)
            {
                wbuf_data_iic.Init = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FileName + res_man.GetString("MsgFileNotFound", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbuf_data_iic.Init = false;
                BRIRAVAN_MainForm_AutoExit();
            }
            return wbuf_data_iic.Init;
        }


        /// <summary>
        /// Start and stop button. While a job runs, it stops it and resets the thread to ID. On the
        /// send tab it builds the SEND flags from the checkboxes and shows the status dialog with
        /// Start, then with Cancel while the job runs. On the read tab it checks the export name,
        /// folder, choices and device, then sets the READ flags. The main form stays hidden while
        /// the dialog is open.
        /// </summary>
        private void b_start_Click(object sender, EventArgs e)
        {
            if (COM_SendStatus != SEND_NO || COM_ReadStatus != READ_NO)
            {
                COM_SendStatus = SEND_NO;
                COM_ReadStatus = READ_NO;
                COM_sw = ComPortSwitch.ID;
                return;
            }

            if (tabControl1.SelectedTab == tab_SendToDevice)
            {
                COM_sw = ComPortSwitch.ID;

                // kontroly před zápisem
                if ((wbuf_fw_init.Init == false) && (wbuf_fw_main.Init == false))
                {
                    try
                    {
                        MsgBox.Show(res_man.GetString("MsgBootMainFile", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        MsgBox.Show("?MsgBootMainFile", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {

                    // Each checked group adds its flag; the checkboxes can only be checked when
                    // their image is loaded.
                    uint _SendStatus = SEND_NO;
                    if (cb_stm32boot.Checked == true) _SendStatus |= SEND_BOOT;
                    if (cb_nesboot.Checked == true) _SendStatus |= SEND_MAIN;
                    if (cb_nesboot_bkpdata.Checked == true) _SendStatus |= SEND_BKP;
                    if (cb_nesboot_actdata.Checked == true) _SendStatus |= SEND_ACT;

                    if (_SendStatus != SEND_NO)
                    {
                        DialogResult sbd_rslt;
                        Hide();

                        StatusBox.Cls();
                        for (uint i = 0; i < 4; i++) COM_Bar[i] = 0;

                        if (cb_stm32boot.Checked == true)
                            StatusBox.bars(1, str.TrimPath(60, wbuf_fw_init.FileName) + "   ");
                        else
                            StatusBox.bars(1, "");

                        if (cb_nesboot.Checked == true)
                            StatusBox.bars(2, str.TrimPath(60, wbuf_fw_main.FileName) + "   ");
                        else
                            StatusBox.bars(2, "");

                        if (cb_nesboot_bkpdata.Checked == true)
                            StatusBox.bars(3, str.TrimPath(60, wbuf_data_flash.FileName) + "   ");
                        else
                            StatusBox.bars(3, "");

                        if (cb_nesboot_actdata.Checked == true)
                            StatusBox.bars(4, str.TrimPath(60, wbuf_data_iic.FileName) + "   ");
                        else
                            StatusBox.bars(4, "");

                        StatusBox.HeaderName(this.Text);
                        StatusBox.Info(Port.GetStringParam());

                        try
                        {
                            StatusBox.btn(res_man.GetString("Start", cul));
                        }
                        catch
                        {
                            StatusBox.btn("?Start");
                        }
                        for (uint i = 0; i < 4; i++) COM_Bar[i] = 0;
                        StatusBox.btn(Color.YellowGreen);
                        StatusBox.btn_DialogResult = DialogResult.OK;
                        // The first showing only offers Start; anything other than OK skips the
                        // job.
                        sbd_rslt = StatusBox.MyShowDialog();

                        if (sbd_rslt == DialogResult.OK)
                        {
                            do
                            {
                                // The flags are set before each showing of the dialog, so the COM
                                // thread works while it is open. When both statuses clear, the
                                // timer turns Cancel into Repeat, whose Retry result loops back
                                // here.
                                COM_SilenceMode = cb_stm32boot.Checked;
                                COM_SendStatus = _SendStatus;

                                StatusBox.btn(Color.Red);
                                StatusBox.btn_DialogResult = DialogResult.Cancel;
                                try
                                {
                                    StatusBox.btn(res_man.GetString("Cancel", cul));
                                }
                                catch
                                {
                                    StatusBox.btn("?Cancel");
                                }
                                sbd_rslt = StatusBox.MyShowDialog();
                                for (uint i = 0; i < 4; i++) COM_Bar[i] = 0;
                            } while (sbd_rslt == DialogResult.OK || sbd_rslt == DialogResult.Retry);
                        }




                        // In auto mode the flags are left as they are, because the form is about
                        // to close.
                        if (AutoCloseApp == false)
                        {
                            COM_SendStatus = SEND_NO;
                            COM_ReadStatus = READ_NO;
                            COM_sw = ComPortSwitch.ID;
                            Show();
                        }
                    }
                    else
                    {
                        try
                        {
                            MsgBox.Show(res_man.GetString("MsgSetAny", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch
                        {
                            MsgBox.Show("?MsgSetAny", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
            }
            else if (tabControl1.SelectedTab == tab_LoadFromDevice)
            {
                if (tb_ExportFileName.Text.Length == 0)
                {
                    try
                    {
                        MsgBox.Show(res_man.GetString("MsgSetExportFileName", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        MsgBox.Show("?MsgSetExportFileName", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                if (tb_ExportDir.Text.Length == 0)
                {
                    try
                    {
                        MsgBox.Show(res_man.GetString("MsgSetExportDir", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        MsgBox.Show("?MsgSetExportDir", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
                if (!ceb_LoadMainProgram.Checked && !ceb_LoadDefaultData.Checked && !ceb_LoadActualData.Checked)
                {
                    try
                    {
                        MsgBox.Show(res_man.GetString("MsgSetAny", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        MsgBox.Show("?MsgSetAny", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }



                // Reading needs Boot_Program.MainExist, which only a valid ID reply sets.
                if (Boot_Program.MainExist == false)
                {
                    
                    try
                    {
                        MsgBox.Show(res_man.GetString("MsgBootloaderNotFound", cul), l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch
                    {
                        MsgBox.Show("?MsgBootloaderNotFound", l_Name.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }


                Hide();
                StatusBox.Cls();
                StatusBox.bars(1, "");

                for (uint i = 1; i <= 4; i++) StatusBox.bars(i, 0);

                uint _ReadStatus = READ_NO;
                if (ceb_LoadMainProgram.Checked == true)
                {
                    _ReadStatus |= READ_MAIN;
                    StatusBox.bars(2, str.TrimPath(60, tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_main.bin") + "   ");
                }
                else
                    StatusBox.bars(2, "");

                if (ceb_LoadDefaultData.Checked == true)
                {
                    _ReadStatus |= READ_BKP;
                    StatusBox.bars(3, str.TrimPath(60, tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_bkp.bin") + "   ");
                }
                else
                    StatusBox.bars(3, "");

                if (ceb_LoadActualData.Checked == true)
                {
                    _ReadStatus |= READ_ACT;
                    StatusBox.bars(4, str.TrimPath(60, tb_ExportDir.Text + "\\" + tb_ExportFileName.Text + "_act.bin") + "   ");
                }
                else
                    StatusBox.bars(4, "");

                // Set before the dialog is shown, so the COM thread picks it up in the ID state
                // while the dialog is open.
                COM_ReadStatus = _ReadStatus;


                StatusBox.HeaderName(this.Text);
                StatusBox.Info(Port.GetStringParam());

                try
                {
                    StatusBox.btn(res_man.GetString("Cancel", cul));
                }
                catch
                {
                    StatusBox.btn("?Cancel");
                }

                StatusBox.btn(Color.Red);
                // Abort marks this as a read job for the timer, which relabels the button OK when
                // the job is done.
                StatusBox.btn_DialogResult = DialogResult.Abort; 
                StatusBox.MyShowDialog();

                Show();
            }

            // Has no effect unless auto mode is on.
            BRIRAVAN_MainForm_AutoExit();

        }

        /// <summary>
        /// Starts browsing at the parent folder of the stored EXP_DIR and stores the new choice.
        /// </summary>
        private void b_ExportDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = Path.GetDirectoryName((string)RegKey.GetValue("EXP_DIR"));
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tb_ExportDir.Text = fbd.SelectedPath;
                RegKey.SetValue("EXP_DIR", tb_ExportDir.Text);
            }

        }
        #endregion


        /// <summary>
        /// Reading never uses silence mode; moving to another tab restores it from the bootloader
        /// checkbox.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_LoadFromDevice)
                COM_SilenceMode = false;
            else
                COM_SilenceMode = cb_stm32boot.Checked;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            nFlasherSave();
        }

        /// <summary>
        /// Asks for a device name, then for an .nflash file, and writes the current setup as
        /// key=value lines into the loaded line list, keeping any other keys. Returns OK only when
        /// a file was written. LICENCE=USER is always written, so the saved file opens in auto
        /// mode.
        /// </summary>
        DialogResult nFlasherSave()
        {
            DeviceNameForm fDeviceName = new DeviceNameForm(this);
            fDeviceName.SetLanguage(res_man, cul);
            fDeviceName.Show(_DeviceName);

            if (fDeviceName.DialogResult == DialogResult.OK)
            {
                _DeviceName = fDeviceName.DeviceName;
                fDeviceName.Close();
                fDeviceName.Dispose();

                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = res_man.GetString("TextFile", cul) + " (*.nflash)|*.nflash";
                SFD.Title = res_man.GetString("MsgSaveConfiguration", cul);

                // Slashes and spaces become underscores, so the name "A/B 1" suggests the file
                // A_B_1.
                string fileName = _DeviceName.Replace('/', '_');
                fileName = fileName.Replace(' ', '_');
                SFD.FileName = Path.GetFileName(fileName);

                // Default folder: that of the loaded configuration, else the program's own folder.
                string path = _FileName == "" ? "" : Path.GetDirectoryName(_FileName);
                if (path == "") path = Path.GetDirectoryName(Application.ExecutablePath);

                SFD.InitialDirectory = path;


                if (SFD.ShowDialog() == DialogResult.OK)
                {

                    if (SFD.FileName.Length > 0)
                    {

                        // Images are written as path;ENABLE or path;DISABLE, the format the
                        // configuration reader splits on ';'.
                        SetLineData("LICENCE", "USER");
                        SetLineData("LANGUAGE", cul.Name);
                        SetLineData("CPU", l_device.Text);
                        SetLineData("NAME", _DeviceName);
                        if (wbuf_fw_init.Init)
                        {
                            if (cb_stm32boot.Checked) SetLineData("FW_INIT", wbuf_fw_init.FileName + ";ENABLE");
                            else SetLineData("FW_INIT", wbuf_fw_init.FileName + ";DISABLE");
                        }
                        if (wbuf_fw_main.Init)
                        {
                            if (cb_nesboot.Checked) SetLineData("FW_MAIN", wbuf_fw_main.FileName + ";ENABLE");
                            else SetLineData("FW_MAIN", wbuf_fw_main.FileName + ";DISABLE");
                        }
                        if (wbuf_data_iic.Init)
                        {
                            if (cb_nesboot_actdata.Checked) SetLineData("DATA_IIC", wbuf_data_iic.FileName + ";ENABLE");
                            else SetLineData("DATA_IIC", wbuf_data_iic.FileName + ";DISABLE");
                        }
                        if (wbuf_data_flash.Init)
                        {
                            if (cb_nesboot_bkpdata.Checked) SetLineData("DATA_FLASH", wbuf_data_flash.FileName + ";ENABLE");
                            else SetLineData("DATA_FLASH", wbuf_data_flash.FileName + ";DISABLE");
                        }

                        SetLineData("EXP_NAME", tb_ExportFileName.Text);
                        SetLineData("EXP_DIR", tb_ExportDir.Text);


                        string exp_cfg = ceb_LoadMainProgram.Checked.ToString() + ";" + ceb_LoadDefaultData.Checked.ToString() + ";" + ceb_LoadActualData.Checked.ToString();
                        SetLineData("EXP_CFG", exp_cfg);


                        SaveFileLine(SFD.FileName);

                        return DialogResult.OK;
                    }
                }
            }

            return DialogResult.Cancel;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components such as t100ms, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.Timer t100ms;
        private BRIRAVAN.Panels.MainPanel mainPanel1;
        private System.Windows.Forms.Button Minimize;
        private System.Windows.Forms.Button Maximalize;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Panel WorkingArea;
        private System.Windows.Forms.PictureBox pbTxD;
        private System.Windows.Forms.PictureBox pbRxD;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Panel p_top;
        private System.Windows.Forms.Label l_COM;
        private System.Windows.Forms.Button b_Connect;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_SendToDevice;
        private System.Windows.Forms.GroupBox gb_stm32boot;
        private System.Windows.Forms.TabPage tab_LoadFromDevice;
        private System.Windows.Forms.CheckBox ceb_LoadActualData;
        private System.Windows.Forms.CheckBox ceb_LoadDefaultData;
        private System.Windows.Forms.CheckBox ceb_LoadMainProgram;
        private System.Windows.Forms.TextBox tb_ExportDir;
        private System.Windows.Forms.Label l_Dir;
        private System.Windows.Forms.TextBox tb_ExportFileName;
        private System.Windows.Forms.Label l_BaseFileName;
        private System.Windows.Forms.TabPage tab_DataReceived;
        private System.Windows.Forms.RichTextBox rtb_ExpData;
        private System.Windows.Forms.TabPage tab_OwnerNotes;
        private System.Windows.Forms.RichTextBox rtb_Notes;
        private System.Windows.Forms.GroupBox gb_nesboot;
        private System.Windows.Forms.GroupBox gb_nesboot_actdata;
        private System.Windows.Forms.Button b_nesboot_actdata;
        private System.Windows.Forms.Button b_nesboot;
        private System.Windows.Forms.Button b_stm32boot;
        private System.Windows.Forms.GroupBox gb_nesboot_bkpdata;
        private System.Windows.Forms.CheckBox cb_nesboot_bkpdata;
        private System.Windows.Forms.Button b_nesboot_bkpdata;
        private System.Windows.Forms.CheckBox cb_nesboot_actdata;
        private System.Windows.Forms.CheckBox cb_nesboot;
        private System.Windows.Forms.CheckBox cb_stm32boot;
        private System.Windows.Forms.RichTextBox rtb_nesboot_bkpdata;
        private System.Windows.Forms.RichTextBox rtb_nesboot_actdata;
        private System.Windows.Forms.RichTextBox rtb_nesboot;
        private System.Windows.Forms.RichTextBox rtb_stm32boot;
        private System.Windows.Forms.Button b_start;
        private System.Windows.Forms.Button b_ExportDir;
        private BRIRAVAN.Box.Separator separator2;
        private BRIRAVAN.Box.Separator separator1;
        private System.Windows.Forms.RichTextBox rtb_info;
        private System.Windows.Forms.Label l_info;
        private System.Windows.Forms.Label l_device;
        private System.Windows.Forms.Button bSave;

        /// <summary>
        /// Disposes the designer components container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the title label, window buttons and LED pictures; the toolbar with save
        /// button, device label, port label, Connect and Start; the four tabs; and the info box. It
        /// also wires the handlers. t100ms is enabled here without an Interval, so it ticks at the
        /// 100 ms default once the form runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRAVAN_MainForm));
            this.t100ms = new System.Windows.Forms.Timer(this.components);
            this.WorkingArea = new System.Windows.Forms.Panel();
            this.pbRxD = new System.Windows.Forms.PictureBox();
            this.pbTxD = new System.Windows.Forms.PictureBox();
            this.Minimize = new System.Windows.Forms.Button();
            this.Maximalize = new System.Windows.Forms.Button();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.pTop = new System.Windows.Forms.Panel();
            this.p_top = new System.Windows.Forms.Panel();
            this.bSave = new System.Windows.Forms.Button();
            this.l_device = new System.Windows.Forms.Label();
            this.separator2 = new BRIRAVAN.Box.Separator();
            this.separator1 = new BRIRAVAN.Box.Separator();
            this.b_start = new System.Windows.Forms.Button();
            this.l_COM = new System.Windows.Forms.Label();
            this.b_Connect = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_SendToDevice = new System.Windows.Forms.TabPage();
            this.gb_nesboot_actdata = new System.Windows.Forms.GroupBox();
            this.rtb_nesboot_actdata = new System.Windows.Forms.RichTextBox();
            this.cb_nesboot_actdata = new System.Windows.Forms.CheckBox();
            this.b_nesboot_actdata = new System.Windows.Forms.Button();
            this.gb_nesboot_bkpdata = new System.Windows.Forms.GroupBox();
            this.rtb_nesboot_bkpdata = new System.Windows.Forms.RichTextBox();
            this.cb_nesboot_bkpdata = new System.Windows.Forms.CheckBox();
            this.b_nesboot_bkpdata = new System.Windows.Forms.Button();
            this.gb_nesboot = new System.Windows.Forms.GroupBox();
            this.rtb_nesboot = new System.Windows.Forms.RichTextBox();
            this.cb_nesboot = new System.Windows.Forms.CheckBox();
            this.b_nesboot = new System.Windows.Forms.Button();
            this.gb_stm32boot = new System.Windows.Forms.GroupBox();
            this.rtb_stm32boot = new System.Windows.Forms.RichTextBox();
            this.cb_stm32boot = new System.Windows.Forms.CheckBox();
            this.b_stm32boot = new System.Windows.Forms.Button();
            this.tab_LoadFromDevice = new System.Windows.Forms.TabPage();
            this.b_ExportDir = new System.Windows.Forms.Button();
            this.ceb_LoadActualData = new System.Windows.Forms.CheckBox();
            this.ceb_LoadDefaultData = new System.Windows.Forms.CheckBox();
            this.ceb_LoadMainProgram = new System.Windows.Forms.CheckBox();
            this.tb_ExportDir = new System.Windows.Forms.TextBox();
            this.l_Dir = new System.Windows.Forms.Label();
            this.tb_ExportFileName = new System.Windows.Forms.TextBox();
            this.l_BaseFileName = new System.Windows.Forms.Label();
            this.tab_DataReceived = new System.Windows.Forms.TabPage();
            this.rtb_ExpData = new System.Windows.Forms.RichTextBox();
            this.tab_OwnerNotes = new System.Windows.Forms.TabPage();
            this.rtb_Notes = new System.Windows.Forms.RichTextBox();
            this.l_info = new System.Windows.Forms.Label();
            this.rtb_info = new System.Windows.Forms.RichTextBox();
            this.mainPanel1 = new BRIRAVAN.Panels.MainPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbRxD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTxD)).BeginInit();
            this.p_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_SendToDevice.SuspendLayout();
            this.gb_nesboot_actdata.SuspendLayout();
            this.gb_nesboot_bkpdata.SuspendLayout();
            this.gb_nesboot.SuspendLayout();
            this.gb_stm32boot.SuspendLayout();
            this.tab_LoadFromDevice.SuspendLayout();
            this.tab_DataReceived.SuspendLayout();
            this.tab_OwnerNotes.SuspendLayout();
            this.mainPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t100ms
            // 
            this.t100ms.Enabled = true;
            this.t100ms.Tick += new System.EventHandler(this.t100ms_Tick);
            // 
            // WorkingArea
            // 
            this.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkingArea.Location = new System.Drawing.Point(3, 23);
            this.WorkingArea.Name = "WorkingArea";
            this.WorkingArea.Size = new System.Drawing.Size(183, 426);
            this.WorkingArea.TabIndex = 73;
            // 
            // pbRxD
            // 
            this.pbRxD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRxD.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.pbRxD.Image = global::GalraTra.Properties.Resources.iRXD_off;
            this.pbRxD.Location = new System.Drawing.Point(707, 6);
            this.pbRxD.Name = "pbRxD";
            this.pbRxD.Size = new System.Drawing.Size(13, 18);
            this.pbRxD.TabIndex = 87;
            this.pbRxD.TabStop = false;
            // 
            // pbTxD
            // 
            this.pbTxD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTxD.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.pbTxD.Image = global::GalraTra.Properties.Resources.iTXD_off;
            this.pbTxD.Location = new System.Drawing.Point(696, 6);
            this.pbTxD.Name = "pbTxD";
            this.pbTxD.Size = new System.Drawing.Size(13, 18);
            this.pbTxD.TabIndex = 86;
            this.pbTxD.TabStop = false;
            // 
            // Minimize
            // 
            this.Minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Minimize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Minimize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.Image = ((System.Drawing.Image)(resources.GetObject("Minimize.Image")));
            this.Minimize.Location = new System.Drawing.Point(728, 5);
            this.Minimize.Name = "Minimize";
            this.Minimize.Size = new System.Drawing.Size(23, 21);
            this.Minimize.TabIndex = 85;
            this.Minimize.UseVisualStyleBackColor = false;
            this.Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // Maximalize
            // 
            this.Maximalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Maximalize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Maximalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Maximalize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Maximalize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.Image = ((System.Drawing.Image)(resources.GetObject("Maximalize.Image")));
            this.Maximalize.Location = new System.Drawing.Point(750, 5);
            this.Maximalize.Name = "Maximalize";
            this.Maximalize.Size = new System.Drawing.Size(23, 21);
            this.Maximalize.TabIndex = 84;
            this.Maximalize.UseVisualStyleBackColor = false;
            this.Maximalize.Click += new System.EventHandler(this.Maximalize_Click);
            // 
            // Exit
            // 
            this.Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Exit.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.Image = ((System.Drawing.Image)(resources.GetObject("Exit.Image")));
            this.Exit.Location = new System.Drawing.Point(772, 5);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 83;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.l_Name.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.l_Name.Image = global::GalraTra.Properties.Resources.LogoBRIRAVAN_Top;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Name = "l_Name";
            this.l_Name.Size = new System.Drawing.Size(794, 24);
            this.l_Name.TabIndex = 52;
            this.l_Name.Text = "App name";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_Name.DoubleClick += new System.EventHandler(this.Maximalize_Click);
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            this.l_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lName_MouseMove);
            // 
            // pTop
            // 
            this.pTop.AutoSize = true;
            this.pTop.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pTop.Location = new System.Drawing.Point(2, 2);
            this.pTop.Name = "pTop";
            this.pTop.Padding = new System.Windows.Forms.Padding(1);
            this.pTop.Size = new System.Drawing.Size(796, 2);
            this.pTop.TabIndex = 88;
            // 
            // p_top
            // 
            this.p_top.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.p_top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_top.Controls.Add(this.bSave);
            this.p_top.Controls.Add(this.l_device);
            this.p_top.Controls.Add(this.separator2);
            this.p_top.Controls.Add(this.separator1);
            this.p_top.Controls.Add(this.b_start);
            this.p_top.Controls.Add(this.l_COM);
            this.p_top.Controls.Add(this.b_Connect);
            this.p_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_top.Location = new System.Drawing.Point(0, 24);
            this.p_top.Name = "p_top";
            this.p_top.Size = new System.Drawing.Size(794, 40);
            this.p_top.TabIndex = 56;
            // 
            // bSave
            // 
            this.bSave.BackColor = System.Drawing.Color.White;
            this.bSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bSave.Image = ((System.Drawing.Image)(resources.GetObject("bSave.Image")));
            this.bSave.Location = new System.Drawing.Point(4, 6);
            this.bSave.MaximumSize = new System.Drawing.Size(28, 28);
            this.bSave.MinimumSize = new System.Drawing.Size(28, 28);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(28, 28);
            this.bSave.TabIndex = 123;
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // l_device
            // 
            this.l_device.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.l_device.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l_device.Enabled = false;
            this.l_device.Font = new System.Drawing.Font("Arial Narrow", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_device.ForeColor = System.Drawing.Color.Black;
            this.l_device.Location = new System.Drawing.Point(38, 8);
            this.l_device.Name = "l_device";
            this.l_device.Size = new System.Drawing.Size(300, 24);
            this.l_device.TabIndex = 61;
            this.l_device.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // separator2
            // 
            this.separator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.Location = new System.Drawing.Point(673, 2);
            this.separator2.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator2.Name = "separator2";
            this.separator2.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator2.Padding = new System.Windows.Forms.Padding(1);
            this.separator2.Size = new System.Drawing.Size(15, 35);
            this.separator2.TabIndex = 60;
            // 
            // separator1
            // 
            this.separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Location = new System.Drawing.Point(344, 2);
            this.separator1.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator1.Name = "separator1";
            this.separator1.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Vertical;
            this.separator1.Padding = new System.Windows.Forms.Padding(1);
            this.separator1.Size = new System.Drawing.Size(15, 35);
            this.separator1.TabIndex = 59;
            // 
            // b_start
            // 
            this.b_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_start.BackColor = System.Drawing.Color.White;
            this.b_start.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_start.Enabled = false;
            this.b_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_start.ForeColor = System.Drawing.Color.Black;
            this.b_start.Location = new System.Drawing.Point(690, 6);
            this.b_start.Name = "b_start";
            this.b_start.Size = new System.Drawing.Size(92, 28);
            this.b_start.TabIndex = 58;
            this.b_start.Text = "START";
            this.b_start.UseVisualStyleBackColor = false;
            this.b_start.Click += new System.EventHandler(this.b_start_Click);
            // 
            // l_COM
            // 
            this.l_COM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.l_COM.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.l_COM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l_COM.Font = new System.Drawing.Font("Arial Narrow", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_COM.ForeColor = System.Drawing.Color.Gray;
            this.l_COM.Location = new System.Drawing.Point(365, 8);
            this.l_COM.Name = "l_COM";
            this.l_COM.Size = new System.Drawing.Size(207, 24);
            this.l_COM.TabIndex = 56;
            this.l_COM.Text = "- - -";
            this.l_COM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // b_Connect
            // 
            this.b_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Connect.BackColor = System.Drawing.Color.White;
            this.b_Connect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_Connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F);
            this.b_Connect.ForeColor = System.Drawing.Color.Black;
            this.b_Connect.Location = new System.Drawing.Point(578, 6);
            this.b_Connect.Name = "b_Connect";
            this.b_Connect.Size = new System.Drawing.Size(91, 28);
            this.b_Connect.TabIndex = 55;
            this.b_Connect.Text = "Connect";
            this.b_Connect.UseVisualStyleBackColor = false;
            this.b_Connect.Click += new System.EventHandler(this.b_Connect_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.Add(this.l_info);
            this.panel2.Controls.Add(this.rtb_info);
            this.panel2.Controls.Add(this.p_top);
            this.panel2.Controls.Add(this.l_Name);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(796, 430);
            this.panel2.TabIndex = 91;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_SendToDevice);
            this.tabControl1.Controls.Add(this.tab_LoadFromDevice);
            this.tabControl1.Controls.Add(this.tab_DataReceived);
            this.tabControl1.Controls.Add(this.tab_OwnerNotes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(164, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(10, 4);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(794, 302);
            this.tabControl1.TabIndex = 57;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_SendToDevice
            // 
            this.tab_SendToDevice.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.tab_SendToDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_SendToDevice.Controls.Add(this.gb_nesboot_actdata);
            this.tab_SendToDevice.Controls.Add(this.gb_nesboot_bkpdata);
            this.tab_SendToDevice.Controls.Add(this.gb_nesboot);
            this.tab_SendToDevice.Controls.Add(this.gb_stm32boot);
            this.tab_SendToDevice.Location = new System.Drawing.Point(4, 28);
            this.tab_SendToDevice.Name = "tab_SendToDevice";
            this.tab_SendToDevice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tab_SendToDevice.Size = new System.Drawing.Size(786, 270);
            this.tab_SendToDevice.TabIndex = 2;
            this.tab_SendToDevice.Text = "SEND TO DEVICE";
            // 
            // gb_nesboot_actdata
            // 
            this.gb_nesboot_actdata.BackColor = System.Drawing.Color.Transparent;
            this.gb_nesboot_actdata.Controls.Add(this.rtb_nesboot_actdata);
            this.gb_nesboot_actdata.Controls.Add(this.cb_nesboot_actdata);
            this.gb_nesboot_actdata.Controls.Add(this.b_nesboot_actdata);
            this.gb_nesboot_actdata.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_nesboot_actdata.Location = new System.Drawing.Point(0, 195);
            this.gb_nesboot_actdata.Name = "gb_nesboot_actdata";
            this.gb_nesboot_actdata.Size = new System.Drawing.Size(784, 65);
            this.gb_nesboot_actdata.TabIndex = 25;
            this.gb_nesboot_actdata.TabStop = false;
            this.gb_nesboot_actdata.Text = "Actual data";
            // 
            // rtb_nesboot_actdata
            // 
            this.rtb_nesboot_actdata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_nesboot_actdata.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rtb_nesboot_actdata.Enabled = false;
            this.rtb_nesboot_actdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.rtb_nesboot_actdata.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rtb_nesboot_actdata.Location = new System.Drawing.Point(10, 17);
            this.rtb_nesboot_actdata.Name = "rtb_nesboot_actdata";
            this.rtb_nesboot_actdata.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtb_nesboot_actdata.Size = new System.Drawing.Size(655, 40);
            this.rtb_nesboot_actdata.TabIndex = 24;
            this.rtb_nesboot_actdata.Text = "";
            this.rtb_nesboot_actdata.WordWrap = false;
            // 
            // cb_nesboot_actdata
            // 
            this.cb_nesboot_actdata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_nesboot_actdata.AutoSize = true;
            this.cb_nesboot_actdata.Location = new System.Drawing.Point(678, 12);
            this.cb_nesboot_actdata.Name = "cb_nesboot_actdata";
            this.cb_nesboot_actdata.Size = new System.Drawing.Size(106, 21);
            this.cb_nesboot_actdata.TabIndex = 23;
            this.cb_nesboot_actdata.Text = "write enable";
            this.cb_nesboot_actdata.UseVisualStyleBackColor = true;
            this.cb_nesboot_actdata.CheckedChanged += new System.EventHandler(this.cb_nesboot_actdata_CheckedChanged);
            // 
            // b_nesboot_actdata
            // 
            this.b_nesboot_actdata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_nesboot_actdata.BackColor = System.Drawing.Color.White;
            this.b_nesboot_actdata.Image = ((System.Drawing.Image)(resources.GetObject("b_nesboot_actdata.Image")));
            this.b_nesboot_actdata.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_nesboot_actdata.Location = new System.Drawing.Point(676, 33);
            this.b_nesboot_actdata.Name = "b_nesboot_actdata";
            this.b_nesboot_actdata.Size = new System.Drawing.Size(99, 28);
            this.b_nesboot_actdata.TabIndex = 21;
            this.b_nesboot_actdata.Text = "Open";
            this.b_nesboot_actdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_nesboot_actdata.UseVisualStyleBackColor = false;
            this.b_nesboot_actdata.Click += new System.EventHandler(this.b_nesboot_actdata_Click);
            // 
            // gb_nesboot_bkpdata
            // 
            this.gb_nesboot_bkpdata.BackColor = System.Drawing.Color.Transparent;
            this.gb_nesboot_bkpdata.Controls.Add(this.rtb_nesboot_bkpdata);
            this.gb_nesboot_bkpdata.Controls.Add(this.cb_nesboot_bkpdata);
            this.gb_nesboot_bkpdata.Controls.Add(this.b_nesboot_bkpdata);
            this.gb_nesboot_bkpdata.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_nesboot_bkpdata.Location = new System.Drawing.Point(0, 130);
            this.gb_nesboot_bkpdata.Name = "gb_nesboot_bkpdata";
            this.gb_nesboot_bkpdata.Size = new System.Drawing.Size(784, 65);
            this.gb_nesboot_bkpdata.TabIndex = 26;
            this.gb_nesboot_bkpdata.TabStop = false;
            this.gb_nesboot_bkpdata.Text = "Backup data";
            // 
            // rtb_nesboot_bkpdata
            // 
            this.rtb_nesboot_bkpdata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_nesboot_bkpdata.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rtb_nesboot_bkpdata.Enabled = false;
            this.rtb_nesboot_bkpdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.rtb_nesboot_bkpdata.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rtb_nesboot_bkpdata.Location = new System.Drawing.Point(10, 17);
            this.rtb_nesboot_bkpdata.Name = "rtb_nesboot_bkpdata";
            this.rtb_nesboot_bkpdata.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtb_nesboot_bkpdata.Size = new System.Drawing.Size(655, 40);
            this.rtb_nesboot_bkpdata.TabIndex = 25;
            this.rtb_nesboot_bkpdata.Text = "";
            this.rtb_nesboot_bkpdata.WordWrap = false;
            // 
            // cb_nesboot_bkpdata
            // 
            this.cb_nesboot_bkpdata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_nesboot_bkpdata.AutoSize = true;
            this.cb_nesboot_bkpdata.Location = new System.Drawing.Point(678, 12);
            this.cb_nesboot_bkpdata.Name = "cb_nesboot_bkpdata";
            this.cb_nesboot_bkpdata.Size = new System.Drawing.Size(106, 21);
            this.cb_nesboot_bkpdata.TabIndex = 23;
            this.cb_nesboot_bkpdata.Text = "write enable";
            this.cb_nesboot_bkpdata.UseVisualStyleBackColor = true;
            this.cb_nesboot_bkpdata.CheckedChanged += new System.EventHandler(this.cb_nesboot_bkpdata_CheckedChanged);
            // 
            // b_nesboot_bkpdata
            // 
            this.b_nesboot_bkpdata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_nesboot_bkpdata.BackColor = System.Drawing.Color.White;
            this.b_nesboot_bkpdata.Image = ((System.Drawing.Image)(resources.GetObject("b_nesboot_bkpdata.Image")));
            this.b_nesboot_bkpdata.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_nesboot_bkpdata.Location = new System.Drawing.Point(676, 33);
            this.b_nesboot_bkpdata.Name = "b_nesboot_bkpdata";
            this.b_nesboot_bkpdata.Size = new System.Drawing.Size(99, 28);
            this.b_nesboot_bkpdata.TabIndex = 21;
            this.b_nesboot_bkpdata.Text = "Open";
            this.b_nesboot_bkpdata.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_nesboot_bkpdata.UseVisualStyleBackColor = false;
            this.b_nesboot_bkpdata.Click += new System.EventHandler(this.b_nesboot_bkpdata_Click);
            // 
            // gb_nesboot
            // 
            this.gb_nesboot.BackColor = System.Drawing.Color.Transparent;
            this.gb_nesboot.Controls.Add(this.rtb_nesboot);
            this.gb_nesboot.Controls.Add(this.cb_nesboot);
            this.gb_nesboot.Controls.Add(this.b_nesboot);
            this.gb_nesboot.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_nesboot.Location = new System.Drawing.Point(0, 65);
            this.gb_nesboot.Name = "gb_nesboot";
            this.gb_nesboot.Size = new System.Drawing.Size(784, 65);
            this.gb_nesboot.TabIndex = 24;
            this.gb_nesboot.TabStop = false;
            this.gb_nesboot.Text = "Firmware";
            // 
            // rtb_nesboot
            // 
            this.rtb_nesboot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_nesboot.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rtb_nesboot.Enabled = false;
            this.rtb_nesboot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.rtb_nesboot.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rtb_nesboot.Location = new System.Drawing.Point(10, 17);
            this.rtb_nesboot.Name = "rtb_nesboot";
            this.rtb_nesboot.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtb_nesboot.Size = new System.Drawing.Size(655, 40);
            this.rtb_nesboot.TabIndex = 25;
            this.rtb_nesboot.Text = "";
            this.rtb_nesboot.WordWrap = false;
            // 
            // cb_nesboot
            // 
            this.cb_nesboot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_nesboot.AutoSize = true;
            this.cb_nesboot.Location = new System.Drawing.Point(678, 12);
            this.cb_nesboot.Name = "cb_nesboot";
            this.cb_nesboot.Size = new System.Drawing.Size(106, 21);
            this.cb_nesboot.TabIndex = 24;
            this.cb_nesboot.Text = "write enable";
            this.cb_nesboot.UseVisualStyleBackColor = true;
            this.cb_nesboot.CheckedChanged += new System.EventHandler(this.cb_nesboot_CheckedChanged);
            // 
            // b_nesboot
            // 
            this.b_nesboot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_nesboot.BackColor = System.Drawing.Color.White;
            this.b_nesboot.Image = ((System.Drawing.Image)(resources.GetObject("b_nesboot.Image")));
            this.b_nesboot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_nesboot.Location = new System.Drawing.Point(676, 33);
            this.b_nesboot.Name = "b_nesboot";
            this.b_nesboot.Size = new System.Drawing.Size(99, 28);
            this.b_nesboot.TabIndex = 23;
            this.b_nesboot.Text = "Open";
            this.b_nesboot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_nesboot.UseVisualStyleBackColor = false;
            this.b_nesboot.Click += new System.EventHandler(this.b_nesboot_Click);
            // 
            // gb_stm32boot
            // 
            this.gb_stm32boot.BackColor = System.Drawing.Color.Transparent;
            this.gb_stm32boot.Controls.Add(this.rtb_stm32boot);
            this.gb_stm32boot.Controls.Add(this.cb_stm32boot);
            this.gb_stm32boot.Controls.Add(this.b_stm32boot);
            this.gb_stm32boot.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_stm32boot.Location = new System.Drawing.Point(0, 0);
            this.gb_stm32boot.Name = "gb_stm32boot";
            this.gb_stm32boot.Size = new System.Drawing.Size(784, 65);
            this.gb_stm32boot.TabIndex = 23;
            this.gb_stm32boot.TabStop = false;
            this.gb_stm32boot.Text = "Bootloader";
            // 
            // rtb_stm32boot
            // 
            this.rtb_stm32boot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_stm32boot.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rtb_stm32boot.Enabled = false;
            this.rtb_stm32boot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtb_stm32boot.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rtb_stm32boot.Location = new System.Drawing.Point(10, 17);
            this.rtb_stm32boot.Name = "rtb_stm32boot";
            this.rtb_stm32boot.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtb_stm32boot.Size = new System.Drawing.Size(655, 40);
            this.rtb_stm32boot.TabIndex = 26;
            this.rtb_stm32boot.Text = "";
            this.rtb_stm32boot.WordWrap = false;
            // 
            // cb_stm32boot
            // 
            this.cb_stm32boot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_stm32boot.AutoSize = true;
            this.cb_stm32boot.Location = new System.Drawing.Point(678, 12);
            this.cb_stm32boot.Name = "cb_stm32boot";
            this.cb_stm32boot.Size = new System.Drawing.Size(106, 21);
            this.cb_stm32boot.TabIndex = 25;
            this.cb_stm32boot.Text = "write enable";
            this.cb_stm32boot.UseVisualStyleBackColor = true;
            this.cb_stm32boot.CheckedChanged += new System.EventHandler(this.cb_stm32boot_CheckedChanged);
            // 
            // b_stm32boot
            // 
            this.b_stm32boot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_stm32boot.BackColor = System.Drawing.Color.White;
            this.b_stm32boot.Image = ((System.Drawing.Image)(resources.GetObject("b_stm32boot.Image")));
            this.b_stm32boot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_stm32boot.Location = new System.Drawing.Point(676, 33);
            this.b_stm32boot.Name = "b_stm32boot";
            this.b_stm32boot.Size = new System.Drawing.Size(99, 28);
            this.b_stm32boot.TabIndex = 24;
            this.b_stm32boot.Text = "Open";
            this.b_stm32boot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_stm32boot.UseVisualStyleBackColor = false;
            this.b_stm32boot.Click += new System.EventHandler(this.b_stm32boot_Click);
            // 
            // tab_LoadFromDevice
            // 
            this.tab_LoadFromDevice.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.tab_LoadFromDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_LoadFromDevice.Controls.Add(this.b_ExportDir);
            this.tab_LoadFromDevice.Controls.Add(this.ceb_LoadActualData);
            this.tab_LoadFromDevice.Controls.Add(this.ceb_LoadDefaultData);
            this.tab_LoadFromDevice.Controls.Add(this.ceb_LoadMainProgram);
            this.tab_LoadFromDevice.Controls.Add(this.tb_ExportDir);
            this.tab_LoadFromDevice.Controls.Add(this.l_Dir);
            this.tab_LoadFromDevice.Controls.Add(this.tb_ExportFileName);
            this.tab_LoadFromDevice.Controls.Add(this.l_BaseFileName);
            this.tab_LoadFromDevice.Location = new System.Drawing.Point(4, 28);
            this.tab_LoadFromDevice.Name = "tab_LoadFromDevice";
            this.tab_LoadFromDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LoadFromDevice.Size = new System.Drawing.Size(786, 270);
            this.tab_LoadFromDevice.TabIndex = 1;
            this.tab_LoadFromDevice.Text = "LOAD FROM DEVICE";
            // 
            // b_ExportDir
            // 
            this.b_ExportDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ExportDir.BackColor = System.Drawing.Color.White;
            this.b_ExportDir.Image = ((System.Drawing.Image)(resources.GetObject("b_ExportDir.Image")));
            this.b_ExportDir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_ExportDir.Location = new System.Drawing.Point(688, 49);
            this.b_ExportDir.Name = "b_ExportDir";
            this.b_ExportDir.Size = new System.Drawing.Size(89, 28);
            this.b_ExportDir.TabIndex = 22;
            this.b_ExportDir.Text = "Open";
            this.b_ExportDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_ExportDir.UseVisualStyleBackColor = false;
            this.b_ExportDir.Click += new System.EventHandler(this.b_ExportDir_Click);
            // 
            // ceb_LoadActualData
            // 
            this.ceb_LoadActualData.AutoSize = true;
            this.ceb_LoadActualData.Checked = true;
            this.ceb_LoadActualData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ceb_LoadActualData.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ceb_LoadActualData.Location = new System.Drawing.Point(149, 142);
            this.ceb_LoadActualData.Name = "ceb_LoadActualData";
            this.ceb_LoadActualData.Size = new System.Drawing.Size(166, 21);
            this.ceb_LoadActualData.TabIndex = 7;
            this.ceb_LoadActualData.Text = "Download actual data";
            this.ceb_LoadActualData.UseVisualStyleBackColor = true;
            // 
            // ceb_LoadDefaultData
            // 
            this.ceb_LoadDefaultData.AutoSize = true;
            this.ceb_LoadDefaultData.Checked = true;
            this.ceb_LoadDefaultData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ceb_LoadDefaultData.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ceb_LoadDefaultData.Location = new System.Drawing.Point(149, 116);
            this.ceb_LoadDefaultData.Name = "ceb_LoadDefaultData";
            this.ceb_LoadDefaultData.Size = new System.Drawing.Size(171, 21);
            this.ceb_LoadDefaultData.TabIndex = 6;
            this.ceb_LoadDefaultData.Text = "Download default data";
            this.ceb_LoadDefaultData.UseVisualStyleBackColor = true;
            // 
            // ceb_LoadMainProgram
            // 
            this.ceb_LoadMainProgram.AutoSize = true;
            this.ceb_LoadMainProgram.Location = new System.Drawing.Point(149, 90);
            this.ceb_LoadMainProgram.Name = "ceb_LoadMainProgram";
            this.ceb_LoadMainProgram.Size = new System.Drawing.Size(183, 21);
            this.ceb_LoadMainProgram.TabIndex = 5;
            this.ceb_LoadMainProgram.Text = "Download main program";
            this.ceb_LoadMainProgram.UseVisualStyleBackColor = true;
            // 
            // tb_ExportDir
            // 
            this.tb_ExportDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ExportDir.Location = new System.Drawing.Point(149, 53);
            this.tb_ExportDir.Name = "tb_ExportDir";
            this.tb_ExportDir.Size = new System.Drawing.Size(533, 23);
            this.tb_ExportDir.TabIndex = 3;
            // 
            // l_Dir
            // 
            this.l_Dir.AutoSize = true;
            this.l_Dir.Location = new System.Drawing.Point(5, 53);
            this.l_Dir.Name = "l_Dir";
            this.l_Dir.Size = new System.Drawing.Size(97, 17);
            this.l_Dir.TabIndex = 2;
            this.l_Dir.Text = "Save location:";
            // 
            // tb_ExportFileName
            // 
            this.tb_ExportFileName.Location = new System.Drawing.Point(149, 16);
            this.tb_ExportFileName.Name = "tb_ExportFileName";
            this.tb_ExportFileName.Size = new System.Drawing.Size(118, 23);
            this.tb_ExportFileName.TabIndex = 1;
            // 
            // l_BaseFileName
            // 
            this.l_BaseFileName.AutoSize = true;
            this.l_BaseFileName.Location = new System.Drawing.Point(6, 19);
            this.l_BaseFileName.Name = "l_BaseFileName";
            this.l_BaseFileName.Size = new System.Drawing.Size(105, 17);
            this.l_BaseFileName.TabIndex = 0;
            this.l_BaseFileName.Text = "Base file name:";
            // 
            // tab_DataReceived
            // 
            this.tab_DataReceived.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.tab_DataReceived.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_DataReceived.Controls.Add(this.rtb_ExpData);
            this.tab_DataReceived.Location = new System.Drawing.Point(4, 28);
            this.tab_DataReceived.Name = "tab_DataReceived";
            this.tab_DataReceived.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DataReceived.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tab_DataReceived.Size = new System.Drawing.Size(786, 270);
            this.tab_DataReceived.TabIndex = 0;
            this.tab_DataReceived.Text = "DATA RECEIVED";
            // 
            // rtb_ExpData
            // 
            this.rtb_ExpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_ExpData.Location = new System.Drawing.Point(3, 3);
            this.rtb_ExpData.Name = "rtb_ExpData";
            this.rtb_ExpData.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.rtb_ExpData.Size = new System.Drawing.Size(778, 262);
            this.rtb_ExpData.TabIndex = 0;
            this.rtb_ExpData.Text = "";
            this.rtb_ExpData.WordWrap = false;
            // 
            // tab_OwnerNotes
            // 
            this.tab_OwnerNotes.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.tab_OwnerNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab_OwnerNotes.Controls.Add(this.rtb_Notes);
            this.tab_OwnerNotes.Location = new System.Drawing.Point(4, 28);
            this.tab_OwnerNotes.Name = "tab_OwnerNotes";
            this.tab_OwnerNotes.Size = new System.Drawing.Size(786, 270);
            this.tab_OwnerNotes.TabIndex = 3;
            this.tab_OwnerNotes.Text = "OWNER NOTES";
            // 
            // rtb_Notes
            // 
            this.rtb_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Notes.Font = new System.Drawing.Font("Arial", 10.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtb_Notes.Location = new System.Drawing.Point(0, 0);
            this.rtb_Notes.Name = "rtb_Notes";
            this.rtb_Notes.Size = new System.Drawing.Size(784, 268);
            this.rtb_Notes.TabIndex = 1;
            this.rtb_Notes.Text = "Žiadne poznámky.";
            this.rtb_Notes.WordWrap = false;
            // 
            // l_info
            // 
            this.l_info.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.l_info.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.l_info.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.l_info.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_info.Location = new System.Drawing.Point(0, 366);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(794, 20);
            this.l_info.TabIndex = 60;
            this.l_info.Text = "Device identification";
            this.l_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtb_info
            // 
            this.rtb_info.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.rtb_info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtb_info.Enabled = false;
            this.rtb_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtb_info.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.rtb_info.Location = new System.Drawing.Point(0, 386);
            this.rtb_info.Name = "rtb_info";
            this.rtb_info.Size = new System.Drawing.Size(794, 42);
            this.rtb_info.TabIndex = 59;
            this.rtb_info.Text = "";
            // 
            // mainPanel1
            // 
            this.mainPanel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mainPanel1.Border = 10;
            this.mainPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel1.ButtonType = BRIRAVAN.Panels.MainPanel.BUTTONTYPE.EXIT;
            this.mainPanel1.Caption = "Caption";
            this.mainPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mainPanel1.Location = new System.Drawing.Point(546, 104);
            this.mainPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mainPanel1.MinimumSize = new System.Drawing.Size(60, 2);
            this.mainPanel1.MoveAndResize = true;
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.mainPanel1.Size = new System.Drawing.Size(239, 169);
            this.mainPanel1.TabIndex = 0;
            // 
            // mainPanel1.WorkingArea
            // 
            this.mainPanel1.WorkingArea.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mainPanel1.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.WorkingArea.Location = new System.Drawing.Point(10, 45);
            this.mainPanel1.WorkingArea.Name = "WorkingArea";
            this.mainPanel1.WorkingArea.Size = new System.Drawing.Size(217, 112);
            this.mainPanel1.WorkingArea.TabIndex = 73;
            // 
            // BRIRAVAN_MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(800, 434);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pbRxD);
            this.Controls.Add(this.pbTxD);
            this.Controls.Add(this.Minimize);
            this.Controls.Add(this.Maximalize);
            this.Controls.Add(this.Exit);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 430);
            this.Name = "BRIRAVAN_MainForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRIRAVAN Flasher STM32 v.4.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIRAVAN_MainForm_FormClosing);
            this.Load += new System.EventHandler(this.BRIRAVAN_MainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbRxD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTxD)).EndInit();
            this.p_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_SendToDevice.ResumeLayout(false);
            this.gb_nesboot_actdata.ResumeLayout(false);
            this.gb_nesboot_actdata.PerformLayout();
            this.gb_nesboot_bkpdata.ResumeLayout(false);
            this.gb_nesboot_bkpdata.PerformLayout();
            this.gb_nesboot.ResumeLayout(false);
            this.gb_nesboot.PerformLayout();
            this.gb_stm32boot.ResumeLayout(false);
            this.gb_stm32boot.PerformLayout();
            this.tab_LoadFromDevice.ResumeLayout(false);
            this.tab_LoadFromDevice.PerformLayout();
            this.tab_DataReceived.ResumeLayout(false);
            this.tab_OwnerNotes.ResumeLayout(false);
            this.mainPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
