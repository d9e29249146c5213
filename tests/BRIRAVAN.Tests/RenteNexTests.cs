/*
 * Runs end-to-end checks of the BRIRAVAN_MainForm window against a StandInDevice that serves a
 * register table over a serial port, with every step executed on one shared STA thread through
 * Ui.Run. Run wraps each body: it creates an Answers instance that replies to modal message boxes
 * and hands other modal forms to OnDialog, and afterwards closes the window without saving,
 * disables the program's threads and waits for its poll threads to end. Open writes the example
 * configuration into a temporary directory with the port rewritten, then builds and shows the
 * window; Connect starts polling and waits until key values are ready. Private fields and methods
 * are reached by reflection through F and Call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BRIRAVAN.Misc;
using BRIRAVAN.Panels;
using RenteNex;
using Xunit;

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// RenteNex jobs R1-R12. The main window is created directly (behind the licence check) from
    /// the example device in stubs/Device, served by the stand-in device.
    /// </summary>
    public class RenteNexTests : IDisposable
    {
        /// <summary>
        /// Five levels up from the test binary's directory to the stubs/Device folder whose example
        /// .dev, .nco and .table files Open and Nco read.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Device"));
        /// <summary>
        /// Language resources from the program's own assembly, applied with the English culture in
        /// Open.
        /// </summary>
        static readonly ResourceManager Res = new ResourceManager("RenteNex.Resources.LangRes", typeof(BRIRAVAN_MainForm).Assembly);
        static readonly CultureInfo En = CultureInfo.CreateSpecificCulture("en");
        /// <summary>
        /// Static is included so F and Call reach a member whatever its access or whether it is
        /// static.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A randomly named directory for each instance, so separate tests never share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rentenex-" + Guid.NewGuid().ToString("N"));
        Answers answers;
        StandInDevice device;
        BRIRAVAN_MainForm form;

        public RenteNexTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            device?.Dispose();
            // Deletion errors are swallowed so a file still held open does not fail the test in
            // Dispose.
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>A test body on the UI thread; the main window is closed (not saving) after it.</summary>
        void Run(Action body) => Ui.Run(() =>
        {
            // A fresh Answers per body, created on the UI thread, where its WinForms timer must
            // tick.
            answers = new Answers();
            try { body(); }
            finally
            {
                // Reply is set to No just before Close, so the exit question is answered without
                // saving.
                if (form != null && !form.IsDisposed) { answers.Reply = DialogResult.No; form.Close(); form.Dispose(); }
                // Theards_Enable is static, so it is cleared here before the next test's window
                // starts.
                BRIRAVAN_MainForm.Theards_Enable = false;
                ProgramThreadsEnded();   // a poll thread still in an Invoke ends before the next test starts one
                answers.Dispose();
            }
        });

        /// <summary>One background STA thread for the program's forms in every test.</summary>
        static class Ui
        {
            /// <summary>
            /// Test steps are queued and consumed in order by one thread, so steps from different
            /// tests never overlap.
            /// </summary>
            static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

            static Ui()
            {
                // Between steps it does not pump: another test class's thread may be pumping the
                // display then, and two doing so deadlock inside Mono's X11 driver.
                var t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                // WinForms forms and common dialogs expect an STA thread.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }

            public static void Run(Action action)
            {
                Exception error = null;
                var done = new ManualResetEventSlim();
                // An exception is caught on the UI thread and rethrown on the caller through
                // ExceptionDispatchInfo, keeping its original stack trace.
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                // A step still running after 60 s fails on the caller with TimeoutException.
                if (!done.Wait(60000)) throw new TimeoutException("RenteNex test step did not end");
                if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        #region helpers
        static T F<T>(object o, string name)
        {
            // Walks from the runtime type up its base types until one declares the field; a name
            // found nowhere runs past the top type and throws.
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, All) is FieldInfo fi) return (T)fi.GetValue(o);
        }
        /// <summary>
        /// GetMethod resolves by name only, so an overloaded name throws AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, All).Invoke(o, a);
        T F<T>(string name) => F<T>(form, name);
        void Click(string item) => F<ToolStripMenuItem>(item).PerformClick();

        /// <summary>
        /// Pumps messages every 10 ms while waiting, so timers and Invoke calls from poll threads
        /// are served; it returns false on timeout rather than throwing, leaving the caller to
        /// assert or ignore it.
        /// </summary>
        static bool Until(Func<bool> done, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Example .nco and definition copied to the test directory, PORT at the stand-in.</summary>
        string Nco(string definition = null)
        {
            // The definition goes into dir under the example's file name, either the given text or
            // the example file itself.
            File.WriteAllText(Path.Combine(dir, "RenteNexExample.dev"), definition ?? File.ReadAllText(Path.Combine(Stubs, "RenteNexExample.dev")));
            string nco = Path.Combine(dir, "Example_en.nco");
            // PORT is pointed at the device's port, or at a path that cannot exist when no device
            // is open, and log paths are redirected into dir.
            File.WriteAllLines(nco, File.ReadAllLines(Path.Combine(Stubs, "RenteNexExample_en.nco"))
                .Select(l => l.StartsWith("PORT=") ? "PORT=" + (device?.Port ?? "/nonexistent") + ";57600;Even" : l.Replace("/tmp/RenteNexLogs/", dir + "/")));
            return nco;
        }

        void Open(bool withDevice = true, string definition = null)
        {
            // The device is created before the window, so polling finds it as soon as Connect
            // runs.
            if (withDevice) device = new StandInDevice(File.ReadAllText(Path.Combine(Stubs, "RenteNexExample.table")));
            form = new BRIRAVAN_MainForm(Nco(definition));
            // English texts are set so assertions can compare menu, label and message texts.
            form.SetLanguage(Res, En);
            form.Show();
            Application.DoEvents();
        }

        void Connect()
        {
            Click("connectToolStripMenuItem");
            // Waits, within Until's 5 s default, for polling to fill the list and make TEMP, RUN
            // and READY ready.
            Assert.True(Until(() => BRIRAVAN_MainForm.vios.Size > 1 && Vio("TEMP").Ready && Vio("RUN").Ready && Vio("READY").Ready));
        }

        /// <summary>The program's variables, read without moving the selection the poll thread works with.</summary>
        static List<VIO> Vios() => F<List<VIO>>(BRIRAVAN_MainForm.vios, "vio");
        /// <summary>
        /// FindName gives the index into the private list, so no selection is changed.
        /// </summary>
        static VIO Vio(string name) => Vios()[BRIRAVAN_MainForm.vios.FindName(name)];
        /// <summary>Names of this process's threads (Mono gives each native thread the managed name).</summary>
        static string[] Threads() => Directory.GetDirectories("/proc/self/task").Select(t => { try { return File.ReadAllText(t + "/comm").Trim(); } catch (IOException) { return ""; } }).ToArray();
        /// <summary>
        /// The program's poll thread is named COM_Theard and its send threads start with ComSend;
        /// Threads reads each thread's comm file under /proc/self/task, which exists only on Linux.
        /// </summary>
        static bool ProgramThreadsEnded() => Until(() => !Threads().Any(n => n == "COM_Theard" || n.StartsWith("ComSend")), 5000);
        /// <summary>
        /// Single throws unless exactly one panel of type T is in the workspace.
        /// </summary>
        Control Panel<T>() => F<Panel>("pWorkSpace").Controls.Cast<Control>().Single(c => c.GetType() == typeof(T));
        /// <summary>
        /// Value buttons carry their VIO in Tag; the first such button anywhere under the workspace
        /// is returned.
        /// </summary>
        Button ButtonOf(VIO v) => F<Panel>("pWorkSpace").Controls.Cast<Control>().SelectMany(Descendants).OfType<Button>().First(b => b.Tag == v);
        /// <summary>
        /// Yields c itself, then all its descendants depth-first.
        /// </summary>
        static IEnumerable<Control> Descendants(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Descendants));

        /// <summary>Registers read from the stand-in through a port of its own (the program disconnected).</summary>
        ushort[] Read(byte fnc, ushort address, ushort count)
        {
            // The program disconnects first, and the pause comes before this second port is opened
            // on the device.
            if (F<ToolStripMenuItem>("disconnectToolStripMenuItem").Enabled) Click("disconnectToolStripMenuItem");
            Thread.Sleep(300);
            var port = new ComPortForm();
            try
            {
                port.SetParam(device.Port + ";57600;Even");
                port.ComOpen();
                byte[] rx = new byte[256];
                port.RxTimeOut = 500;
                int n = 0;
                // Up to three tries: each discards stale input, sends the request to unit 1 and
                // reads, stopping once a reply has more than 3 bytes and echoes the function code.
                for (int i = 0; i < 3 && !(n > 3 && rx[1] == fnc); i++)   // a late reply to the program's last poll is dropped
                {
                    Thread.Sleep(100);
                    port.DiscardInBuffer();
                    port.WriteModbus(1, fnc, address, count);
                    n = port.Read(rx, (ushort)rx.Length);
                }
                Assert.True(n > 3 && rx[1] == fnc, "no reply from the stand-in");
                // Functions 1 and 2 return bits: the first data byte, plus the second shifted up 8
                // only when the reply has two data bytes (over 6 bytes, with address, function,
                // count and the two Modbus RTU CRC bytes).
                if (fnc <= 2) return new[] { (ushort)(rx[3] | (n > 6 ? rx[4] << 8 : 0)) };
                // Register words are read with GetUInt16 at offsets 3, 5, 7 and onward, one per
                // requested register.
                return Enumerable.Range(0, count).Select(i => port.GetUInt16(rx, 3 + 2 * i)).ToArray();
            }
            finally { port.ComClose(); port.Dispose(); }
        }

        /// <summary>
        /// Answers the modal dialogs the program opens: message boxes (text recorded, answered with
        /// Reply) and, through OnDialog (run from the message loop, so it may open nested dialogs),
        /// any other form.
        /// </summary>
        sealed class Answers : IDisposable
        {
            /// <summary>
            /// Ticks every 30 ms on the UI thread that created it, so modal dialogs opened by a
            /// click are seen while their own loop runs.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
            readonly Dictionary<Form, DateTime> asked = new Dictionary<Form, DateTime>();
            public readonly List<string> Texts = new List<string>();
            public DialogResult Reply = DialogResult.OK;
            public Func<Form, bool> OnDialog;

            public Answers()
            {
                timer.Tick += (s, e) =>
                {
                    // A form leaves asked once it is hidden or a second has passed, so a dialog
                    // still open is offered to OnDialog again.
                    foreach (Form x in asked.Keys.Where(x => !x.Visible || DateTime.Now - asked[x] > TimeSpan.FromSeconds(1)).ToList()) asked.Remove(x);
                    // Only the most recently opened visible modal form is handled on each tick.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (f is MessageBoxForm)
                    {
                        Texts.Add(F<Label>(f, "l_Text").Text);
                        // Setting DialogResult closes the modal message box with Reply as its
                        // answer.
                        f.DialogResult = Reply;
                    }
                    else if (f?.GetType().DeclaringType == typeof(MessageBox)) f.DialogResult = DialogResult.OK;   // Mono's own, e.g. a file dialog's missing folder
                    else if (f != null && OnDialog != null && !asked.ContainsKey(f))
                    {
                        asked[f] = DateTime.Now;   // asked again after a second if still open
                        // OnDialog runs through BeginInvoke, outside the tick, so it can open
                        // dialogs of its own; returning true clears it, so later dialogs are no
                        // longer offered to it.
                        f.BeginInvoke(new Action(() => { if (OnDialog != null && OnDialog(f)) OnDialog = null; }));
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>A Mono file dialog answered with a path.</summary>
        static Func<Form, bool> FileAnswer(string path) => f =>
        {
            // Mono's dialog window keeps its FileDialog in a private owner field; a form without
            // one is declined with false.
            FileDialog fd = f.GetType().GetField("owner", All)?.GetValue(f) as FileDialog;
            if (fd == null) return false;
            object view = F<object>(fd, "mwfFileView");
            // The directory is changed first, so the file name typed next is taken relative to the
            // target folder.
            view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
            F<ComboBox>(fd, "fileNameComboBox").Text = Path.GetFileName(path);
            F<Button>(fd, "openSaveButton").PerformClick();
            return true;
        };
        #endregion

        [Fact]
        public void R1_StartWindowPagesLanguageAndRefusedLicence()
        {
            Run(() =>
            {
                var init = new BRIRAVAN_ControlInit();
                try
                {
                    // args is set as for a start without a file, and timer1 is disabled so the
                    // test calls timer1_Tick itself.
                    init.GetType().GetField("args", All).SetValue(init, new[] { "RenteNex.exe" });
                    F<System.Windows.Forms.Timer>(init, "timer1").Enabled = false;
                    init.Show();
                    Application.DoEvents();

                    // ReadMe page: Next only with the terms accepted.
                    Assert.True(F<Panel>(init, "panel1").Visible);
                    F<CheckBox>(init, "checkBox1").Checked = false;
                    Assert.False(F<Button>(init, "btnNext").Enabled);
                    F<CheckBox>(init, "checkBox1").Checked = true;
                    Assert.True(F<Button>(init, "btnNext").Enabled);

                    // Licence page with this machine's identification.
                    F<Button>(init, "btnNext").PerformClick();
                    Assert.True(F<Panel>(init, "panel2").Visible);
                    Assert.StartsWith("RenteNex\r\n", F<RichTextBox>(init, "richLicence").Text);
                    Assert.Contains("Computer: " + Environment.MachineName, F<RichTextBox>(init, "richLicence").Text);

                    // A master code typed as key is written through the licence manager, which refuses it.
                    F<Button>(init, "btnEditLicenceKey").PerformClick();
                    F<TextBox>(init, "tbLicenceKey").Text = "SERVICEPERSON";
                    F<Button>(init, "btnEditLicenceKey").PerformClick();

                    // Each language gives its texts and its ReadMe, loaded from the exe's directory
                    // (under the test host, its own directory, where there is none).
                    foreach (var (index, readme, terms, licence) in new[] { (1, "ReadMe_sk.rtf", "Licenčné podmienky", "Licencia: neplatná"), (0, "ReadMe_en.rtf", "Licence terms", "Licence: not valid") })
                    {
                        // Selecting a language, then running timer1_Tick, applies the texts
                        // checked below.
                        F<ComboBox>(init, "cb_Language").SelectedIndex = index;
                        try
                        {
                            Call(init, "timer1_Tick", init, EventArgs.Empty);
                            Assert.Contains(terms, F<RichTextBox>(init, "richTextBox1").Text);
                        }
                        catch (TargetInvocationException ex) when (ex.InnerException is IOException && ex.InnerException.Message.Contains(readme)) { }
                        Assert.Equal(licence, F<Label>(init, "lLicInfo").Text);
                    }

                    // Next from the licence page is refused: the device page stays closed.
                    F<Button>(init, "btnNext").PerformClick();
                    // Until's result is ignored; a missing message shows up in the Equal below.
                    Until(() => answers.Texts.Count > 0, 2000);
                    Assert.Equal(new[] { "No valid licence found" }, answers.Texts);
                    Assert.True(F<Panel>(init, "panel2").Visible);
                    Assert.False(F<Panel>(init, "panel3").Visible);
                    Assert.Null(F<BRIRAVAN_MainForm>(init, "f1"));
                }
                finally { init.Close(); init.Dispose(); }

                // Command-line start (RenteNex.exe file.nco): refused with the licence error.
                var cmd = new BRIRAVAN_ControlInit();
                try
                {
                    // The second argument is a written .nco path, as a command-line start passes
                    // it.
                    cmd.GetType().GetField("args", All).SetValue(cmd, new[] { "RenteNex.exe", Nco() });
                    F<System.Windows.Forms.Timer>(cmd, "timer1").Enabled = false;
                    answers.Texts.Clear();
                    cmd.Show();
                    // Showing the form alone triggers the refusal, with no button pressed.
                    Until(() => answers.Texts.Count > 0, 2000);
                    Assert.Equal(new[] { "No valid licence found" }, answers.Texts);
                    Assert.Null(F<BRIRAVAN_MainForm>(cmd, "f1"));
                }
                finally { cmd.Close(); cmd.Dispose(); }
            });
        }

        [Fact]
        public void R2_MainWindowBuildsEveryPanelKindAndReportsBadLines()
        {
            Run(() =>
            {
                Open(withDevice: false);
                Assert.Empty(answers.Texts);
                Assert.Equal("Example power supply", F<Label>("l_Name").Text);
                var kinds = new[] { typeof(DevicePanel), typeof(BaseControlPanel), typeof(MainPanel), typeof(SupplyPanel), typeof(AdvancedSupplyPanel), typeof(EventPanel), typeof(LogPanel) };
                // Panels are ordered by their position in kinds, so the comparison ignores
                // workspace order yet still needs exactly one of each kind.
                Assert.Equal(kinds, F<Panel>("pWorkSpace").Controls.Cast<Control>().Select(c => c.GetType()).OrderBy(t => Array.IndexOf(kinds, t)));
                Assert.Equal(new[] { "Identification", "Control", "Values", "Supply", "Advanced supply", "Events", "Log" },
                    F<List<ToolStripMenuItem>>("tsmiPanels").Select(i => i.Text));
                // Every variable type is defined; the values panel shows a row per item.
                Assert.Equal(Enum.GetValues(typeof(VIO.TYPE)).Cast<VIO.TYPE>().OrderBy(t => t),
                    Enumerable.Range(1, BRIRAVAN_MainForm.vios.Size - 1).Select(i => { BRIRAVAN_MainForm.vios.SelectIndex = i; return BRIRAVAN_MainForm.vios.Selected.Type; }).Distinct().OrderBy(t => t));
                // Six buttons inside MainPanel carry a VIO in their Tag.
                Assert.Equal(6, Panel<MainPanel>().Controls.Cast<Control>().SelectMany(Descendants).OfType<Button>().Count(b => b.Tag is VIO));

                answers.Reply = DialogResult.No;
                form.Close();
                Open(withDevice: false, definition: "[CONFIG]\nA = WORD, 0x10000, \"Wrong function\", \"\", R, DEC\nB = COIL, 0x10001, \"Good\"\n[PanelType = Unknown, \"X\"]\nC = COIL, 0x10002, \"In no section\"\n[PanelText = \"Values\"]\nB\nMISSING\n[PanelType = ASZ]\nB\n");
                // Waits for a second message; the last recorded is the list of bad lines.
                Until(() => answers.Texts.Count > 1, 2000);
                Assert.Equal("file: RenteNexExample.dev\r\nline: 2, 4, 5, 8, 9, 10", answers.Texts.Last());
            });
        }

        [Fact]
        public void R3_ConnectDisconnectAddressAndPortSettings()
        {
            Run(() =>
            {
                Open();
                Connect();
                // l_COM shows the unit address, port, baud rate and parity.
                Assert.Equal("1, " + device.Port + ", 57600Br, Even", F<Label>("l_COM").Text);
                Assert.False(F<ToolStripMenuItem>("connectToolStripMenuItem").Enabled);
                Assert.False(F<ToolStripMenuItem>("addressToolStripMenuItem").Enabled);
                Assert.False(F<ToolStripMenuItem>("connectionSettingsToolStripMenuItem").Enabled);

                Click("disconnectToolStripMenuItem");
                Assert.True(Until(() => F<Label>("l_COM").Text == "- - -"));
                Assert.False(Vio("TEMP").Ready);

                // Another unit address: the stand-in (unit 1) does not answer.
                F<ToolStripTextBox>("toolStripTextBox1").Text = "7";
                Click("connectToolStripMenuItem");
                Assert.True(Until(() => F<Label>("l_COM").Text.StartsWith("7, ")));
                Assert.False(Until(() => Vio("TEMP").Ready, 1000));
                Click("disconnectToolStripMenuItem");

                // Port settings open the port dialog.
                bool shown = false;
                // Only the ComPortForm is taken and cancelled; other modal forms return false and
                // stay for later ticks.
                answers.OnDialog = f => { if (!(f is ComPortForm)) return false; shown = true; f.DialogResult = DialogResult.Cancel; return true; };
                Click("connectionSettingsToolStripMenuItem");
                Assert.True(shown);
            });
        }

        [Fact]
        public void R4_PollingFillsThePanelsAndReportsALostDevice()
        {
            Run(() =>
            {
                Open();
                Connect();
                var names = new[] { "TEMP", "COUNTER", "VMEAS", "SERIAL", "VSET", "ILIM", "SLOPE", "MODE", "RUNTIME", "RUN", "FAN", "LAMP", "OVERHEAT", "LOWVOLT", "READY" };
                var expected = new[] { 23.5, 70000, 12.5, 123456, 12, 1.5, 2.5, 1, 3661, 0, 1, 0, 1, 0, 1 };
                // Waits without asserting, so the Equal below reports which values differ.
                Until(() => names.Select(n => Vio(n)._ActValue).SequenceEqual(expected) && BRIRAVAN_MainForm.vios.device.Ready);
                Assert.Equal(expected, names.Select(n => Vio(n)._ActValue));
                Assert.Equal(0, Vio("ERR")._ActValue);
                Assert.Equal("PS1", BRIRAVAN_MainForm.vios.device.InfoHW);
                Assert.Equal(2u, BRIRAVAN_MainForm.vios.device.DeviceVersion);

                // Shown in the panels: value texts, the coil switch and the two active events.
                Application.DoEvents();
                Assert.Contains("1.50", ButtonOf(Vio("ILIM")).Text);
                Assert.Contains("Local", ButtonOf(Vio("MODE")).Text);
                Assert.Equal(Color.GreenYellow, ButtonOf(Vio("FAN")).BackColor);
                // Column 1 of each event row holds the event's text.
                Assert.Equal(new[] { "Overheat", "Ready" }, F<DataGridView>(Panel<EventPanel>(), "dgv").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

                // The device stops answering: connection error, values no longer ready.
                device.Dispose();
                device = null;
                Assert.True(Until(() => Vio("ERR")._ActValue == 1 && !Vio("TEMP").Ready));

                // Inputs and registers only (no coils, no function-4 items): the inputs are read
                // again in every round, not only in the first.
                answers.Reply = DialogResult.No;
                form.Close();
                Open(definition: "[CONFIG]\nOVERHEAT = ERROR, 0x20000, \"Overheat\"\nVSET = FLOAT, 0x30000, \"Voltage set\", \"V\", RW, DEC | D2, 0, 30\n");
                Click("connectToolStripMenuItem");
                Assert.True(Until(() => Vio("OVERHEAT").Ready && Vio("VSET").Ready));
                Click("reloadActualDataFromDeviceToolStripMenuItem");
                // The message reports which of the two values stayed unready.
                Assert.True(Until(() => Vio("OVERHEAT").Ready && Vio("VSET").Ready), "OVERHEAT " + Vio("OVERHEAT").Ready + ", VSET " + Vio("VSET").Ready);
            });
        }

        [Fact]
        public void R5_EachKindOfWriteReachesTheDevice()
        {
            Run(() =>
            {
                Open();
                Connect();
                // Coil switch: released on its left half switches FAN off.
                Button fan = ButtonOf(Vio("FAN"));
                // A left mouse-up at x 2 falls on the button's left half.
                DialogsTests.Raise(fan, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.True(Until(() => Vio("FAN")._ActValue == 0), "FAN " + Vio("FAN")._ActValue);
                // Value editor (ValuesEditForm in the masked dialog).
                answers.OnDialog = f =>
                {
                    if (!(f is ValuesEditForm)) return false;
                    F<BRIRAVAN.Box.NumericBox>(f, "NumBox").Value = 2.5;
                    Call(f, "b_svSend_Click", f, EventArgs.Empty);
                    return true;
                };
                ButtonOf(Vio("ILIM")).PerformClick();
                Assert.True(Until(() => Vio("ILIM")._ActValue == 2.5), "ILIM " + Vio("ILIM")._ActValue);
                // The editor built straight from a VIO takes the colours as well.
                using (ValuesEditForm editor = new ValuesEditForm(Vio("ILIM"))) editor.SetColorsForm(form.ColorsSch, EventArgs.Empty);
                // Start of the base control panel.
                F<Button>(Panel<BaseControlPanel>(), "b_Run").PerformClick();
                Assert.True(Until(() => Vio("RUN")._ActValue == 1), "RUN " + Vio("RUN")._ActValue);
                // Supply panel: Send, then auto-send on Enter.
                Control supply = Panel<SupplyPanel>();
                F<BRIRAVAN.Box.NumericBox>(supply, "nbReqValue").Value = 20;
                F<Button>(supply, "b_Send").PerformClick();
                Assert.True(Until(() => Vio("VSET")._ActValue == 20), "VSET " + Vio("VSET")._ActValue);
                F<CheckBox>(supply, "cb_AutoSend").Checked = true;
                F<BRIRAVAN.Box.NumericBox>(supply, "nbReqValue").Value = 21.5;
                // The private Enter handler is called directly, as pressing Enter would, with
                // auto-send on.
                Call(supply, "nbReqValue_Enter_Press", supply, EventArgs.Empty);
                Assert.True(Until(() => Vio("VSET")._ActValue == 21.5), "VSET " + Vio("VSET")._ActValue);

                // Bit 0 of the first coil byte is set and bits 1 and 2 are clear.
                Assert.Equal(new ushort[] { 0b001 }, Read(1, 0, 3));
                // Register 2 reads 250 after ILIM was set to 2.5, the same ×100 scale R6 checks
                // with 325 for 3.25.
                Assert.Equal(new ushort[] { 0x41AC, 0, 250 }, Read(3, 0, 3));

                // A write whose reply is still outstanding when the window closes (the device has
                // stopped answering) neither blocks the close nor outlives it, and shows nothing.
                Connect();
                device.Dispose();
                device = null;
                answers.Texts.Clear();
                answers.Reply = DialogResult.No;
                // The FAN write goes out with no device to answer, so its reply is pending when
                // Close runs.
                Vio("FAN").SetReqValue(1);
                form.Close();
                Assert.True(form.IsDisposed);
                // The remaining thread names are put in the failure message.
                Assert.True(ProgramThreadsEnded(), string.Join(",", Threads()));
                // Only the exit question is recorded; the pending write shows no message.
                Assert.Equal(new[] { "Save settings before exit?" }, answers.Texts);
            });
        }

        [Fact]
        public void R6_DeviceSettingsSavedLoadedAndReloaded()
        {
            Run(() =>
            {
                Open();
                Connect();
                string nst = Path.Combine(dir, "settings.nst");
                // FileAnswer points the save dialog at settings.nst in dir.
                answers.OnDialog = FileAnswer(nst);
                Click("saveDeviceSettingsToolStripMenuItem");
                string[] lines = File.ReadAllLines(nst);
                Assert.Equal("[DEVICE: RenteNexExample.dev]", lines[0]);
                // Each saved line is name=value, a tab, # and the label, then a tab and the shown
                // text; TEMP is left out.
                Assert.Contains("ILIM=1.5\t# Current limit:\t1.50", lines);
                Assert.Contains(lines, l => l.StartsWith("VSET=12\t"));
                Assert.DoesNotContain(lines, l => l.StartsWith("TEMP="));

                // The edited ILIM line uses spaces, a decimal comma and a trailing comment, so
                // loading must accept all three and read 3,25 as 3.25.
                File.WriteAllLines(nst, lines.Select(l => l.StartsWith("ILIM=") ? "ILIM = 3,25  # changed" : l));
                answers.OnDialog = FileAnswer(nst);
                answers.Reply = DialogResult.No;
                Click("loadDeviceSettingsToolStripMenuItem");
                Assert.Contains("[DEVICE: RenteNexExample.dev]\r\nLoad device setting?", answers.Texts);
                Assert.True(Until(() => Vio("ILIM")._ActValue == 3.25));

                var all = Vios().Where(v => v.Fnc >= 1 && v.Fnc <= 4).ToList();   // the polled ones
                Assert.True(Until(() => all.All(v => v.Ready)));
                Click("reloadActualDataFromDeviceToolStripMenuItem");
                // Right after the reload at least one polled value is unready.
                Assert.Contains(all, v => !v.Ready);   // the poll thread cannot read them all again at once
                Assert.True(Until(() => Vio("TEMP").Ready && Vio("ILIM").Ready));
                // Register 2 holds 325, ILIM's 3.25 at the ×100 scale.
                Assert.Equal(new ushort[] { 325 }, Read(3, 2, 1));
            });
        }

        [Fact]
        public void R7_PanelsMenuShowsAndHidesPanels()
        {
            Run(() =>
            {
                Open(withDevice: false);
                var items = F<List<ToolStripMenuItem>>("tsmiPanels");
                Click("hideAllToolStripMenuItem");
                // Each item's Tag is its panel; a hidden panel and an unchecked item go together.
                Assert.All(items, i => Assert.False(((Control)i.Tag).Visible || i.Checked));
                Assert.False(F<ToolStripMenuItem>("hideAllToolStripMenuItem").Enabled);
                Click("showAllToolStripMenuItem");
                Assert.All(items, i => Assert.True(((Control)i.Tag).Visible && i.Checked));
                Assert.False(F<ToolStripMenuItem>("showAllToolStripMenuItem").Enabled);
                // Item 2 is the Values item; clicking it hides MainPanel and enables both Show all
                // and Hide all.
                items[2].PerformClick();
                Assert.False(Panel<MainPanel>().Visible);
                Assert.True(F<ToolStripMenuItem>("showAllToolStripMenuItem").Enabled && F<ToolStripMenuItem>("hideAllToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void R8_ColourThemesAndCustomTheme()
        {
            Run(() =>
            {
                Open(withDevice: false);
                // Theme items are the colour menu's entries whose names end in _theme.
                var themes = F<ToolStripMenuItem>("colorsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().Where(i => i.Name.EndsWith("_theme")).ToList();
                Assert.Equal(new[] { "Default", "Red", "Green", "Blue", "Violet", "Orange", "Pink", "Brown" }, themes.Select(i => i.Text));
                themes[2].PerformClick();
                Assert.Equal(Color.FromArgb(0, 64, 0), form.ColorsSch.ColorTopPanel);
                Assert.Equal(Color.FromArgb(0, 64, 0), F<Label>("l_Name").BackColor);
                // The first label inside MainPanel takes a lighter shade of the theme.
                Assert.Equal(Color.FromArgb(64, 128, 64), Panel<MainPanel>().Controls.Cast<Control>().SelectMany(Descendants).OfType<Label>().First().BackColor);

                // Custom theme: the top colour picked in the editor's colour dialog, then the button.
                void Edit(Color custom, string button)
                {
                    bool picked = false;
                    // While btnTop's colour dialog is open this handler is still set, so the
                    // nested colour dialog reaches it too; picked keeps the editor from being
                    // handled twice if it is offered again after a second.
                    answers.OnDialog = f =>
                    {
                        if (f is BRIRAVAN_ColorSetting cs && !picked)
                        {
                            picked = true;
                            F<Button>(cs, "btnTop").PerformClick();
                            F<Button>(cs, button).PerformClick();
                            return true;
                        }
                        // Mono's colour dialog window holds its ColorDialog in owner; setting
                        // Color and then OK hands the custom colour back to btnTop.
                        if (f.GetType().GetField("owner", All)?.GetValue(f) is ColorDialog cd) { cd.Color = custom; f.DialogResult = DialogResult.OK; }
                        return false;
                    };
                    Click("customThemeToolStripMenuItem");
                    Assert.True(picked);
                }
                Edit(Color.FromArgb(10, 20, 30), "btnOK");
                Assert.Equal(Color.FromArgb(10, 20, 30), form.ColorsSch.ColorTopPanel);
                Assert.Equal(Color.FromArgb(10, 20, 30), F<Label>("l_Name").BackColor);

                // An edit cancelled leaves the scheme as it was.
                Color[] before = (Color[])form.ColorsSch.GetColorsScheme().Clone();
                Edit(Color.Red, "btnCancel");
                Assert.Equal(before, form.ColorsSch.GetColorsScheme());
            });
        }

        [Fact]
        public void R9_SettingsSavedAndReopenedScreenSaved()
        {
            Run(() =>
            {
                Open();
                string nco = Path.Combine(dir, "Example_en.nco");
                Panel<MainPanel>().Location = new Point(100, 50);
                Panel<LogPanel>().Location = new Point(635, 495);   // outside the designer's 620x480 workspace
                F<ToolStripTextBox>("toolStripTextBox1").Text = "5";
                // The Blue theme's top colour, 0, 16, 64, is what the reopened window must show.
                F<ToolStripMenuItem>("colorsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Name == "Blue_theme").PerformClick();
                Click("saveSettingsToolStripMenuItem");
                string[] lines = File.ReadAllLines(nco);
                Assert.Contains("ADDRESS=5", lines);
                Assert.Contains("PORT=" + device.Port + ";57600;Even", lines);
                Assert.Contains(lines, l => l.StartsWith("MainPanel0=100;50;"));
                Assert.Contains(lines, l => l.StartsWith("LogPanel=635;495;"));
                Assert.Contains(lines, l => l.StartsWith("FORM="));

                // t100ms is disabled and PrintScreenDir set to dir; each screen save then takes
                // the next number, printscreen1 and printscreen2.
                F<System.Windows.Forms.Timer>(form, "t100ms").Enabled = false;
                form.GetType().GetField("PrintScreenDir", All).SetValue(form, dir);
                Click("saveScreenToolStripMenuItem");
                Assert.True(File.Exists(Path.Combine(dir, "printscreen1.jpg")));
                Click("saveScreenToolStripMenuItem");
                Assert.True(File.Exists(Path.Combine(dir, "printscreen2.jpg")));

                answers.Reply = DialogResult.No;
                form.Close();
                // Reopening from the saved .nco must restore panel positions, address and colours.
                form = new BRIRAVAN_MainForm(nco);
                form.SetLanguage(Res, En);
                form.Show();
                Application.DoEvents();
                Assert.Equal(new Point(100, 50), Panel<MainPanel>().Location);
                Assert.Equal(new Point(635, 495), Panel<LogPanel>().Location);
                Assert.Equal("5", F<ToolStripTextBox>("toolStripTextBox1").Text);
                Assert.Equal(Color.FromArgb(0, 16, 64), form.ColorsSch.ColorTopPanel);
            });
        }

        [Fact]
        public void R10_EventPanelStartStopConfirmAndSave()
        {
            Run(() =>
            {
                Open();
                Connect();
                Control events = Panel<EventPanel>();
                DataGridView dgv = F<DataGridView>(events, "dgv");
                // The two active events start with --- as their stop time in column 3.
                Assert.True(Until(() => dgv.Rows.Count == 2));
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("---", r.Cells[3].Value));
                // Disconnecting stops the events: each row gets its stop time.
                Click("disconnectToolStripMenuItem");
                Assert.True(Until(() => dgv.Rows.Cast<DataGridViewRow>().All(r => (string)r.Cells[3].Value != "---")));

                string csv = Path.Combine(dir, "events.csv");
                answers.OnDialog = f =>
                {
                    FileDialog fd = f.GetType().GetField("owner", All)?.GetValue(f) as FileDialog;
                    // The second file type is selected before the dialog is answered with the .csv
                    // path.
                    if (fd != null) F<ComboBox>(fd, "fileTypeComboBox").SelectedIndex = 1;
                    return FileAnswer(csv)(f);
                };
                Call(events, "bSave_Click", events, EventArgs.Empty);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("Type;Text;Start;Stop;Clear", lines[0]);
                Assert.StartsWith("ERROR;Overheat;", lines[1]);
                string bin = Path.Combine(dir, "events.bin");
                answers.OnDialog = FileAnswer(bin);
                Call(events, "bSave_Click", events, EventArgs.Empty);
                // Only the first two Int32 values of the binary file are checked.
                using (var r = new BinaryReader(File.OpenRead(bin))) { Assert.Equal(5, r.ReadInt32()); Assert.Equal(2, r.ReadInt32()); }

                // Auto confirm clears the stopped rows.
                F<CheckBox>(events, "cb_AutoConfirm").Checked = true;
                // Turning auto confirm on clears the rows that were already stopped.
                Assert.Equal(0, dgv.Rows.Count);
                // Two signals with one text open two adjacent rows; the stop clears every row of that text.
                VIOS other = new VIOS("Other");
                other.Add("TWIN\0ERROR\00X020005\0\"Overheat\"");
                ((EventPanel)events).Add(other.Last);
                other.Last.SetActStatus(true);
                Vio("OVERHEAT").SetActStatus(true);
                Assert.Equal(2, dgv.Rows.Count);
                // With auto confirm on, stopping OVERHEAT also stops TWIN's row of the same text,
                // and both are cleared.
                Vio("OVERHEAT").SetActStatus(false);
                Assert.Equal(0, dgv.Rows.Count);
            });
        }

        [Fact]
        public void R11_LogPanelLogsValuesFromTheDevice()
        {
            Run(() =>
            {
                Open();
                DB db = ((LogPanel)Panel<LogPanel>()).db;
                db.tAIOFilterMin = db.tDIOFilterMin = 0;   // every change logged at once
                Connect();
                // Columns 0 and 1 are ID and time, so the search from column 2 finds TEMP's column
                // by its VIO.
                int temp = Enumerable.Range(2, db.ColumnsCount - 2).Single(i => db.ColumnVIO(i) == Vio("TEMP"));
                // 23.5 is the TEMP value the device serves, as R4 checks.
                Assert.True(Until(() => Enumerable.Range(0, db.RowsCount).Any(r => db.ReadRowCell(r, temp) == 23.5)));
            });
        }

        [Fact]
        public void R12_ExitAsksToSaveSettings()
        {
            Run(() =>
            {
                Open();
                Connect();
                string nco = Path.Combine(dir, "Example_en.nco");
                // Cancel on the exit question keeps the window open and writes nothing; Yes then
                // saves, adding COLOR= to the .nco, and closes.
                answers.Reply = DialogResult.Cancel;
                form.Close();
                Assert.Equal(new[] { "Save settings before exit?" }, answers.Texts);
                Assert.True(form.Visible);
                Assert.DoesNotContain(File.ReadAllLines(nco), l => l.StartsWith("COLOR="));

                answers.Reply = DialogResult.Yes;
                form.Close();
                Assert.True(form.IsDisposed || !form.Visible);
                Assert.Contains(File.ReadAllLines(nco), l => l.StartsWith("COLOR="));
                // Closing clears the static thread flag.
                Assert.False(BRIRAVAN_MainForm.Theards_Enable);
                // Exit while connected and polling: the poll thread has ended.
                Assert.True(ProgramThreadsEnded());
            });
        }
    }
}
