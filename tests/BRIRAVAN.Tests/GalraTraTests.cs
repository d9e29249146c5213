/*
 * Drives the program's own windows end to end: each test opens a form, clicks its buttons through
 * reflection, answers every modal window with queued Modals steps, and then checks labels, saved
 * files or the memory the device object reports. All form work goes through Ui.Run onto one STA
 * thread, which waits for each step and rethrows any assertion failure on the test thread. The
 * constructor writes four images into a fresh temporary folder and calls ResetProgram to clear the
 * program's static buffers, flags and registry values, so no test sees files or state from the one
 * before. Image and Data build the file contents, so the expected header text and byte ranges can
 * be computed from them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GalraTra;
using Xunit;

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// GalraTra's jobs G1-G12 (shared/JOBS.md) through its own forms, with the stand-in device.
    /// Every test runs on one STA thread (Ui), the thread all the program's forms and its static
    /// status box belong to; modal windows are answered by Modals.
    /// </summary>
    public class GalraTraTests : IDisposable
    {
        // The main region (stop inclusive) is 16 frames of 128 bytes and one byte more.
        const uint FLASH = 0x08000000, BOOT_STOP = 0x080003FF, MAIN_START = 0x08000400, MAIN_STOP = 0x08000C00,
            BKP_START = 0x08001000, BKP_STOP = 0x080010FF;
        /// <summary>
        /// Used as the CPU line of most settings files written here; G3 passes its own CPU texts
        /// instead, and G10 checks that this one survives a save.
        /// </summary>
        const string CPU = "MEM: BOOT, MAIN, ACT, BKP; STM32F103";
        /// <summary>
        /// Reads the program's localized texts from its own assembly, so assertions follow the
        /// resources rather than fixed wording.
        /// </summary>
        static readonly ResourceManager Lang = new ResourceManager("GalraTra.Resources.LangRes", typeof(BRIRAVAN_MainForm).Assembly);

        /// <summary>
        /// xUnit builds one instance per test, so each test gets a folder of its own, which Dispose
        /// deletes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "galratra-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Boot loader image: 0x400 (1024) bytes with its header at 0x100 and the range
        /// FLASH..BOOT_STOP.
        /// </summary>
        readonly byte[] boot = Image(0x400, 0x100, FLASH, BOOT_STOP, 7, "BOOT", "NB", "2026-01-02");
        /// <summary>
        /// Main image: 0xC01 (3073) bytes with its header at 0x500; its bytes from offset 0x400 on,
        /// 0x801 of them, are what the main region holds, so tests compare from 0x400.
        /// </summary>
        readonly byte[] main = Image(0xC01, 0x500, MAIN_START, MAIN_STOP, 5, "HW1", "SW2", "2026-12-14");
        /// <summary>
        /// Header-less 256-byte data files; the different seeds make bkp and act contents differ.
        /// </summary>
        readonly byte[] bkp = Data(0x100, 3), act = Data(0x100, 5);
        readonly string bootFile, mainFile, bkpFile, actFile;

        public GalraTraTests()
        {
            // Mono's file dialogs fall back to the desktop folder when the last one used is gone.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Desktop"));
            // The files are rewritten for every test because G5 overwrites dev.bin and dev_bkp.bin
            // with other contents.
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(bootFile = Path.Combine(dir, "boot.bin"), boot);
            File.WriteAllBytes(mainFile = Path.Combine(dir, "dev.bin"), main);
            File.WriteAllBytes(bkpFile = Path.Combine(dir, "dev_bkp.bin"), bkp);
            File.WriteAllBytes(actFile = Path.Combine(dir, "dev_act.bin"), act);
            // Earlier tests leave images, flags and registry paths behind; the reset runs on the
            // UI thread, which owns the program's statics.
            Ui.Run(ResetProgram);
        }

        public void Dispose()
        {
            // Errors are swallowed, so a folder that can't be deleted never turns into a test
            // failure.
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void G1_Start_WithoutFileEnds_FileArgumentOpensMainWindow()
        {
            // NAME becomes the main window's title, which the second half checks.
            string file = Nflash("start.nflash", "CPU=" + CPU, "NAME=Line 7");
            Ui.Run(() =>
            {
                // No argument: configuration.nflash (not shipped) is not found, the start ends.
                BRIRAVAN_ControlInit init = new BRIRAVAN_ControlInit();
                // The args field is set before Show so that the start sequence sees it.
                Field(init, "args", new[] { "GalraTra.exe" });
                // Ok answers the message box; Seen.Single fails if any other modal window
                // appeared.
                using (Modals m = new Modals(Ok))
                {
                    init.Show();
                    // Pump keeps messages flowing for up to 5 s while the start window reports the
                    // missing file and disposes itself.
                    Assert.True(Pump(() => init.IsDisposed, 5000));
                    Assert.Contains("File 'configuration.nflash' not found", m.Seen.Single());
                }

                // File argument: the main window opens with that file, the program ends with it.
                init = new BRIRAVAN_ControlInit();
                Field(init, "args", new[] { "GalraTra.exe", file });
                string title = null;
                // The main window comes up modally over the start window, so Modals reaches it:
                // its title is read, then Exit closes it.
                using (new Modals(f => { title = f.Text; return Press(f, "Exit"); }))
                {
                    init.Show();
                    // The start window's disposal after Exit shows that the program ends along
                    // with the main window.
                    Assert.True(Pump(() => init.IsDisposed, 15000));
                }
                Assert.Equal("Line 7", title);
            });
        }

        [Fact]
        public void G2_StartWindow_LanguageKept_CpuChoiceOpensMainWindowAndComesBack()
        {
            Ui.Run(() =>
            {
                BRIRAVAN_ControlInit init = new BRIRAVAN_ControlInit();
                // Behind the licence check: the test starts the window without its Load.
                init.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), init, "BRIRAVAN_ControlInit_Load");
                // The -= removes the handler because a delegate made for the same instance and
                // method compares equal to the attached one.
                init.Show();
                ComboBox lang = Get<ComboBox>(init, "cb_Language");
                // Index 1 is Slovak: the button text must switch at once to the sk resource.
                lang.SelectedIndex = 1;
                Assert.Equal(Text("Next", "sk"), Get<Button>(init, "btnNext").Text);
                // A second start window built after the change also comes up in Slovak, so the
                // choice outlives the form it was made in; using disposes it without showing it.
                using (BRIRAVAN_ControlInit again = new BRIRAVAN_ControlInit())
                    Assert.Equal(Text("TypeOfDevoice", "sk"), Get<Label>(again, "l_Device").Text);

                Get<ComboBox>(init, "cb_CPU").SelectedIndex = 3;
                string device = null, start = null;
                bool hidden = false;
                // This step runs while the main window is modal, so it records that the start
                // window is hidden at that moment and reads the main window's labels before
                // pressing Exit.
                using (new Modals(f =>
                {
                    hidden = !init.Visible;
                    device = Get<Label>(f, "l_device").Text;
                    start = Get<Button>(f, "b_start").Text;
                    return Press(f, "Exit");
                }))
                    Click(init, "btnNext");
                // The start window still reacts to its language box after the main window has
                // closed.
                lang.SelectedIndex = 0;
                Assert.Equal(Text("Next", "en"), Get<Button>(init, "btnNext").Text);
                Assert.True(hidden);
                Assert.Equal("DD05 (OPS1015); STM32L151", device);
                // The main window opened from the Slovak start window uses Slovak texts too.
                Assert.Equal(Text("Start", "sk"), start);
                // After Exit in the main window the start window is shown again rather than the
                // program ending.
                Assert.True(init.Visible);
                init.Dispose();
            });
        }

        /// <summary>
        /// Each row gives a CPU text, the expected visibility of the four group boxes and whether
        /// the load tab stays.
        /// </summary>
        [Theory]
        [InlineData("M53 (OPS987D); STM32F103", "1111", true)]
        [InlineData("DD05 (OPS1015A); STM32F373", "1001", false)]
        [InlineData("MEM: BOOT, ACT; STM32F070xB", "1010", false)]
        public void G3_LayoutFollowsCpuText(string cpu, string groups, bool loadTab)
        {
            Ui.Run(() =>
            {
                BRIRAVAN_MainForm f = Open("", cpu);
                // One digit per group box, in the order boot loader, main, act, bkp; for example
                // "1001" means only the boot loader and bkp boxes show.
                string shown = string.Concat(new[] { "gb_stm32boot", "gb_nesboot", "gb_nesboot_actdata", "gb_nesboot_bkpdata" }
                    .Select(n => Get<GroupBox>(f, n).Visible ? "1" : "0"));
                Assert.Equal(groups, shown);
                // The load-from-device page counts as present only while it is in the TabPages
                // collection; its Visible flag plays no part.
                Assert.Equal(loadTab, Get<TabControl>(f, "tabControl1").TabPages.Contains(Get<TabPage>(f, "tab_LoadFromDevice")));
                // For the OPS1015A CPU text the first box is also expected to be titled Firmware.
                if (cpu.Contains("OPS1015A"))
                    Assert.Equal("Firmware", Get<GroupBox>(f, "gb_stm32boot").Text);
                f.Close();
            });
        }

        [Fact]
        public void G4_Connect_PortDialogListsAndOpensThePort_LabelAndStartFollow()
        {
            // The device is created on the test thread and disposed only after Ui.Run has
            // returned.
            using (StandInDevice dev = new StandInDevice())
                Ui.Run(() =>
                {
                    // PORT holds the device's port name followed by two more semicolon-separated
                    // serial settings.
                    BRIRAVAN_MainForm f = Open(Nflash("c.nflash", "CPU=" + CPU, "PORT=" + dev.Port + ";57600;Even"), "");
                    bool listed = false;
                    // Connect opens a port dialog; the step checks that some combo box lists the
                    // device's port before pressing the dialog's own connect button.
                    using (new Modals(d =>
                    {
                        listed = All(d).OfType<ComboBox>().Any(c => c.Items.Contains(dev.Port));
                        return Press(d, "b_Connect");
                    }))
                        Click(f, "b_Connect");
                    Assert.True(listed);
                    // Port() reads the program's static port form through reflection, so the open
                    // state is checked on that object, not on the label.
                    Assert.True(Port().IsOpen());
                    Assert.Contains(dev.Port, Get<Label>(f, "l_COM").Text);
                    Assert.Equal(Text("Disconnect"), Get<Button>(f, "b_Connect").Text);
                    Assert.True(Get<Button>(f, "b_start").Enabled);

                    // A second click disconnects without any dialog, so no Modals is active here;
                    // the button and Start revert.
                    Click(f, "b_Connect");
                    Assert.False(Port().IsOpen());
                    Assert.Equal(Text("Connect"), Get<Button>(f, "b_Connect").Text);
                    Assert.False(Get<Button>(f, "b_start").Enabled);
                    f.Close();
                });
        }

        [Fact]
        public void G5_LoadImages_HeaderAndSizeShown_WrongKindRefused()
        {
            Ui.Run(() =>
            {
                BRIRAVAN_MainForm f = Open("", CPU);
                // Each pair is a load button and the file its open dialog is answered with; every
                // Click blocks in the dialog until Pick's button press closes it.
                foreach (string[] b in new[] { new[] { "b_stm32boot", bootFile }, new[] { "b_nesboot", mainFile },
                    new[] { "b_nesboot_actdata", actFile }, new[] { "b_nesboot_bkpdata", bkpFile } })
                    using (new Modals(Pick(b[1])))
                        Click(f, b[0]);
                // 1024 bytes show as 1kB; the name is HW, SW and the three version bytes joined by
                // underscores, then the creation text in parentheses.
                Assert.Contains(Text("Size") + "1kB, BOOT_NB_1.2.3 ( 2026-01-02 )", Get<RichTextBox>(f, "rtb_stm32boot").Text);
                // 0xC01 = 3073 bytes show as 3kB.
                Assert.Contains(Text("Size") + "3kB, HW1_SW2_1.2.3 ( 2026-12-14 )", Get<RichTextBox>(f, "rtb_nesboot").Text);
                // Data files have no header, so only their file name is checked.
                Assert.Contains("dev_act.bin", Get<RichTextBox>(f, "rtb_nesboot_actdata").Text);
                Assert.Contains("dev_bkp.bin", Get<RichTextBox>(f, "rtb_nesboot_bkpdata").Text);
                Assert.True(Get<CheckBox>(f, "cb_nesboot").Checked && Get<CheckBox>(f, "cb_stm32boot").Checked);

                // A boot loader image is no main program; a file without the header is no image.
                using (Modals m = new Modals(Pick(bootFile), Ok))
                {
                    // Two modal windows appear: the open dialog, then the error message, whose
                    // texts are Seen[1].
                    Click(f, "b_nesboot");
                    Assert.Contains(Text("MsgInvalitFileMain"), m.Seen[1]);
                }
                // Refusing the file also unchecks the main image.
                Assert.False(Get<CheckBox>(f, "cb_nesboot").Checked);
                // A good main image followed by a header-less file: the second load must clear
                // both the check box and the text left by the first.
                using (new Modals(Pick(mainFile))) Click(f, "b_nesboot");
                using (new Modals(Pick(actFile))) Click(f, "b_nesboot");
                Assert.False(Get<CheckBox>(f, "cb_nesboot").Checked);
                Assert.Equal("", Get<RichTextBox>(f, "rtb_nesboot").Text);

                // The header is found after a byte that starts it ('F'), and a file as large as the
                // buffer (250 kB) is loaded.
                byte[] shifted = (byte[])main.Clone();
                // Byte 0x4FF directly precedes the header at offset 0x500.
                shifted[0x4FF] = (byte)'F';
                File.WriteAllBytes(mainFile, shifted);
                // 256000 bytes is exactly 250 × 1024, the size expected to show as 250kB.
                File.WriteAllBytes(bkpFile, Data(256000, 3));
                using (new Modals(Pick(mainFile))) Click(f, "b_nesboot");
                Assert.Contains("HW1_SW2_1.2.3", Get<RichTextBox>(f, "rtb_nesboot").Text);
                // Ok stands ready for a message that may follow the file dialog.
                using (new Modals(Pick(bkpFile), Ok)) Click(f, "b_nesboot_bkpdata");
                Assert.Contains(Text("Size") + "250kB", Get<RichTextBox>(f, "rtb_nesboot_bkpdata").Text);
                // The form holds loaded images, so Exit asks to save; CloseWithoutSaving answers
                // No.
                CloseWithoutSaving(f);
            });
        }

        [Fact]
        public void G6_Send_SystemBootLoaderThenMainBkpAct_FlashHoldsTheFiles()
        {
            using (StandInDevice dev = new StandInDevice())
            {
                Ui.Run(() =>
                {
                    // Loaded enables all four images for the device's port.
                    BRIRAVAN_MainForm f = Open(Loaded("send.nflash", dev.Port), "");
                    // ComOpen opens the configured port directly, skipping the port dialog.
                    Port().ComOpen();
                    // First the status box's button is pressed; the second step is asked tick
                    // after tick until Done sees Retry offered, and then it closes the box.
                    using (Modals m = new Modals(ClickBtn, sb => Done(sb) && CloseBox(sb)))
                    {
                        Click(f, "b_start");
                        // Both steps must have run by the time Start's click returns.
                        Assert.Equal(0, m.Left);
                    }
                    CloseWithoutSaving(f);
                });
                // Read on the test thread after the form is gone.
                byte[] flash = dev.Flash();
                // Boot image at offset 0; main from 0x400 for 0x801 bytes (MAIN_START..MAIN_STOP);
                // bkp at 0x1000, which is BKP_START minus FLASH; act in its own memory, compared
                // over act's length.
                Assert.Equal(boot, flash.Take(boot.Length));
                Assert.Equal(main.Skip(0x400), flash.Skip(0x400).Take(0x801));
                Assert.Equal(bkp, flash.Skip(0x1000).Take(bkp.Length));
                Assert.Equal(act, dev.Act().Take(act.Length));
            }
        }

        [Fact]
        public void G7_LoadFromDevice_ReadsMainBkpActIntoThreeFiles()
        {
            // The table lists the main image and then the boot image at the flash base, plus bkp
            // and act.
            using (StandInDevice dev = new StandInDevice(Table()))
                Ui.Run(() =>
                {
                    // EXP_NAME and EXP_DIR give the back_*.bin names in dir; EXP_CFG carries one
                    // flag for each of the three reads.
                    BRIRAVAN_MainForm f = Open(Nflash("r.nflash", "CPU=" + CPU, "PORT=" + dev.Port + ";57600;Even",
                        "EXP_NAME=back", "EXP_DIR=" + dir, "EXP_CFG=True;True;True"), "");
                    Port().ComOpen();
                    // Start is clicked only after the program has recognised a main program on the
                    // device, polled for up to 10 s.
                    Assert.True(Pump(() => Static<Flesher>("Boot_Program").MainExist, 10000));
                    Get<TabControl>(f, "tabControl1").SelectedTab = Get<TabPage>(f, "tab_LoadFromDevice");
                    // Only a status box whose button reads OK is answered; earlier states of the
                    // box are left alone and asked again on later ticks.
                    using (Modals m = new Modals(sb => Get<Button>(sb, "b_btn").Text == Text("OK") && ClickBtn(sb)))
                    {
                        Click(f, "b_start");
                        Assert.Equal(0, m.Left);
                    }
                    f.Close();
                });
            // Main is compared from 0x400 because the first 0x400 bytes of flash hold the boot
            // loader; act is compared only over its own length.
            Assert.Equal(main.Skip(0x400), File.ReadAllBytes(Path.Combine(dir, "back_main.bin")).Skip(0x400));
            Assert.Equal(bkp, File.ReadAllBytes(Path.Combine(dir, "back_bkp.bin")));
            Assert.Equal(act, File.ReadAllBytes(Path.Combine(dir, "back_act.bin")).Take(act.Length));
        }

        [Fact]
        public void G8_PushedReport_ShownSavedWithNotes_ThenAcknowledged()
        {
            // The extra id line gives the device the number 4711, which appears in the proposed
            // file name and in the report.
            using (StandInDevice dev = new StandInDevice(Table() + "id vc=4711\n"))
            {
                string txt = Path.Combine(dir, "report.txt");
                Ui.Run(() =>
                {
                    // The report's save dialog uses the folder stored under EXPTXT_DIR;
                    // ResetProgram deletes that value again for the next test.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BRIRAVAN\GalraTra"))
                        key.SetValue("EXPTXT_DIR", dir);
                    BRIRAVAN_MainForm f = Open(Nflash("e.nflash", "CPU=" + CPU, "PORT=" + dev.Port + ";57600;Even"), "");
                    // Notes typed here are expected in the saved report between NOTES markers.
                    Get<RichTextBox>(f, "rtb_Notes").Text = "serviced by J. K.";
                    Port().ComOpen();
                    Assert.True(Pump(() => Static<Flesher>("Boot_Program").BootExist, 10000));
                    string name = null;
                    // The report arrives unasked, so the step records the name proposed in the
                    // file-name box and then saves to txt.
                    using (Modals m = new Modals(d => { name = Get<ComboBox>(d, null, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text; return Pick(txt)(d); }))
                    {
                        // Makes the device push its report, which opens the save dialog.
                        dev.Report();
                        Assert.True(Pump(() => File.Exists(txt), 15000));
                    }
                    // After saving, the program is expected to send an EXP line back to the
                    // device, which WaitLine waits for.
                    Assert.NotNull(dev.WaitLine("EXP", 5000));
                    Assert.Equal("4711_a.txt", name);
                    // The received report switches the main window to its data tab.
                    Assert.Same(Get<TabPage>(f, "tab_DataReceived"), Get<TabControl>(f, "tabControl1").SelectedTab);
                    f.Close();
                });
                string saved = File.ReadAllText(txt);
                Assert.Contains("v.c.4711", saved);
                // The notes block uses CRLF line ends.
                Assert.Contains(" ---- NOTES -----\r\nserviced by J. K.\r\n ---- END NOTES -----", saved);
            }
        }

        [Fact]
        public void G9_StatusText_Disconnected_BootLoaderVersion_MainProgram()
        {
            using (StandInDevice dev = new StandInDevice(Table()))
                Ui.Run(() =>
                {
                    BRIRAVAN_MainForm f = Open(Nflash("s.nflash", "CPU=" + CPU, "PORT=" + dev.Port + ";57600;Even"), "");
                    RichTextBox info = Get<RichTextBox>(f, "rtb_info");
                    // Before the port opens, the status text starts with the Disconnected text.
                    Assert.True(Pump(() => info.Text.StartsWith(Text("Disconnected")), 2000));
                    Port().ComOpen();
                    // Once connected, the status text lists the boot loader version and then the
                    // main program's header; the text is also the failure message.
                    Assert.True(Pump(() => info.Text.Contains("HW1_SW2_1.2.3 ( 2026-12-14 )"), 10000), info.Text);
                    Assert.StartsWith(Text("StatusBootloader") + "1.2.3\n" + Text("MsgMainProgram"), info.Text);
                    f.Close();
                });
        }

        [Fact]
        public void G10_SaveSettings_ReopenedFileRestoresThem()
        {
            string saved = Path.Combine(dir, "Line_9.nflash");
            Ui.Run(() =>
            {
                // /dev/null as the port: the file needs a PORT line, but nothing is connected
                // here.
                BRIRAVAN_MainForm f = Open(Loaded("orig.nflash", "/dev/null"), "");
                // Unchecking act must come out as DISABLE for DATA_IIC in the saved file.
                Get<CheckBox>(f, "cb_nesboot_actdata").Checked = false;
                Save(f, "Line 9", saved);
                CloseWithoutSaving(f);
            });
            // FW_MAIN and DATA_IIC lines take the form path;ENABLE or path;DISABLE.
            string[] lines = File.ReadAllLines(saved);
            Assert.Contains("NAME=Line 9", lines);
            Assert.Contains("CPU=" + CPU, lines);
            Assert.Contains("FW_MAIN=" + mainFile + ";ENABLE", lines);
            Assert.Contains("DATA_IIC=" + actFile + ";DISABLE", lines);

            Ui.Run(() =>
            {
                // Clears what the first run loaded, so the images in the reopened form can only
                // come from the saved file.
                ResetProgram();
                string name = null, mainText = null;
                bool actOn = true;
                BRIRAVAN_MainForm f = new BRIRAVAN_MainForm(saved, "");
                // The first modal window over the reopened form is used to read its title, main
                // text and act box; it is then cancelled, and the test waits for the form to be
                // disposed.
                using (new Modals(d =>
                {
                    name = f.Text;
                    mainText = Get<RichTextBox>(f, "rtb_nesboot").Text;
                    actOn = Get<CheckBox>(f, "cb_nesboot_actdata").Checked;
                    return Cancel(d);
                }))
                {
                    f.Show();
                    Assert.True(Pump(() => f.IsDisposed, 10000));
                }
                Assert.Equal("Line 9", name);
                Assert.Contains("HW1_SW2_1.2.3", mainText);
                Assert.False(actOn);
            });

            // A window started without a settings file saves too.
            string fresh = Path.Combine(dir, "fresh.nflash");
            Ui.Run(() =>
            {
                ResetProgram();
                // Parameterless constructor: no settings file at all.
                BRIRAVAN_MainForm f = new BRIRAVAN_MainForm();
                f.Show();
                Save(f, "Fresh", fresh);
                CloseWithoutSaving(f);
            });
            Assert.Contains("NAME=Fresh", File.ReadAllLines(fresh));
        }

        [Fact]
        public void G11_AutoMode_PortDialogStartExit()
        {
            string saved = Path.Combine(dir, "auto.nflash");
            // The device starts with only the boot loader in flash, so the main program found
            // afterwards can only come from the automatic send.
            using (StandInDevice dev = new StandInDevice(Table("boot.bin")))
            {
                Ui.Run(() =>
                {
                    // Only FW_MAIN is set, so the automatic run has only the main image to send.
                    BRIRAVAN_MainForm f = Open(Nflash("a.nflash", "CPU=" + CPU, "PORT=" + dev.Port + ";57600;Even", "FW_MAIN=" + mainFile + ";ENABLE"), "");
                    Save(f, "Auto", saved);
                    CloseWithoutSaving(f);
                });
                // Started without argument: the saved file next to the program as configuration.nflash
                // (named as the program names it), the working directory elsewhere.
                string cfg = AppDomain.CurrentDomain.BaseDirectory + "configuration.nflash", cwd = Environment.CurrentDirectory;
                // The copy must be removed afterwards, because G1 relies on configuration.nflash
                // being absent.
                File.Copy(saved, cfg);
                // With the working directory moved, the file can only be found through the
                // program's own folder.
                Environment.CurrentDirectory = dir;
                try
                {
                    Ui.Run(() =>
                    {
                        ResetProgram();
                        BRIRAVAN_ControlInit init = new BRIRAVAN_ControlInit();
                        Field(init, "args", new[] { "GalraTra.exe" });
                        // An ordinary main window (the file not read) is closed, so that the test fails, not hangs.
                        using (Modals m = new Modals(d => Press(d, d is BRIRAVAN_MainForm ? "Exit" : "b_Connect"), ClickBtn, sb => Done(sb) && CloseBox(sb)))
                        {
                            // The port dialog is expected first; then the status box is advanced,
                            // and it is closed once Done sees Retry.
                            init.Show();
                            Assert.True(Pump(() => init.IsDisposed, 30000));
                            // All three steps must have run, which holds only if the port dialog
                            // came first rather than a plain main window.
                            Assert.Equal(0, m.Left);
                        }
                    });
                }
                finally
                {
                    File.Delete(cfg);
                    Environment.CurrentDirectory = cwd;
                }
                // The main region is compared as in G6.
                Assert.Equal(main.Skip(0x400), dev.Flash().Skip(0x400).Take(0x801));
            }
        }

        [Fact]
        public void G12_Exit_AsksToSaveWhenImagesLoaded()
        {
            Ui.Run(() =>
            {
                // A single enabled main image is enough for Exit to ask about saving.
                BRIRAVAN_MainForm f = Open(Nflash("x.nflash", "CPU=" + CPU, "FW_MAIN=" + mainFile + ";ENABLE"), "");
                // Cancel on the save question keeps the window open.
                using (Modals m = new Modals(Cancel))
                {
                    Click(f, "Exit");
                    Assert.Contains(Text("Save_settings_before_Exit"), m.Seen.Single());
                }
                Assert.False(f.IsDisposed);
                // No closes the window without saving and disposes the form.
                using (new Modals(d => Answer(d, DialogResult.No)))
                    Click(f, "Exit");
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void LoaderBuffer_FifoLengthCountsQueuedBytes()
        {
            // A FIFO with capacity 8: three writes count 3, and reading until rFIFO returns false
            // brings the count back to 0.
            GalraTra.Buffer b = new GalraTra.Buffer(8);
            Assert.Equal(0u, b.GetFIFODataLength());
            for (byte v = 1; v <= 3; v++) b.wFIFO(v);
            Assert.Equal(3u, b.GetFIFODataLength());
            while (b.rFIFO(out byte v)) { }
            Assert.Equal(0u, b.GetFIFODataLength());
        }

        // ---- program set-up ----

        /// <summary>The program keeps its images, transfer state and auto mode in statics, and
        /// the files and folders last used in the registry (earlier tests' deleted temp files).</summary>
        static void ResetProgram()
        {
            // All seven static buffers, on both the write and read sides, are emptied and
            // unmarked, so no image from an earlier test stays loaded.
            foreach (string b in new[] { "wbuf_fw_init", "wbuf_fw_main", "wbuf_data_flash", "wbuf_data_iic", "rbuf_fw_main", "rbuf_data_flash", "rbuf_data_iic" })
            {
                GalraTra.Buffer buf = Static<GalraTra.Buffer>(b);
                buf.Reset();
                buf.Init = false;
                buf.FileName = "";
            }
            // DeleteValue with false does not throw when a value is absent, so the reset also
            // works on a fresh key.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BRIRAVAN\GalraTra"))
                foreach (string v in new[] { "FW_INIT", "FW_MAIN", "DATA_IIC", "DATA_FLASH", "EXP_DIR", "EXPTXT_DIR" })
                    key.DeleteValue(v, false);
            // The device-state object that G7 and G8 poll is cleared as well.
            Static<Flesher>("Boot_Program").Clear();
            // The auto-mode and transfer flags go back to their initial values, so G11's auto run
            // cannot leak into later tests.
            Field(typeof(BRIRAVAN_MainForm), "AutoCloseApp", false);
            Field(typeof(BRIRAVAN_MainForm), "COM_SendStatus", 0u);
            Field(typeof(BRIRAVAN_MainForm), "COM_ReadStatus", 0u);
            Field(typeof(BRIRAVAN_MainForm), "COM_SilenceMode", false);
        }

        static BRIRAVAN_MainForm Open(string file, string cpu)
        {
            BRIRAVAN_MainForm f = new BRIRAVAN_MainForm(file, cpu);
            f.Show();
            // Pumps messages for 200 ms so the form's load-time work and timers run before the
            // test touches it.
            Pump(() => false, 200);
            return f;
        }

        static BRIRAVAN.ComPortForm Port() => Static<BRIRAVAN.ComPortForm>("Port");

        static void CloseWithoutSaving(BRIRAVAN_MainForm f)
        {
            using (new Modals(d => Answer(d, DialogResult.No)))
                Click(f, "Exit");
        }

        /// <summary>Save through the program's Save button: device name dialog, then the file dialog.</summary>
        static void Save(BRIRAVAN_MainForm f, string name, string path)
        {
            // The name dialog's first plain TextBox gets the device name; OK leads on to the file
            // dialog, which Pick answers.
            using (Modals m = new Modals(d => { Get<TextBox>(d, null).Text = name; return Answer(d, DialogResult.OK); }, Pick(path)))
            {
                Click(f, "bSave");
                // Both steps must have been used, so a dialog that never appears fails the save
                // here.
                Assert.Equal(0, m.Left);
            }
        }

        string Nflash(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// A settings file with all four images enabled and the given port.
        /// </summary>
        string Loaded(string name, string port) => Nflash(name, "CPU=" + CPU, "PORT=" + port + ";57600;Even",
            "FW_INIT=" + bootFile + ";ENABLE", "FW_MAIN=" + mainFile + ";ENABLE", "DATA_IIC=" + actFile + ";ENABLE", "DATA_FLASH=" + bkpFile + ";ENABLE");

        /// <summary>Stand-in table: flash with the boot loader and main program, bkp and act data.</summary>
        string Table(string only = null)
        {
            // With any argument the table holds the boot loader alone.
            if (only != null) return "flash 8000000=" + bootFile + "\n";
            // The main image and the boot loader both go at the flash base, bkp at offset 0x1000
            // and act from 0.
            return "flash 8000000=" + mainFile + "\nflash 8000000=" + bootFile + "\nflash 8001000=" + bkpFile + "\nact 0=" + actFile + "\n";
        }

        /// <summary>An image with the "FiRmWaRe" header LoadBootFile/LoadMainFile read: CRC, start,
        /// stop, no-CRC start/stop, bkp start/stop (little-endian), SW, v.u.r, HW, SW, created.</summary>
        static byte[] Image(int size, int at, uint start, uint stop, byte sw, string hw, string swName, string created)
        {
            // The bytes outside the header follow the Data pattern seeded with sw.
            byte[] b = Data(size, sw);
            Encoding.ASCII.GetBytes("FiRmWaRe").CopyTo(b, at);
            // After the 8 magic bytes come seven 32-bit words: CRC (0), start, stop, the same
            // start and stop as the no-CRC range, then BKP_START and BKP_STOP.
            int p = at + 8;
            foreach (uint v in new uint[] { 0, start, stop, start, stop, BKP_START, BKP_STOP })
            {
                BitConverter.GetBytes(v).CopyTo(b, p);
                p += 4;
            }
            // p is now at+36, which for main (at 0x500) is 0x524: the SW byte, then the version
            // bytes 1, 2, 3.
            b[p] = sw; b[p + 1] = 1; b[p + 2] = 2; b[p + 3] = 3;
            // The 56 zeroed bytes from p+4 end each text field with zeros: HW at p+4, the SW name
            // at p+20 and the creation text at p+36 have 16, 16 and 24 bytes of room.
            Array.Clear(b, p + 4, 56);
            Encoding.ASCII.GetBytes(hw).CopyTo(b, p + 4);
            Encoding.ASCII.GetBytes(swName).CopyTo(b, p + 20);
            Encoding.ASCII.GetBytes(created).CopyTo(b, p + 36);
            // The header spans at..at+95, which for main is 0x500..0x55F, inside the file's 0xC01
            // bytes.
            return b;
        }

        /// <summary>
        /// Byte i is (i × 37 + seed) mod 256, because the cast wraps; seed 3 gives 3, 40, 77, and
        /// so on.
        /// </summary>
        static byte[] Data(int size, int seed) => Enumerable.Range(0, size).Select(i => (byte)(i * 37 + seed)).ToArray();

        /// <summary>
        /// The culture is passed explicitly, so results don't depend on the machine's UI culture.
        /// </summary>
        static string Text(string key, string culture = "en") => Lang.GetString(key, new CultureInfo(culture));

        // ---- modal windows ----

        static bool Ok(Form d) => Answer(d, DialogResult.OK);
        static bool Cancel(Form d) => Answer(d, DialogResult.Cancel);
        /// <summary>
        /// Setting DialogResult on a modal form closes it, and returning true marks the step as
        /// used.
        /// </summary>
        static bool Answer(Form d, DialogResult r) { d.DialogResult = r; return true; }
        /// <summary>
        /// b_btn is the status box's action button, and Exit closes the box.
        /// </summary>
        static bool ClickBtn(Form statusBox) => Press(statusBox, "b_btn");
        static bool CloseBox(Form statusBox) => Press(statusBox, "Exit");
        /// <summary>A send is over when the status box offers Repeat.</summary>
        static bool Done(Form statusBox) => ((BRIRAVAN_StatusBoxForm)statusBox).btn_DialogResult == DialogResult.Retry;

        /// <summary>Answers a file dialog with path.</summary>
        static Func<Form, bool> Pick(string path) => d =>
        {
            // Fills the file-name box, the only editable combo box, and clicks the first button
            // labelled Save or Open; BeginInvoke lets the timer tick finish before the dialog
            // closes.
            Get<ComboBox>(d, null, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Button b = All(d).OfType<Button>().First(x => x.Text.Contains("Save") || x.Text.Contains("Open"));
            d.BeginInvoke(new Action(b.PerformClick));
            return true;
        };

        /// <summary>
        /// Answers the modal windows that open while it lives, one step each, in order; a step
        /// returns false to be asked again on the next tick. Seen holds each window's texts.
        /// </summary>
        sealed class Modals : IDisposable
        {
            readonly Queue<Func<Form, bool>> steps;
            /// <summary>
            /// A WinForms timer ticks on the UI thread, also inside a dialog's modal loop, so steps
            /// run while ShowDialog blocks the test code.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// done is the window last answered; asked is the window last recorded in Seen.
            /// </summary>
            Form done, asked;

            public Modals(params Func<Form, bool>[] steps)
            {
                this.steps = new Queue<Func<Form, bool>>(steps);
                timer.Tick += Tick;
                timer.Start();
            }

            /// <summary>
            /// Steps not yet used; tests assert 0 to prove every expected window appeared.
            /// </summary>
            public int Left => steps.Count;

            void Tick(object sender, EventArgs e)
            {
                // The last visible modal form in OpenForms is taken as the topmost dialog.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null || steps.Count == 0 || top == done) return;
                // A window's texts are recorded once, even when its step is asked on several
                // ticks.
                if (top != asked) Seen.Add(Texts(top));
                asked = top;
                // A step that returns false leaves the window for the next tick, 50 ms later.
                if (!steps.Peek()(top)) return;
                steps.Dequeue();
                // The window answered is not asked again until it has been hidden (a modal
                // window shown again keeps its last DialogResult under Mono).
                done = top;
                EventHandler hidden = null;
                // The handler removes itself once the window is hidden, so the same form instance
                // is answered again when it is shown later.
                hidden = (s, a) => { if (!top.Visible) { done = asked = null; top.VisibleChanged -= hidden; } };
                top.VisibleChanged += hidden;
            }

            static string Texts(Form f)
            {
                FieldInfo mb = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Joins with '|' the title, a message box's private msgbox_text if the form has
                // one, and every control's text.
                return f.Text + "|" + (mb != null ? mb.GetValue(f) + "|" : "") + string.Join("|", All(f).Select(c => c.Text));
            }

            /// <summary>
            /// Disposing stops the timer, so windows that open later are no longer answered.
            /// </summary>
            public void Dispose() => timer.Dispose();
        }

        // ---- reflection and pumping ----

        static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each control before its children.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>A private field of the form, or (name null) its first control of type T that matches.</summary>
        static T Get<T>(object o, string name, Func<T, bool> match = null) where T : class
        {
            // Only an exact type match counts, so a subclass of T is skipped; First throws if
            // nothing matches.
            if (name == null) return All((Control)o).OfType<T>().First(c => c.GetType() == typeof(T) && (match == null || match(c)));
            // Looks up a private or public instance field; a wrong name gives a null FieldInfo and
            // throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Static fields are always looked up on the main form's type.
        /// </summary>
        static T Static<T>(string name) =>
            (T)typeof(BRIRAVAN_MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        static void Field(object o, string name, object value)
        {
            // Passing a Type targets a static field of that type; anything else targets an
            // instance field of the object.
            Type t = o as Type ?? o.GetType();
            t.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).SetValue(o is Type ? null : o, value);
        }

        static bool Click(Form f, string button)
        {
            // PerformClick runs the handler synchronously, so any modal window it opens must be
            // answered by an active Modals, or the call blocks.
            Get<Button>(f, button).PerformClick();
            return true;
        }

        /// <summary>Clicks a button of a modal window once the timer tick that asks has returned.</summary>
        static bool Press(Form f, string button)
        {
            // Deferred click: run directly, a click that opens another modal window would nest
            // that window's loop inside Tick, and Tick could not mark the step as done.
            f.BeginInvoke(new Action(Get<Button>(f, button).PerformClick));
            return true;
        }

        static bool Pump(Func<bool> until, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // DoEvents keeps the form's messages and the Modals timer running while the test
            // waits.
            while (!until() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more, so a state reached during the last sleep still
            // counts.
            return until();
        }

        /// <summary>One STA thread for every GalraTra test.</summary>
        static class Ui
        {
            /// <summary>
            /// Actions run one after another, in the order they were added, on the single thread.
            /// </summary>
            static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

            static Ui()
            {
                // A background thread, so a stuck thread never keeps the test process alive.
                Thread t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                // STA is required for WinForms forms and their dialogs.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }

            /// <summary>
            /// Set once a step times out; the thread is then still busy with that step, so later
            /// work would never run.
            /// </summary>
            static bool stuck;

            public static void Run(Action action)
            {
                if (stuck) throw new InvalidOperationException("the UI thread is stuck in an earlier GalraTra test");
                ExceptionDispatchInfo error = null;
                ManualResetEventSlim done = new ManualResetEventSlim();
                // The exception is captured on the UI thread and the event is set in finally, so
                // the waiting thread is released whether the action passes or fails.
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                // 90 s per step, longer than the longest Pump in these tests.
                if (!done.Wait(90000))
                {
                    stuck = true;
                    throw new TimeoutException("GalraTra test step did not end");
                }
                // Rethrows on the test thread with the original stack trace, so xUnit reports the
                // real assertion.
                error?.Throw();
            }
        }
    }
}
