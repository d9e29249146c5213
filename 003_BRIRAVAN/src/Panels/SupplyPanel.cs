/*
 * Shows one measured value and lets the user set the requested value of a second VIO through a
 * number box, a vertical track bar, Min/Max buttons, and either a Send button or automatic
 * sending. Add takes the first VIO as the measured source and the second as the settable value,
 * and refuses any more. VIO events drive the panel: the measured handler only builds a string,
 * which the 300 ms timer copies into the label, while the set-value handlers move to the UI thread
 * before touching controls. TempReqValue holds the pending request shared by the bar, box and
 * buttons; BarMinimum, BarMaximum and BarValue feed BarReload, which rescales the bar. Values
 * reach the device only through vioValue.SetReqValue.
 */
using BRIRAVAN.Misc;
using BRIRAVAN.Box;
using BRIRAVAN.Properties;
using System;
using System.Windows.Forms;
using gTrackBar;
using System.Resources;
using System.Globalization;
namespace BRIRAVAN.Panels
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design",
        typeof(System.ComponentModel.Design.IDesigner))]
    public partial class SupplyPanel : MainPanel
    {
        #region Declarations

        /// <summary>
        /// Non-null only while an auto-send debounce is pending during bar dragging; its Tag holds
        /// the bar position seen at the previous tick, and its own Tick handler disposes it and
        /// sets it back to null.
        /// </summary>
        private Timer _barScrollingTimer = null;

        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public event EventHandler ReqValue_Changed = delegate { };

        /// <summary>
        /// Delegates that SetValue_Update and ActValue_Update pass to Invoke to re-enter themselves
        /// on the UI thread.
        /// </summary>
        private delegate void SetValue_UpdateDelegate(object sender, EventArgs e);
        private delegate void ActValue_UpdateDelefate(object sender, EventArgs e);

        /// <summary>
        /// How many VIO objects Add has accepted: at 0 the next one becomes the measured value, at
        /// 1 the settable value, and from 2 on Add refuses.
        /// </summary>
        private int cntln;

        /// <summary>
        /// Written from VIO events and read only by t300ms_Tick, so the large label is updated on
        /// the UI timer and at most every 300 ms.
        /// </summary>
        private string sMeasValue = "";
        /// <summary>
        /// The requested value being edited; it may differ from what the device holds until
        /// SetReqValue is called.
        /// </summary>
        private double TempReqValue;
        /// <summary>
        /// The settable VIO; Reset puts in a fresh VIO so handlers have an object to read before
        /// Add supplies the real one.
        /// </summary>
        private VIO vioValue;

        private ColorsScheme cs = new ColorsScheme();

        /// <summary>
        /// Set only by mouse or key input on the bar, so Bar_Scroll ignores the ValueChanged events
        /// caused by BarReload writing gBar.Value from code.
        /// </summary>
        private bool BarScrollStatus;
        private MessageBoxForm MsgBox;

        /// <summary>
        /// Both stay null until SetLanguage runs; the out-of-range messages call GetString on them
        /// inside try blocks, so a null manager falls through to the "?Out_Of_Range" text.
        /// </summary>
        private ResourceManager res_man;
        private CultureInfo cul;

        /// <summary>
        /// Height panel1 should have at full panel size: 60 while the Send button shows, the
        /// checkbox height when auto-send hides it.
        /// </summary>
        private int Bottom_panel_size = 60;

        /// <summary>
        /// Bar range and position in value units; BarReload converts them to the track bar's
        /// integer scale using vioValue.Dot.
        /// </summary>
        private double BarValue;
        private double BarMinimum;
        private double BarMaximum;

        #endregion
        #region Constructor

        public SupplyPanel()
        {
            // InitializeComponent must come first because Reset and the Resize handler touch the
            // designer's controls.
            InitializeComponent();
            Reset();

            MsgBox = new MessageBoxForm(this);
            // Changing the height down and back raises Resize, so SupplyPanel_Resize runs once and
            // sets panel1's height and control visibility for the starting size.
            Height--; Height++;

        }

        #endregion
        #region Public methods

        /// <summary>
        /// Returns to the no-VIO state: Add starts over from the measured slot, and the value group
        /// and Send stay disabled until a ready VIO arrives.
        /// </summary>
        public override void Reset()
        {
            cntln = 0;
            vioValue = new VIO();
            TempReqValue = 0;
            gb_Value.Enabled = false;
            b_Send.Enabled = false;
            BarScrollStatus = false;
        }

        /// <summary>
        /// Stores the scheme, recolours this panel's own controls and the message box, then lets
        /// the base class colour the shared parts.
        /// </summary>
        public override void SetColorsPanel(ColorsScheme NewCs)
        {
            cs = NewCs;
            panel1.BackColor = cs.ColorBackPanel;
            cb_AutoSend.ForeColor = cs.ColorBackText;
            gb_Value.BackColor = cs.ColorFrontPanel;
            gb_Value.ForeColor = cs.ColorFrontText;
            l_BarMin.ForeColor = cs.ColorFrontText;
            l_BarMax.ForeColor = cs.ColorFrontText;

            MsgBox.SetColorsForm(cs, EventArgs.Empty);
            base.SetColorsPanel(cs);
        }

        /// <summary>
        /// The sixth semicolon-separated field picks the send mode; a missing field or any other
        /// text means manual. Changing CheckState raises cb_AutoSend_CheckStateChanged, which
        /// re-lays out the bottom strip.
        /// </summary>
        public override void SetParam(string str)
        {
            base.SetParam(str);

            string[] Parser = str.Split(';');

            if (Parser.Length > 5 && Parser[5] == "AutoSend")
            {
                cb_AutoSend.CheckState = CheckState.Checked;
            }
            else
            {
                cb_AutoSend.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Adds the send-mode field that SetParam reads back at index 5, so the two agree only when
        /// the base string splits into five fields.
        /// </summary>
        public override string GetParam()
        {
            string str = base.GetParam();

            if (cb_AutoSend.CheckState == CheckState.Checked)
            {
                str += ";AutoSend";
            }
            else
            {
                str += ";ManualSend";
            }
            return str;
        }
        /// <summary>
        /// Each text is fetched on its own: a missing key (GetString returning null is turned into
        /// an exception) or any other failure shows "?" plus the key and makes the result false,
        /// while the remaining texts still load. The manager and culture are kept for later error
        /// messages.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool rv = true;

            res_man = resManager;
            cul = culInfo;

            try
            {
                l_BarMax.Text = res_man.GetString("Maximum", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                l_BarMax.Text = "?Maximum";
                rv = false;
            }

            try
            {
                l_BarMin.Text = res_man.GetString("Minimum", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                l_BarMin.Text = "?Minimum";
                rv = false;
            }

            try
            {
                b_ReqValueMin.Text = res_man.GetString("MIN", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                b_ReqValueMin.Text = "?MIN";
                rv = false;
            }

            try
            {
                b_ReqValueMax.Text = res_man.GetString("MAX", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                b_ReqValueMax.Text = "?MAX";
                rv = false;
            }

            try
            {
                cb_AutoSend.Text = res_man.GetString("Auto_sending", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                cb_AutoSend.Text = "?Auto_sending";
                rv = false;
            }

            try
            {
                b_Send.Text = res_man.GetString("Send", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                b_Send.Text = "?Send";
                rv = false;
            }

            return rv;
        }

        #endregion
        #region Events

        /// <summary>
        /// Order matters: the range is clamped first, then converted, and only then is the value
        /// clamped into it. Steps come from the integer span: with bar limits 0 and 1000,
        /// ChangeLarge is 100, ChangeSmall 10 and ticks fall every 100; with a span under 100,
        /// ChangeSmall becomes 0.
        /// </summary>
        private void BarReload()
        {
            if (BarMinimum > BarMaximum)
            {
                BarMinimum = BarMaximum;
            }

            gBar.MinValue = cVal.F32toD((float)BarMinimum, vioValue.Dot);
            gBar.MaxValue = cVal.F32toD((float)BarMaximum, vioValue.Dot);

            if (BarValue > BarMaximum)
            {
                gBar.Value = gBar.MaxValue;
            }
            else if (BarValue < BarMinimum)
            {
                gBar.Value = gBar.MinValue;
            }
            else
            {
                gBar.Value = cVal.F32toD((float)BarValue, vioValue.Dot);
            }

            gBar.ChangeLarge = (gBar.MaxValue - gBar.MinValue) / 10;
            gBar.ChangeSmall = (gBar.MaxValue - gBar.MinValue) / 100;
            gBar.TickInterval = gBar.ChangeLarge;
        }
        /// <summary>
        /// Resets the bar's upper limit to the VIO's full maximum and shows it in the box.
        /// </summary>
        private void b_BarMax_Click(object sender, EventArgs e)
        {
            BarMaximum = vioValue.Max;
            nbBarMax.Value = vioValue.Max;
            BarReload();
        }
        /// <summary>
        /// Resets the bar's lower limit to the VIO's full minimum and shows it in the box.
        /// </summary>
        private void b_BarMin_Click(object sender, EventArgs e)
        {
            BarMinimum = vioValue.Min;
            nbBarMin.Value = vioValue.Min;
            BarReload();
        }
        /// <summary>
        /// Shared by both limit boxes: the limits change only when both boxes hold valid values,
        /// and they become the boxes' new baselines. Otherwise the error message quotes the VIO's
        /// full range, formatted with Dot decimals.
        /// </summary>
        private void nbBar_Enter_Press(object sender, EventArgs e)
        {
            if (nbBarMin.CorrectValue && nbBarMax.CorrectValue)
            {
                BarMinimum = nbBarMin.Value;
                nbBarMin.InitValue = nbBarMin.Value;
                BarMaximum = nbBarMax.Value;
                nbBarMax.InitValue = nbBarMax.Value;
                BarValue = TempReqValue;
                BarReload();
            }
            else
            {
                try
                {
                    MsgBox.Show(res_man.GetString("Out_Of_Range", cul) + " <" +
                        cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
                        cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    MsgBox.Show("?Out_Of_Range", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Clearing the flag first means each user input is handled once, and the bar updates that
        /// follow from code are ignored.
        /// </summary>
        private void Bar_Scroll(object sender, EventArgs e)
        {
            if (BarScrollStatus)
            {
                BarScrollStatus = false;
                // Converts the integer bar position back to value units and rounds to the VIO's
                // Dot decimal places.
                TempReqValue = Math.Round((double)cVal.DtoF32(gBar.Value, vioValue.Dot), vioValue.Dot);

                // Marks the box as in error while the device's requested and actual values still
                // differ.
                if (vioValue._ReqValue != vioValue._ActValue)
                {
                    nbReqValue.ForceState = NumericBox.STATE.ERROR;
                }
                else
                {
                    nbReqValue.ForceState = NumericBox.STATE.OFF;
                }

                nbReqValue.Value = TempReqValue;

                // Auto-send debounce: only one timer exists at a time. Every 500 ms it compares
                // the bar with the position saved in Tag, so the value is sent only once the bar
                // has stayed still for a full interval, and then the timer removes itself.
                if (cb_AutoSend.Checked && _barScrollingTimer == null)
                {
                    _barScrollingTimer = new Timer() { Enabled = false, Interval = 500, Tag = (sender as gTrackBar.gTrackBar).Value };
                    _barScrollingTimer.Tick += delegate(object s, EventArgs ea)
                    {
                        if (gBar.Value == (int)_barScrollingTimer.Tag)
                        {
                            _barScrollingTimer.Stop();
                            vioValue.SetReqValue(TempReqValue);
                            _barScrollingTimer.Dispose();
                            _barScrollingTimer = null;
                        }
                        else
                        {
                            _barScrollingTimer.Tag = gBar.Value;
                        }

                        BarScrollStatus = false;
                    };
                    _barScrollingTimer.Start();
                }
            }
        }
        /// <summary>
        /// If the upper-limit box is invalid, the previous TempReqValue is kept; in auto-send mode
        /// the value goes to the device at once, otherwise Send is needed.
        /// </summary>
        private void b_ReqValueToMax_Click(object sender, EventArgs e)
        {
            if (nbBarMax.CorrectValue)
            {
                TempReqValue = nbBarMax.Value;
            }
            nbReqValue.Value = TempReqValue;
            BarValue = TempReqValue;
            BarReload();
            if (cb_AutoSend.Checked)
            {
                vioValue.SetReqValue(TempReqValue);
            }
        }
        /// <summary>
        /// Same as the Max button but with the lower-limit box.
        /// </summary>
        private void b_ReqValueToMin_Click(object sender, EventArgs e)
        {
            if (nbBarMin.CorrectValue)
            {
                TempReqValue = nbBarMin.Value;
            }
            nbReqValue.Value = TempReqValue;
            BarValue = TempReqValue;
            BarReload();
            if (cb_AutoSend.Checked)
            {
                vioValue.SetReqValue(TempReqValue);
            }
        }
        /// <summary>
        /// Typing a valid value moves the bar to follow it, but nothing is sent; that needs Enter
        /// in auto mode or the Send button.
        /// </summary>
        private void nbReqValue_Value_Changed(object sender, EventArgs e)
        {
            if (nbReqValue.CorrectValue)
            {
                TempReqValue = nbReqValue.Value;
                BarValue = TempReqValue;
                BarReload();
            }
        }
        /// <summary>
        /// Enter sends only in auto-send mode, making the sent value the box's new baseline; in
        /// manual mode a valid value waits for Send.
        /// </summary>
        private void nbReqValue_Enter_Press(object sender, EventArgs e)
        {
            if (nbReqValue.CorrectValue)
            {
                if (cb_AutoSend.Checked)
                {
                    nbReqValue.InitValue = TempReqValue;
                    vioValue.SetReqValue(TempReqValue);
                }
            }
            else
            {
                try
                {
                    MsgBox.Show(res_man.GetString("Out_Of_Range", cul) + " <" +
                        cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
                        cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    MsgBox.Show("?Out_Of_Range", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Passes panel1's mouse events to the MainPanel handlers so the bottom strip reacts like
        /// the rest of the panel.
        /// </summary>
        private void Event_MouseDown(object sender, MouseEventArgs e)
        {
            MainPanel_MouseDown(sender, e);
        }
        private void Event_MouseMove(object sender, MouseEventArgs e)
        {
            MainPanel_Move(sender, e);
        }

        /// <summary>
        /// Fills the text once right away, then keeps it current from the VIO's events; sender must
        /// be a VIO, otherwise the cast throws.
        /// </summary>
        public void MeasValue_Init(object sender, EventArgs e)
        {
            MeasValue_Update(sender, e);
            VIO v;
            v = (VIO)sender;
            v.ActValue_Changed += new EventHandler(MeasValue_Update);
            v.Something_Changed += new EventHandler(MeasValue_Update);
        }

        /// <summary>
        /// Touches no control, so it needs no Invoke; when the VIO is not ready only the unit is
        /// shown.
        /// </summary>
        public void MeasValue_Update(object sender, EventArgs e)
        {
            VIO v;
            v = (VIO)sender;

            if (v.Ready)
            {
                sMeasValue = VIO.ValueToString(v, v._ActValue) + v.Unit;
            }
            else
            {
                sMeasValue = v.Unit;
            }
        }

        /// <summary>
        /// SetValue_Update runs before the subscriptions so vioValue and the controls are bound
        /// before any event can arrive.
        /// </summary>
        public void SetValue_Init(object sender, EventArgs e)
        {

            VIO v;
            v = (VIO)sender;

            SetValue_Update(sender, e);

            TempReqValue = v._ReqValue;

            v.ActValue_Changed += new EventHandler(ActValue_Update);
            v.ReqValue_Changed += new EventHandler(ReqValue_Update);
            v.Something_Changed += new EventHandler(SetValue_Update);

        }

        /// <summary>
        /// Rebinds all controls to the VIO: the bar limits go back to the VIO's full range,
        /// dropping any narrowed limits, and everything is enabled or disabled by Ready.
        /// </summary>
        public void SetValue_Update(object sender, EventArgs e)
        {
            if(gb_Value.InvokeRequired)
            {
                gb_Value.Invoke(new SetValue_UpdateDelegate(this.SetValue_Update),sender, e);
                return;
            }

            VIO v;
            v = (VIO)sender;

            vioValue = v;
            nbReqValue.Init(v);
            nbReqValue.Format = nbReqValue.Format + v.Unit;
            gb_Value.Text = vioValue.Text;

            TempReqValue = vioValue._ReqValue;

            BarMinimum = vioValue.Min;
            BarMaximum = vioValue.Max;
            BarValue = TempReqValue;

            nbBarMin.Init(v);
            nbBarMin.Value = v.Min;
            nbBarMin.InitValue = v.Min;
            nbBarMax.Init(v);
            nbBarMax.Value = v.Max;
            nbBarMax.InitValue = v.Max;

            if (vioValue.Ready)
            {
                gb_Value.Enabled = true;

                b_BarMin.EnabledState(true);
                b_ReqValueMin.EnabledState(true);
                b_ReqValueMax.EnabledState(true);
                b_BarMax.EnabledState(true);
                b_Send.EnabledState(true);

                nbReqValue.Enabled = true;
                nbBarMin.Enabled = true;
                nbBarMax.Enabled = true;

                if (vioValue._ReqValue != vioValue._ActValue)
                {
                    nbReqValue.ForceState = NumericBox.STATE.ERROR;
                }
                else
                {
                    nbReqValue.ForceState = NumericBox.STATE.OFF;
                }

                l_ActValue.Text = VIO.ValueToString(vioValue, vioValue._ActValue) + vioValue.Unit;

                BarReload();
            }
            else
            {
                nbReqValue.Enabled = false;
                nbBarMin.Enabled = false;
                nbBarMax.Enabled = false;

                l_ActValue.Text = "";

                gb_Value.Enabled = false;

                b_BarMin.EnabledState(false);
                b_ReqValueMin.EnabledState(false);
                b_ReqValueMax.EnabledState(false);
                b_BarMax.EnabledState(false);
                b_Send.EnabledState(false);
            }

        }
        /// <summary>
        /// Reads vioValue rather than sender; makes the actual value the request box's baseline and
        /// updates the mismatch marker and label.
        /// </summary>
        public void ActValue_Update(object sender, EventArgs e)
        {
            
            if (l_ActValue.InvokeRequired)
            {
                l_ActValue.Invoke(new ActValue_UpdateDelefate(this.ActValue_Update),sender, e);
                return;
            }

            VIO v;
            v = (VIO)sender;

            nbReqValue.InitValue = vioValue._ActValue;
            if (vioValue._ReqValue != vioValue._ActValue)
            {
                nbReqValue.ForceState = NumericBox.STATE.ERROR;
            }
            else
            {
                nbReqValue.ForceState = NumericBox.STATE.OFF;
            }

            l_ActValue.Text = VIO.ValueToString(vioValue, vioValue._ActValue) + vioValue.Unit;
        }
        /// <summary>
        /// A request confirmed by the device replaces any pending edit in TempReqValue and moves
        /// the bar to it.
        /// </summary>
        public void ReqValue_Update(object sender, EventArgs e)
        {
            if (nbReqValue.InvokeRequired)
            {
                nbReqValue.Invoke(new EventHandler(this.ReqValue_Update), sender, e);
                return;
            }

            VIO v;
            v = (VIO)sender;

            TempReqValue = vioValue._ReqValue;
            nbReqValue.Value = TempReqValue;

            if (vioValue._ReqValue != vioValue._ActValue)
            {
                nbReqValue.ForceState = NumericBox.STATE.ERROR;
            }
            else
            {
                nbReqValue.ForceState = NumericBox.STATE.OFF;
            }

            BarValue = TempReqValue;
            BarReload();
        }

        /// <summary>
        /// The first VIO feeds the measured display, the second the settable controls; a third
        /// returns false without counting.
        /// </summary>
        public override bool Add(object sender)
        {
            VIO v;
            v = (VIO)sender;

            if (cntln == 0)
            {
                MeasValue_Init(sender, EventArgs.Empty);
            }
            else if (cntln == 1)
            {
                SetValue_Init(sender, EventArgs.Empty);
            }
            else
            {
                return false;
            }

            cntln++;
            return true;
        }
        /// <summary>
        /// Manual path: sends the box value whatever the auto-send state, and makes it the new
        /// baseline.
        /// </summary>
        private void b_Send_Click(object sender, EventArgs e)
        {
            if (nbReqValue.CorrectValue)
            {
                TempReqValue = nbReqValue.Value;
                nbReqValue.InitValue = TempReqValue;
                vioValue.SetReqValue(TempReqValue);
            }
            else
            {
                try
                {
                    MsgBox.Show(res_man.GetString("Out_Of_Range", cul) + " <" +
                        cVal.F32toSTR((float)vioValue.Min, vioValue.Dot) + ";" +
                        cVal.F32toSTR((float)vioValue.Max, vioValue.Dot) + ">", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                    MsgBox.Show("?Out_Of_Range", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only place l_MeasValue.Text is written, so the display lags the measurement by at most
        /// one 300 ms tick.
        /// </summary>
        private void t300ms_Tick(object sender, EventArgs e)
        {
            l_MeasValue.SuspendLayout();
            l_MeasValue.Text = sMeasValue;
            l_MeasValue.ResumeLayout();
        }
        /// <summary>
        /// Only dragging with the left button counts as user scrolling.
        /// </summary>
        private void gBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                BarScrollStatus = true;
                Bar_Scroll(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Only arms the flag; the ValueChanged that the key press causes then runs Bar_Scroll.
        /// </summary>
        private void gBar_KeyDown(object sender, KeyEventArgs e)
        {
            BarScrollStatus = true;
        }
        /// <summary>
        /// Arms the flag and handles the click position at once.
        /// </summary>
        private void gBar_MouseDown(object sender, MouseEventArgs e)
        {
            BarScrollStatus = true;
            Bar_Scroll(sender, EventArgs.Empty);
        }

        /// <summary>
        /// panel1 shrinks one pixel per pixel the panel is below 360, kept between 0 and
        /// Bottom_panel_size: with a height of 330 and size 60, Sub is 30 and panel1 gets 30; with
        /// 400, rv is 100 and is cut to 60. Then control groups are hidden as the value group gets
        /// shorter: bar limits below 220, actual value and Min/Max below 120, the bar below 80, the
        /// whole group when the panel is under 140.
        /// </summary>
        private void SupplyPanel_Resize(object sender, EventArgs e)
        {
            int Sub = (360 - Height);
            int rv = Bottom_panel_size - Sub;

            if(rv < 0)
            {
                rv = 0;
            }

            if(rv > Bottom_panel_size)
            {
                rv = Bottom_panel_size;
            }

            panel1.Height = rv;

            if (gb_Value.Height < 220)
            {
                b_BarMax.Visible = false;
                nbBarMax.Visible = false;
                l_BarMax.Visible = false;
                b_BarMin.Visible = false;
                nbBarMin.Visible = false;
                l_BarMin.Visible = false;
            }
            else
            {
                b_BarMax.Visible = true;
                nbBarMax.Visible = true;
                l_BarMax.Visible = true;
                b_BarMin.Visible = true;
                nbBarMin.Visible = true;
                l_BarMin.Visible = true;
            }

            if (gb_Value.Height < 120)
            {
                l_ActValue.Visible = false; 
                b_ReqValueMin.Visible = false;
                b_ReqValueMax.Visible = false;
            }
            else
            {
                l_ActValue.Visible = true;
                b_ReqValueMin.Visible = true;
                b_ReqValueMax.Visible = true;
            }

            if (gb_Value.Height < 80)
            {
                gBar.Visible = false;
            }
            else
            {
                gBar.Visible = true;
            }

            if (Height < 140)
            {
                gb_Value.Visible = false;
            }
            else
            {
                gb_Value.Visible = true;
            }

        }

        /// <summary>
        /// Auto mode hides Send and shrinks the bottom strip to the checkbox; the resize handler
        /// then recomputes the layout.
        /// </summary>
        private void cb_AutoSend_CheckStateChanged(object sender, EventArgs e)
        {
            if (cb_AutoSend.CheckState == CheckState.Checked)
            {
                b_Send.Visible = false;
                Bottom_panel_size = cb_AutoSend.Height;
            }
            else
            {
                b_Send.Visible = true;
                Bottom_panel_size = 60;
            }

            SupplyPanel_Resize(sender, e);
        }

        #endregion
    }
}
