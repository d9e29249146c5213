using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using BRIRAVAN;
using BRIRAVAN.Misc;
using BRIRAVAN.Panels;

using System.Resources;
using System.Globalization;

namespace RenteNex
{
    public partial class BRIRAVAN_MainForm : Form
    {
        /// <summary>
        /// Capacity of the shared outgoing frame buffer. The longest frame built in this class is
        /// the 13-byte function-16 write, so the buffer is never filled past that.
        /// </summary>
        const int TX_BFR_MAX = 64;
        /// <summary>
        /// Largest reply the polling thread asks Port.Read for; the receive buffer is a local array
        /// of this size inside ComPort_Theard.
        /// </summary>
        const int RX_BFR_MAX = 8192;
        /// <summary>
        /// Static, so the polling thread and the send threads read it without holding a form
        /// reference. It is set from the ADDRESS key in the constructor and from the address text
        /// box, and falls back to 255 when the text is not a number from 0 to 255. A reply is
        /// accepted only when its first byte equals this value.
        /// </summary>
        static byte           _MODBUS_ID = 1; //Unit ID
        /// <summary>
        /// Loop condition of ComPort_Theard. The constructor sets it to true because it is static
        /// and an earlier close may have cleared it; FormClosing clears it and then waits one
        /// second before tearing down panels and the port.
        /// </summary>
        public static bool    Theards_Enable = true;
        /// <summary>
        /// Limit checked by mpPanel_Init with '&gt;', so a new panel is refused only when the list
        /// already holds more than 12; with 12 panels present a thirteenth is still added.
        /// </summary>
        static int            mPanelMax = 12;
        /// <summary>
        /// Same '&gt;' test in mpASZpanel_Init: panels are added while the list holds 0 to 4
        /// entries.
        /// </summary>
        static int            aszPanelMax = 4;
        /// <summary>
        /// Same '&gt;' test in mpSZpanel_Init: panels are added while the list holds 0 to 4
        /// entries.
        /// </summary>
        static int            szPanelMax = 4;
        /// <summary>
        /// Shared by every thread here. It is used through a selection cursor: code sets
        /// SelectIndex and then reads or changes Selected, so each such pair of statements belongs
        /// together and another SelectIndex must not come between them.
        /// </summary>
        public static VIOS    vios = new VIOS("Test"); //Variable Input and Output System
        //--------------  COM  ---------------------
        static ComPortLED RxLED = new ComPortLED();
        /// <summary>
        /// Written by the polling thread after each send and each reply, read and cleared by
        /// t100ms_Tick on the window thread.
        /// </summary>
        static ComPortLED TxLED = new ComPortLED();
        /// <summary>
        /// Collects transfer results between two reads by the timer. Several results that arrive
        /// before one read are merged so that an error is not hidden by a later success, and a
        /// one-shot timer clears the state 300 ms after the last result if nothing reads it.
        /// </summary>
        public class ComPortLED
        {
            public
            enum STATE
              {
                /// <summary>
                /// The values act as bit flags: OK and ERROR can be combined by SetState into the
                /// value 3.
                /// </summary>
                NOTHING = 0,
                OK = 1,
                ERROR = 2
              };
            /// <summary>
            /// Holds the merged flags since the last GetState; the timer callback may also reset it
            /// from a pool thread.
            /// </summary>
            public STATE     State;
            /// <summary>
            /// Created stopped (due time and period both infinite); each SetState rearms it as a
            /// one-shot, so it fires only after 300 ms without a new result.
            /// </summary>
            private System.Threading.Timer tTimeOut;
            /// <summary>
            /// True after a read: the next SetState then replaces State instead of merging into it,
            /// so old results do not carry into the next timer tick.
            /// </summary>
            public bool      Readed = true;

            /// <summary>
            /// The timer callback runs on a pool thread and only writes State back to NOTHING.
            /// </summary>
            public ComPortLED()
              {
                tTimeOut = new System.Threading.Timer(delegate(Object _) { this.State = STATE.NOTHING; }, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
              }
            /// <summary>
            /// First result after a read replaces State; later ones are OR-ed in. Example: OK, then
            /// ERROR before the next tick gives 1 | 2 = 3, which GetState reports as ERROR.
            /// </summary>
            public void SetState(STATE NewState)
              {
                if (this.Readed)
                  {
                    this.State = NewState;
                    this.Readed = false;
                  }
                else
                  {
                    this.State |= NewState;
                  }
                // Rearming on every call moves the timeout forward, so the state is only cleared
                // by the timer once results stop coming for 300 ms.
                tTimeOut.Change(300, System.Threading.Timeout.Infinite);
              }
            /// <summary>
            /// Picks one state by priority, ERROR over OK over NOTHING, and then clears. With State
            /// 3 the ERROR test matches first; with State 1 the OK test matches.
            /// </summary>
            public STATE GetState()
              {
                STATE rt;
                if ((this.State & STATE.ERROR) == STATE.ERROR) 
                      rt = STATE.ERROR; 
                else if ((this.State & STATE.OK)    == STATE.OK)   
                        rt = STATE.OK; 
                else    rt = STATE.NOTHING;
                // Clearing here means each tick shows only results received since the previous
                // tick.
                this.State = STATE.NOTHING;
                this.Readed = true;
                return rt;
              }
          }
        /// <summary>
        /// Phases of the polling cycle: F1 reads coils, F2 discrete inputs, F3 holding registers
        /// and F4 input registers, numbered after the Modbus function codes 1 to 4. STOP means
        /// there is nothing to poll.
        /// </summary>
        private enum ComPortSwitch { STOP, F1, F2, F3, F4, TEST=4  };
        /// <summary>
        /// Non-zero means a write frame is waiting in TxBuffer. Send threads set it last, after the
        /// frame is complete; the polling thread sends it before anything else and sets it back to
        /// 0 when the matching echo arrives or when retries run out.
        /// </summary>
        static ushort  TxBufferSize = 0;
        /// <summary>
        /// Also serves as the lock object for the word and long send threads, so only one of them
        /// fills the buffer at a time.
        /// </summary>
        static byte[] TxBuffer = new byte[TX_BFR_MAX];

        /// <summary>
        /// Static and created in the constructor before the polling thread starts, because that
        /// thread calls Port on its first pass.
        /// </summary>
        private static BRIRAVAN.ComPortForm Port;
        //--------------  Language  ---------------------
        private System.Resources.ResourceManager res_man;     // Resource manager to access to the file containg strings
        /// <summary>
        /// Paired with res_man for every GetString call; both stay null until SetLanguage is
        /// called.
        /// </summary>
        private System.Globalization.CultureInfo cul;          // culture infoto define the supported culture
        //--------------  Formular  ---------------------
        int LoadPanelPosition = 0;
        /// <summary>
        /// Counts lines read by LoadDevice from 1, so the error report names the same line numbers
        /// an editor shows.
        /// </summary>
        int LoadLine = 0;
  
        /// <summary>
        /// Used for every message box here, including from send threads, and receives the language
        /// and colors of the form.
        /// </summary>
        private BRIRAVAN.MessageBoxForm MsgBox; // replace messagebox

        /// <summary>
        /// Section of the device file being parsed; each header line switches it. NODEF means the
        /// current section is unknown or its panel could not be created, and every line read in
        /// that state is reported as an error.
        /// </summary>
        private enum DT
        {
          NODEF = 0,
          CONFIG,
          CONTROL,
          EVENTS,
          LOG,
          DEVICE,
          PANEL,
          SZ_PANEL,
          ASZ_PANEL,
        };
        /// <summary>
        /// These four panel kinds are single instances: their Init methods refuse a second header
        /// while one exists.
        /// </summary>
        private DevicePanel      mpDevice;
        private EventPanel       mpEvents;
        private LogPanel         mpLogs;
        private BaseControlPanel mpControl;
        //--------------   Form resizing   -----------------
        const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test codes for WM_NCLBUTTONDOWN. Sending one of them after ReleaseCapture makes
        /// Windows run its own size or move loop as if the user had pressed that part of a normal
        /// frame, which the borderless form does not have.
        /// </summary>
        const int HTBORDER     = 18;
        const int HTBOTTOM     = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT= 17;
        const int HTCAPTION    = 2;
        const int HTLEFT       = 10;
        const int HTRIGHT      = 11;
        const int HTTOP        = 12;
        const int HTTOPLEFT    = 13;
        const int HTTOPRIGHT   = 14;
        /// <summary>
        /// Width in pixels of the zone along each edge of the form that Form1_MouseMove treats as a
        /// resize handle.
        /// </summary>
        const int BorderWidth  = 6;
        public enum MouseType
        {
            None = 0,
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
        /// Used to post WM_NCLBUTTONDOWN to this window with a hit-test code in wParam and 0 in
        /// lParam.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern Int32 SendMessage(IntPtr hwnd, UInt32 Msg, Int32 wParam, Int32 lParam);
        [DllImport("User32.dll")]
        public static extern Boolean ReleaseCapture(); // we will be able to release the capture on the control immediately after the mouse button has been released.

        /// <summary>
        /// Reads only the top padding, while setting applies the same value to all four sides.
        /// </summary>
        public int Border
        {
            get {  return this.Padding.Top; }
            set { this.Padding = new Padding(value); }
        }
        /// <summary>
        /// Cleared on every left press on the title label; lName_MouseMove sets it again once a
        /// move event reports Y below 50, so the drag-to-restore step needs at least one move near
        /// the label after the press.
        /// </summary>
        private Boolean MouseMoveStatus = true;

        /// <summary>
        /// Picks the cursor and the hit-test code from where the pointer is: the X test chooses
        /// left, right or middle, then the Y test chooses top, bottom or middle. Example with a 620
        /// by 480 form: a point at (615, 3) has X above 614 and Y below 6, so it becomes
        /// HTTOPRIGHT. The form only gets these events where no child control covers it, so the
        /// zone in use is the strip left by the padding.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
          if (e.Location.X < BorderWidth)
            {
            
              if (e.Location.Y < BorderWidth) 
                  { this.Cursor = Cursors.SizeNWSE; _resize = HTTOPLEFT;    }
              else if (e.Location.Y > this.Height - BorderWidth) 
                  { this.Cursor = Cursors.SizeNESW; _resize = HTBOTTOMLEFT; }
              else 
                  { this.Cursor = Cursors.SizeWE;   _resize = HTLEFT;       }
            }
          else if (e.Location.X > this.Width - BorderWidth)
            {
              if (e.Location.Y < BorderWidth) 
                  { this.Cursor = Cursors.SizeNESW; _resize = HTTOPRIGHT;    }
              else if (e.Location.Y > this.Height - BorderWidth) 
                  { this.Cursor = Cursors.SizeNWSE; _resize = HTBOTTOMRIGHT; }
              else 
                  { this.Cursor = Cursors.SizeWE;   _resize = HTRIGHT;       }
            }
          else
            {
              if (e.Location.Y < BorderWidth) 
                  { this.Cursor = Cursors.SizeNS;   _resize = HTTOP;    }
              else if (e.Location.Y > this.Height - BorderWidth) 
                  { this.Cursor = Cursors.SizeNS;   _resize = HTBOTTOM; }
              else { this.Cursor = Cursors.Default; _resize = -1;    }
            }
        }

        /// <summary>
        /// Resetting _resize here keeps a later press elsewhere from starting a resize with a stale
        /// edge code.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            _resize = -1;
        }
        /// <summary>
        /// Hit-test code chosen by Form1_MouseMove; -1 means the pointer is not on an edge and a
        /// press does nothing.
        /// </summary>
        int _resize = -1;

        /// <summary>
        /// Starts a system resize when the press is on an edge. Capture must be released first, or
        /// the form would keep the mouse and Windows could not run its sizing loop. A maximized
        /// window is never resized this way.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.WindowState != FormWindowState.Maximized)
              {
                if (_resize != -1)
                  {
                    BRIRAVAN_MainForm.ReleaseCapture();
                    BRIRAVAN_MainForm.SendMessage(this.Handle, WM_NCLBUTTONDOWN, _resize, 0);
                  }
              }
        }

        /// <summary>
        /// Dragging the title label down while maximized restores the window and continues as a
        /// normal move. The pointer must be more than 50 px down inside the label's event
        /// coordinates and MouseMoveStatus must be set.
        /// </summary>
        private void lName_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.WindowState == FormWindowState.Maximized && e.Y>50 && MouseMoveStatus)
              {
                  this.SuspendLayout();
                  // Keeps the pointer 10 px below the restored window's top, inside the title bar.
                  // Example: maximized at Y 0 and dragged to e.Y 60 gives Top 50.
                  int y = Location.Y + e.Y - 10;
                  this.WindowState = FormWindowState.Normal;
                  this.Top = y;
                  this.ResumeLayout();
                  ReleaseCapture();
                  // The same capture hand-off as in Form1_MouseDown, with HTCAPTION so Windows
                  // moves the window.
                  SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
              }
            // Re-arms the restore drag once the pointer is back near the top.
            if (e.Y < 50) MouseMoveStatus = true;
        }

        /// <summary>
        /// A single press in the normal state starts a system move. Double clicks are left out so
        /// the label's DoubleClick event, which the designer wires to Maximalize_Click, still
        /// reaches the form.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
              {
                if (e.Clicks != 2 && WindowState != FormWindowState.Maximized)
                  {
                      ReleaseCapture();
                      SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                  }
                MouseMoveStatus = false;
              }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
          this.Close();
        }

        /// <summary>
        /// Toggles between maximized and normal; the designer also wires a double click on the
        /// title label to this handler.
        /// </summary>
        private void Maximalize_Click(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized) this.WindowState = FormWindowState.Maximized;
            else                                               this.WindowState = FormWindowState.Normal;
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Wired to pWorkSpace.SizeChanged in the designer. The minimized state is skipped so
        /// panels do not rearrange themselves for the shrunken workspace.
        /// </summary>
        private void BRIRAVAN_MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) return;
            SizeChangedEvent(sender, e);
        }
        /// <summary>
        /// Starts with an empty handler so raising it never meets a null delegate; each panel's
        /// Position_Changed is added here when the panel is created and removed when it is torn
        /// down.
        /// </summary>
        public event EventHandler SizeChangedEvent = delegate { };
        //--------------   Configuration   -----------------
        public ColorsScheme   ColorsSch = new ColorsScheme();

        /// <summary>
        /// Path of the NAME=value settings file given to the constructor; SaveParams writes back to
        /// the same path.
        /// </summary>
        private string FileNameConfig = "";
        /// <summary>
        /// Name taken from the DEVICE key; LoadDevice looks for it as given, next to the settings
        /// file, and in the folder above the program's folder.
        /// </summary>
        private string FileNameDevice = "";
        //--------------   Panels   ------------------------
        private List<MainPanel> mPanel = new List<MainPanel>();
        /// <summary>
        /// Panels of type AdvancedSupplyPanel, in header order; new items always go to the last
        /// one.
        /// </summary>
        private List<AdvancedSupplyPanel> aszPanel = new List<AdvancedSupplyPanel>();
        private List<SupplyPanel> szPanel = new List<SupplyPanel>();
        /// <summary>
        /// One menu entry per panel, in creation order; the position decides the shortcut key and
        /// each Tag holds its panel.
        /// </summary>
        private List<ToolStripMenuItem> tsmiPanels = new List<ToolStripMenuItem>();
        /// <summary>
        /// Theme menu entries built by ColorTheme_Add; kept so ColorTheme_Clear can remove exactly
        /// these items and leave the fixed entries.
        /// </summary>
        private List<ToolStripMenuItem> tsmiColors = new List<ToolStripMenuItem>();
        /// <summary>
        /// Adds a checked menu entry for a panel. The shortcut comes from the position: the first
        /// ten entries get Ctrl+0 to Ctrl+9, the next ten Alt+0 to Alt+9, and later entries get
        /// none. Example: with 11 entries present, 11 % 10 = 1 gives Alt+1.
        /// </summary>
        private void MainMenu_Add(string s, Object panel)
          {
            ToolStripMenuItem item = new ToolStripMenuItem(s);
            // Only a starting value; the switch always replaces it, since Count % 10 is 0 to 9.
            Keys key = Keys.A;
            switch (this.tsmiPanels.Count % 10)
              {
                case 0: key = Keys.D0; break;
                case 1: key = Keys.D1; break;
                case 2: key = Keys.D2; break;
                case 3: key = Keys.D3; break;
                case 4: key = Keys.D4; break;
                case 5: key = Keys.D5; break;
                case 6: key = Keys.D6; break;
                case 7: key = Keys.D7; break;
                case 8: key = Keys.D8; break;
                case 9: key = Keys.D9; break;
              }
            if (this.tsmiPanels.Count < 10)
                item.ShortcutKeys = Keys.Control | key;
            else if (this.tsmiPanels.Count < 20)
                item.ShortcutKeys = Keys.Alt | key;
            // The entry starts checked because panels are created visible.
            item.Checked = true;
            item.CheckState = CheckState.Checked;
            item.ForeColor = Color.Black;
            item.Name = s;
            item.Tag = panel;
            item.CheckOnClick = true;
            // The handler is attached after the check state is set, so creating the entry does not
            // call the panel's Show.
            item.CheckStateChanged += new EventHandler(this.tsmi_CheckStateChanged);
            this.tsmiPanels.Add(item);
            this.panelsToolStripMenuItem.DropDownItems.Add(this.tsmiPanels[this.tsmiPanels.Count - 1]);
            // At least one entry is now checked, so hiding all has something to do.
            this.hideAllToolStripMenuItem.Enabled = true;
          }
        /// <summary>
        /// Removes only the panel entries; Hide All, Show All and the separator stay because they
        /// are not in tsmiPanels.
        /// </summary>
        private void MainMenu_Clear()
          {
            foreach (ToolStripMenuItem item in this.tsmiPanels)
              {
                panelsToolStripMenuItem.DropDownItems.Remove(item);
              }
            this.tsmiPanels.Clear();
          }
        /// <summary>
        /// Each array is handed whole to ColorsSch.SetColorsScheme when its menu entry is clicked;
        /// what each of the four positions colors is decided by ColorsScheme.
        /// </summary>
        private Color[] ct_default = new Color[4]    { Color.FromArgb(100, 120, 140), Color.FromArgb(224, 224, 224), Color.FromArgb(210, 220, 230), Color.DarkRed };
        private Color[] ct_red     = new Color[4]    { Color.FromArgb(  0,   0,   0), Color.FromArgb( 64,   0,   0), Color.FromArgb(196,   0,   0), Color.FromArgb(250, 228, 228) };
        private Color[] ct_green   = new Color[4]    { Color.FromArgb(  0,  64,   0), Color.FromArgb( 64, 128,  64), Color.FromArgb( 96, 196,  96), Color.FromArgb(128, 255, 128) };
        private Color[] ct_blue    = new Color[4]    { Color.FromArgb(  0,  16,  64), Color.FromArgb(32,64,128),     Color.FromArgb(32,96,196),    Color.FromArgb(32, 128, 255) };
        private Color[] ct_violet  = new Color[4]    { Color.FromArgb(  0,   0,  64), Color.FromArgb( 64,  64, 128), Color.FromArgb( 96,  96, 196), Color.FromArgb(128, 128, 255) };
        private Color[] ct_orange  = new Color[4]    { Color.FromArgb( 57,  37,  17), Color.FromArgb(233, 133,   0), Color.FromArgb(122,106,80),   Color.FromArgb( 57,  37,  17) };
        private Color[] ct_brown   = new Color[4]    { Color.FromArgb( 64,  32,   0), Color.FromArgb(128,  64,   0), Color.FromArgb(196,196,96),   Color.FromArgb(255, 196, 128) };
        private Color[] ct_pink    = new Color[4]    { Color.FromArgb( 64,   0,  64), Color.FromArgb(128  ,  64, 128), Color.FromArgb(196,  96, 196), Color.FromArgb(255, 128, 255) };
        /// <summary>
        /// The order of the calls is the order of the entries in the Color themes menu, after the
        /// fixed Custom theme entry and separator.
        /// </summary>
        private void ColorTheme_Init()
          {
            this.ColorTheme_Add("Default_theme", this.ct_default);
            this.ColorTheme_Add("Red_theme", this.ct_red);
            this.ColorTheme_Add("Green_theme", this.ct_green);
            this.ColorTheme_Add("Blue_theme", this.ct_blue);
            this.ColorTheme_Add("Violet_theme", this.ct_violet);
            this.ColorTheme_Add("Orange_theme", this.ct_orange);
            this.ColorTheme_Add("Pink_theme", this.ct_pink);
            this.ColorTheme_Add("Brown_theme", this.ct_brown);
          }
        /// <summary>
        /// The menu entry's Tag holds the Color array stored by ColorTheme_Add.
        /// </summary>
        private void ColorTheme_Set(object sender, EventArgs e)
          {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.ColorsSch.SetColorsScheme((Color[])item.Tag);
          }
        /// <summary>
        /// Builds one theme entry. The text comes from the resources; if the lookup throws, the
        /// entry shows the key with a leading "?&amp;". In the constructor res_man is still null,
        /// so the call throws and the fallback text stays until SetLanguage rebuilds the entries.
        /// </summary>
        private void ColorTheme_Add(string name, Color[] colorscheme)
          {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = name;
            try  { item.Text = res_man.GetString(name, cul); }
            catch { item.Text = "?&" + name; }
            item.Tag = colorscheme;
            item.Click += new EventHandler(ColorTheme_Set);
            this.tsmiColors.Add(item);
            this.colorsToolStripMenuItem.DropDownItems.Add(this.tsmiColors[this.tsmiColors.Count - 1]);
          }

        /// <summary>
        /// Used before a rebuild so entries are not doubled after a language change.
        /// </summary>
        private void ColorTheme_Clear()
          {
            foreach (ToolStripMenuItem item in this.tsmiColors)
              {
                this.colorsToolStripMenuItem.DropDownItems.Remove(item);
              }
            this.tsmiColors.Clear();
          }

        /// <summary>
        /// The settings file, one string per line in NAME=value form; the constructor and
        /// LoadParams read it and SaveParams rewrites it.
        /// </summary>
        List<string> _fData = new List<string>();

        /// <summary>
        /// Applies a language to the menus, the port dialog and the message box, and returns false
        /// if any lookup threw. Port must already exist, so this can only be called after the
        /// constructor. Panels read res_man and cul when LoadDevice creates them, so calling this
        /// before the form loads gives them the same language.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
          {
            bool rt = true;
            res_man = resManager;
            cul = culInfo;
            Port.SetLanguage(res_man, cul);
            MsgBox.SetLanguage(res_man, cul);
            try { this.connectionToolStripMenuItem.Text = res_man.GetString("CONNECTION", cul); }
            catch { this.connectionToolStripMenuItem.Text = "?&CONNECTION"; rt = false; }
            try { this.connectToolStripMenuItem.Text = res_man.GetString("Connect", cul); }
            catch { this.connectToolStripMenuItem.Text = "?&Connect"; rt = false; }
            try { this.disconnectToolStripMenuItem.Text = res_man.GetString("Disconnect", cul); }
            catch { this.disconnectToolStripMenuItem.Text = "?&Disconnect"; rt = false; }
            try { this.connectionSettingsToolStripMenuItem.Text = res_man.GetString("Setting", cul); }
            catch { this.connectionSettingsToolStripMenuItem.Text = "?&Setting"; rt = false; }
            try { this.addressToolStripMenuItem.Text = res_man.GetString("Address", cul); }
            catch { this.addressToolStripMenuItem.Text = "?&Address"; rt = false; }

            try { this.panelsToolStripMenuItem.Text = res_man.GetString("PANELS", cul); }
            catch { this.panelsToolStripMenuItem.Text = "?&PANELS"; rt = false; }
            try { this.showAllToolStripMenuItem.Text = res_man.GetString("Show_All", cul); }
            catch { this.showAllToolStripMenuItem.Text = "?&Show_All"; rt = false; }
            try { this.hideAllToolStripMenuItem.Text = res_man.GetString("Hide_All", cul); }
            catch { this.hideAllToolStripMenuItem.Text = "?&Hide_All"; rt = false; }

            try { this.dEVICEToolStripMenuItem.Text = res_man.GetString("DEVICE", cul); }
            catch { this.dEVICEToolStripMenuItem.Text = "?&DEVICE"; rt = false; }
            try { this.loadDeviceSettingsToolStripMenuItem.Text = res_man.GetString("Load_device_settings", cul); }
            catch { this.loadDeviceSettingsToolStripMenuItem.Text = "?&Load_device_settings"; rt = false; }
            try { this.saveDeviceSettingsToolStripMenuItem.Text = res_man.GetString("Save_device_settings", cul); }
            catch { this.saveDeviceSettingsToolStripMenuItem.Text = "?&Save_device_settings"; rt = false; }

            try { this.toolsToolStripMenuItem.Text = res_man.GetString("TOOLS", cul); }
            catch { this.toolsToolStripMenuItem.Text = "?&TOOLS"; rt = false; }
            try { this.reloadActualDataFromDeviceToolStripMenuItem.Text = res_man.GetString("Reload_actual_data_from_device", cul); }
            catch { this.reloadActualDataFromDeviceToolStripMenuItem.Text = "?&Reload_actual_data_from_device"; rt = false; }
            try { this.colorsToolStripMenuItem.Text = res_man.GetString("Color_theme", cul); }
            catch { this.colorsToolStripMenuItem.Text = "?&Color_theme"; rt = false; }
            try { this.saveSettingsToolStripMenuItem.Text = res_man.GetString("Save_setting", cul); }
            catch { this.saveSettingsToolStripMenuItem.Text = "?&Save_setting"; rt = false; }
            try { this.customThemeToolStripMenuItem.Text = res_man.GetString("Custom_theme", cul); }
            catch { this.customThemeToolStripMenuItem.Text = "?&Custom_theme"; rt = false; }

            // Clearing and then calling ColorTheme_Init rebuilds the theme entries with texts in
            // the new language.
            ColorTheme_Clear();
            ColorTheme_Init();

            return rt;
          }
        /// <summary>
        /// Handler for ColorsSch.Color_Changed; the sender must be the ColorsScheme, as the
        /// constructor also passes it directly.
        /// </summary>
        private void SetColorsForm(object sender, EventArgs e)
          {
            ColorsScheme colors = (ColorsScheme)sender;
            this.l_Name.BackColor = colors.ColorTopPanel;
            this.l_Name.ForeColor = colors.ColorTopText;
            // Button ForeColor is set to the panel color as well, so the flat buttons show no
            // visible border color.
            this.Exit.BackColor = colors.ColorTopPanel; this.Exit.ForeColor = colors.ColorTopPanel;
            this.Minimize.BackColor = colors.ColorTopPanel; this.Minimize.ForeColor = colors.ColorTopPanel;
            this.Maximalize.BackColor = colors.ColorTopPanel; this.Maximalize.ForeColor = colors.ColorTopPanel;
            this.pbTxD.BackColor = colors.ColorTopPanel;
            this.pbRxD.BackColor = colors.ColorTopPanel;
            
            // The workspace takes the top panel color at half brightness per channel. Example:
            // (100, 120, 140) gives (50, 60, 70).
            Color c = Color.FromArgb(colors.ColorTopPanel.R/2, colors.ColorTopPanel.G/2, colors.ColorTopPanel.B/2);
            this.pWorkSpace.BackColor = c;

            this.BackColor = colors.ColorBackPanel;
            this.pTop.BackColor = colors.ColorFrontPanel;
            this.l_COM.BackColor = colors.ColorBackPanel; this.l_COM.ForeColor = colors.ColorBackText;

            // The port dialog and the message box follow the same scheme.
            Port.SetColorsForm(sender, e);
            this.MsgBox.SetColorsForm(sender, e);
          }

        /// <summary>
        /// Order matters: the message box must exist before anything can report an error, the
        /// settings file must be read before the address and port settings are taken from it, and
        /// Port must be assigned before the polling thread starts because the thread calls it at
        /// once.
        /// </summary>
        public BRIRAVAN_MainForm(string FileName)
          {
            InitializeComponent();

            // Static, so a window opened after an earlier one was closed must turn the polling
            // loop back on.
            Theards_Enable = true;

            this.MsgBox = new BRIRAVAN.MessageBoxForm(this);
            this.ColorTheme_Init();

            // The workspace starts empty; panels are added only by LoadDevice.
            this.pWorkSpace.Controls.Clear();

            this.FileNameConfig = FileName;
            // File.ReadAllLines throws when the file cannot be read, and nothing in the
            // constructor catches it.
            LoadFileLine(FileNameConfig);
            // GetLineData returns an empty string when the key is missing, so the title may be
            // blank.
            this.l_Name.Text = GetLineData("NAME");
            this.FileNameDevice = GetLineData("DEVICE");
           
            // byte.Parse fails for empty text, non-digits and values above 255; each case sets the
            // address to 255. Example: "300" overflows and gives 255.
            try { BRIRAVAN_MainForm._MODBUS_ID = byte.Parse(GetLineData("ADDRESS")); } catch { BRIRAVAN_MainForm._MODBUS_ID = 255; }
            this.toolStripTextBox1.Text = BRIRAVAN_MainForm._MODBUS_ID.ToString();

            Port = new BRIRAVAN.ComPortForm();
            // The PORT value is handed over as stored; SaveParams writes back whatever
            // Port.GetParam returns.
            Port.SetParam(GetLineData("PORT"));

            // Keeps menus, status label and item state in step when the port is opened or closed.
            Port.ComPortConnection_Changed += new EventHandler(ComPort_Changed);

            // A foreground thread by default, so it keeps the process alive until Theards_Enable
            // is cleared. It idles in 200 ms steps while the port is closed.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ComPort_Theard));
            thread.Priority = System.Threading.ThreadPriority.AboveNormal;
            thread.Name = "COM_Theard";
            thread.Start();

            // Applies the current scheme once, then follows later changes through the event.
            SetColorsForm(ColorsSch, EventArgs.Empty);
            ColorsSch.Color_Changed += new EventHandler(SetColorsForm);
          }

        /// <summary>
        /// Order matters: LoadDevice creates the panels, LoadParams can only restore bounds of
        /// panels that already exist by name, and tsmi_CheckState then matches the menu checks to
        /// the panels' visibility.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
          {
            LoadDevice(FileNameConfig, FileNameDevice);
            LoadParams();
            tsmi_CheckState();
          }
        /// <summary>
        /// Marks every key press as handled, so the control it is attached to receives no
        /// characters.
        /// </summary>
        private void Handle_Key(object sender, KeyPressEventArgs e)
          {
            e.Handled = true;
          }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
          {
            return base.ProcessCmdKey(ref msg, keyData);
          }
        #region FILE
        //############################################################################
        private void LoadFileLine(string FileName)
          {
            // The old lines are cleared first, so a second load replaces the list instead of
            // appending to it.
            this._fData.Clear();
            this._fData.AddRange(System.IO.File.ReadAllLines(FileName));
          }
        /// <summary>
        /// Writes every line back in the stored order; lines changed by SetLineData keep their
        /// place and new names are at the end.
        /// </summary>
        private void SaveFileLine(string FileName)
          {
            System.IO.File.WriteAllLines(FileName, this._fData.GetRange(0, this._fData.Count));
          }
        /// <summary>
        /// Replaces the value on one line and keeps the text before the first '='. An index at or
        /// past the end returns false.
        /// </summary>
        private bool SetLineData(int _line, string data)
          {
            if (_line >= this._fData.Count) return false;

            string[] words = this._fData[_line].Split('=');
            this._fData[_line] = words[0] + "=" + data;
            return true;
          }
        /// <summary>
        /// Sets the value on every line with this name, or appends NAME=value when none matches. An
        /// empty list is left as it is and false is returned.
        /// </summary>
        private bool SetLineData(string _lineName, string data)
          {
            int i;
            bool rt = false;
            if (this._fData.Count == 0) return false;
            for (i = 0; i < this._fData.Count; i++)
              {
                string[] words = this._fData[i].Split('=');
                // Only the text before the first '=' is compared, so "PORT" does not match a line
                // named "PORT2".
                if (words.Count() > 0 && words[0] == _lineName)
                {
                  this._fData[i] = _lineName + "=" + data;
                  rt = true;
                }
              }
            if (rt == false)
              {
                this._fData.Add(_lineName + "=" + data);
                rt = true;
              }
            return rt;
          }

        /// <summary>
        /// Returns the text before the first '=', or the whole line when it has none; past the end
        /// it returns an empty string.
        /// </summary>
        private string GetLineName(int _line)
          {
            if (_line >= this._fData.Count) return "";
            string[] words = this._fData[_line].Split('=');
            return (words[0]);
          }
        /// <summary>
        /// Returns an empty string unless the line has exactly one '='. Example: "A=1" gives "1",
        /// "A=1=2" gives "".
        /// </summary>
        private string GetLineData(int _line)
          {
            if (_line >= this._fData.Count) return "";
            string[] words = this._fData[_line].Split('=');
            if (words.Count() != 2) return "";
            return (words[1]);
          }
        /// <summary>
        /// When the name appears on several lines, the last one wins; a name that is not present
        /// gives an empty string.
        /// </summary>
        private string GetLineData(string _lineName)
          {
            int i;
            string rt = "";
            for (i = 0; i < this._fData.Count; i++)
              {
                string[] words = this._fData[i].Split('=');
                if(words.Count() > 0 && words[0] == _lineName)
                  {
                    rt = words[1];
                  }
              }
            return rt;
          }
        /// <summary>
        /// Removes the line at the index; negative or too large indexes return false.
        /// </summary>
        private bool DelLineData(int _line)
          {
            if (_line < 0 || _line >= this._fData.Count) return false;
            this._fData.RemoveAt(_line);
            return true; 
          }
        /// <summary>
        /// Returns true when at least one line with this name was removed.
        /// </summary>
        private bool DelLineData(string _lineName)
          {
            int i;
            bool rt = false;
            for (i = 0; i < this._fData.Count; i++)
              {
                string[] words = this._fData[i].Split('=');
                if (words.Count() > 0 && words[0] == _lineName)
                  {
                    this._fData.RemoveAt(i);
                    rt = true;
                  }
              }
            return rt;
          }
        //============================================================================
        #endregion
        static void ComPort_Theard()
          {
            // Each pass of the loop below rebuilds the poll ranges if needed, advances the poll
            // position when the last reply was good or retries ran out, discards stray input,
            // sends exactly one frame, waits for the reply, checks and decodes it, and updates the
            // error state and the LEDs.
            byte[] RxBuffer = new byte[RX_BFR_MAX];
            int RxBufferSize = 0;
            // Trace: Limit starts at 3 and drops by one per send. After a failed reply the next
            // pass does not advance and sends the same request again; after the third failure
            // Limit is 0, the error branch marks the items, and the next pass advances and resets
            // Limit to 3.
            int Limit = 3; //repeat message if responce is not recieved
            // Set when a reply was decoded; the next pass then moves on to the next address block
            // or item.
            bool tx_Test = false;
            // Error and LastError together mean the ERR status is cleared only after two passes
            // without error in a row.
            bool Error = false;
            bool LastError = false;
            ComPortSwitch ModeSw = ComPortSwitch.STOP;
            
            // Function code of the frame just sent; the reply's second byte must equal it and it
            // selects the decoder.
            byte fnc = 0;
            // Count of coils or inputs requested by the last F1 or F2 read; sending a queued write
            // sets it to the frame length instead. The advance step and the byte-count check both
            // use it.
            int len = 0;
            // -1 until a phase has picked a block start; the send step falls back to the block
            // start while it is negative.
            int startAddress = -1;
            // True at start and again whenever the port is found closed, so every new connection
            // rebuilds the ranges from the current vios items.
            bool change = true;
            int f1_start = 0, f1 = 0;
            int f2_start = 0, f2 = 0;
            // f3_first and f4_first hold the index of the first function-3 or function-4 item in
            // vios. They are -1 when there is none. f3sub and f4sub hold the index of the item
            // being read now.
            int f3_first = -1;
            int f3sub = -1;
            // Counts register reads in the F3 phase; when it passes 0 the phase hands over to the
            // other functions. The rebuild sets it to vios.Size - 1 - f3_first, later handovers
            // reset it to 3.
            int f1f2 = 4;
            int f4_first = -1;
            int f4sub = -1;
            // Shared loop index for the rebuild and error branches; it does not carry a value
            // between them.
            int iloop;

            // After the loop ends the port is closed here; FormClosing also closes it.
            while (Theards_Enable)
              {
                if (Port.IsOpen())
                  {
                    if (change)
                      {
                        // Rebuild the ranges. For functions 1 and 2 the lowest address goes to
                        // f1_start or f2_start and the highest to f1 or f2, which are turned into a
                        // span below. For functions 3 and 4 only the index of the first item is
                        // kept, because those are read one item at a time.
                        change = false;
                        f1_start = int.MaxValue;
                        f1 = 0;
                        f2_start = int.MaxValue;
                        f2 = 0;
                        f3_first = -1;
                        f3sub = -1;
                        f4_first = -1;
                        f4sub = -1;
                        for (iloop = 0; iloop < vios.Size; iloop++)
                          {
                            vios.SelectIndex = iloop;
                            int addr = vios.Selected.Address;
                            if(vios.Selected.Fnc == 1)
                              {
                                if (addr < f1_start) f1_start = addr;
                                if (addr > f1) f1 = addr;
                              }
                            else if(vios.Selected.Fnc == 2)
                              {
                                if (addr < f2_start) f2_start = addr;
                                if (addr > f2) f2 = addr;
                              }
                            else if (vios.Selected.Fnc == 3)
                              {
                                if (f3_first < 0) f3_first = iloop;
                              }
                            else if (vios.Selected.Fnc == 4)
                              {
                                if (f4_first < 0) f4_first = iloop;
                              }
                          }
                        // Span from lowest to highest address, gaps included. Example: coils at
                        // 10, 12 and 17 give f1_start 10 and f1 = 17 - 10 + 1 = 8. With no coils,
                        // f1_start stays int.MaxValue and f1 becomes 0 - int.MaxValue + 1, which is
                        // negative, so the F1 phase is skipped.
                        f1 = f1 - f1_start + 1;
                        // Same span rule as for coils. Example: inputs only at address 5 give
                        // f2_start 5 and f2 = 5 - 5 + 1 = 1.
                        f2 = f2 - f2_start + 1;
                        f3sub = f3_first;
                        // Example: 10 items with the first function-3 item at index 2 give 10 - 1
                        // - 2 = 7, so the first register round may take up to 8 reads before
                        // handing over.
                        f1f2 = vios.Size - 1 - f3_first;
                        f4sub = f4_first;

                        // Start with the lowest function that has items. startAddress begins at the start
                        // of that block.
                        if (f1 > 0) {  ModeSw = ComPortSwitch.F1;   startAddress = f1_start; }
                        else if (f2 > 0) { ModeSw = ComPortSwitch.F2; startAddress = f2_start; }
                        else if (f3_first >= 0) { ModeSw = ComPortSwitch.F3; }
                        else if (f4_first >= 0) { ModeSw = ComPortSwitch.F4; }
                        else ModeSw = ComPortSwitch.STOP;
                        // Makes the next pass send the function-17 request, which Modbus defines
                        // as report server ID, before any read polling starts.
                        vios.device.Enable = true;

                      }
                    // In STOP nothing is advanced; the send step below then just sleeps.
                    if (ModeSw != ComPortSwitch.STOP)
                      {
                        // The position moves on after a good reply or once the same request has
                        // been tried three times.
                        if (tx_Test == true || Limit <= 0)
                          {
                            Limit = 3;
                            switch (ModeSw)
                              {
                                case ComPortSwitch.F1:
                                    // Step through the span by the length of the last request.
                                    // Example: f1_start 10, f1 40 gives requests at 10 for 32 coils
                                    // and at 42 for 8 coils. Since 42 + 8 = 50 is not below 10 +
                                    // 40, the round then moves on to inputs, registers or
                                    // function-4 items. With nothing else to poll it wraps to the
                                    // block start.
                                    if (startAddress + len < f1_start + f1) 
                                        startAddress += len;
                                    else if (f2 > 0)
                                        { ModeSw = ComPortSwitch.F2; startAddress = f2_start; }
                                    else if (f3_first >= 0)
                                        ModeSw = ComPortSwitch.F3;
                                    else if (f4_first >= 0)
                                        ModeSw = ComPortSwitch.F4;
                                    else 
                                        startAddress = f1_start;
                                    break;
                                // The same stepping as F1, over the input span; when it ends the
                                // order is registers, function-4 items, coils, and finally a wrap
                                // to the input block start.
                                case ComPortSwitch.F2:
                                    if (startAddress + len < f2_start + f2)
                                        startAddress += len;
                                    else if (f3_first >= 0)
                                        ModeSw = ComPortSwitch.F3;
                                    else if (f4_first >= 0)
                                        ModeSw = ComPortSwitch.F4;
                                    else if (f1 > 0)
                                        { ModeSw = ComPortSwitch.F1; startAddress = f1_start; }
                                    else
                                        startAddress = f2_start;
                                    break;
                                case ComPortSwitch.F3:
                                    // Walk to the next item with function 3. Walking off the end
                                    // wraps to the first one (f3_first) and closes the register
                                    // round.
                                    do
                                      {
                                        // Leaving the do-while here is what lets the check below
                                        // detect the end of the list.
                                        if (++f3sub >= vios.Size) break;
                                        vios.SelectIndex = f3sub;
                                      }
                                    while (vios.Selected.Fnc != 3);
                                    // Cleared so that after this point it only says whether the
                                    // register round ends now.
                                    tx_Test = false;
                                    if (f3sub >= vios.Size)
                                      {
                                        f3sub = f3_first;
                                        tx_Test = true;
                                      }
                                    // Counts down each register step; when it reaches 0 the round
                                    // ends early and the counter restarts at 3, so coils and other
                                    // items are read between every four register reads.
                                    if (f1f2-- == 0)
                                      {
                                        f1f2 = 3;
                                        tx_Test = true;
                                      }
                                    // Leaving the register round goes to function-4 items first,
                                    // else to coils, else to inputs, from their first block.
                                    if (tx_Test)
                                      {
                                        if (f4_first >= 0)
                                            ModeSw = ComPortSwitch.F4;
                                        else if (f1 > 0)
                                          {
                                            ModeSw = ComPortSwitch.F1;
                                            startAddress = f1_start;
                                          }
                                        else if (f2 > 0)
                                          { ModeSw = ComPortSwitch.F2; startAddress = f2_start; }
                                      }
                                    break;
                                case ComPortSwitch.F4:
                                    // Walks to the next function-4 item the same way as for
                                    // registers, but function-4 items are always read to the end
                                    // of the list before the phase changes.
                                    do
                                      {
                                        if (++f4sub >= vios.Size) break;
                                        vios.SelectIndex = f4sub;
                                      }
                                    while (vios.Selected.Fnc != 4);
                                    // After wrapping, the order is coils, inputs, registers. If
                                    // only function-4 items exist, ModeSw stays F4 and reading
                                    // starts over from the first one.
                                    if (f4sub >= vios.Size)
                                      {
                                        f4sub = f4_first;
                                        if (f1 > 0)
                                          {
                                            ModeSw = ComPortSwitch.F1;
                                            startAddress = f1_start;
                                          }
                                        else if (f2 > 0)
                                          {
                                            ModeSw = ComPortSwitch.F2;
                                            startAddress = f2_start;
                                          }
                                        else if (f3_first >= 0)
                                          {
                                            ModeSw = ComPortSwitch.F3;
                                          }
                                      }
                                    break;
                              }
                          }
                      }
                    

                    // Bytes already waiting are not a reply to the coming request; the short sleep
                    // lets a frame still arriving finish before the buffer is emptied.
                    if (Port.GetRxLength() > 0) // Flash RX buffer
                      {
                        System.Threading.Thread.Sleep(10); // wait until send data
                        Port.DiscardInBuffer();
                      }
                    // A queued write always goes before identification and polling, so a send
                    // thread waits at most one pass for its frame to leave.
                    if (TxBufferSize != 0)
                      {
                        // Byte 1 of a frame is its function code, so the reply check below expects
                        // the echo of the write.
                        fnc = TxBuffer[1];
                        len = TxBufferSize;
                        if (Port.Write(TxBuffer, TxBufferSize))
                             TxLED.SetState(ComPortLED.STATE.OK);
                        else TxLED.SetState(ComPortLED.STATE.ERROR);
                        // Prints each queued write to the console as hex bytes, "> " first.
                        Console.Write("> ");
                        for (int i = 0; i < TxBufferSize; i++) Console.Write(TxBuffer[i].ToString("X2") + " ");
                        Console.WriteLine(" ");
                      }
                    else if (vios.device.Enable)
                      {
                        // The identification request has no address or count fields, only the unit
                        // address and the function code.
                        fnc = 17;
                        if (Port.WriteModbus(_MODBUS_ID, fnc))
                             TxLED.SetState(ComPortLED.STATE.OK);
                        else TxLED.SetState(ComPortLED.STATE.ERROR);
                      }
                    else
                      {
                        // Regular polling happens only when there is no queued write and no
                        // pending identification.
                        switch (ModeSw)
                          {
                            case ComPortSwitch.F1:
                                // Coil block: len is what remains of the span from startAddress, capped
                                // at 32 so the packed reply fits the 32-bit value built below.
                                fnc = 1;
                                // Covers the first pass after a rebuild when the start was not set
                                // yet.
                                if (startAddress < 0) startAddress = f1_start;
                                len = f1_start + f1 - startAddress;
                                if (len > 32) len = 32;
                                // Addresses and counts go out as unsigned 16-bit values.
                                if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)len)) TxLED.SetState(ComPortLED.STATE.OK);
                                else                                                               TxLED.SetState(ComPortLED.STATE.ERROR);
                                break;
                            case ComPortSwitch.F2:
                                fnc = 2;
                                // Same guard and 32-item cap as for coils, over the input span.
                                if (startAddress < 0) startAddress = f2_start;
                                len = f2_start + f2 - startAddress;
                                if (len > 32) len = 32;
                                if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)len)) TxLED.SetState(ComPortLED.STATE.OK);
                                else                                                               TxLED.SetState(ComPortLED.STATE.ERROR);
                                break;
                            case ComPortSwitch.F3:
                                // One item per request, at the item's own address. WORD items read
                                // one register and all other types read two: (2 * 1) / 2 = 1 and
                                // (2 * 2) / 2 = 2.
                                vios.SelectIndex = f3sub;
                                fnc = (byte)vios.Selected.Fnc;
                                startAddress = vios.Selected.Address;
                                if (vios.Selected.Type == VIO.TYPE.WORD)
                                  {
                                    if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)((2 * 1) / 2))) TxLED.SetState(ComPortLED.STATE.OK);
                                    else                                                                              TxLED.SetState(ComPortLED.STATE.ERROR);
                                  }
                                else
                                  {
                                    if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)((2 * 2) / 2))) TxLED.SetState(ComPortLED.STATE.OK);
                                    else                                                                              TxLED.SetState(ComPortLED.STATE.ERROR);
                                  }
                                break;
                             case ComPortSwitch.F4:
                                // Same single-item read as for registers, using the current
                                // function-4 item.
                                vios.SelectIndex = f4sub;
                                fnc = (byte)vios.Selected.Fnc;
                                startAddress = vios.Selected.Address;
                                if (vios.Selected.Type == VIO.TYPE.WORD)
                                  {
                                    if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)((2 * 1) / 2))) TxLED.SetState(ComPortLED.STATE.OK);
                                    else                                                                              TxLED.SetState(ComPortLED.STATE.ERROR);
                                  }
                                else
                                  {
                                    if (Port.WriteModbus(_MODBUS_ID, fnc, (ushort)startAddress, (ushort)((2 * 2) / 2))) TxLED.SetState(ComPortLED.STATE.OK);
                                    else                                                                              TxLED.SetState(ComPortLED.STATE.ERROR);
                                  }
                                break;
                            // Nothing to poll: the pass still waits and reads, so a late reply or
                            // a queued write is handled on the next pass.
                            case ComPortSwitch.STOP: System.Threading.Thread.Sleep(200); break;
                            // Any other value falls back to STOP.
                            default: ModeSw = ComPortSwitch.STOP; break;
                          }
                      }
                    // Cleared after every send; only a good reply below sets it again.
                    tx_Test = false;
                    Limit--;
                    // Waits until the port reports the frame sent, then 5 ms more for the device
                    // to answer.
                    while(Port.Sending()) { System.Threading.Thread.Sleep(1); }
                    System.Threading.Thread.Sleep(5);
                    if(Port.PortTxError)
                      {
                        Port.PortTxError = false;
                        TxLED.SetState(ComPortLED.STATE.ERROR);
                      }
                    Port.RxTimeOut = -1;
                    // Zeroes the bytes of the previous reply, so old data cannot pass the address
                    // and function checks below.
                    for (int i = 0; i < RxBufferSize; i++) RxBuffer[i] = 0x00;
                    RxBufferSize = Port.Read(RxBuffer, RX_BFR_MAX);
                    // One second chance after 30 ms for a slow device; two empty reads count as no
                    // reply.
                    if (RxBufferSize == 0)
                      {
                        System.Threading.Thread.Sleep(30);
                        RxBufferSize = Port.Read(RxBuffer, RX_BFR_MAX);
                      }
                    // A Modbus exception reply carries the function code with its high bit set, so
                    // it fails the function check here and counts as an error.
                    if (RxBufferSize != 0 && RxBuffer[0] == _MODBUS_ID && RxBuffer[1] == fnc)
                      {
                        union val;
                        // CRC over everything except the last two bytes, compared val[0] first,
                        // the same byte order the send code uses when appending a CRC.
                        val = new union(Port.CRC16(RxBuffer, (ushort)(RxBufferSize - 2)));
                        if (val.byte0 != RxBuffer[RxBufferSize - 2] || val.byte1 != RxBuffer[RxBufferSize - 1])
                        {
                          Error = true;
                        }
                        else switch (fnc)
                        {
                            case 1:
                                // A read reply is address, function, byte count, the data bytes
                                // and two CRC bytes, so its length is the byte count plus 5.
                                // Example: 2 data bytes give a 7-byte reply.
                                if (RxBuffer[2] + 5 != RxBufferSize) break;
                                // Bytes expected for len bits, rounded up: len 8 gives 1, len 9
                                // gives 2, len 32 gives 4.
                                if (((len - 1) / 8 + 1) != RxBuffer[2]) break;
                                // Data bytes are packed lowest first. Following Modbus bit order,
                                // coil startAddress + k is bit k of uiRxValue.
                                uint uiRxValue = RxBuffer[3];
                                if (len >  8) uiRxValue += (uint)RxBuffer[4] << 8;
                                if (len > 16) uiRxValue += (uint)RxBuffer[5] << 16;
                                if (len > 24) uiRxValue += (uint)RxBuffer[6] << 24;
                                // Every coil item receives the same block start and packed word;
                                // which bit an item takes is up to SetActStatus.
                                for (int i = 0; i < vios.Size; i++)
                                  {
                                    vios.SelectIndex = i;
                                    if (vios.Selected.Fnc == 1) vios.Selected.SetActStatus(startAddress, uiRxValue);
                                  }
                                // A decoded reply lets the next pass move on and counts as success
                                // for the LEDs and the ERR status.
                                tx_Test = true;
                                Error = false;
                                break;
                            case 2: 
                                // Same length and byte-count checks as for coils, applied to
                                // discrete inputs.
                                if (RxBuffer[2] + 5 != RxBufferSize) break;
                                if (((len - 1) / 8 + 1) != RxBuffer[2]) break;
                                UInt32 uiRxValue32 = RxBuffer[3];
                                if (len >  8) uiRxValue32 += (uint)RxBuffer[4] << 8;
                                if (len > 16) uiRxValue32 += (uint)RxBuffer[5] << 16;
                                if (len > 24) uiRxValue32 += (uint)RxBuffer[6] << 24;
                                for (int i = 0; i < vios.Size; i++)
                                  {
                                    vios.SelectIndex = i;
                                    if (vios.Selected.Fnc == 2) vios.Selected.SetActStatus(startAddress, uiRxValue32);
                                  }
                                tx_Test = true;
                                Error = false;
                                break;
                            case 3:
                                // A byte count of 2 is one register and 4 is two; any other count
                                // leaves tx_Test false and Error unchanged.
                                if (RxBuffer[2] + 5 != RxBufferSize) break;
                                // The reply belongs to the item at f3sub, which is the item the
                                // request was built from.
                                vios.SelectIndex = f3sub;
                                if(RxBuffer[2] == 2) 
                                  {
                                    vios.Selected.DecodeActValue(Port.GetUInt16(RxBuffer, 3));
                                    tx_Test = true;
                                    Error = false;
                                    break;
                                  }
                                else if (RxBuffer[2] == 4) 
                                  {
                                    vios.Selected.DecodeActValue(Port.GetUInt32(RxBuffer, 3));
                                    tx_Test = true;
                                    Error = false;
                                    break;
                                  }
                                break;
                            case 4:
                                if (RxBuffer[2] + 5 != RxBufferSize) break;
                                // Same decoding as for registers, for the current function-4 item.
                                vios.SelectIndex = f4sub;
                                if(RxBuffer[2] == 2) 
                                  {
                                    vios.Selected.DecodeActValue(Port.GetUInt16(RxBuffer,3));
                                    tx_Test = true;
                                    Error = false;
                                    break;
                                  }
                                else if (RxBuffer[2] == 4) 
                                  {
                                    vios.Selected.DecodeActValue(Port.GetUInt32(RxBuffer,3));
                                    tx_Test = true;
                                    Error = false;
                                    break;
                                  }
                                break;
                                
                            // For functions 5, 6 and 16 the reply repeats bytes 2 to 5 of the
                            // request (address and value, or address and quantity). A match clears
                            // TxBufferSize, which releases the send thread waiting on it.
                            case 5:
                                if (RxBuffer[2] != TxBuffer[2] || RxBuffer[3] != TxBuffer[3] || RxBuffer[4] != TxBuffer[4] || RxBuffer[5] != TxBuffer[5]) break;
                                TxBufferSize = 0;
                                // Restarts the retry count so the next read gets its full three
                                // tries.
                                Limit = 3;
                                break;
                            case 6:
                                if (RxBuffer[2] != TxBuffer[2] || RxBuffer[3] != TxBuffer[3] || RxBuffer[4] != TxBuffer[4] || RxBuffer[5] != TxBuffer[5]) break;
                                TxBufferSize = 0;
                                Limit = 3;
                                break;
                            case 16:
                                if (RxBuffer[2] != TxBuffer[2] || RxBuffer[3] != TxBuffer[3] || RxBuffer[4] != TxBuffer[4] || RxBuffer[5] != TxBuffer[5]) break;
                                TxBufferSize = 0;
                                Limit = 3;
                                break;
                            case 17:
                                // device.Set parses the identification reply; Enable is cleared
                                // whatever the outcome, so the request is sent only once per
                                // connection or load.
                                if(vios.device.Set(RxBuffer, RxBufferSize)) tx_Test = true;
                                vios.device.Enable = false;
                                Error = false;
                                break;
                            // Any other function code that passed the CRC check is still an error.
                            default: Error = true; break; 
                        }
                      }
                    else Error = true;

                    // Error handling is skipped while vios has no selected item.
                    if (Error && vios.Selected != null) 
                      {
                        // The RX LED turns red only when bytes arrived; silence leaves it
                        // unchanged.
                        if (RxBufferSize != 0) RxLED.SetState(ComPortLED.STATE.ERROR);
                        // Runs once the third try has failed. Only the items covered by the failed
                        // request are marked; a failed queued write is dropped instead.
                        if (Limit < 1)
                          {
                            vios.SetActStatus("ERR", true);
                            // Dropping the frame lets polling resume on the next pass.
                            if (TxBufferSize != 0) 
                                TxBufferSize = 0;
                            else if(fnc == 1) { for (iloop = 0; iloop < vios.Size; iloop++) { vios.SelectIndex = iloop; if (vios.Selected.Fnc == 1) vios.Selected.Ready = false; } }
                            else if(fnc == 2) { for (iloop = 0; iloop < vios.Size; iloop++) { vios.SelectIndex = iloop; if (vios.Selected.Fnc == 2) vios.Selected.Ready = false; } }
                            else if(fnc == 3) { vios.SelectIndex = f3sub; vios.Selected.Ready = false; }
                            else if(fnc == 4) { vios.SelectIndex = f4sub; vios.Selected.Ready = false; }
                            else if (vios.device.Enable)
                              {
                                // A failed identification is not retried: the device data is reset
                                // and the request switched off.
                                vios.device.Reset();
                                vios.device.Enable = false;
                              }
                          }
                        // Pauses 50 ms after every bad or missing reply before the next try.
                        System.Threading.Thread.Sleep(50);
                      }
                    else
                      {
                        // Any pass without error lights the RX LED.
                        RxLED.SetState(ComPortLED.STATE.OK);
                        // Only clears ERR when the previous pass also had no error.
                        if (!LastError) vios.SetActStatus("ERR", false);
                      }
                    // Remembered for the two-passes rule above.
                    LastError = Error;
                  }
                else
                  {
                    // While the port is closed every item shows ERR, and the next open rebuilds
                    // the ranges.
                    vios.SetActStatus("ERR", true);
                    change = true;
                    System.Threading.Thread.Sleep(200);
                  }
              }
            Port.ComClose();
          }
        /// <summary>
        /// Coils get a write handler whatever their access. Other items get one only when writable:
        /// WORD through function 6, FLOAT and LONG through function 16. Other types get none.
        /// </summary>
        private void ComPort_EventsAdd()
          {
            // Runs after each device file load, once per item, so each item gets one handler for
            // the items just read.
            for (int i = 0; i < vios.Size; i++)
              {
                vios.SelectIndex = i;
                if (vios.Selected.Type == VIO.TYPE.COIL) 
                  {
                    vios.Selected.ReqValue_Send += new EventHandler(Event_ComSendCoil);
                  }
                else if (vios.Selected.Access == VIO.ACCESS.RW || vios.Selected.Access == VIO.ACCESS.W)
                  {
                    // FLOAT and LONG both use the two-register function-16 write.
                    if (vios.Selected.Type == VIO.TYPE.WORD)  vios.Selected.ReqValue_Send += new EventHandler(Event_ComSendWord);
                    else if (vios.Selected.Type == VIO.TYPE.FLOAT)  vios.Selected.ReqValue_Send += new EventHandler(Event_ComSendLong);
                    else if (vios.Selected.Type == VIO.TYPE.LONG)  vios.Selected.ReqValue_Send += new EventHandler(Event_ComSendLong);
                  }
              }
          }
        /// <summary>
        /// Runs the send on its own thread so the code that raised the event does not block for up
        /// to about 1.4 s. Nothing is sent while the port is closed.
        /// </summary>
        private void Event_ComSendCoil(object sender, EventArgs e)
          {
            if (Port.IsOpen() == false) return;
            System.Threading.Thread thread = new System.Threading.Thread(delegate() { ComPort_SendCoil(sender, e); });
            thread.Name = "ComSendCoil";
            thread.Start();
          }
        /// <summary>
        /// Waits up to 40 × 10 ms = 400 ms for the buffer to be free before taking the lock, then
        /// builds a function-5 frame and waits up to 1 s for the echo. On success the item takes
        /// the requested state, otherwise an error box is shown and the buffer is cleared.
        /// </summary>
        private void ComPort_SendCoil(object sender, EventArgs e)
          {
            int cnt;
            union val;
            for (cnt = 40; TxBufferSize != 0 && cnt>0; cnt--)
              {
                System.Threading.Thread.Sleep(10);
              }
            lock (TxBuffer)
              {
                VIO vio = (VIO)sender;
                // cnt is still above 0 only when the buffer became free during the wait.
                if (cnt != 0)
                  {
                    val = new union(vio.Address);
                    TxBuffer[0] = _MODBUS_ID;
                    TxBuffer[1] = 5;
                    // Address bytes go val[1] first while the CRC below puts val[0] first; Modbus
                    // sends fields high byte first and the CRC low byte first.
                    TxBuffer[2] = val[1];
                    TxBuffer[3] = val[0];
                    // Modbus encodes a coil write as FF00 for on and 0000 for off.
                    if (vio._ReqValue != 0)
                        TxBuffer[4] = 0xFF;
                    else    TxBuffer[4] = 0x00;
                    TxBuffer[5] = 0x00;
                    val = new union(Port.CRC16(TxBuffer, 6));
                    TxBuffer[6] = val[0];
                    TxBuffer[7] = val[1];
                    // Set last, so the polling thread never sees a non-zero size while the frame
                    // is still being written.
                    TxBufferSize = 8;
                    // 20 × 50 ms = 1 s for the polling thread to send the frame and see the echo.
                    for (cnt = 20; TxBufferSize != 0 && cnt > 0; cnt--) // 1Second
                      {
                        System.Threading.Thread.Sleep(50);
                      }
                  }
                // Reached both when the buffer never became free and when no echo cleared it in
                // time.
                if (cnt == 0)
                  {
                    try
                      {
                        MsgBox.Show(res_man.GetString("Error_sending", cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    catch
                      {
                        MsgBox.Show("?Error_sending", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    TxBufferSize = 0;
                    return;
                  }
                // Any non-zero request counts as on.
                if (vio._ReqValue == 0) vio.SetActStatus(false);
                else                      vio.SetActStatus(true);
              }
          }
        private void Event_ComSendWord(object sender, EventArgs e)
          {
            if (Port.IsOpen() == false) return;
            System.Threading.Thread thread = new System.Threading.Thread(delegate() { ComPort_SendWord(sender, e); });
            thread.Name = "ComSendWord";
            thread.Start();
          }
        /// <summary>
        /// Waits up to 10 × 50 ms = 500 ms for a free buffer while holding the lock, then sends a
        /// function-6 frame with the 16-bit value from EncodeReqValue and waits up to 1 s for the
        /// echo.
        /// </summary>
        private void ComPort_SendWord(object sender, EventArgs e)
          {
            // The lock lets only one send fill TxBuffer at a time. It is not the form, which its
            // Dispose locks while a send may wait on the window's thread.
            lock (TxBuffer)
              {
                int cnt;
                union val;
                for (cnt = 10; TxBufferSize != 0 && cnt > 0; cnt--)
                  {
                    System.Threading.Thread.Sleep(50);
                  }
                VIO vio = (VIO)sender;
                if (cnt != 0)
                  {
                    val = new union(vio.Address);
                    TxBuffer[0] = _MODBUS_ID;
                    TxBuffer[1] = 6;
                    TxBuffer[2] = val[1];
                    TxBuffer[3] = val[0];
                    // The encoded value is written high byte first, like the address.
                    val = new union(vio.EncodeReqValue());
                    TxBuffer[4] = val[1];
                    TxBuffer[5] = val[0];
                    val = new union(Port.CRC16(TxBuffer, 6));
                    TxBuffer[6] = val[0];
                    TxBuffer[7] = val[1];
                    TxBufferSize = 8;
                    for (cnt = 20; TxBufferSize != 0 && cnt > 0; cnt--) // 1Second
                      {
                        System.Threading.Thread.Sleep(50);
                      }
                  }
                if (cnt == 0)
                  {
                    try
                      {
                        this.MsgBox.Show(res_man.GetString("Error_sending", cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    catch
                      {
                        this.MsgBox.Show("?Error_sending", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    TxBufferSize = 0;
                    return;
                  }
                // The item takes the requested value only after the device echoed the write.
                vio.SetActValue(vio._ReqValue);
              }
          }
        /// <summary>
        /// Same thread hand-off as the other send handlers.
        /// </summary>
        private void Event_ComSendLong(object sender, EventArgs e)
          {
            if (Port.IsOpen() == false) return;
            System.Threading.Thread thread = new System.Threading.Thread(delegate() { ComPort_SendLong(sender, e); });
            thread.Name = "ComSendLong";
            thread.Start();
          }
        /// <summary>
        /// Sends a function-16 frame for two registers: address, quantity 0002, byte count 04, four
        /// value bytes from val[3] down to val[0], then the CRC over the first 11 bytes, 13 bytes
        /// in all.
        /// </summary>
        private void ComPort_SendLong(object sender, EventArgs e)
          {
            lock (TxBuffer)
              {
                int cnt;
                union val;
                for (cnt = 10; TxBufferSize != 0 && cnt > 0; cnt--)
                  {
                    System.Threading.Thread.Sleep(50);
                  }
                VIO vio = (VIO)sender;
                if (cnt != 0)
                  {
                    val = new union(vio.Address);
                    TxBuffer[0] = _MODBUS_ID;
                    TxBuffer[1] = 16;
                    TxBuffer[2] = val[1];
                    TxBuffer[3] = val[0];
                    TxBuffer[4] = 0x00;
                    TxBuffer[5] = 0x02;
                    TxBuffer[6] = 0x04;
                    val = new union(vio.EncodeReqValue());
                    TxBuffer[7] = val[3];
                    TxBuffer[8] = val[2];
                    TxBuffer[9] = val[1];
                    TxBuffer[10] = val[0];
                    // The CRC covers bytes 0 to 10 and fills bytes 11 and 12.
                    val = new union(Port.CRC16(TxBuffer, 11));
                    TxBuffer[11] = val[0];
                    TxBuffer[12] = val[1];
                    TxBufferSize = 13;
                    for (cnt = 20; TxBufferSize != 0 && cnt > 0; cnt--) // 1Second
                      {
                        System.Threading.Thread.Sleep(50);
                      }
                  }
                if (cnt == 0)
                  {
                    try
                      {
                        this.MsgBox.Show(res_man.GetString("Error_sending", cul), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    catch
                      {
                        this.MsgBox.Show("?Error_sending", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                    TxBufferSize = 0;
                    return;
                  }
                // As for words, the item shows the new value only after the echo.
                vio.SetActValue(vio._ReqValue);
              }
          }
        /// <summary>
        /// When the port opens, the connect, settings and address entries are disabled and the
        /// device entries enabled; l_COM shows the unit address, port name, baud rate followed by
        /// "Br", and parity, separated by ", ". When it closes, any queued write is dropped, the
        /// device data reset and every item marked not Ready.
        /// </summary>
        private void ComPort_Changed(object sender, EventArgs e)
          {
            if (Port.IsOpen())
              {
                connectToolStripMenuItem.Enabled = false;
                disconnectToolStripMenuItem.Enabled = true;
                connectionSettingsToolStripMenuItem.Enabled = false;
                l_COM.Text = BRIRAVAN_MainForm._MODBUS_ID.ToString() + ", " + Port.ComName + ", " + Port.ComBaudRate.ToString() + "Br, " + Port.ComParity.ToString();
                addressToolStripMenuItem.Enabled = false;
                loadDeviceSettingsToolStripMenuItem.Enabled = true;
                saveDeviceSettingsToolStripMenuItem.Enabled = true;
                reloadActualDataFromDeviceToolStripMenuItem.Enabled = true;
              }
            else 
              {
                connectToolStripMenuItem.Enabled = true;
                disconnectToolStripMenuItem.Enabled = false;
                connectionSettingsToolStripMenuItem.Enabled = true;
                addressToolStripMenuItem.Enabled = true;
                loadDeviceSettingsToolStripMenuItem.Enabled = false;
                saveDeviceSettingsToolStripMenuItem.Enabled = false;
                reloadActualDataFromDeviceToolStripMenuItem.Enabled = false;
                l_COM.Text = "- - -";
                TxBufferSize = 0;
                vios.device.Reset();
                for (int i = 0; i < BRIRAVAN_MainForm.vios.Size; i++)
                  {
                    vios.SelectIndex = i;
                    vios.Selected.Ready = false;
                  }
              }
          }
        /// <summary>
        /// Closes an open port, otherwise opens the port dialog and then returns focus to the form.
        /// </summary>
        private void b_Connect_Click(object sender, EventArgs e)
          {
            if (Port.IsOpen()) Port.ComClose();
            else               Port.ShowDialog();
            this.Focus();
          }
        #region PARAMETERS  &  FILE
        //############################################################################
        private void LoadParams()
          {
            // Reads settings back from _fData: COLOR lines give the scheme, FORM gives the window
            // bounds and state, and any other name is matched against panel names in the
            // workspace, whose whole value string is also passed to the panel's SetParam.
            string[] par;
            Color[] arr = ColorsSch.GetColorsScheme();
            string line;
            for (int i = 0; i < this._fData.Count; i++)
              {
                line = GetLineName(i);
                par = GetLineData(i).Split(';');
                try
                {
                  if (line == "COLOR")
                  {
                    // Each field is an ARGB integer as written by SaveParams.
                    for (int m = 0; m < par.Count(); m++) arr[m] = Color.FromArgb(int.Parse(par[m]));
                    continue;
                  }
                }
                catch { }

                // Fields parsed before the first failure keep their values. Example: "10;20;x"
                // gives X 10, Y 20 and the default width 240 and height 210.
                Rectangle bounds = new Rectangle(0, 0, 240, 210);
                try
                {
                  bounds.X = int.Parse(par[0]);
                  bounds.Y = int.Parse(par[1]);
                  bounds.Width = int.Parse(par[2]);
                  bounds.Height = int.Parse(par[3]);
                }
                catch { }

                if (line == "FORM")
                  {
                    // Bounds that would put the window outside every screen are ignored, so the
                    // form opens where it is.
                    if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
                      {
                        this.Bounds = bounds;
                      }
                    // The fifth field, MAX or NORM, comes from SaveParams.
                    if (par.Count() == 5 && par[4].Contains("MAX"))
                      {
                        this.WindowState = FormWindowState.Maximized;
                      }
                  }
                else
                  {
                    foreach (Control c in this.pWorkSpace.Controls)
                      {
                        if (line == c.Name)
                          {
                            // Bounds are applied only when the top-left corner lies at or above 0
                            // and not beyond the workspace's right and bottom edges.
                            if (pWorkSpace.Right >= bounds.Left && pWorkSpace.Bottom >= bounds.Top && bounds.Left >= 0 && bounds.Top >= 0)
                              {
                                c.Bounds = bounds;
                              }
                            // Panels without a SetParam method keep only their bounds.
                            MethodInfo mi = c.GetType().GetMethod("SetParam");
                            if (mi != null) { mi.Invoke(c, new object[]{ GetLineData(i) }); }
                          }
                      }
                  }
              }
            // Applied once after all lines, with the COLOR values if a COLOR line was read.
            ColorsSch.SetColorsScheme(arr);
          }
        private void SaveParams()
          {
              // Writes the window bounds, each panel's bounds and extra parameters, the address,
              // the port settings and the colors into _fData, then saves the file. Lines that
              // already exist keep their place; new names are added at the end.
              this.SuspendLayout();
              string max;
              if (this.WindowState == FormWindowState.Maximized) 
                  max = "MAX"; 
              else 
                  max = "NORM";
              // Example value: "100;50;620;480;NORM". When maximized the stored bounds are the
              // maximized ones.
              this.SetLineData("FORM", this.Left.ToString() + ";" + this.Top.ToString() + ";" + this.Width.ToString() + ";" + this.Height.ToString() + ";" + max);
              foreach (var c in this.pWorkSpace.Controls)
              {
                  {
                    // Bounds plus the panel's GetParam text when it has that method; the panel's
                    // Name is the key that LoadParams matches.
                    String parm = ((Control)c).Left.ToString() + ";" + ((Control)c).Top.ToString() + ";" + ((Control)c).Width.ToString() + ";" + ((Control)c).Height.ToString();
                    MethodInfo mi = c.GetType().GetMethod("GetParam"); 
                    if (mi != null) { parm += ";" + (string)mi.Invoke(c, new object[]{ }); }
                    SetLineData(((Control)c).Name, parm);
                  }
              }
              SetLineData("ADDRESS", BRIRAVAN_MainForm._MODBUS_ID.ToString());
              SetLineData("PORT", Port.GetParam());
              // Colors are stored as ARGB integers separated by ';', the format LoadParams reads.
              Color[] arr = ColorsSch.GetColorsScheme(); String sArr = (arr[0].ToArgb()).ToString();
              for (int i = 1; i < arr.Count(); i++) sArr += ";" + arr[i].ToArgb().ToString();
              SetLineData("COLOR", sArr);
              this.ResumeLayout();

              SaveFileLine(FileNameConfig);
          }
        /// <summary>
        /// Returns false without touching anything when the file is found in none of the three
        /// places. Otherwise it tears down every panel and item, parses the file line by line,
        /// attaches the send handlers and reports error lines in one message.
        /// </summary>
        private bool LoadDevice(String FileConfig, String FileName)
          {
            System.IO.StreamReader file;
            if (System.IO.File.Exists(FileName))
              {
                file = new System.IO.StreamReader(FileName);
              }
            else if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(FileConfig) + "\\" + FileName))
              {
                // Second place: the folder of the settings file.
                file = new System.IO.StreamReader(System.IO.Path.GetDirectoryName(FileConfig) + "\\" + FileName);
              }
            else if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.StartupPath) + "\\" + FileName))
              {
                // Third place: GetDirectoryName of the startup path, which is the folder above the
                // program's folder.
                file = new System.IO.StreamReader(System.IO.Path.GetDirectoryName(Application.StartupPath) + "\\" + FileName);
              }
            else return false;
            // Panels and items are dropped before parsing, so a reload starts from nothing.
            pWorkSpace.Controls.Clear();
            vios.ClearAll();
            mpDevice_Off();
            mpControl_Off();
            mpEvents_Off();
            mpPanel_Off();
            mpASZpanel_Off();
            mpSZpanel_Off();
            mpLog_Off();
            MainMenu_Clear();
            LoadLine = 0;
            LoadPanelPosition = 0;
            DT actual = DT.NODEF;
            String FName = System.IO.Path.GetFileName(FileName);
            String strErr = "";
            while(file.Peek() >= 0)
              {
                LoadLine++;
                String line = file.ReadLine();

                // Normalizes a line: outside quotes '#' ends the line, '=' and ',' become a '\0'
                // separator, spaces, tabs and braces are dropped, '.' becomes cVal.DotSymbol and
                // letters are uppercased; inside quotes text is copied as is. Example: Temp = 1.5,
                // "Set point" becomes TEMP, '\0', 1, the dot symbol, 5, '\0' and "Set point" with
                // its quotes.
                String text = "";
                bool inQuotes = false;
                for (int i = 0; i < line.Length; i++)
                  {
                    // The flag flips before the checks, so both quote characters end up in the
                    // text: the opening one through the in-quotes branch, the closing one through
                    // the outside branch.
                    if (line[i] == '\x0022') // "
                      {
                        if (inQuotes == false) inQuotes = true;
                        else inQuotes = false;
                      }
                    if (inQuotes == false)
                      {
                        if (line[i] == '#') i = line.Length;
                        else if (line[i] == '=') text += '\x0000';
                        else if (line[i] != ' ' && line[i] != '\x0009' && line[i] != '{' && line[i] != '}')
                          {
                            if (line[i] == '.')
                                text += cVal.DotSymbol;
                            else if (line[i] == ',')
                                text += '\x0000';
                            else text += Char.ToUpper(line[i]);
                          }
                      }
                    else text += line[i];
                  }

                // Header lines keep this value, so they are reported only when their panel could
                // not be created.
                BRIRAVAN.Misc.VIOS.IS rt = BRIRAVAN.Misc.VIOS.IS.ADDED_NAME;
                // Also covers lines that held only a comment, since '#' cut them to nothing.
                if (text == "") // Space line
                  {
                    continue;
                  }
                else if (text == "[END]")
                  {
                    break;
                  }
                else if (text == "[CONFIG]")
                  {
                    actual = DT.CONFIG;
                  }
                else if (text.Contains("[PANELTYPE\x0000ID"))
                  {
                    if (mpDevice_Init(text))
                        actual = DT.DEVICE;
                    else    actual = DT.NODEF;
                  }
                else if (text.Contains("[PANELTYPE\x0000BASECONTROL"))
                  {
                    if (mpControl_Init(text))
                        actual = DT.CONTROL;
                    else    actual = DT.NODEF;
                  }
                else if (text.Contains("[PANELTYPE\x0000EVENT"))
                  {
                    if (mpEvents_Init(text))
                        actual = DT.EVENTS;
                    else    actual = DT.NODEF;
                  }
                else if (text.Contains("[PANELTYPE\x0000LOG"))
                  {
                    if (mpLog_Init(text))
                        actual = DT.LOG;
                    else    actual = DT.NODEF;
                  }
               else if (text.Contains("[PANELTYPE\x0000ASZ"))
                  {
                    if (mpASZpanel_Init(text))
                        actual = DT.ASZ_PANEL;
                    else    actual = DT.NODEF;
                  }
               else if (text.Contains("[PANELTYPE\x0000SZ"))
                  {
                    if (mpSZpanel_Init(text))
                        actual = DT.SZ_PANEL;
                    else    actual = DT.NODEF;
                  }
                else if (text.Contains("[PANELTEXT\x0000") || text.Contains("[PANELTYPE\x0000DEF"))
                  {
                    if (mpPanel_Init(text))
                        actual = DT.PANEL;
                    else    actual = DT.NODEF;
                  }
                else if (text.Contains("[PANEL"))
                  {
                    actual = DT.NODEF;
                    rt = BRIRAVAN.Misc.VIOS.IS.ERROR;
                  }
                else switch (actual)
                  {
                    case DT.CONFIG:
                        rt = vios.Add(text);
                        break;
                    case DT.DEVICE:
                        rt = mpDevice_Add(text);
                        break;
                    case DT.CONTROL:
                        rt = mpControl_Add(text);
                        break;
                    case DT.EVENTS:
                        rt = mpEvents_Add(text);
                        break;
                    case DT.PANEL:
                        rt = mpPanel_Add(text);
                        break;
                    case DT.ASZ_PANEL:
                        rt = mpASZpanel_Add(text);
                       break;
                    case DT.SZ_PANEL:
                        rt = mpSZpanel_Add(text);
                        break;
                    case DT.LOG:
                        rt = mpLog_Add(text);
                        break;
                    default:
                        rt = BRIRAVAN.Misc.VIOS.IS.ERROR;
                        break;
                  }
                 if (rt == BRIRAVAN.Misc.VIOS.IS.ERROR || actual == DT.NODEF)
                  {
                    if (strErr == "") strErr = LoadLine.ToString();
                    else strErr += ", " + LoadLine.ToString();
                  }
              }
            file.Close();
            // Called only after all items exist, so every writable item gets its handler.
            ComPort_EventsAdd();
            if (strErr != "")
              {
                
                // The message names only the file, not its folder, followed by the list of lines.
                string strDev = "file: " + FName + "\r\n" + "line: " + strErr;
                MsgBox.Show(0, strDev, this.Text , MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            // True even when lines were reported; only a missing file gives false.
            return true;
          }
        /// <summary>
        /// Handler for a panel's top button: hides it through its Hide method, found by reflection,
        /// and then updates the menu checks.
        /// </summary>
        private void MP_Hide(object sender, EventArgs e)
        {
            MethodInfo mi = sender.GetType().GetMethod("Hide");
            if (mi != null) { mi.Invoke(sender, new object[] { }); }
            tsmi_CheckState();
        }
        /// <summary>
        /// Removes the log panel from the workspace and from the resize event, then closes and
        /// disposes it.
        /// </summary>
        private void mpLog_Off()
        {
            if (mpLogs != null)
            {
                try { pWorkSpace.Controls.Remove(mpLogs); }
                catch { }
                try { this.SizeChangedEvent -= mpLogs.Position_Changed; }
                catch { }
                mpLogs.Close();
                mpLogs.Dispose();
                mpLogs = null;
                // Forces a collection so the disposed panel's memory is reclaimed before new
                // panels are built.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Accepts a header with exactly two quote characters, so the split gives three parts and
        /// par[1] is the caption. Panels are placed in a cascade: each new one is 24 px lower and 6
        /// px further right; the third panel, with LoadPanelPosition 48, gets Top 53 and Left 17.
        /// </summary>
        private bool mpLog_Init(string str)
        {
            if (str.Split('\x0022').Length == 3 && mpLogs == null)
            {
                String[] par = str.Split('\x0022');
                mpLogs = new BRIRAVAN.Panels.LogPanel(BRIRAVAN_MainForm.vios);
                mpLogs.Caption = par[1];
                mpLogs.SetColorsPanel(ColorsSch);
                mpLogs.SetLanguage(res_man, cul);
                mpLogs.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                // The panel follows later scheme changes through this subscription.
                ColorsSch.Color_Changed += new EventHandler(mpLogs.SetColorsPanel);

                pWorkSpace.Controls.Add(mpLogs);
                MainMenu_Add(par[1], mpLogs);
                mpLogs.BringToFront();
                mpLogs.Top = 5 + LoadPanelPosition;
                mpLogs.Left = 5 + LoadPanelPosition / 4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mpLogs.Position_Changed);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adds the line as an item to vios and then to the log panel. Without a log panel the line
        /// is an error.
        /// </summary>
        private BRIRAVAN.Misc.VIOS.IS mpLog_Add(string str)
        {
            if (mpLogs != null)
            {
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                {
                    mpLogs.Add(vios.Last);
                }
                return rt;
            }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }


        /// <summary>
        /// Resets and hides the device panel before removing and disposing it.
        /// </summary>
        private void mpDevice_Off()
          {
            if (mpDevice != null)
              {
                mpDevice.Reset();
                mpDevice.Visible = false;
                try { this.pWorkSpace.Controls.Remove(mpDevice); }
                catch { }
                try { this.SizeChangedEvent -= mpDevice.Position_Changed; }
                catch { }
                // vios is static: unhooked so a later main window does not update this disposed panel.
                vios.Device_Changed -= mpDevice.UpdateAll;
                mpDevice.Dispose();
                mpDevice = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
              }
          }
        /// <summary>
        /// Same header rule as the log panel. Turning device.Enable on makes the polling thread
        /// send the identification request on its next pass, and Device_Changed lets the panel
        /// update when the reply arrives.
        /// </summary>
        private bool mpDevice_Init(string str)
        {
            if (str.Split('\x0022').Length == 3 && mpDevice == null)
            {
                String[] par = str.Split('\x0022');
                mpDevice = new BRIRAVAN.Panels.DevicePanel();
                mpDevice.Caption = par[1];
                mpDevice.SetColorsPanel(ColorsSch);
                mpDevice.SetLanguage(res_man, cul);
                mpDevice.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                ColorsSch.Color_Changed += new EventHandler(mpDevice.SetColorsPanel);

                mpDevice.Visible = true;
                vios.Device_Changed += new EventHandler(mpDevice.UpdateAll);
                vios.device.Enable = true;
                pWorkSpace.Controls.Add(mpDevice);
                MainMenu_Add(par[1], mpDevice);
                mpDevice.BringToFront();
                mpDevice.Top = 5 + LoadPanelPosition;
                mpDevice.Left = 5 + LoadPanelPosition / 4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mpDevice.Position_Changed);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Items of the device section go to vios and the device panel.
        /// </summary>
        private BRIRAVAN.Misc.VIOS.IS mpDevice_Add(string str)
        {
            if (mpDevice != null)
            {
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                {
                    mpDevice.Add(vios.Last);
                }
                return rt;
            }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }
        /// <summary>
        /// Resets the control panel, then removes and disposes it like the other single panels.
        /// </summary>
        private void mpControl_Off()
          {
            if (mpControl != null)
              {
                mpControl.Reset();
                try { pWorkSpace.Controls.Remove(mpControl); }
                catch { }
                try { this.SizeChangedEvent -= mpControl.Position_Changed; }
                catch { }
                mpControl.Dispose();
                mpControl = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
              }
          }
        /// <summary>
        /// Same header rule and cascade placement as the other single panels.
        /// </summary>
        private bool mpControl_Init(string str)
        {
            if (str.Split('\x0022').Length == 3 && mpControl == null)
            {
                String[] par = str.Split('\x0022');
                mpControl = new BRIRAVAN.Panels.BaseControlPanel();
                mpControl.Caption = par[1];
                mpControl.SetColorsPanel(ColorsSch);
                mpControl.SetLanguage(res_man, cul);
                mpControl.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                ColorsSch.Color_Changed += new EventHandler(mpControl.SetColorsPanel);

                pWorkSpace.Controls.Add(mpControl);
                MainMenu_Add(par[1], mpControl);
                mpControl.BringToFront();
                mpControl.Top = 5 + LoadPanelPosition;
                mpControl.Left = 5 + LoadPanelPosition / 4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mpControl.Position_Changed);
                return true;
            }
            return false;
        }
        private BRIRAVAN.Misc.VIOS.IS mpControl_Add(string str)
        {
            if (mpControl != null)
            {
                // [LINE] and [SPACE] are layout markers. They return ADDED_NAME so the line is not
                // reported.
                if(str == "[LINE]")
                  {
                    mpControl.AddLine();
                    return BRIRAVAN.Misc.VIOS.IS.ADDED_NAME;
                  }
                if (str == "[SPACE]")
                  {
                    mpControl.AddSpace();
                    return BRIRAVAN.Misc.VIOS.IS.ADDED_NAME;
                  }

                // SetEditEvent is attached only when the panel's Add returns true for the item.
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                {
                    if (mpControl.Add(vios.Last))
                        mpControl.SetEditEvent(new EventHandler(mpPanel_Edit));
                }
                return rt;
            }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }
        /// <summary>
        /// Resets, removes and disposes the event panel.
        /// </summary>
        private void mpEvents_Off()
          {
            if (mpEvents != null)
              {
                mpEvents.Reset();
                try { pWorkSpace.Controls.Remove(mpEvents); }
                catch { }
                try { this.SizeChangedEvent -= mpEvents.Position_Changed; }
                catch { }
                mpEvents.Dispose();
                mpEvents = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
              }
          }
        /// <summary>
        /// Same header rule and placement as the other single panels.
        /// </summary>
        private bool mpEvents_Init(string str)
        {
            if (str.Split('\x0022').Length == 3 && mpEvents == null)
            {
                String[] par = str.Split('\x0022');
                mpEvents = new BRIRAVAN.Panels.EventPanel();
                mpEvents.Caption = par[1];
                mpEvents.SetColorsPanel(ColorsSch);
                mpEvents.SetLanguage(res_man, cul);
                mpEvents.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                ColorsSch.Color_Changed += new EventHandler(mpEvents.SetColorsPanel);

                pWorkSpace.Controls.Add(mpEvents);
                MainMenu_Add(par[1], mpEvents);
                mpEvents.BringToFront();
                mpEvents.Top = 5 + LoadPanelPosition;
                mpEvents.Left = 5 + LoadPanelPosition / 4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mpEvents.Position_Changed);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Items of an event section go to vios and to the event panel.
        /// </summary>
        private BRIRAVAN.Misc.VIOS.IS mpEvents_Add(string str)
        {
            if (mpEvents != null)
            {
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                {
                    mpEvents.Add(vios.Last);
                }
                return rt;
            }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
        }

        /// <summary>
        /// Removes panels from the end of the list; they are taken out of the workspace and the
        /// resize event but not disposed here.
        /// </summary>
        private void mpPanel_Off()
          {
            while (mPanel.Count != 0)
              {
                MainPanel mp = mPanel[mPanel.Count - 1];
                try { this.pWorkSpace.Controls.Remove(mp); }
                catch { }
                try { this.SizeChangedEvent -= mp.Position_Changed; }
                catch { }
                mPanel.Remove(mp);
              }
            GC.Collect();
            GC.WaitForPendingFinalizers();
          }
        /// <summary>
        /// Takes a header with at least two quote characters, either [PANELTEXT "..."] or
        /// [PANELTYPE=DEF "..."]; several of these panels may exist.
        /// </summary>
        private bool mpPanel_Init(string str)
          {
            // When over the limit only a message is shown and false is returned, so the section
            // becomes NODEF.
            if(mPanel.Count > mPanelMax) 
              { 
                MsgBox.Show("Prekroceny pocet panelov", this.Text , MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            else if (str.Split('\x0022').Length > 2)
              {
                String[] par = str.Split('\x0022');
                MainPanel mp = new MainPanel();
                mp.Caption = par[1];
                mp.SetColorsPanel(ColorsSch);
                mp.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                ColorsSch.Color_Changed += new EventHandler(mp.SetColorsPanel);
                // The list count makes each name unique; LoadParams and SaveParams use these names
                // as keys, so the order of the panels in the device file decides which saved
                // bounds each one gets.
                mp.Name = mp.Name + mPanel.Count.ToString();

                pWorkSpace.Controls.Add(mp);
                MainMenu_Add(par[1], mp);
                mp.BringToFront();
                mp.Top = 5 + LoadPanelPosition;
                mp.Left = 5 + LoadPanelPosition/4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mp.Position_Changed);
                mPanel.Add(mp);
                return true;
              }
            return false;
          }
        /// <summary>
        /// Lines always go to the most recently created panel; [LINE] and [SPACE] are layout
        /// markers, not items.
        /// </summary>
        private BRIRAVAN.Misc.VIOS.IS mpPanel_Add(string str)
        {
            if (mPanel.Count > 0)
              {
                if (str == "[LINE]")
                  {
                    mPanel[mPanel.Count-1].AddLine();
                    return BRIRAVAN.Misc.VIOS.IS.ADDED_NAME;
                  }
                if (str == "[SPACE]")
                  {
                    mPanel[mPanel.Count-1].AddSpace();
                    return BRIRAVAN.Misc.VIOS.IS.ADDED_NAME;
                  }

                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                  {
                    if(mPanel[mPanel.Count-1].Add(vios.Last))
                      {
                        mPanel[mPanel.Count-1].SetEditEvent(new EventHandler(mpPanel_Edit));
                      }
                  }
                return rt;
              }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }
        /// <summary>
        /// Opens the value editor for the item that raised the event, as a modal dialog over this
        /// form.
        /// </summary>
        private void mpPanel_Edit(object sender, EventArgs e)
        {
            BRIRAVAN.ValuesEditForm VEF = new BRIRAVAN.ValuesEditForm();
            VEF.SetLanguage(res_man, cul);
            VEF.SetColorsForm(ColorsSch, EventArgs.Empty);
            VEF.Set((VIO)sender);
            MaskedDialog md = new MaskedDialog(0.3);
            md.ShowDialog(this, VEF);
        }
        /// <summary>
        /// Removes every advanced supply panel from the workspace and the resize event, then clears
        /// the list.
        /// </summary>
        private void mpASZpanel_Off()
          {
            if (aszPanel.Count != 0)
              {
                foreach (AdvancedSupplyPanel mp in aszPanel)
                  {
                    try { this.pWorkSpace.Controls.Remove(mp); }
                    catch { }
                    try { this.SizeChangedEvent -= mp.Position_Changed; }
                    catch { }
                  }
                aszPanel.Clear();
                GC.Collect();
                GC.WaitForPendingFinalizers();
              }
          }
        /// <summary>
        /// Same limit rule and placement as mpPanel_Init, but the function returns false itself
        /// when over the limit.
        /// </summary>
        private bool mpASZpanel_Init(string str)
        {
            if (aszPanel.Count > aszPanelMax)
            {
                MsgBox.Show("Prekroceny pocet panelov", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            String[] par = str.Split('\x0022');
            if (par.Length <= 2) return false;
            AdvancedSupplyPanel mp = new AdvancedSupplyPanel();
            mp.Caption = par[1];
            mp.SetColorsPanel(ColorsSch);
            mp.SetLanguage(res_man, cul);
            mp.TopButtonClickEvent += new System.EventHandler(MP_Hide);
            ColorsSch.Color_Changed += new EventHandler(mp.SetColorsPanel);
            mp.Name = mp.Name + aszPanel.Count.ToString();

            pWorkSpace.Controls.Add(mp);
            MainMenu_Add(par[1], mp);
            mp.BringToFront();
            mp.Top = 5 + LoadPanelPosition;
            mp.Left = 5 + LoadPanelPosition / 4;
            LoadPanelPosition += 24;
            this.SizeChangedEvent += new System.EventHandler(mp.Position_Changed);
            aszPanel.Add(mp);
            return true;

        }
        private BRIRAVAN.Misc.VIOS.IS mpASZpanel_Add(string str)
          {
            if (aszPanel.Count > 0)
              {
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                  {
                    // An item the panel refuses is taken out of vios again if it is still the last
                    // one. ERROR is returned so the line is reported.
                    if (!aszPanel[aszPanel.Count-1].Add(vios.Last))
                      {
                        // LastIndex and Size are compared so that an item that Add did not place
                        // at the end is left in vios.
                        if (vios.LastIndex == vios.Size - 1) vios.Remove(vios.LastIndex);
                        return BRIRAVAN.Misc.VIOS.IS.ERROR;
                      }
                  }
                return rt;
              }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }
        /// <summary>
        /// Removes every supply panel from the workspace and the resize event, then clears the
        /// list.
        /// </summary>
        private void mpSZpanel_Off()
          {
            if (szPanel.Count > 0)
              {
                foreach (SupplyPanel mp in szPanel)
                  {
                    try { this.pWorkSpace.Controls.Remove(mp); }
                    catch { }
                    try { this.SizeChangedEvent -= mp.Position_Changed; }
                    catch { }
                  }
                szPanel.Clear();
                GC.Collect();
                GC.WaitForPendingFinalizers();
              }
          }
        /// <summary>
        /// Same limit rule and placement as mpPanel_Init.
        /// </summary>
        private bool mpSZpanel_Init(string str)
          {
            if(szPanel.Count > szPanelMax) 
              { 
                MsgBox.Show("Prekroceny pocet panelov", this.Text , MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            else if (str.Split('\x0022').Length > 2)
              {
                String[] par = str.Split('\x0022');
                SupplyPanel mp = new SupplyPanel();
                mp.Caption = par[1];
                mp.SetColorsPanel(ColorsSch);
                mp.SetLanguage(res_man, cul);
                mp.TopButtonClickEvent += new System.EventHandler(MP_Hide);
                ColorsSch.Color_Changed += new EventHandler(mp.SetColorsPanel);
                mp.Name = mp.Name + szPanel.Count.ToString();

                pWorkSpace.Controls.Add(mp);
                MainMenu_Add(par[1], mp);
                mp.BringToFront();
                mp.Top = 5 + LoadPanelPosition;
                mp.Left = 5 + LoadPanelPosition/4;
                LoadPanelPosition += 24;
                this.SizeChangedEvent += new System.EventHandler(mp.Position_Changed);
                szPanel.Add(mp);
                return true;
              }
            return false;
          }
          
        private BRIRAVAN.Misc.VIOS.IS mpSZpanel_Add(string str)
          {
            if (szPanel.Count > 0)
              {
                BRIRAVAN.Misc.VIOS.IS rt = vios.Add(str);
                if (rt != BRIRAVAN.Misc.VIOS.IS.ERROR)
                  {
                    // An item the panel refuses is taken out of vios again if it is still the last
                    // one. ERROR is returned so the line is reported.
                    if (!szPanel[szPanel.Count-1].Add(vios.Last))
                      {
                        // Same cleanup as for advanced supply panels: only an item still last in
                        // vios is taken out again.
                        if (vios.LastIndex == vios.Size - 1) vios.Remove(vios.LastIndex);
                        return BRIRAVAN.Misc.VIOS.IS.ERROR;
                      }
                  }
                return rt;
              }
            return BRIRAVAN.Misc.VIOS.IS.ERROR;
          }
        /// <summary>
        /// The designer enables this timer without setting Interval, so it uses the default 100 ms.
        /// Each tick reads and clears both LEDs, so one result lights its icon for about one tick.
        /// </summary>
        private void t100ms_Tick(object sender, EventArgs e)
          {
            ComPortLED.STATE stat = TxLED.GetState();
            if (stat == ComPortLED.STATE.NOTHING) pbTxD.Image = Properties.Resources.iTXD_off;
            else if (stat == ComPortLED.STATE.OK) pbTxD.Image = Properties.Resources.iTXD_white;
            else if (stat == ComPortLED.STATE.ERROR) pbTxD.Image = Properties.Resources.iTXD_red;

            stat = RxLED.GetState();
            if (stat == ComPortLED.STATE.NOTHING) pbRxD.Image = Properties.Resources.iRXD_off;
            else if (stat == ComPortLED.STATE.OK) pbRxD.Image = Properties.Resources.iRXD_white;
            else if (stat == ComPortLED.STATE.ERROR) pbRxD.Image = Properties.Resources.iRXD_red;
          }

        /// <summary>
        /// Tries to open with the stored settings first; only when that fails does the settings
        /// dialog appear.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
          {
            if (Port.IsOpen() == false) Port.ComOpen();
            if (Port.IsOpen() == false)
              {
                Port.ShowDialog();
                this.Focus();
              }
          }
        /// <summary>
        /// Opens the port from code and ignores any exception; ComPort_Changed updates the menus
        /// when the state changes.
        /// </summary>
        public void Connect()
          {
            try { Port.ComOpen(); }
            catch { }
          }

        /// <summary>
        /// Closing raises ComPort_Changed, which resets items and menus.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
          {
            if (Port.IsOpen()) Port.ComClose();
          }

        /// <summary>
        /// Focus returns to the form after the modal dialog closes.
        /// </summary>
        private void connectionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
          {
            Port.ShowDialog();
            this.Focus();
          }

        /// <summary>
        /// Each assignment raises CheckStateChanged, which shows the panel and updates the two menu
        /// entries.
        /// </summary>
        private void ShowAllToolStripMenuItem_Click(object sender, EventArgs e)
          {
            foreach (ToolStripMenuItem tsmi in tsmiPanels) { tsmi.CheckState = CheckState.Checked; }
          }

        private void hideAllToolStripMenuItem_Click(object sender, EventArgs e)
          {
            foreach (ToolStripMenuItem tsmi in tsmiPanels) { tsmi.CheckState = CheckState.Unchecked; }
          }
        /// <summary>
        /// Reads each panel's Visible property by reflection and copies it into the check state; a
        /// change raises the handler, which also updates Hide All and Show All.
        /// </summary>
        private void tsmi_CheckState()
        {
            foreach (ToolStripMenuItem tsmi in tsmiPanels)
            {
                PropertyInfo pi = tsmi.Tag.GetType().GetProperty("Visible");
                if (pi != null)
                {
                    if ((bool)pi.GetValue(tsmi.Tag, null)) tsmi.CheckState = CheckState.Checked;
                    else tsmi.CheckState = CheckState.Unchecked;
                }
            }
        }
        /// <summary>
        /// Shows or hides the panel in Tag, then enables Hide All only if some entry is checked and
        /// Show All only if some entry is unchecked. Example: 3 entries with 2 checked leave both
        /// enabled; all 3 checked disable Show All.
        /// </summary>
        private void tsmi_CheckStateChanged(object sender, EventArgs e)
          {
            
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            if(tsmi.CheckState == CheckState.Checked) 
                { tsmi.Tag.GetType().GetMethod("Show").Invoke(tsmi.Tag, new object[] { }); }
            else                                       
                { tsmi.Tag.GetType().GetMethod("Hide").Invoke(tsmi.Tag, new object[] { }); }
            bool showEnabled = true;
            bool hideEnabled = true;
            foreach (ToolStripMenuItem item in this.tsmiPanels)
              {
                if (item.CheckState == CheckState.Checked) { hideEnabled = false; }
                else showEnabled = false;
              }
            if (hideEnabled) this.hideAllToolStripMenuItem.Enabled = false;
            else this.hideAllToolStripMenuItem.Enabled = true;
            if (showEnabled) this.showAllToolStripMenuItem.Enabled = false;
            else this.showAllToolStripMenuItem.Enabled = true;
          }
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
          {
          }
        /// <summary>
        /// The dialog edits ColorsSch directly; the form follows through Color_Changed.
        /// </summary>
        private void customThemeToolStripMenuItem_Click(object sender, EventArgs e)
          {
            BRIRAVAN_ColorSetting f = new BRIRAVAN_ColorSetting(ColorsSch);
            f.StartPosition = FormStartPosition.CenterParent;
            f.SetLanguage(res_man, cul);
            f.ShowDialog();
          }

        /// <summary>
        /// The text box holds at most 3 characters. Empty text or a value above 255, such as "256",
        /// sets 255. The box is disabled while connected, so the address changes only when the port
        /// is closed.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
          {
            try { BRIRAVAN_MainForm._MODBUS_ID = byte.Parse(this.toolStripTextBox1.Text); } catch { BRIRAVAN_MainForm._MODBUS_ID = 255; }
          }

        /// <summary>
        /// Writes the current window, panel, address, port and color settings to the settings file.
        /// </summary>
        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
          {
            SaveParams();
          }
        /// <summary>
        /// Marks every item not Ready, the same state the polling thread gives items after a failed
        /// read.
        /// </summary>
        private void reloadActualDataFromDeviceToolStripMenuItem_Click(object sender, EventArgs e)
          {
            for (int i = 0; i < BRIRAVAN_MainForm.vios.Size; i++)
              {
                BRIRAVAN_MainForm.vios.SelectIndex = i;
                BRIRAVAN_MainForm.vios.Selected.Ready = false;
              }
          }

        /// <summary>
        /// Writes writable items that are Ready as Name=value followed by a comment with the item
        /// text and formatted value, after a first line naming the device file. The ShowDialog
        /// result is not checked; the file is written whenever FileName is not empty.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
          {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "set file|*.nst";
            sfd.Title = "Save device setting";
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {
              System.IO.StreamWriter file = new System.IO.StreamWriter(sfd.FileName);
              file.Write("[DEVICE: ");
              file.Write(FileNameDevice);
              file.WriteLine("]");
              for (int i = 0; i < BRIRAVAN_MainForm.vios.Size; i++)
                {
                  vios.SelectIndex = i;
                  if (vios.Selected.Ready && (vios.Selected.Access == VIO.ACCESS.RW || vios.Selected.Access == VIO.ACCESS.W))
                    {
                      double r = vios.Selected._ReqValue;
                      // The decimal comma is replaced by a dot, so values in the file use one
                      // separator whatever the culture. Example: 12,5 becomes 12.5.
                      string sr = r.ToString(); string s = "";
                      for (int m = 0; m < sr.Length; m++)
                        {
                          char c = sr[m];
                          if (c == ',') s += '.';
                          else s += c;
                        }
                      file.WriteLine(vios.Selected.Name + "=" + s + "\t# " + vios.Selected.Text + ":\t" +BRIRAVAN.Misc.VIO.ValueToString(vios.Selected, r));
                    }
                }
              file.Close();
            }
          }
          /// <summary>
          /// Loads values written by saveToolStripMenuItem_Click: the first line is shown in a
          /// Yes/No/Cancel question, Yes saves the current settings first, No loads without saving
          /// and Cancel stops. Each later line gives a requested value for a named item.
          /// </summary>
          private void loadDeviceSettingsToolStripMenuItem_Click(object sender, EventArgs e)
          {
            string FileName = "";
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
              ofd.Title = res_man.GetString("Load_device_setting", cul);
            }
            catch
            {
              ofd.Title = "?Load_device_setting";
            }
            // FileName is still empty here, so the dialog opens with no name filled in.
            ofd.FileName = System.IO.Path.GetFileNameWithoutExtension(FileName);
            ofd.Filter = "set file|*.nst";
            ofd.RestoreDirectory = true;
            ofd.DereferenceLinks = true;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
              FileName = ofd.FileName;
            }
            else FileName = "";
            ofd.Dispose();
            if (FileName == "") return;

            System.IO.StreamReader file;
            try
            {
              file = new System.IO.StreamReader(FileName);
            }
            catch
            {
              return;
            }
            String line = file.ReadLine();
            DialogResult sure;
            try
            {
              sure = MsgBox.Show(line + "\r\n" + res_man.GetString("Load_device_setting", cul) + "?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            catch
            {
              sure = MsgBox.Show(line + "\r\n" + "?" + "Load_device_setting" + "?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            if (sure == System.Windows.Forms.DialogResult.Cancel) { file.Close(); return; }

            if (sure == System.Windows.Forms.DialogResult.Yes) SaveParams();

            while (file.Peek() >= 0)
            {
              line = file.ReadLine();
              string[] par;
              // Text after the last '#' is a comment; spaces and tabs are removed before splitting
              // on '='.
              if (line.Contains("#")) 
                  par = line.Substring(0, line.LastIndexOf("#")).Replace(" ", "").Replace("\x0009", "").Split('=');
              else
                  par = line.Replace(" ", "").Replace("\x0009", "").Split('=');
              if(par.Length == 2)
                {
                  int key = vios.FindName(par[0]);
                  // Lines naming an unknown item are skipped.
                  if (key >= 0)
                    {
                      string s = "";
                      string dot = par[1];
                      for (int m = 0; m < dot.Length; m++)
                        {
                          char c = dot[m];
                          // Both '.' and ',' become cVal.DotSymbol so double.Parse reads the
                          // number; values that still fail to parse are skipped.
                          if (c == '.') s += cVal.DotSymbol;
                          else if (c == ',') s += cVal.DotSymbol;
                          else s += c;
                        }
                      try
                        {
                          double r = double.Parse(s);
                          vios.SelectIndex = key;
                          vios.Selected.SetReqValue(r);
                        }
                      catch{}
                    }
                }
            }
            file.Close();
          }
        /// <summary>
        /// Copies the screen area under the form, including any window on top of it. The folder is
        /// asked for only once per run; names count up from printscreen1.jpg to the first one not
        /// taken.
        /// </summary>
        private void saveScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rectangle bounds = this.Bounds;
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bitmap)) g.CopyFromScreen(bounds.Left, bounds.Top, 0, 0, bitmap.Size);
            if (this.PrintScreenDir == "")
              {
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                folderBrowserDialog.Description = this.PrintScreenDir;
                folderBrowserDialog.ShowNewFolderButton = true;
                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                  {
                    this.PrintScreenDir = folderBrowserDialog.SelectedPath;
                  }
              }
            String name = "printscreen";
            int number = 0;
            do
              {
                number++;
              }
            while (System.IO.File.Exists(this.PrintScreenDir + "/" + name + number.ToString() + ".jpg"));
            bitmap.Save(this.PrintScreenDir + "/" + name + number.ToString() + ".jpg");
            bitmap.Dispose();
          }


        /// <summary>
        /// Empty until a folder is chosen, and it stays empty if the folder dialog is cancelled.
        /// </summary>
        private string PrintScreenDir = "";

        #endregion
        //############################################################################

        private void BRIRAVAN_MainForm_FormClosing(object sender, FormClosingEventArgs e)
          {
            // Cancel keeps the window open. Otherwise settings are saved on Yes, the polling loop
            // is told to stop, and after a one-second wait the panels are torn down, the port is
            // closed and vios is cleared.
            DialogResult dialog;
            try 
            { 
                dialog = MsgBox.Show(res_man.GetString("Save_settings_before_Exit", cul), this.Text , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); 
            }
            catch 
            { 
                dialog = MsgBox.Show("?Save_settings_before_Exit", this.Text , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); 
            }
            if (dialog == DialogResult.Cancel)
                e.Cancel = true;
            else
              {
                if (dialog == DialogResult.Yes) SaveParams();
                BRIRAVAN_MainForm.Theards_Enable = false;
                // The polling loop checks Theards_Enable once per pass; a pass can last several
                // hundred milliseconds, and the wait gives it time to finish before the panels and
                // vios it uses are removed.
                System.Threading.Thread.Sleep(1000);
                this.pWorkSpace.Controls.Clear();
                mpDevice_Off();
                mpControl_Off();
                mpEvents_Off();
                mpPanel_Off();
                mpASZpanel_Off();
                mpSZpanel_Off();
                mpLog_Off();
                Port.ComClose();
                vios.ClearAll();
              }
          }

    }

}
