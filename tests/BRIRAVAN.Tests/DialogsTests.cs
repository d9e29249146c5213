/*
 * Exercises the program's serial port dialog, message box, supply, control and device panels,
 * zoomable picture box and split container through real Windows Forms controls on the test thread.
 * Modal dialogs are driven by a Forms timer that ticks inside their message loop and clicks
 * buttons found by walking the control tree with Find, and other input comes from calling the
 * controls' protected On... handlers by reflection through Raise. Values reach the panels as
 * definitions added to a VIOS, whose selected entry decodes raw register values. The serial test
 * needs socat to link two pseudo-terminals, and two tests change process-wide state, the screen
 * pointer and the cross-thread check.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRIRAVAN.Misc;
using BRIRAVAN.Panels;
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
            // Both failures are checked against the same GetParam value afterwards, so a rejected
            // string must not store even its valid part, such as Even in "fast;Even".
            Assert.False(port.SetParam("fast;Even"));
            Assert.False(port.SetParam("57600;Sideways"));
            Assert.Equal("/tmp/ttyDEV;57600;Even", port.GetParam());
        }

        [Fact]
        public void ComPortForm_Crc16MatchesFixedBootFrames()
        {
            ComPortForm port = new ComPortForm();
            // Each frame ends in its own check value, low byte first: CRC16 over the first 2 bytes
            // of id is 0x7C82, stored as 0x82, 0x7C, and over the first 6 bytes of map it is
            // 0xF93D, stored as 0x3D, 0xF9; the second argument is the count of bytes covered.
            byte[] id = { 0xF8, 0x11, 0x82, 0x7C };
            byte[] map = { 0xF8, 0xFE, 0x03, 0x20, 0x00, 0x00, 0x3D, 0xF9 };

            Assert.Equal(0x7C82, port.CRC16(id, 2));
            Assert.Equal(0xF93D, port.CRC16(map, 6));
            // GetUInt32 reads four bytes from the given offset, high byte first: the bytes 1, 2,
            // 3, 4 after the skipped 9 give 0x01020304.
            Assert.Equal(0x01020304u, port.GetUInt32(new byte[] { 9, 1, 2, 3, 4 }, 1));
        }

        [Fact]
        public void ComPortForm_WriteModbusAndReadWholeFrameOverPty()
        {
            // The process id keeps the link names apart when several test runs share the temporary
            // folder.
            string a = "/tmp/dlgtest_a" + Process.GetCurrentProcess().Id, b = "/tmp/dlgtest_b" + Process.GetCurrentProcess().Id;
            // socat creates two linked pseudo-terminals and symlinks them at a and b; what is
            // written to one end is read at the other.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
            ComPortForm host = new ComPortForm(), dev = new ComPortForm();
            try
            {
                // socat starts in its own process, so wait up to 100 × 20 ms = 2 s for both links
                // to appear before any port is opened.
                for (int i = 0; i < 100 && !(File.Exists(a) && File.Exists(b)); i++) Thread.Sleep(20);
                int changed = 0;
                // Opening the host is expected to raise ComPortConnection_Changed once and closing
                // it once more, giving 1 and then 2.
                host.ComPortConnection_Changed += (s, e) => changed++;
                host.SetParam(a + ";57600;Even");
                dev.SetParam(b + ";57600;Even");
                dev.ComOpen();
                // The host opens through its dialog: the port is in the list, Connect opens it.
                bool listed = false;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                // The tick runs inside ShowDialog's modal loop; it waits until the dialog is
                // visible and stops the timer first, so Connect is clicked only once.
                timer.Tick += (s, e) =>
                {
                    if (!host.Visible) return;
                    timer.Stop();
                    foreach (Control c in Find(host))
                        if (c is ComboBox && ((ComboBox)c).Items.Contains(a)) listed = true;
                    foreach (Control c in Find(host))
                        if (c is Button && c.Text == "Connect") ((Button)c).PerformClick();
                };
                timer.Start();
                Assert.Equal(DialogResult.OK, host.ShowDialog());
                Assert.True(listed);
                // Both ends must now be open, dev through ComOpen and host through the dialog's
                // Connect.
                Assert.True(host.IsOpen() && dev.IsOpen());
                Assert.Equal(1, changed);

                byte[] rx = new byte[64];
                // The Modbus frame is the four arguments, the 16-bit ones high byte first, then
                // the CRC low byte first: 0x11, 0x03, 0x00 0x6B, 0x00 0x03, 0x76 0x87.
                Assert.True(host.WriteModbus(0x11, 3, 0x006B, 3));
                dev.RxTimeOut = 500;
                Assert.Equal(8, dev.Read(rx, 64));
                Assert.Equal(new byte[] { 0x11, 0x03, 0x00, 0x6B, 0x00, 0x03, 0x76, 0x87 }, Sub(rx, 8));

                // With only two arguments WriteModbus is expected to send a 4-byte frame, the same
                // bytes as id in the CRC test.
                Assert.True(host.WriteModbus(0xF8, 0x11));
                Assert.Equal(4, dev.Read(rx, 64));
                Assert.Equal(new byte[] { 0xF8, 0x11, 0x82, 0x7C }, Sub(rx, 4));

                // A reply sent in two parts with a short pause is still one frame; nothing more
                // comes after it.
                host.RxTimeOut = 500;
                dev.Write(new byte[] { 1, 2, 3 }, 3);
                // The second part is written 5 ms later from another thread, while host.Read is
                // already waiting.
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
                // Runs even when an assertion failed, so the ports are closed and socat is killed
                // and waited for, at most 2 s, before the next test; host may be closed a second
                // time here.
                host.ComClose();
                dev.ComClose();
                socat.Kill();
                socat.WaitForExit(2000);
            }
        }

        /// <summary>
        /// Copies the first n bytes so a frame can be compared with xunit's array equality; an n
        /// above x.Length makes Array.Copy throw.
        /// </summary>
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
                // Show blocks the worker until a button is pressed; result is read only after the
                // worker has ended.
                Thread worker = new Thread(() => result = box.Show("Save?", "Title", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
                worker.Start();

                // The box runs its modal loop on this thread; the timer presses "No" inside it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                // The timer presses No on every tick while the box is visible; once the box
                // closes, the ticks do nothing.
                timer.Tick += (s, e) =>
                {
                    if (box.Visible)
                        foreach (Control c in Find(box))
                            if (c is Button && c.Text == "No") ((Button)c).PerformClick();
                };
                timer.Start();
                Stopwatch sw = Stopwatch.StartNew();
                // The test thread runs no message loop of its own, so DoEvents is what lets the
                // box and the timer get their messages; the loop gives up after 5 s.
                while (worker.IsAlive && sw.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                timer.Stop();
                // A box that never closed leaves the worker alive, and the test fails here instead
                // of hanging.
                Assert.False(worker.IsAlive);
                Assert.Equal(DialogResult.No, result);
            }
        }

        /// <summary>Measured value, set value and slope, in the order the supply panels bind them.</summary>
        private static readonly string[] SupplyDefinitions = {
            "UM\0WORD\00X040001\0\"Measured\"\0\"V\"\0R\0DEC|D1\00\0500",
            "US\0WORD\00X030002\0\"Set voltage\"\0\"V\"\0RW\0DEC|D1\00\0500",
            "UR\0WORD\00X030003\0\"Slope\"\0\"V/s\"\0RW\0DEC|D1\00\0100" };

        [Fact]
        public void AdvancedSupplyPanel_AddFillsMeasuredSetAndSlopeInOrder()
        {
            VIOS vios = new VIOS("Test");
            using (AdvancedSupplyPanel panel = new AdvancedSupplyPanel())
            {
                foreach (string d in SupplyDefinitions)
                {
                    // Each definition goes into the VIOS first, and the panel is given the VIO
                    // just created through vios.Last.
                    Assert.Equal(VIOS.IS.ADDED, vios.Add(d));
                    Assert.True(panel.Add(vios.Last));
                }
                // A fourth VIO, here the slope offered again, is expected to be refused.
                Assert.False(panel.Add(vios.Last));

                Assert.Equal("Set voltage", panel.Controls.Find("gb_Value", true)[0].Text);
                Assert.Equal("Slope", panel.Controls.Find("gb_Slope", true)[0].Text);
                // SelectIndex counts from 1 here: index 1 is the measured value, the first
                // definition added. Raw 123 is expected as 12.3 with unit V; spaces are removed so
                // the check does not depend on how the label spaces them.
                vios.SelectIndex = 1;
                vios.Selected.DecodeActValue((ushort)123);
                Assert.Equal("12.3V", panel.Controls.Find("l_MeasValue", true)[0].Text.Replace(" ", ""));
            }
        }

        [Fact]
        public void SupplyPanel_SliderMovesTheSetValueAndSendSendsIt()
        {
            VIOS vios = new VIOS("Test");
            using (Form form = new Form())
            {
                SupplyPanel panel = new SupplyPanel();
                form.Controls.Add(panel);
                // Fields are split by NUL characters; \00X is NUL followed by 0X, since C#'s \0
                // escape takes no further digits.
                Assert.Equal(VIOS.IS.ADDED, vios.Add("UM\0WORD\00X040001\0\"Measured\"\0\"V\"\0R\0DEC|D1\00\0500"));
                Assert.True(panel.Add(vios.Last));
                Assert.Equal(VIOS.IS.ADDED, vios.Add("US\0WORD\00X030002\0\"Set voltage\"\0\"V\"\0RW\0DEC|D1\00\0500"));
                VIO set = vios.Last;
                Assert.True(panel.Add(set));
                set.Ready = true;   // Something_Changed: the panel's inputs follow Ready
                int sent = 0;
                // Counts ReqValue_Send so the test can tell that Send raised it exactly once.
                set.ReqValue_Send += (o, e) => sent++;
                // Showing the form and pumping once creates the controls' handles before input is
                // simulated.
                form.Show();
                Application.DoEvents();

                // A key on the slider marks the next value change as the user's.
                Control bar = panel.Controls.Find("gBar", true)[0];
                // OnKeyDown is protected, so it is raised by reflection; 250 on the slider is then
                // expected as 25.0 in the request box, one tenth, while the VIO's _ReqValue stays
                // 0 until Send.
                Raise(bar, "OnKeyDown", new KeyEventArgs(Keys.Up));
                ((gTrackBar.gTrackBar)bar).Value = 250;
                Assert.Equal(25.0, ((BRIRAVAN.Box.NumericBox)panel.Controls.Find("nbReqValue", true)[0]).Value);
                Assert.Equal(0.0, set._ReqValue);

                ((Button)panel.Controls.Find("b_Send", true)[0]).PerformClick();
                Assert.Equal(25.0, set._ReqValue);
                Assert.Equal(1, sent);

                // The measured value's label, refreshed by the 300 ms timer, still lays itself out.
                Control meas = panel.Controls.Find("l_MeasValue", true)[0];
                int laidOut = 0;
                meas.Layout += (s, e) => laidOut++;
                // The private tick handler is invoked directly, with a null sender, instead of
                // waiting 300 ms for the timer.
                typeof(SupplyPanel).GetMethod("t300ms_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
                // Changing the width after the tick must raise Layout on the label at least once.
                meas.Width += 10;
                Assert.NotEqual(0, laidOut);
            }
        }

        [Fact]
        public void BaseControlPanel_AfterResetFollowsOnlyTheNewVio()
        {
            VIOS vios = new VIOS("Test");
            using (BaseControlPanel panel = new BaseControlPanel())
            {
                vios.Add("R1\0COIL\00X010001\0\"Run 1\"");
                VIO first = vios.Last;
                vios.Add("R2\0COIL\00X010002\0\"Run 2\"");
                panel.Add(first);
                // Setting the first VIO's status is expected to enable Run.
                first.SetActStatus(true);
                Button run = (Button)panel.Controls.Find("b_Run", true)[0];
                Assert.True(run.Enabled);

                panel.Reset();
                panel.Add(vios.Last);
                // After Reset the panel holds only the second VIO, so turning off Ready on the
                // first must leave Run enabled.
                first.Ready = false;
                Assert.True(run.Enabled);
            }
        }

        [Fact]
        public void SupplyPanels_RequestReadOnThePollThreadIsShownInTheRequestBoxes()
        {
            VIOS vios = new VIOS("Test");
            // The flag is static and shared by all tests: its old value is kept and restored in
            // finally.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            using (Form form = new Form())
            {
                SupplyPanel supply = new SupplyPanel();
                AdvancedSupplyPanel advanced = new AdvancedSupplyPanel { Top = 200 };
                form.Controls.Add(supply);
                form.Controls.Add(advanced);
                foreach (string d in SupplyDefinitions)
                {
                    vios.Add(d);
                    supply.Add(vios.Last);
                    advanced.Add(vios.Last);
                }
                form.Show();
                Application.DoEvents();

                // As the poll thread decodes the registers: the requests follow the values read.
                Exception error = null;
                // Exceptions are kept in error because one left unhandled on another thread would
                // end the process rather than fail the test.
                Thread poll = new Thread(() =>
                {
                    try
                    {
                        // Indexes 2 and 3 are the set value and the slope, in the order added; raw
                        // 215 and 35 are expected as 21.5 and 3.5.
                        vios.SelectIndex = 2;
                        vios.Selected.DecodeActValue((ushort)215);
                        vios.SelectIndex = 3;
                        vios.Selected.DecodeActValue((ushort)35);
                    }
                    catch (Exception e) { error = e; }
                });
                try
                {
                    // With the check on, touching a control from the poll thread throws
                    // InvalidOperationException, which error would catch.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    poll.Start();
                    // Messages are pumped while the poll thread lives, so any call the panels
                    // marshal to this thread can run instead of waiting forever.
                    while (poll.IsAlive)
                        Application.DoEvents();
                }
                finally { Control.CheckForIllegalCrossThreadCalls = check; }
                Assert.Null(error);
                // The NumericBox is compared by value, the text boxes by text with cVal.DotSymbol
                // as decimal mark, so the expected strings follow whatever symbol that gives.
                Assert.Equal(21.5, ((BRIRAVAN.Box.NumericBox)supply.Controls.Find("nbReqValue", true)[0]).Value);
                Assert.Equal("21" + cVal.DotSymbol + "5", advanced.Controls.Find("tb_ReqValue", true)[0].Text);
                Assert.Equal("3" + cVal.DotSymbol + "5", advanced.Controls.Find("tb_ReqSlope", true)[0].Text);
            }
        }

        [Fact]
        public void DevicePanel_ShowsIdentificationWhenDeviceChanges()
        {
            VIOS vios = new VIOS("Test");
            using (DevicePanel panel = new DevicePanel())
            {
                // UpdateAll is wired by hand to Device_Changed here, the event through which the
                // panel hears of a new identification.
                vios.Device_Changed += panel.UpdateAll;
                byte[] text = System.Text.Encoding.ASCII.GetBytes("PSU2_MAIN_2024-05-01\0");
                // The reply is 11 leading bytes, the text and 2 closing bytes left at zero; the
                // third byte is 8 plus the text length.
                byte[] reply = new byte[13 + text.Length];
                new byte[] { 1, 17, (byte)(8 + text.Length), 7, 1, 2, 3, 9, 4, 5, 6 }.CopyTo(reply, 0);
                text.CopyTo(reply, 11);
                Assert.True(vios.device.Set(reply, reply.Length));

                string shown = string.Join("|", Texts(panel));
                // Bytes 1, 2, 3 are expected as "1.2.3", 9 with 4, 5, 6 as "9: 4.5.6", and the
                // text split at its underscores.
                foreach (string part in new[] { "1.2.3", "9: 4.5.6", "PSU2", "MAIN", "2024-05-01" })
                    Assert.Contains(part, shown);

                // Reset is expected to clear what the panel shows, with no other call to UpdateAll
                // here.
                vios.device.Reset();
                Assert.DoesNotContain("PSU2", string.Join("|", Texts(panel)));
            }
        }

        /// <summary>
        /// Calls a protected On... method of Control by name; Invoke dispatches virtually, so a
        /// derived control's override runs. A name that is not found gives null and a
        /// NullReferenceException.
        /// </summary>
        internal static void Raise(Control c, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Compares the image offset to two decimal places, since the zoom works in float.
        /// </summary>
        private static void At(BRIRAVAN.Box.PictureBoxZoom box, float x0, float y0)
        {
            Assert.Equal(x0, box.X0, 2);
            Assert.Equal(y0, box.Y0, 2);
        }

        [Fact]
        public void PictureBoxZoom_WheelZoomsAtPointerAndDragPansWithinBorder()
        {
            using (BRIRAVAN.Box.PictureBoxZoom box = new BRIRAVAN.Box.PictureBoxZoom { Size = new System.Drawing.Size(200, 100) })
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(200, 100);
                bmp.SetResolution(96, 96);
                box.bmp = bmp;
                At(box, 0, 0);

                // One notch at (100, 50): 1.3 times, the bitmap point under the pointer stays there.
                Raise(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 50, 120));
                // Zoom 1.3 keeps point (100, 50) under the pointer: X0 = 100 − 1.3 × 100 = −30 and
                // Y0 = 50 − 1.3 × 50 = −15.
                Assert.Equal(1.3f, box.Zoom, 3);
                At(box, -30, -15);

                // A left drag from (50, 50) to (60, 45) moves the offset by (+10, −5): −30 + 10 =
                // −20 and −15 − 5 = −20.
                Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
                Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 45, 0));
                At(box, -20, -20);

                // A long drag stops with PBBORDER (20) pixels of the image still inside.
                Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1000, 1000, 0));
                // The (+1000, +1000) drag stops at the 200 × 100 size less PBBORDER: 200 − 20 =
                // 180 and 100 − 20 = 80.
                At(box, 180, 80);
            }
        }

        [Fact]
        public void MultiSplitContainer_DraggingABarMovesHeightBetweenNeighbours()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(300, 308), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(10, 10) })
            {
                BRIRAVAN.Box.MultiSplitContainer split = new BRIRAVAN.Box.MultiSplitContainer { Dock = DockStyle.Fill };
                form.Controls.Add(split);
                split.PanelsCount = 3;
                form.Show();
                Application.DoEvents();
                Panel p1 = split.WorkingArea1, p2 = split.WorkingArea2;
                int h1 = p1.Height, h2 = p2.Height;
                // The assertions expect separator1 to sit between WorkingArea1 and WorkingArea2.
                Control bar = split.Controls.Find("separator1", true)[0];

                System.Drawing.Point start = split.PointToScreen(new System.Drawing.Point(150, p1.Bottom + 2));
                // The event arguments carry (0, 0), so the bar is expected to read the drag from
                // Cursor.Position; setting it moves the system's pointer, starting 2 pixels below
                // the first panel.
                Cursor.Position = start;
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Cursor.Position = new System.Drawing.Point(start.X, start.Y + 30);
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // A 30-pixel drag down passes 30 pixels from the lower panel to the upper one,
                // leaving their total unchanged.
                Assert.Equal(new[] { h1 + 30, h2 - 30 }, new[] { p1.Height, p2.Height });

                // Dragged far up, the upper panel keeps MinimalHeight.
                Cursor.Position = start;
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Cursor.Position = new System.Drawing.Point(start.X, start.Y - 500);
                Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                // 500 pixels up is more than the first panel has, so it stops at MinimalHeight.
                Assert.Equal(split.MinimalHeight, p1.Height);
            }
        }

        /// <summary>
        /// Yields the Text of every descendant of parent, in the order Find walks them.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Texts(Control parent)
        {
            foreach (Control c in Find(parent)) yield return c.Text;
        }

        /// <summary>
        /// Walks all descendants depth first, each control before its children; parent itself is
        /// not yielded, and the nested iterators read the tree only while enumerating.
        /// </summary>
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
