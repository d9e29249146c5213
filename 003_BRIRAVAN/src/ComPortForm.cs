// Serial port dialog and port of both programs (System.IO.Ports.SerialPort).
// Texts looked up by SetLanguage (each program's LangRes): Port_settings, Port, Baud_rate,
// Parity, Connect, Cancel, Error_port_open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BRIRAVAN.Misc;

namespace BRIRAVAN
{
    /// <summary>
    /// Serves as both the port-settings dialog and the owner of the port. The values in _name,
    /// _baud and _parity are what ComOpen applies, and b_Connect_Click writes the combo box values
    /// back into them through SetParam before it opens the port.
    /// </summary>
    public class ComPortForm : Form
    {
        /// <summary>
        /// All opening, closing, reading and writing goes through this one SerialPort. GetRxLength
        /// and Sending check IsOpen first, so a closed port reports 0 or false instead of throwing.
        /// </summary>
        private SerialPort sp = new SerialPort();
        private MessageBoxForm MsgBox;
        private ResourceManager res_man;
        private CultureInfo cul;

        private string _name = "";
        /// <summary>
        /// Stays 57600 baud with even parity until a call to SetParam succeeds.
        /// </summary>
        private int _baud = 57600;
        private Parity _parity = Parity.Even;

        /// <summary>Raised after the port has been opened or closed.</summary>
        public event EventHandler ComPortConnection_Changed = delegate { };

        /// <summary>Set when a Write fails; the caller clears it.</summary>
        public bool PortTxError = false;
        /// <summary>Time in ms the first byte of a reply is waited for; -1 = RX_TIMEOUT_DEFAULT.</summary>
        public int RxTimeOut = -1;
        /// <summary>Gap in ms after the last byte that ends a reply.</summary>
        public int Latency = 20;
        /// <summary>
        /// Used by Read whenever RxTimeOut is negative.
        /// </summary>
        private const int RX_TIMEOUT_DEFAULT = 100;

        public string ComName { get { return _name; } }
        public int ComBaudRate { get { return _baud; } }
        public Parity ComParity { get { return _parity; } }

        public ComPortForm()
        {
            InitializeComponent();
            // Used for the "cannot open" message in b_Connect_Click, and receives the same
            // language and colours as this form.
            MsgBox = new MessageBoxForm(this);
            // Until SetParam names one, the port is the first serial port the system lists.
            try { _name = SerialPort.GetPortNames()[0]; } catch { }
        }

        #region Parameters
        /// <summary>
        /// "baud;parity" keeps the port name (or takes the first port found), "name;baud;parity"
        /// sets all three. Returns false (nothing changed) when the string does not parse.
        /// </summary>
        public bool SetParam(string param)
        {
            if (param == null) return false;
            string[] par = param.Split(';');
            if (par.Length != 2 && par.Length != 3) return false;
            // Baud rate and parity are always the last two fields, so i is 1 for "COM3;9600;None"
            // and 0 for "9600;Odd".
            int i = par.Length - 2;
            int baud;
            Parity parity;
            if (!int.TryParse(par[i], out baud) || baud <= 0) return false;
            // The parity name is trimmed and matched without regard to case, so " even" parses as
            // Even.
            try { parity = (Parity)Enum.Parse(typeof(Parity), par[i + 1].Trim(), true); }
            catch { return false; }
            // Nothing is assigned until every field has parsed. An empty name field keeps the
            // current port.
            if (par.Length == 3 && par[0].Trim() != "") _name = par[0].Trim();
            _baud = baud;
            _parity = parity;
            return true;
        }

        public string GetParam()
        {
            // The output has the three-field form that SetParam reads back, for example
            // "COM3;57600;Even".
            return _name + ";" + _baud.ToString() + ";" + _parity.ToString();
        }

        public string GetStringParam()
        {
            // Display form of the same settings, for example "COM3, 57600Br, Even".
            return _name + ", " + _baud.ToString() + "Br, " + _parity.ToString();
        }

        /// <summary>Ports the system names, the pseudo-terminals that exist and the port set now.</summary>
        private string[] PortNames()
        {
            List<string> list = new List<string>();
            try { list.AddRange(SerialPort.GetPortNames()); } catch { }
            try
            {
                // Adds the pseudo-terminals under /dev/pts (except ptmx) and the /dev ttyUSB,
                // ttyACM and ttyS devices. The Directory.Exists checks skip systems where these
                // folders are absent.
                if (Directory.Exists("/dev/pts"))
                    foreach (string f in Directory.GetFiles("/dev/pts"))
                        if (Path.GetFileName(f) != "ptmx") list.Add(f);
                if (Directory.Exists("/dev"))
                    foreach (string f in Directory.GetFiles("/dev", "tty*"))
                        if (f.StartsWith("/dev/ttyUSB") || f.StartsWith("/dev/ttyACM") || f.StartsWith("/dev/ttyS")) list.Add(f);
            }
            catch { }
            // The current port goes first, so it is offered even when the system no longer lists
            // it.
            if (_name != "") list.Insert(0, _name);
            List<string> rt = new List<string>();
            // Drops duplicates and keeps the first occurrence, so the current port stays at the
            // top.
            foreach (string s in list) if (!rt.Contains(s)) rt.Add(s);
            return rt.ToArray();
        }
        #endregion

        #region Port
        public bool IsOpen()
        {
            return sp.IsOpen;
        }

        public void ComOpen()
        {
            // An already open port is left as it is, so changed settings only take effect after
            // ComClose.
            if (IsOpen()) return;
            try
            {
                sp.PortName = _name;
                sp.BaudRate = _baud;
                sp.Parity = _parity;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                sp.Handshake = Handshake.None;
                // ReadTimeout only guards sp.Read, which Read calls only when bytes are already
                // waiting.
                sp.ReadTimeout = 500;
                sp.WriteTimeout = 1000;
                sp.Open();
            }
            catch { }
            // Open errors are swallowed. Callers learn of a failure through IsOpen, and the event
            // is raised only when the port really opened.
            if (IsOpen()) ComPortConnection_Changed(this, EventArgs.Empty);
        }

        public void ComClose()
        {
            if (!IsOpen()) return;
            try { sp.Close(); } catch { }
            // Raised even when Close threw.
            ComPortConnection_Changed(this, EventArgs.Empty);
        }

        public bool Write(byte[] buffer, ushort count)
        {
            try
            {
                sp.Write(buffer, 0, count);
                return true;
            }
            catch
            {
                // Stays set until the caller clears it, so several failed writes show up as one
                // flag.
                PortTxError = true;
                return false;
            }
        }

        /// <summary>Modbus RTU request with no data: id, function, CRC (e.g. function 17).</summary>
        public bool WriteModbus(byte id, byte fnc)
        {
            // A 4-byte frame. The two trailing zeros are overwritten with the CRC by WriteWithCrc.
            return WriteWithCrc(new byte[] { id, fnc, 0, 0 });
        }

        /// <summary>Modbus RTU read request: id, function, address and count high byte first, CRC low byte first.</summary>
        public bool WriteModbus(byte id, byte fnc, ushort address, ushort count)
        {
            // For id 1, function 3, address 0x0102 and count 2 the frame is 01 03 01 02 00 02,
            // followed by the two CRC bytes.
            return WriteWithCrc(new byte[] { id, fnc, (byte)(address >> 8), (byte)address, (byte)(count >> 8), (byte)count, 0, 0 });
        }

        /// <summary>Fills the last two bytes of tx with the CRC of the rest, low byte first, and writes it.</summary>
        private bool WriteWithCrc(byte[] tx)
        {
            // The CRC covers every byte except the last two, so tx must be at least 2 bytes long.
            ushort crc = CRC16(tx, (ushort)(tx.Length - 2));
            tx[tx.Length - 2] = (byte)crc;
            tx[tx.Length - 1] = (byte)(crc >> 8);
            return Write(tx, (ushort)tx.Length);
        }

        /// <summary>True while written bytes still wait in the output buffer.</summary>
        public bool Sending()
        {
            // Lets a caller wait until a request has left the output buffer before reading the
            // reply.
            try { return sp.IsOpen && sp.BytesToWrite > 0; }
            catch { return false; }
        }

        public int GetRxLength()
        {
            try { return sp.IsOpen ? sp.BytesToRead : 0; }
            catch { return 0; }
        }

        public void DiscardInBuffer()
        {
            try { sp.DiscardInBuffer(); } catch { }
        }

        /// <summary>
        /// One whole reply: waits up to RxTimeOut ms for its first byte, then reads until no byte
        /// has come for Latency ms or max bytes are in. Returns the length, 0 when nothing came.
        /// </summary>
        public int Read(byte[] buffer, ushort max)
        {
            // Phase one polls every 1 ms for the first byte and returns 0 once the timeout has
            // passed with nothing received.
            int timeout = RxTimeOut < 0 ? RX_TIMEOUT_DEFAULT : RxTimeOut;
            int n = 0;
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                while (GetRxLength() == 0)
                {
                    if (sw.ElapsedMilliseconds >= timeout) return 0;
                    Thread.Sleep(1);
                }
                // From here the Latency clock restarts after every chunk read. With Latency 20, if
                // bytes arrive until 8 ms and then stop, the loop ends at about 28 ms.
                long last = sw.ElapsedMilliseconds;
                while (n < max)
                {
                    int avail = GetRxLength();
                    if (avail > 0)
                    {
                        // Never reads past max, so buffer must hold at least max bytes. Bytes
                        // beyond max stay in the port's input buffer.
                        int k = Math.Min(avail, max - n);
                        // sp.Read may return fewer than k bytes, so n is advanced by the count
                        // actually read.
                        n += sp.Read(buffer, n, k);
                        last = sw.ElapsedMilliseconds;
                    }
                    else if (sw.ElapsedMilliseconds - last >= Latency) break;
                    else Thread.Sleep(1);
                }
            }
            catch { }
            // An exception ends the reply early, and the bytes read before it are still counted.
            return n;
        }
        #endregion

        #region Frame helpers
        /// <summary>CRC-16/MODBUS (poly 0xA001 reflected, init 0xFFFF) of the first len bytes.</summary>
        public ushort CRC16(byte[] data, ushort len)
        {
            // Each byte is XORed into the low byte. Then 8 right shifts follow, and 0xA001 is
            // XORed in whenever the bit shifted out was 1. WriteWithCrc sends the low byte first.
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>Register value, high byte first.</summary>
        public ushort GetUInt16(byte[] data, int index)
        {
            // The bytes 0x12, 0x34 give 0x1234.
            return (ushort)((data[index] << 8) | data[index + 1]);
        }

        /// <summary>Two registers, high byte first.</summary>
        public uint GetUInt32(byte[] data, int index)
        {
            // The bytes 00 01 86 A0 give 0x000186A0, which is 100000.
            return ((uint)data[index] << 24) | ((uint)data[index + 1] << 16) | ((uint)data[index + 2] << 8) | data[index + 3];
        }
        #endregion

        #region Dialog
        private string Text_(string key, string def)
        {
            // Falls back to def when no manager has been set (the exception is caught) or when the
            // key is missing (null result).
            try { return res_man.GetString(key, cul) ?? def; }
            catch { return def; }
        }

        /// <summary>
        /// The manager is kept because b_Connect_Click looks up Error_port_open later, when the
        /// port fails to open.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            res_man = resManager;
            cul = culInfo;
            l_Name.Text = Text_("Port_settings", "Port settings");
            Text = l_Name.Text;
            l_Port.Text = Text_("Port", "Port");
            l_Baud.Text = Text_("Baud_rate", "Baud rate");
            l_Parity.Text = Text_("Parity", "Parity");
            b_Connect.Text = Text_("Connect", "Connect");
            b_Cancel.Text = Text_("Cancel", "Cancel");
            MsgBox.SetLanguage(resManager, culInfo);
            // True whenever a manager was given, even if some keys fell back to their defaults.
            return res_man != null;
        }

        public void SetColorsForm(object sender, EventArgs e)
        {
            // sender must be a ColorsScheme, otherwise the cast throws.
            ColorsScheme cs = (ColorsScheme)sender;
            l_Name.BackColor = cs.ColorTopPanel;
            l_Name.ForeColor = cs.ColorTopText;
            Exit.BackColor = cs.ColorTopPanel;
            Exit.ForeColor = cs.ColorTopPanel;
            pForm.BackColor = cs.ColorBackPanel;
            pButtons.BackColor = cs.ColorBackPanel;
            pFront.BackColor = cs.ColorFrontPanel;
            // Only labels are recoloured. The combo boxes keep their own colours.
            foreach (Control c in pFront.Controls)
                if (c is Label) c.ForeColor = cs.ColorFrontText;
            MsgBox.SetColorsForm(cs, EventArgs.Empty);
        }

        /// <summary>The port list is read again each time the dialog is shown.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // This override also runs when the form hides. The refresh happens only on showing.
            if (!Visible) return;
            cbPort.Items.Clear();
            cbPort.Items.AddRange(PortNames());
            cbPort.Text = _name;
            cbBaud.Text = _baud.ToString();
            // cbParity is a DropDownList filled with Enum.GetNames(Parity), so _parity.ToString()
            // selects the matching entry.
            cbParity.SelectedItem = _parity.ToString();
        }

        private void b_Connect_Click(object sender, EventArgs e)
        {
            // A string that does not parse leaves the dialog open with no message.
            if (!SetParam(cbPort.Text + ";" + cbBaud.Text + ";" + cbParity.Text)) return;
            ComOpen();
            // If opening fails, the dialog stays open and shows the error together with the port
            // name.
            if (IsOpen())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else MsgBox.Show(Text_("Error_port_open", "Cannot open the port") + " " + _name, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void b_Cancel_Click(object sender, EventArgs e)
        {
            // Leaves both the settings and the port state unchanged. The header's Exit button uses
            // this handler too.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private Panel pForm, pFront, pButtons;
        private Label l_Name, l_Port, l_Baud, l_Parity;
        private Button Exit, b_Connect, b_Cancel;
        private ComboBox cbPort, cbBaud, cbParity;

        /// <summary>
        /// The 2-pixel padding on a black form gives a thin black frame around pForm. The header is
        /// docked at the top, the buttons at the bottom, and pFront fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            Color top = Color.FromArgb(100, 120, 140);
            Font font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, 238);
            pForm = new Panel(); pFront = new Panel(); pButtons = new Panel();
            l_Name = new Label(); l_Port = new Label(); l_Baud = new Label(); l_Parity = new Label();
            Exit = new Button(); b_Connect = new Button(); b_Cancel = new Button();
            cbPort = new ComboBox(); cbBaud = new ComboBox(); cbParity = new ComboBox();
            pForm.SuspendLayout(); pFront.SuspendLayout(); pButtons.SuspendLayout(); SuspendLayout();

            l_Name.BackColor = top;
            l_Name.Dock = DockStyle.Top;
            l_Name.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, 238);
            l_Name.ForeColor = Color.White;
            l_Name.Size = new Size(254, 23);
            l_Name.Text = "Port settings";
            l_Name.TextAlign = ContentAlignment.MiddleLeft;
            l_Name.UseMnemonic = false;

            Exit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Exit.BackColor = top;
            Exit.ForeColor = top;
            Exit.Cursor = Cursors.Hand;
            Exit.FlatStyle = FlatStyle.Flat;
            Exit.Image = Properties.Resources.iExit_White;
            Exit.Location = new Point(231, 0);
            Exit.Size = new Size(23, 21);
            Exit.Click += b_Cancel_Click;

            int y = 10;
            foreach (Label l in new Label[] { l_Port, l_Baud, l_Parity })
            {
                l.Font = font;
                l.Location = new Point(8, y + 3);
                l.Size = new Size(80, 20);
                y += 30;
            }
            l_Port.Text = "Port"; l_Baud.Text = "Baud rate"; l_Parity.Text = "Parity";
            y = 10;
            foreach (ComboBox c in new ComboBox[] { cbPort, cbBaud, cbParity })
            {
                c.Font = font;
                c.Location = new Point(92, y);
                c.Size = new Size(150, 21);
                y += 30;
            }
            cbBaud.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
            cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            cbParity.Items.AddRange(Enum.GetNames(typeof(Parity)));

            pFront.BackColor = Color.FromArgb(210, 220, 230);
            pFront.Dock = DockStyle.Fill;
            pFront.Controls.AddRange(new Control[] { l_Port, l_Baud, l_Parity, cbPort, cbBaud, cbParity });

            foreach (Button b in new Button[] { b_Cancel, b_Connect })
            {
                b.BackColor = Color.White;
                b.ForeColor = Color.Black;
                b.Font = font;
                b.Size = new Size(85, 28);
                b.UseVisualStyleBackColor = false;
            }
            b_Cancel.Location = new Point(3, 6);
            b_Cancel.Text = "Cancel";
            b_Cancel.Click += b_Cancel_Click;
            b_Connect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            b_Connect.Location = new Point(166, 6);
            b_Connect.Text = "Connect";
            b_Connect.Click += b_Connect_Click;

            pButtons.BackColor = Color.FromArgb(224, 224, 224);
            pButtons.Dock = DockStyle.Bottom;
            pButtons.Size = new Size(254, 40);
            pButtons.Controls.AddRange(new Control[] { b_Cancel, b_Connect });

            pForm.BackColor = Color.FromArgb(224, 224, 224);
            pForm.BorderStyle = BorderStyle.FixedSingle;
            pForm.Dock = DockStyle.Fill;
            pForm.Controls.Add(pFront);
            pForm.Controls.Add(Exit);
            pForm.Controls.Add(l_Name);
            pForm.Controls.Add(pButtons);

            AcceptButton = b_Connect;
            CancelButton = b_Cancel;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(260, 170);
            Controls.Add(pForm);
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(2);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Port settings";
            TopMost = true;
            pButtons.ResumeLayout(false); pFront.ResumeLayout(false); pForm.ResumeLayout(false); ResumeLayout(false);
        }
        #endregion
    }
}
