/*
 * Drives a LogPanel hosted in a shown Form over a VIOS with one analog value and one digital
 * status, and checks logging filters, paging, saved parameters, CSV save and load, auto-save and
 * the settings and search dialogs. Private members are reached by reflection through Field and
 * direct method invocation. Modal dialogs are answered by OnForm, which polls the open forms from
 * a WinForms timer, so it must be armed before the click that opens the dialog. Each test gets a
 * fresh panel and temporary directory from the constructor, and Dispose closes the panel before
 * the host form and directory are removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRAVAN.Box;
using BRIRAVAN.Misc;
using BRIRAVAN.Panels;
using Xunit;

namespace BRIRAVAN.Tests
{
    /// <summary>
    /// The log panel driven as RenteNex drives it: a VIOS from definition lines, LogPanel created on
    /// it, the logged values added, the values changed as polling changes them.
    /// </summary>
    public class LogPanelTests : IDisposable
    {
        private readonly VIOS vios = new VIOS("Dev");
        private readonly VIO temp, run;
        private readonly LogPanel lp;
        private readonly Form host = new Form { Width = 800, Height = 520 };
        /// <summary>
        /// The trailing slash lets tests build file paths by plain concatenation, as dir +
        /// "log.csv".
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "logpanel_" + Guid.NewGuid().ToString("N")) + "/";

        public LogPanelTests()
        {
            // TEMP becomes log column 3 and RUN column 4, after the ID, time and ERR columns 0 to
            // 2 that the tests read by index.
            vios.Add("TEMP\0WORD\00x30001\0\"Temperature\"\0\"C\"\0R\0DEC|D1");
            temp = vios.Last;
            vios.Add("RUN\0INFO\00x20001\0\"Running\"");
            run = vios.Last;
            lp = new LogPanel(vios);
            // Left empty here; only the auto-save test points it at dir.
            lp._asdDirectory = "";
            lp.Add(temp);
            lp.Add(run);
            lp.Dock = DockStyle.Fill;
            host.Controls.Add(lp);
            host.Show();
            // Pumps pending messages so the panel is shown and laid out before a test acts on it.
            Application.DoEvents();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            lp.Close();
            host.Dispose();
            // Deleting recursively also removes the CSV files the tests write into dir.
            Directory.Delete(dir, true);
        }

        private static T Field<T>(object o, string name)
        {
            // Finds a non-public instance field on the object's runtime type; a private field of a
            // base class is not found, GetField returns null and the GetValue call then throws
            // NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs act on the open form of type T (and match) once it shows, e.g. a modal dialog.</summary>
        private static void OnForm<T>(Action<T> act, Func<T, bool> match = null, int interval = 50) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so the act runs while a modal dialog's own
            // loop pumps messages, which is how a click blocked in ShowDialog still gets answered.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = interval };
            t.Tick += (s, e) =>
            {
                // Only a visible form that passes match counts; until one appears the timer keeps
                // ticking.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (match == null || match(x)));
                if (f == null) return;
                // The timer is stopped and disposed before act, so an act that is slow or opens
                // more dialogs cannot run twice on the same form.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// Answers Mono's file dialog: types the path into its file name box and presses Open/Save,
        /// once the dialog has had time to list its folder (pressing earlier can hang it).
        /// </summary>
        private static void AnswerFileDialog(string path)
        {
            // The 700 ms interval is the listing delay; the match picks Mono's dialog window by
            // its type name DialogForm, since the FileDialog component is not itself a Form.
            OnForm<Form>(f =>
            {
                Control[] all = Descendants(f).ToArray();
                // The file name box is the one editable DropDown combo box among the dialog's
                // controls; First throws if there is none.
                ComboBox name = all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                ((Button)f.AcceptButton).PerformClick();
            }, f => f.GetType().Name == "DialogForm", 700);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            // Depth-first with each parent before its children, so every nested control is yielded
            // once.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Descendants(x)) yield return y;
            }
        }

        private static void Click(object o, string button)
        {
            // ButtonAndValueUpdate runs first so the buttons have the state the panel would give
            // them before PerformClick is called.
            if (o is LogPanel) ((LogPanel)o).ButtonAndValueUpdate();   // as each timer tick does
            Field<Button>(o, button).PerformClick();
        }

        /// <summary>Clicks a NumericBox's first slot and types digits, as keys pressed.</summary>
        private static void Type(NumericBox nb, string digits)
        {
            // rtbValue is the box's inner RichTextBox; Select(0, 0) puts the caret before the
            // first digit so the private click handler starts editing there.
            RichTextBox rtb = Field<RichTextBox>(nb, "rtbValue");
            rtb.Select(0, 0);
            typeof(NumericBox).GetMethod("rtbValue_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nb, new object[] { rtb, EventArgs.Empty });
            // Each character becomes Keys.D0 plus its digit, so "05" sends D0 then D5; only the
            // characters 0 to 9 map to digit keys.
            MethodInfo key = typeof(NumericBox).GetMethod("rtbValue_Key", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in digits)
                key.Invoke(nb, new object[] { rtb, new KeyEventArgs(Keys.D0 + (c - '0')) });
        }

        private static void Check(Form f, string box)
        {
            // The check box is toggled through its OnClick method rather than by setting Checked.
            DialogsTests.Raise(Field<CheckBox>(f, box), "OnClick", EventArgs.Empty);
        }

        /// <summary>Rows one second apart from a fixed time, added as a load adds them.</summary>
        private void FillRows(int count)
        {
            // Row i gets ID i + 1, time t0 plus i seconds as an OLE date, ERR 0, TEMP i * 0.5 and
            // RUN i % 2; for i = 19 that is ID 20, TEMP 9.5 and RUN 1.
            DateTime t0 = new DateTime(2024, 3, 1, 10, 0, 0);
            for (int i = 0; i < count; i++)
            {
                DB.DBROW row = new DB.DBROW();
                row.ColumnsCount = lp.db.ColumnsCount;
                row.Value[0] = i + 1;
                row.Value[1] = t0.AddSeconds(i).ToOADate();
                row.Value[2] = 0;
                row.Value[3] = i * 0.5;
                row.Value[4] = i % 2;
                lp.db.RowAdd(row);
            }
        }

        [Fact]
        public void ValuesAreLoggedAsTheyChange_DigitalAndAnalogFiltersApply()
        {
            // The filters are minimum intervals in seconds between logged changes, 0.5 for analog
            // and 0.01 for digital, so a change arriving sooner is held back.
            lp.db.tAIOFilterMin = 0.5;
            lp.db.tDIOFilterMin = 0.01;
            Assert.Equal(new[] { "ERR", "TEMP", "RUN" }, Enumerable.Range(2, 3).Select(lp.db.ColumnName));

            // The first change logs row 0 at once, whatever the filters.
            temp.SetActValue(20.5);
            Assert.Equal(1, lp.db.RowsCount);
            Assert.Equal(20.5, lp.db.ReadRowCell(0, 3));
            Assert.True(double.IsNaN(lp.db.ReadRowCell(0, 4)));   // not read yet

            temp.SetActValue(21);                                 // within the analog filter
            Assert.Equal(1, lp.db.RowsCount);
            // Twenty milliseconds pass the digital filter, so the RUN change logs row 1 and
            // carries TEMP's held-back 21 with it.
            Thread.Sleep(20);
            run.SetActStatus(true);                               // digital: 10 ms is enough
            Assert.Equal(2, lp.db.RowsCount);
            Assert.Equal(new[] { 2d, 1d, 21d, 1d }, new[] { 0, 2, 3, 4 }.Select(c => lp.db.ReadRowCell(1, c)));
            Thread.Sleep(20);
            run.Ready = false;                                    // no answer: a gap
            Assert.Equal(3, lp.db.RowsCount);
            Assert.True(double.IsNaN(lp.db.ReadRowCell(2, 4)));
            temp.SetActValue(22);                                 // within the analog filter: held back
            Assert.Equal(3, lp.db.RowsCount);
            // 550 ms exceeds the 0.5 s analog filter; invoking the private t1s_Event handler
            // directly logs the held-back 22 without waiting for the real timer.
            Thread.Sleep(550);
            typeof(LogPanel).GetMethod("t1s_Event", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lp, null);
            Assert.Equal(4, lp.db.RowsCount);                     // logged by the next timer tick
            // The text has one decimal and the unit; commas become points so the check also holds
            // under cultures with a decimal comma.
            Assert.Equal("22.0C", lp.db.ReadRowCellText(3, 3).Replace(',', '.'));

            // Showing the last page at MAX puts all four logged rows in the table.
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.LAST, LogPanel.DGVSTATE.MAX);
            Assert.Equal(4, lp.TableLength);
        }

        [Fact]
        public void Paging_ByCountAndByTime()
        {
            lp.DataAutoAdd(false);
            FillRows(250);
            ComboBox range = Field<ComboBox>(lp, "cbRange");

            // With 100-row pages over 250 rows, FIRST shows rows 0 to 99 and NEXT 100 to 199,
            // while LAST ends at row 249 and so starts at 150 rather than 200.
            range.SelectedIndex = 1;                              // "100" rows
            Assert.Equal(LogPanel.PAGETYPE.COUNT, lp.PageType);
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.FIRST, LogPanel.DGVSTATE.MIN);
            Assert.Equal(new[] { 0, 99 }, new[] { lp.TableFirstRow, lp.TableLastRow });
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.NEXT, LogPanel.DGVSTATE.MIN);
            Assert.Equal(new[] { 100, 199 }, new[] { lp.TableFirstRow, lp.TableLastRow });
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.PREV, LogPanel.DGVSTATE.MIN);
            Assert.Equal(new[] { 0, 99 }, new[] { lp.TableFirstRow, lp.TableLastRow });
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.LAST, LogPanel.DGVSTATE.MIN);
            Assert.Equal(new[] { 150, 249 }, new[] { lp.TableFirstRow, lp.TableLastRow });
            // An integer argument is a page number counted from 1: page 3 of 100 rows starts at
            // row 200.
            lp.DataUpdateByPage(3, LogPanel.DGVSTATE.MIN);
            Assert.Equal(200, lp.TableFirstRow);

            range.SelectedIndex = 5;                              // 30 seconds
            Assert.Equal(LogPanel.PAGETYPE.TIME, lp.PageType);
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.FIRST, LogPanel.DGVSTATE.MIN);
            Assert.Equal(0, lp.TableFirstRow);
            // A 30 s window over rows one second apart ends at row 30 or 31, depending on how the
            // window's end is rounded.
            Assert.InRange(lp.TableLastRow, 30, 31);
            // The next page must start right after the current last row.
            int next = lp.TableLastRow + 1;
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.NEXT, LogPanel.DGVSTATE.MIN);
            Assert.Equal(next, lp.TableFirstRow);
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.LAST, LogPanel.DGVSTATE.MIN);
            // LAST ends at the final row and reaches back 30 s, to row 218 or 219.
            Assert.Equal(249, lp.TableLastRow);
            Assert.InRange(lp.TableFirstRow, 218, 219);
        }

        /// <summary>The panel's line as RenteNex saves it: bounds, then GetParam.</summary>
        private string[] SavedLine()
        {
            // GetParam holds no bounds, so four bound fields are prefixed to keep indices as in
            // the saved line: field 5 is the play state and fields 16 to 18 the chart series
            // names.
            return ("5;5;800;500;" + lp.GetParam()).Split(';');
        }

        [Fact]
        public void PlayPauseAndChartSeries_KeptInTheSavedLine()
        {
            FillRows(20);
            Assert.Equal("Play", SavedLine()[5]);
            // Click refreshes the buttons first; the play button switches the saved state from
            // Play to Pause.
            Click(lp, "bPlay");
            string[] p = SavedLine();
            Assert.Equal("Pause", p[5]);
            // Fields 16 and 17 name the first two chart series and field 18 stays empty; SetParam
            // applies the edited line as the program restores it.
            p[16] = "TEMP";
            p[17] = "RUN";
            lp.SetParam(string.Join(";", p));                     // as RenteNex restores it
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.FIRST, LogPanel.DGVSTATE.MIN);

            System.Windows.Forms.DataVisualization.Charting.Series temps = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(lp, "chart1").Series[0];
            Assert.Equal(20, temps.Points.Count);                 // TEMP changes on every row
            // The twentieth point is row 19's TEMP, 19 * 0.5 = 9.5.
            Assert.Equal(9.5, temps.Points[19].YValues[0]);
            string[] q = SavedLine();
            Assert.Equal(new[] { "Pause", "TEMP", "RUN", "" }, new[] { q[5], q[16], q[17], q[18] });

            ColumnMenu(2, 0);                                     // the column menu's title does nothing
            Assert.Null(lp.dgv.Columns[2].Tag);
            // On TEMP, column 3, the first control binds the column to the chart's TEMP series,
            // held in the column's Tag.
            ColumnMenu(3, 0);
            Assert.Same(temps, lp.dgv.Columns[3].Tag);

            // A drag on the chart from row 15 to the left selects down to the row at the cursor.
            System.Windows.Forms.DataVisualization.Charting.Chart chart = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(lp, "chart1");
            // Maps a row to a left-button event at that row's time plus half a second (0.5 / 86400
            // of an OLE day), converted to the chart's pixel X, so the cursor falls between that
            // row and the next.
            Func<int, MouseEventArgs> at = r => new MouseEventArgs(MouseButtons.Left, 1,
                (int)chart.ChartAreas[0].AxisX.ValueToPixelPosition(lp.db.ReadRowCell(r, 1) + 0.5 / 86400), 20, 0);
            DialogsTests.Raise(chart, "OnMouseDown", at(15));
            DialogsTests.Raise(chart, "OnMouseMove", at(5));
            DialogsTests.Raise(chart, "OnMouseUp", at(5));
            // Exactly rows 5 and 15, the drag's two ends, are selected, not the rows between them.
            Assert.Equal(new[] { 5, 15 }, lp.dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
        }

        /// <summary>Opens a column's menu with a right click on its header and clicks the menu's item.</summary>
        private void ColumnMenu(int column, int item)
        {
            // A right mouse-down at row index -1 is a header click, which opens a CustomMenuForm;
            // the last open one is taken as the menu just opened.
            typeof(LogPanel).GetMethod("dgv_CellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lp,
                new object[] { lp.dgv, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            DialogsTests.Raise(Application.OpenForms.OfType<CustomMenuForm>().Last().Controls[item], "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void SaveCsv_LoadCsv_RoundTrip()
        {
            FillRows(20);
            // Row 5's TEMP is made NaN so the round trip also carries a gap.
            lp.db._rows[5].Value[3] = double.NaN;
            string file = dir + "log.csv";
            // The dialog answer is armed before the click, because bSave blocks in the modal file
            // dialog until it is answered.
            AnswerFileDialog(file);
            Click(lp, "bSave");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Time;ERR;TEMP;RUN", lines[0]);
            // A header and 20 rows; the ID column is not written, so the header starts with Time.
            Assert.Equal(21, lines.Length);

            lp.db.Clear();
            AnswerFileDialog(file);
            lp.DataAutoAdd(false);
            Click(lp, "bLoad");
            Assert.Equal(21, lp.db.RowsCount);                    // 20 rows and the closing gap row
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal(i == 5 ? double.NaN : i * 0.5, lp.db.ReadRowCell(i, 3));
                Assert.Equal(i % 2, lp.db.ReadRowCell(i, 4));
            }
            // Row 20, the appended closing row, has ERR 1 and no TEMP value.
            Assert.Equal(1d, lp.db.ReadRowCell(20, 2));
            Assert.True(double.IsNaN(lp.db.ReadRowCell(20, 3)));
            Assert.Equal(0, lp.TableFirstRow);
            temp.SetActValue(2);                                  // a live row: IDs go on after the loaded ones
            // IDs of rows 0 to 21 strictly increase, so the live row's ID follows the 20 loaded
            // IDs and the closing row's.
            Assert.True(Enumerable.Range(1, 21).All(i => lp.db.ReadRowCell(i, 0) > lp.db.ReadRowCell(i - 1, 0)));

            OnForm<LogPanelSearchForm>(f =>                       // a loaded ID is found by the search dialog
            {
                Check(f, "cbID");
                // Typing 05 into the ID box's digit slots enters ID 5.
                Type(Field<NumericBox>(f, "nbID"), "05");
                Click(f, "b_Send");
                Click(f, "b_Cancel");
            });
            Click(lp, "bSearch");
            // The selected row's table index plus TableFirstRow gives its database row, whose ID
            // column must read 5.
            Assert.Equal(5d, lp.db.ReadRowCell(lp.TableFirstRow + lp.dgv.SelectedRows[0].Index, 0));

            string[] cells = lines[2].Split(';');                 // a value that is not a number is a gap
            cells[2] = "x";
            lines[2] = string.Join(";", cells);
            File.WriteAllLines(file, lines);
            AnswerFileDialog(file);
            Click(lp, "bLoad");
            Assert.Equal(21, lp.db.RowsCount);
            Assert.True(double.IsNaN(lp.db.ReadRowCell(1, 3)));
            Assert.Equal(1d, lp.db.ReadRowCell(2, 3));
            // The grid stays visible after a load with a bad cell and after one with no rows.
            Assert.True(lp.dgv.Visible);

            File.WriteAllLines(file, lines.Take(1));              // the header alone: no rows
            AnswerFileDialog(file);
            Click(lp, "bLoad");
            Assert.Equal(0, lp.db.RowsCount);
            Assert.True(lp.dgv.Visible);
        }

        [Fact]
        public void AutoSave_WritesTheLogToThePanelsDirectory()
        {
            // Auto-save writes into dir with a 2 s period; the files appear there as LOG_*.csv.
            lp._asdDirectory = dir;
            lp._asdFileAutoAddPeriod = 2;                         // seconds
            temp.SetActValue(1.5);
            Thread.Sleep(20);
            run.SetActStatus(true);
            // Waits for the header, TEMP's row and RUN's row; the third line ends with RUN's 1.
            string[] lines = WaitForAutoSave(3);
            Assert.Equal("Time;ERR;TEMP;RUN", lines[0]);
            Assert.EndsWith(";1", lines[2]);

            // Marks when the first file was complete, for the period check after the clear.
            DateTime saved = DateTime.Now;
            // The confirmation message box from bNew is answered Yes before the click blocks on
            // it.
            OnForm<MessageBoxForm>(f => f.DialogResult = DialogResult.Yes);
            Click(lp, "bNew");                                    // rows cleared, logging goes on
            temp.SetActValue(3);
            // The file reaches four lines, the last holding TEMP 3, written no sooner than one 2 s
            // period after saved.
            Assert.Contains(";3;", WaitForAutoSave(4)[3]);
            Assert.True((DateTime.Now - saved).TotalSeconds >= 2);

            // Rows of an earlier day (logged before midnight, saved after it) go into a file of
            // their own; the save ends.
            FillRows(3);
            // _asdTimer is zeroed before AutoSaveData runs on its own thread, so a save that does
            // not return fails the 10 s Join instead of hanging the test.
            typeof(LogPanel).GetField("_asdTimer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lp, 0);
            Thread save = new Thread(() => typeof(LogPanel).GetMethod("AutoSaveData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lp, null));
            save.Start();
            bool ended = save.Join(10000);
            if (!ended) save.Abort();
            Assert.True(ended);
            // Sorted by name, files[1] is the one holding the three filled rows.
            string[] files = Directory.GetFiles(dir, "LOG_*.csv").OrderBy(f => f).ToArray();
            Assert.Equal(2, files.Length);
            lines = File.ReadAllLines(files[1]);
            Assert.Equal("Time;ERR;TEMP;RUN", lines[0]);
            // Each line is compared after its first field, the time; row i gives ERR 0, TEMP i *
            // 0.5 and RUN i % 2, so row 1 reads 0;0.5;1.
            Assert.Equal(new[] { "0;0;0", "0;0.5;1", "0;1;0" }, lines.Skip(1).Select(l => l.Substring(l.IndexOf(';') + 1).Replace(',', '.')));
        }

        /// <summary>Runs the message loop until the auto-save file holds count lines (at most 10 s), and reads it.</summary>
        private string[] WaitForAutoSave(int count)
        {
            // The loop pumps messages so the panel's WinForms timers can run the save on this
            // thread.
            DateTime end = DateTime.Now.AddSeconds(10);
            string[] files, lines = new string[0];
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
                files = Directory.GetFiles(dir, "LOG_*.csv");
                // The file is read only while exactly one LOG_ file exists; the loop ends once
                // count lines are read or 10 s pass, and the asserts below report either case.
                if (files.Length == 1) lines = File.ReadAllLines(files[0]);
            } while (lines.Length < count && DateTime.Now < end);
            Assert.Single(files);
            Assert.Equal(count, lines.Length);
            return lines;
        }

        [Fact]
        public void SettingsDialog_ChangesAFilter()
        {
            OnForm<LogPanelSettingsForm>(f =>
            {
                NumericBox nb = Field<NumericBox>(f, "nbAIOfilter");
                // Five digits fill the box's slots as 001.25 s, which OK then applies as an analog
                // filter of 1.25.
                Type(nb, "00125");
                Assert.Equal("001" + cVal.DotSymbol + "25s", Field<RichTextBox>(nb, "rtbValue").Text);
                Click(f, "bOk");
            });
            Click(lp, "bSettings");
            Assert.Equal(1.25, lp.db.tAIOFilterMin);
        }

        [Fact]
        public void SearchDialog_GoesToAnIdAndATime()
        {
            lp.DataAutoAdd(false);
            FillRows(250);
            // Pages of 100 rows, starting from the first page, as in Paging_ByCountAndByTime.
            Field<ComboBox>(lp, "cbRange").SelectedIndex = 1;
            lp.DataUpdateByPage(LogPanel.PAGEMOVE.FIRST, LogPanel.DGVSTATE.MIN);

            OnForm<LogPanelSearchForm>(f =>
            {
                Check(f, "cbID");
                Type(Field<NumericBox>(f, "nbID"), "151");             // IDs start at 1
                Click(f, "b_Send");
                // Searching ID 151 finds row 150 and moves the table to start there.
                Assert.Equal(150, lp.TableFirstRow);

                Check(f, "cbTime");
                // Row 42's own time is the start, so after Send the table begins at row 42.
                Field<DateTimePicker>(f, "dtStart").Value = DateTime.FromOADate(lp.db.ReadRowCell(42, 1));
                Click(f, "b_Send");
                Click(f, "b_Cancel");
            });
            Click(lp, "bSearch");
            Assert.Equal(42, lp.TableFirstRow);

            LogPanelSearchForm form = new LogPanelSearchForm();   // its timer stops when it closes
            // OnForm is armed before ShowDialog, which blocks until Cancel closes the form.
            OnForm<LogPanelSearchForm>(f => Click(f, "b_Cancel"));
            form.ShowDialog(lp);
            Assert.False(Field<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            form.Dispose();
        }
    }
}
