/*
 * Edits the value of one VIO in a borderless, always-on-top window, picking one of three editors
 * from the type code in vio.Param: a date-time picker over Unix timestamps, a list of items
 * checked either singly or as bit flags, or a numeric box linked to a slider. Set must run first;
 * it fills and shows the editor, sizes the form and stores the VIO, and b_svSend_Click later reads
 * the same editor back and writes the result with vio.SetReqValue before closing. SetColorsForm
 * must also run before the list is painted, because listView1_DrawItem reads the colour scheme it
 * stores in cs. Moving and resizing are done by handing mouse-downs to Windows as non-client
 * clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using BRIRAVAN.Misc;

namespace BRIRAVAN
{
    public partial class ValuesEditForm : Form
    {
        #region DLL funkcie na FORM
        #region konstanty
        /// <summary>
        /// Sending this message with one of the hit-test codes below makes Windows run its own move
        /// or resize drag, as if the user had pressed the title bar or that edge of a normal frame.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;

        private const int HTBORDER      = 18;
        private const int HTBOTTOM      = 15;
        private const int HTBOTTOMLEFT  = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTCAPTION     = 2;
        private const int HTLEFT        = 10;
        private const int HTRIGHT       = 11;
        private const int HTTOP         = 12;
        private const int HTTOPLEFT     = 13;
        private const int HTTOPRIGHT    = 14;

        /// <summary>
        /// Width in pixels of the edge zone where the cursor changes to a resize arrow; the form
        /// only gets mouse events in the strip its Padding leaves around pForm, so the band users
        /// can actually reach is that Padding.
        /// </summary>
        private const int BorderWidth   = 6;
        #endregion

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hwnd, uint Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        /// <summary>
        /// Hit-test code chosen by the last mouse move over the edge, or -1 when the pointer is not
        /// on a resize zone; Form1_MouseDown reads it.
        /// </summary>
        private int _resizeForm = -1;
        /// <summary>
        /// Working numeric value shared by the slider and NumBox while the user edits; BarReload
        /// positions the bar from it.
        /// </summary>
        double TempReqValue;
        /// <summary>
        /// True for the single-choice list, false for the bit-flag list; the drawing and click/key
        /// handlers change their behaviour on it.
        /// </summary>
        private bool SingleMode = true;

        private MessageBoxForm MsgBox;
        private ColorsScheme cs;
        private ResourceManager res_man;   // Odkaz na jazykovy managner
        private CultureInfo cul;           // Aktualna kultura
        private VIO vio = new VIO();

        /// <summary>
        /// InitializeComponent must run before MessageBoxForm is built, since the message box is
        /// created with this form as its owner.
        /// </summary>
        public ValuesEditForm()
        {
            InitializeComponent();
            MsgBox = new MessageBoxForm(this);
        }

        private void Handle_Key(object sender, KeyPressEventArgs e)
        {
            // Nic sa nestane
            e.Handled = true;
        }

        /// <summary>
        /// ReleaseCapture drops the mouse capture the clicked control holds, so the following fake
        /// title-bar click can start a system move drag.
        /// </summary>
        private void MoveForm()
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// Sets an even Padding on every side; that padding is the visible frame around pForm and
        /// the only area where the resize handlers below receive the mouse.
        /// </summary>
        public int Border
        {
            get
            {
                return this.Padding.Top;
            }
            set
            {
                this.Padding = new Padding(value);
            }
        }

        #region mouse pohyby
        /// <summary>
        /// Maps the pointer to a resize zone, corners first, then left/right, then top/bottom.
        /// Example with Width 290: X 287 is beyond 290 - 6 = 284, so it is the right edge, and with
        /// Y 3 below 6 it becomes HTTOPRIGHT with a diagonal cursor.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNWSE;
                    this._resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    Cursor = Cursors.SizeNESW;
                    this._resizeForm = HTBOTTOMLEFT;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    this._resizeForm = HTLEFT;
                }
            }
            else if (e.Location.X > this.Width - BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    Cursor = Cursors.SizeNESW;
                    this._resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    Cursor = Cursors.SizeNWSE;
                    this._resizeForm = HTBOTTOMRIGHT;
                }
                else
                {
                    Cursor = Cursors.SizeWE;
                    this._resizeForm = HTRIGHT;
                }
            }
            else if (e.Location.Y < BorderWidth)
            {
                Cursor = Cursors.SizeNS;
                this._resizeForm = HTTOP;
            }
            else if (e.Location.Y > this.Height - BorderWidth)
            {
                Cursor = Cursors.SizeNS;
                this._resizeForm = HTBOTTOM;
            }
            else
            {
                Cursor = Cursors.Default;
                this._resizeForm = -1;
            }
        }

        /// <summary>
        /// Resets the zone so a later click that does not follow a move over the edge starts no
        /// resize.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            this._resizeForm = -1;
        }

        /// <summary>
        /// Only a left click on a known zone starts a resize, and never while maximized, where
        /// resizing by the edge would fight the maximized state.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                if (this._resizeForm != -1)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, this._resizeForm, 0);
                }
            }
        }

        /// <summary>
        /// Dragging the title label moves the window the same way a real caption would.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void pb_Corner_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region prace s oknom
        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Maximalize_Click(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region Language managment
        // Inicializauje aktualny jazyk formy 
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool ret = true;

            res_man = resManager;
            cul = culInfo;

            try
            { l_Name.Text = res_man.GetString("ValueEdit_Form", cul); }
            catch { l_Name.Text = "?ValueEdit_Form"; ret = false; }
            // The window text copies the title label so both show the same localized name.
            Text = l_Name.Text;

            try
            { b_Send.Text = res_man.GetString("Send", cul); }
            catch { b_Send.Text = "?Send"; ret = false; }
            try
            { b_Cancel.Text = res_man.GetString("Cancel", cul); }
            catch { b_Cancel.Text = "?Cancel"; ret = false; }

            try
            { bMax.Text = res_man.GetString("MAX", cul); }
            catch { bMax.Text = "?MAX"; ret = false; }
            try
            { bMin.Text = res_man.GetString("MIN", cul); }
            catch { bMin.Text = "?MIN"; ret = false; }

            return ret;
        }
        #endregion Language managment

        /// <summary>
        /// Has the EventHandler signature so it can be attached to a colour-change event; sender
        /// must be a ColorsScheme or the cast throws. Exit, Minimize and Maximalize get the same
        /// fore and back colour so their flat frames blend into the title bar.
        /// </summary>
        public void SetColorsForm(object sender, EventArgs e)
        {
            // Nastavi farbu podla ColorsScheme triedy
            cs = (ColorsScheme)sender;

            l_Name.BackColor = cs.ColorTopPanel;
            l_Name.ForeColor = cs.ColorTopText;

            Exit.BackColor = cs.ColorTopPanel;
            Exit.ForeColor = cs.ColorTopPanel;

            Minimize.BackColor = cs.ColorTopPanel;
            Minimize.ForeColor = cs.ColorTopPanel;
            Maximalize.BackColor = cs.ColorTopPanel;
            Maximalize.ForeColor = cs.ColorTopPanel;

            BackColor = cs.ColorBackPanel;

            pForm.BackColor = cs.ColorBackPanel;
            pButtons.BackColor = cs.ColorBackPanel;

            pFront.BackColor = cs.ColorFrontPanel;
            InfoText.BackColor = cs.ColorFrontPanel;
            InfoText.ForeColor = cs.ColorFrontText;

            // The child message box and NumBox are recoloured with the same scheme so they match
            // this form.
            MsgBox.SetColorsForm(cs, EventArgs.Empty);
            NumBox.SetColors(cs, EventArgs.Empty);
        }

        #region Set VIO
        /// <summary>
        /// Hides all three editors and empties the list first, so a form reused for another VIO
        /// shows only the editor chosen below.
        /// </summary>
        public void Set(VIO v)
        {
            vio = v;

            dtValue.Visible = false;
            pValue.Visible  = false;
            lvValue.Visible = false;
            lvValue.Items.Clear();
            lvValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            InfoText.Text = vio.Text;

            // The unit is appended only for editors that show a number or date, not for the two
            // list types whose entries are text.
            if ((vio.Unit != "") && !cVal.Type(vio.Param, cHmiVio.VISVAL_0A__VALUE_HEX) && !cVal.Type(vio.Param, cHmiVio.VISVAL_09__COMBOBOX))
            { InfoText.Text += " [" + vio.Unit + "]"; }

            // One and a half text lines tall, plus one more line for text over 35 characters; with
            // a 16-pixel font that gives 24, or 40 pixels.
            InfoText.Height = InfoText.Font.Height + InfoText.Font.Height / 2;
            if (InfoText.Text.Length > 35)
            { InfoText.Height += InfoText.Font.Height; }

            // This type code is edited as a date and time: Min, Max and the requested value are
            // Unix timestamps converted for the picker, and the form is sized to end 75 pixels
            // below it.
            if (cVal.Type(vio.Param, cHmiVio.VISVAL_06__PASSWORD_NRM))
            {
                dtValue.Format = DateTimePickerFormat.Custom;
                dtValue.CustomFormat = "HH:mm:ss    dd.MM.yyyy";

                this.Height = dtValue.Bottom + 75;
                this.MinimumSize = new Size(this.Width, this.Height);

                dtValue.MinDate = cVal.ConvertFromUnixTimestamp(vio.Min);
                dtValue.MaxDate = cVal.ConvertFromUnixTimestamp(vio.Max);
                // If the requested timestamp falls outside the picker's range, setting Value
                // throws and the picker falls back to its minimum date.
                try
                { dtValue.Value = cVal.ConvertFromUnixTimestamp(vio._ReqValue); }
                catch { dtValue.Value = dtValue.MinDate; }

                dtValue.Visible = true;
            }
            else if (cVal.Type(vio.Param, cHmiVio.VISVAL_09__COMBOBOX))
            {
                // Single-choice list: Max is the item count, the requested value is the index of
                // the checked item, and negative values are clamped to 0. An index of Max or more
                // leaves no item checked.
                SingleMode = true;

                int reqVal;
                reqVal = (int)vio._ReqValue;
                if (reqVal < 0)
                { reqVal = 0; }

                for (int i = 0; i < vio.Max; i++)
	            {
		            lvValue.Items.Add(vio.TextValue[i]);
                    lvValue.Items[i].Font = lvValue.Font;
                    if (i == reqVal)
                    { lvValue.Items[i].Checked = true; }
                    else
                    { lvValue.Items[i].Checked = false; }
	            }

                // Item height is read from item 0, so Max must be at least 1 and TextValue must
                // hold at least Max entries.
                int h = lvValue.Items[0].GetBounds(ItemBoundsPortion.Entire).Height;

                // Room for the info box, one row per item plus one spare row and 75 pixels for
                // title and buttons; with InfoText.Bottom 40, h 20 and Max 4 that is 75 + 40 + 20
                // + 80 = 215. The minimum keeps two rows visible.
                this.Height = 75 + InfoText.Bottom + h + h * (int)vio.Max;
                this.MinimumSize = new Size(this.Width, 75 + InfoText.Bottom + 2 * h);
                
                lvValue.Visible = true;
                lvValue.Focus();
            }
            else if (cVal.Type(vio.Param, cHmiVio.VISVAL_0A__VALUE_HEX))
            {
                // Bit-flag list: item i stands for bit i of the requested value, and any number of
                // items may be checked.
                SingleMode = false;

                int reqVal;
                reqVal = (int)vio._ReqValue;
                if (reqVal < 0)
                { reqVal = 0; }

                int bit;
                for (int i = 0; i < vio.Max; i++)
                {
                    lvValue.Items.Add(vio.TextValue[i]);
                    lvValue.Items[i].Font = lvValue.Font;

                    // For a requested value of 5 (binary 101), items 0 and 2 are checked and item
                    // 1 is not.
                    bit = 1 << i;  // Masky:  1,2,4,8,16, 32
                    if ((reqVal & bit) != 0)
                    { lvValue.Items[i].Checked = true; }
                    else
                    { lvValue.Items[i].Checked = false; }
                }

                int h = lvValue.Items[0].GetBounds(ItemBoundsPortion.Entire).Height;

                this.Height = 75 + InfoText.Bottom + h + h * (int)vio.Max;
                this.MinimumSize = new Size(this.Width, 75 + InfoText.Bottom + 2 * h);
                
                lvValue.Visible = true;
                lvValue.Focus();
            }
            else
            {
                // Every other type uses the numeric box and slider; the warning state left over
                // from a previous edit is cleared.
                NumBox.Init(vio);
                NumBox.StateRemove(new BRIRAVAN.Box.NumericBox.STATE[] { BRIRAVAN.Box.NumericBox.STATE.WARNING });

                // TempReqValue must be set before BarReload, which positions the slider from it.
                TempReqValue = vio._ReqValue;

                BarReload();

                this.Height = pValue.Bottom + 75;
                this.MinimumSize = new Size(this.Width, this.Height);
                pValue.Visible = true;

                NumBox.Focus();
            }

            this.Focus();
        }

        /// <summary>
        /// Builds the form and fills it at once; it is the same as the parameterless constructor
        /// followed by Set.
        /// </summary>
        public ValuesEditForm(VIO lvio)
        {
            InitializeComponent();
            MsgBox = new MessageBoxForm(this);
            Set(lvio);
        }
        #endregion Set VIO

        #region ovladanie Value
        /// <summary>
        /// Sets the slider range from vio.Min and vio.Max through cVal.F32toD with vio.Dot, and
        /// pins it to the nearest end when TempReqValue is outside that range. Large steps and
        /// ticks are a tenth of the range and small steps a hundredth: for a range of 0 to 1000
        /// that is 100 and 10.
        /// </summary>
        private void BarReload()
        {
            gBar.MinValue = cVal.F32toD((float)vio.Min, vio.Dot);
            gBar.MaxValue = cVal.F32toD((float)vio.Max, vio.Dot);
            if (TempReqValue > vio.Max)
            { gBar.Value = gBar.MaxValue; }
            else if (TempReqValue < vio.Min)
            { gBar.Value = gBar.MinValue; }
            else
            { gBar.Value = cVal.F32toD((float)TempReqValue, vio.Dot); }

            gBar.ChangeLarge    = (gBar.MaxValue - gBar.MinValue) / 10;
            gBar.ChangeSmall    = (gBar.MaxValue - gBar.MinValue) / 100;
            gBar.TickInterval   = gBar.ChangeLarge;
        }

        /// <summary>
        /// Only writes back while the slider has focus; BarReload also changes gBar.Value, and
        /// without this check a value typed in NumBox would be converted back and overwrite the
        /// box.
        /// </summary>
        private void Bar_Scroll(object sender, EventArgs e)
        {
            if (gBar.Focused == true)
            {
                TempReqValue = cVal.DtoF32(gBar.Value, vio.Dot);
                NumBox.Value = TempReqValue;
            }
        }
        #endregion

        #region Buttons event
        private void b_svCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only the low 12 bits of Param select the editor; higher bits are ignored here. A type
        /// that matches no branch leaves the form open without saving.
        /// </summary>
        private void b_svSend_Click(object sender, EventArgs e)
        {
            uint type;

            type =  vio.Param & 0xFFF;

            // The picker's date goes back as a Unix timestamp, matching how Set read it.
            if (type == cHmiVio.VISVAL_06__PASSWORD_NRM)
            {
                vio.SetReqValue(cVal.ConvertToUnixTimestamp(dtValue.Value));
                Close();
                return;
            }

            // These type codes are all sent through the numeric box.
            if ((type == cHmiVio.VISVAL_01__NUMBER_NRM) || (type == 4) || (type == cHmiVio.VISVAL_05__TIME_STP)
                || (type == 271) || (type == 527) )
            {
                if (NumBox.CorrectValue == true) // Korektna zadana hodnota sa moze poslat
                { 
                    vio.SetReqValue(NumBox.Value);
                    Close();
                }
                else
                {
                    // The range message uses the localized "Out_Of_Range" text, or the key with
                    // "?" if the lookup throws, followed by Min and Max formatted with vio.Dot;
                    // the form stays open and focus returns to the box.
                    try
                    {
                    MsgBox.Show(res_man.GetString("Out_Of_Range", cul) + " < " + cVal.F32toSTR((float)vio.Min, vio.Dot)
                              + " ; " + cVal.F32toSTR((float)vio.Max, vio.Dot) + " > ", this.Text,
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch
                    {
                    MsgBox.Show("?Out_Of_Range < " + cVal.F32toSTR((float)vio.Min, vio.Dot)
                              + " ; " + cVal.F32toSTR((float)vio.Max, vio.Dot) + " > ", this.Text,
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    NumBox.Focus();
                }
            }
            else if (type == cHmiVio.VISVAL_09__COMBOBOX)
            {
                // Sends the index of the last checked item; if none is checked nothing is sent and
                // the form stays open.
                int pos = -1;
                for (int i = 0; i < vio.Max; i++)
                {
                    if (lvValue.Items[i].Checked == true)
                    { pos = i; }
                }

                if (pos >= 0)
                {
                    vio.SetReqValue(pos);
                    Close();
                }
            }
            else if (type == cHmiVio.VISVAL_0A__VALUE_HEX)
            {
                // Rebuilds the bit mask from the checked items, the reverse of Set: items 0 and 2
                // checked give 1 + 4 = 5. An empty selection sends 0.
                int cislo=0;
                for (int i = 0; i < vio.Max; i++)
                {
                    if (lvValue.Items[i].Checked == true)
                    { cislo += 1 << i; } // Masky:  1,2,4,8,16, 32
                }
                
                vio.SetReqValue(cislo);
                Close();
            }
        }
        #endregion Buttons event

        #region klavesnice press
        /// <summary>
        /// Enter acts like the Send button.
        /// </summary>
        private void tb_svValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            { b_svSend_Click(sender, EventArgs.Empty); }   
        }
        #endregion

        #region button MAX a MIN
        /// <summary>
        /// Puts the raw limit into NumBox; the slider follows through NumBox's change handler when
        /// the value is accepted.
        /// </summary>
        private void bMax_Click(object sender, EventArgs e)
        {
            NumBox.Value = vio.Max;
        }

        private void bMin_Click(object sender, EventArgs e)
        {
            NumBox.Value = vio.Min;
        }
        #endregion

        #region Presun Bara na spravnu poziciu
        /// <summary>
        /// Only accepted values move the slider, so an out-of-range entry leaves the bar where it
        /// was.
        /// </summary>
        private void NumBox_ValueBox_TextChanged(object sender, EventArgs e)
        {
            if (NumBox.CorrectValue == true)
            {
                TempReqValue = NumBox.Value;
                BarReload();
            }
        }
        #endregion

        #region Draw item
        /// <summary>
        /// Checked items use the scheme's select colours; in the bit-flag list the focused item is
        /// brightened by 0.3 and a 15-pixel flat check box is drawn at the left. Text there starts
        /// 20 pixels in to clear the box, while the single-choice list fills the whole row with
        /// text.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListViewItem item = ((ListView)sender).Items[e.ItemIndex];

            SolidBrush bBack, bFore;

            if (e.Item.Checked == true)
            {
                bBack = new SolidBrush(cs.ColorSelectPanel);
                bFore = new SolidBrush(cs.ColorSelectText);

                if ((e.Item.Selected == true) && (SingleMode == false))
                { bBack.Color = ColorsScheme.ChangeColorBrightness(cs.ColorSelectPanel, 0.3F); }

                e.Graphics.FillRectangle(bBack, e.Bounds);

                if (SingleMode == false)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.X, e.Bounds.Top + 1,
                        15, 15, ButtonState.Checked | ButtonState.Flat);
                }
            }
            else
            {
                bBack = new SolidBrush(cs.ColorNormalPanel);
                bFore = new SolidBrush(cs.ColorNormalText);

                if ((e.Item.Selected == true) && (SingleMode == false))
                { 
                    bBack.Color = ColorsScheme.ChangeColorBrightness(cs.ColorSelectPanel, 0.3F);
                    bFore.Color = cs.ColorSelectText;
                }

                e.Graphics.FillRectangle(bBack, e.Bounds);

                if (SingleMode == false)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.X, e.Bounds.Top + 1,
                        15, 15, ButtonState.Flat);
                }

        }

            if (SingleMode == false)
            {
                e.Graphics.DrawString(item.Text, item.Font, bFore, e.Bounds.X + 20, e.Bounds.Top);
            }
            else
            {
                e.Graphics.DrawString(item.Text, item.Font, bFore, e.Bounds); 
            }
            // Both brushes are created on every paint, so they are disposed here to avoid leaking
            // GDI handles.
            bBack.Dispose();
            bFore.Dispose();
        }
        #endregion 

        #region ListView Select item
        /// <summary>
        /// In the bit-flag list a click toggles the item; in the single-choice list it checks the
        /// clicked item and unchecks all others, so at most one stays checked. Clicks on empty
        /// space do nothing.
        /// </summary>
        private void lvValue_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvValue.GetItemAt(e.X, e.Y);

            if (item != null)
            {
                if (SingleMode == false)
                {
                    if (item.Checked == true)
                    { item.Checked = false; }
                    else
                    { item.Checked = true; }
                }
                else
                { 
                    foreach (ListViewItem i in lvValue.Items)
                    {
                        if (i == item)
                        { i.Checked = true; }
                        else
                        { i.Checked = false; }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on KeyUp, after the ListView has already moved the selection, so in the
        /// single-choice list Up or Down checks the newly selected item. In the bit-flag list
        /// Return or Space toggles the selected item.
        /// </summary>
        private void lvValue_Keys(object sender, KeyEventArgs e)
        {
            ListViewItem item = lvValue.SelectedItems.Count > 0 ? lvValue.SelectedItems[0] : null;

            if (item != null)
            {
                if (SingleMode == false)
                {
                    if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Space))
                    {
                        if (item.Checked == true)
                        { item.Checked = false; }
                        else
                        { item.Checked = true; }
                    }
                }
                else
                {
                    if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up) )
                    {
                        foreach (ListViewItem i in lvValue.Items)
                        {
                            if (i == item)
                            { i.Checked = true; }
                            else
                            { i.Checked = false; }
                        }
                    }
                }

            }
        }
        #endregion 
    }
}
