using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BRIRAVAN.Tests
{
    public class DialogsTests
    {
        [Fact]
        public void ComPortForm_ParamStringCarriesPortBaudAndParity()
        {
            ComPortForm port = new ComPortForm();

            Assert.True(port.SetParam("/tmp/ttyDEV;19200;Odd"));
            Assert.Equal("/tmp/ttyDEV;19200;Odd", port.GetParam());
            Assert.Equal("/tmp/ttyDEV, 19200Br, Odd", port.GetStringParam());

            // Baud and parity alone keep the port; a string that does not parse changes nothing.
            Assert.True(port.SetParam("57600;Even"));
            Assert.Equal("/tmp/ttyDEV;57600;Even", port.GetParam());
            Assert.False(port.SetParam("fast;Even"));
            Assert.False(port.SetParam("57600;Sideways"));
            Assert.Equal("/tmp/ttyDEV;57600;Even", port.GetParam());
        }

        [Fact]
        public void ComPortForm_Crc16MatchesFixedBootFrames()
        {
            ComPortForm port = new ComPortForm();
            byte[] id = { 0xF8, 0x11, 0x82, 0x7C };
            byte[] map = { 0xF8, 0xFE, 0x03, 0x20, 0x00, 0x00, 0x3D, 0xF9 };

            Assert.Equal(0x7C82, port.CRC16(id, 2));
            Assert.Equal(0xF93D, port.CRC16(map, 6));
            Assert.Equal(0x01020304u, port.GetUInt32(new byte[] { 9, 1, 2, 3, 4 }, 1));
        }

        [Fact]
        public void ComPortForm_WriteModbusAndReadWholeFrameOverPty()
        {
            string a = "/tmp/dlgtest_a", b = "/tmp/dlgtest_b";
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
            ComPortForm host = new ComPortForm(), dev = new ComPortForm();
            try
            {
                for (int i = 0; i < 100 && !(File.Exists(a) && File.Exists(b)); i++) Thread.Sleep(20);
                int changed = 0;
                host.ComPortConnection_Changed += (s, e) => changed++;
                host.SetParam(a + ";57600;Even");
                dev.SetParam(b + ";57600;Even");
                host.ComOpen();
                dev.ComOpen();
                Assert.True(host.IsOpen() && dev.IsOpen());
                Assert.Equal(1, changed);

                byte[] rx = new byte[64];
                Assert.True(host.WriteModbus(0x11, 3, 0x006B, 3));
                dev.RxTimeOut = 500;
                Assert.Equal(8, dev.Read(rx, 64));
                Assert.Equal(new byte[] { 0x11, 0x03, 0x00, 0x6B, 0x00, 0x03, 0x76, 0x87 }, Sub(rx, 8));

                Assert.True(host.WriteModbus(0xF8, 0x11));
                Assert.Equal(4, dev.Read(rx, 64));
                Assert.Equal(new byte[] { 0xF8, 0x11, 0x82, 0x7C }, Sub(rx, 4));

                // A reply sent in two parts with a short pause is still one frame; nothing more
                // comes after it.
                host.RxTimeOut = 500;
                dev.Write(new byte[] { 1, 2, 3 }, 3);
                new Thread(() => { Thread.Sleep(5); dev.Write(new byte[] { 4, 5 }, 2); }).Start();
                Assert.Equal(5, host.Read(rx, 64));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Sub(rx, 5));
                host.RxTimeOut = 50;
                Assert.Equal(0, host.Read(rx, 64));

                host.ComClose();
                Assert.False(host.IsOpen());
                Assert.Equal(2, changed);
            }
            finally
            {
                host.ComClose();
                dev.ComClose();
                socat.Kill();
                socat.WaitForExit(2000);
            }
        }

        private static byte[] Sub(byte[] x, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(x, r, n);
            return r;
        }

        [Fact]
        public void MessageBoxForm_ShowFromWorkerThreadReturnsPressedButton()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                MessageBoxForm box = new MessageBoxForm(owner);
                DialogResult result = DialogResult.None;
                Thread worker = new Thread(() => result = box.Show("Save?", "Title", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
                worker.Start();

                // The box runs its modal loop on this thread; the timer presses "No" inside it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    if (box.Visible)
                        foreach (Control c in Find(box))
                            if (c is Button && c.Text == "No") ((Button)c).PerformClick();
                };
                timer.Start();
                Stopwatch sw = Stopwatch.StartNew();
                while (worker.IsAlive && sw.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                timer.Stop();
                Assert.False(worker.IsAlive);
                Assert.Equal(DialogResult.No, result);
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Find(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Find(c)) yield return d;
            }
        }
    }
}
