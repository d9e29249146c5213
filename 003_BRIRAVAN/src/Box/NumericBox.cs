/*
 * Implements a masked numeric editor control. A format string defines sign, digit, decimal and
 * literal positions, each digit with a weight, and the shown text is rebuilt from a double through
 * those weights. Format, set directly or by either Init overload, must come before ValueToText,
 * because DoubleToFormatedString and FormatedStringToDouble read MaskType, MaskMul, MaskSize and
 * dot. Key, wheel and click handlers move a one-character selection over editable slots, and each
 * value change they make goes through ValueToText, which raises Value_Changed. SelectChar repaints
 * the inner RichTextBox from range validity, the difference from InitValue, the state flags and
 * ForceState.
 */
namespace BRIRAVAN.Box
{
    #region gusing
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BRIRAVAN.Misc;
    #endregion

    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class NumericBox : System.Windows.Forms.UserControl
    {
        #region Chars
        /// <summary>
        /// Characters a sign slot accepts when typed.
        /// </summary>
        private const string CharSign = "-+";
        private const string CharNum09 = "0123456789";
        /// <summary>
        /// Digits accepted in a slot that directly follows a ':' group separator, limiting it to
        /// 0-5.
        /// </summary>
        private const string CharNum05 = "012345";
        /// <summary>
        /// The decimal symbol as a one-character string, so IndexOf can search it like the other
        /// sets.
        /// </summary>
        private string CharDot = BRIRAVAN.Misc.cVal.DotSymbol.ToString();
        /// <summary>
        /// Ordered to match CharType: sign, 0-9, 0-5, decimal symbol; FORMAT has no accepted
        /// characters.
        /// </summary>
        private string[] CharTypes;
        #endregion

        /// <summary>
        /// Bit in VIO.Param that turns on infinity display: when the value equals the maximum,
        /// every digit slot is drawn as '-'.
        /// </summary>
        private const uint InfinityFlag = 0x08000000u;

        private enum CharType
        {
            SIGN = 0, NUM_09 = 1, NUM_05 = 2, DOT = 3, FORMAT = 4
        }

        #region Events
        public event System.EventHandler Value_Changed = (b, c) => { };
        public event System.EventHandler Enter_Press = (b, c) => { };
        #endregion

        #region Colors
        private BRIRAVAN.Misc.ColorsScheme cs = new ColorsScheme();
        #endregion

        /// <summary>
        /// Flag values, combined by StateAdd and StateRemove into _state; OFF is zero, so
        /// IsState(OFF) is always false.
        /// </summary>
        public enum STATE { OFF = 0, NORMAL = 1, WARNING = 2, ERROR = 4 }
        #region MaskInit
        /// <summary>
        /// Default mask: '\n' is a sign slot, '\0' a digit slot, every other character is copied
        /// literally.
        /// </summary>
        private string _Format = "\n\0\0\0\0 : \0\0 : \0\0";
        /// <summary>
        /// Weight of each format position, in value units; non-digit positions have weight 0. Both
        /// arrays are sized for 20 format characters.
        /// </summary>
        private double[] MaskMul = new double[20];
        private CharType[] MaskType = new CharType[20];
        #endregion
        #region Propertis
        /// <summary>
        /// Value at initialisation; a current value that differs from it is shown in the warning
        /// colours.
        /// </summary>
        private double _initvalue = double.MinValue;
        private double _value = double.MinValue;
        private double _minimum;
        private double _maximum = -1;
        private int _select = -1;//The index of the editable sign of the field,where there is a selection
        private int MaskSize;
        /// <summary>
        /// Number of digit slots after the decimal symbol; Value rounds to this many places and
        /// DoubleToFormatedString scales by it.
        /// </summary>
        private int dot;
        /// <summary>
        /// Bit set of enabled colouring states (NORMAL, WARNING, ERROR).
        /// </summary>
        private int _state = 0;
        /// <summary>
        /// Any value other than OFF overrides the computed error or warning colouring.
        /// </summary>
        private STATE _forceState = STATE.OFF;
        private bool _readOnly = false;
        private bool _infinity = false;
        #endregion

        /// <summary>
        /// Set by ValueToText: true only when the value lies within Minimum..Maximum; values
        /// outside are still shown, in error colours.
        /// </summary>
        public bool CorrectValue;
        #region Init,Set
        /// <summary>Initialize NumericBox control</summary>
        public NumericBox()
        {
            InitializeComponent();
            CharTypes = new string[] { CharSign, CharNum09, CharNum05, CharDot, null };
            // A monospaced font keeps every character the same width, so each caret position lines
            // up with one mask slot.
            rtbValue.Font = new Font(FontFamily.GenericMonospace, this.Font.Size, this.Font.Style);
            this.rtbValue.Enabled = this.Enabled;
        }
        /// <summary>
        /// Usable as an event handler: the sender is taken as the new colour scheme, and the
        /// current selection is repainted with it.
        /// </summary>
        public void SetColors(object sender, EventArgs e)
        {
            cs = (ColorsScheme)sender;
            SelectChar(_select);
        }
        public bool ReadOnly
        {
            get { return _readOnly; }
            // Read-only also disables the inner box, so SelectChar paints it with the read-only
            // colours instead of the state colours.
            set
            {
                if (_readOnly != value)
                {
                    _readOnly = value;
                    rtbValue.ReadOnly = value;
                    rtbValue.Enabled = !value;

                    SelectChar(_select);
                }
            }
        }
        public STATE ForceState
        {
            get { return _forceState; }
            // Repaints only on an actual change.
            set
            {
                if (_forceState != value)
                {
                    _forceState = value;
                    SelectChar(_select);
                }
            }
        }
        /// <summary>
        /// ORs the given flags into _state and repaints only if a bit changed.
        /// </summary>
        public void StateAdd(NumericBox.STATE[] values)
        {
            int rval = _state;
            for (int i = 0; i < values.Length; i++)
            {
                rval |= (int)values[i];
            }
            if (rval != _state)
            {
                _state = rval;
                SelectChar(_select);
            }
        }
        /// <summary>
        /// Clears the given flags from _state and repaints only if a bit changed.
        /// </summary>
        public void StateRemove(NumericBox.STATE[] values)
        {
            int rval = _state;
            for (int i = 0; i < values.Length; i++)
            {
                rval &= ~(int)values[i];
            }
            if (rval != _state)
            {
                _state = rval;
                SelectChar(_select);
            }
        }
        public bool IsState(STATE value)
        {
            if ((_state & (int)value) != 0)
                return true;
            return false;
        }


        /// <summary>
        /// Returns the position of c in the character set for slot type t, or -1 when not accepted;
        /// FORMAT slots accept nothing.
        /// </summary>
        private int IndexOf(CharType t, char c)
        {
            int res = -1;
            switch (t)
            {
                case CharType.SIGN: res = CharSign.IndexOf(c); break;
                case CharType.NUM_09: res = CharNum09.IndexOf(c); break;
                case CharType.NUM_05: res = CharNum05.IndexOf(c); break;
                case CharType.DOT: res = CharDot.IndexOf(c); break;
            }
            return res;
        }
        // ************************* Start ***********************************************************************
        /// <summary>
        /// string format, double value,double minimum, double maximum
        /// </summary>
        public void Init(string format, double value, double minimum, double maximum)
        {
            // Nothing happens when minimum > maximum.
            if (minimum <= maximum)
            {
                this.rtbValue.Enabled = this.Enabled && !_readOnly;
                _infinity = false;
                _minimum = minimum;
                _maximum = maximum;
                // The mask must be built before ValueToText formats the value.
                this.Format = format;
                this.ValueToText(value);
                // The freshly shown value becomes the reference for warning colouring.
                _initvalue = _value;
                _select = -1;
                // Enables all three colouring states; this repaints only if any of them was off.
                StateAdd(new[] { STATE.ERROR, STATE.WARNING, STATE.NORMAL });
            }
        }
        /// <summary>Initialize NumericBox control</summary>
        /// <param name="vio">IO</param>
        public void Init(BRIRAVAN.Misc.VIO vio)
        {
            this.rtbValue.Enabled = this.Enabled && !_readOnly;
            _minimum = vio.Min;
            _maximum = vio.Max;
            _infinity = false;
            // Reads the infinity bit, then clears it so the range strings are produced without it.
            if ((vio.Param & InfinityFlag) != 0)
            {
                _infinity = true;
            }

            vio.Param &= ~InfinityFlag;
            string str = BRIRAVAN.Misc.VIO.ValueToString(vio, _minimum);
            string s = "";
            if (_infinity)
            {
                // With infinity the maximum itself prints as dashes, so maximum - 1 is used to get
                // a digit-width sample; the flag is then put back.
                s = BRIRAVAN.Misc.VIO.ValueToString(vio, _maximum - 1);
                vio.Param |= InfinityFlag;
            }
            else
                s = BRIRAVAN.Misc.VIO.ValueToString(vio, _maximum);

            // The longer of the minimum and maximum strings sets the mask width.
            if (s.Length < str.Length)
                s = str;
            string format = "";
            // Sample-to-mask conversion: signs become sign slots, digits become digit slots,
            // anything else stays literal; for example "-12:05" gives "\n\0\0:\0\0".
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '-' || s[i] == '+')
                    format += "\n";
                else if (char.IsNumber(s[i]))
                {
                    format += "\0";
                }
                else
                {
                    format += s[i].ToString();
                }
            }
            this.Format = format;
            // The requested value from the VIO is shown after the mask is in place.
            this.ValueToText(vio._ReqValue);
            _initvalue = _value;
            _select = -1;
            StateAdd(new[] { STATE.ERROR, STATE.WARNING, STATE.NORMAL });
        }
        public double InitValue
        {
            get { return _initvalue; }
            set
            {
                if (_initvalue != value)
                {
                    _initvalue = value;
                    SelectChar(_select);
                }
            }
        }
        // ****************************End INIT **********************************************************************
        #endregion
        #region ToolsFunction
        /// <summary> Represents the <paramref name="value"/> on NumericBox</summary>
        /// <param name="value">Text Double</param>
        private void ValueToText(double value)
        {
            // Stores the value without clamping; range is only recorded in CorrectValue.
            _value = value;
            if (_value < _minimum) CorrectValue = false;
            else if (_value > _maximum) CorrectValue = false;
            else CorrectValue = true;
            // Selecting all and setting center alignment centres the whole line; the caret then
            // goes back to the start.
            this.rtbValue.Text = this.DoubleToFormatedString(_value);
            this.rtbValue.SelectAll();
            this.rtbValue.SelectionAlignment = HorizontalAlignment.Center;
            rtbValue.Select(0, 0);
            Value_Changed(this, EventArgs.Empty);
        }
        public double Value
        {
            get { return _value; }
            set
            {
                // Rounds to the mask's decimal places; an equal result changes nothing and raises
                // no event.
                double newValue = Math.Round(value, dot);
                if (newValue == _value) return;
                ValueToText(newValue);
                SelectChar(_select);
            }
        }
        public double Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
            }
        }
        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
        public string Format
        {
            get { return _Format; }
            set
            {
                // n is the radix of the next integer digit: 10 normally, 6 right after a ':'
                // separator.
                long n = 10;
                _Format = value;
                dot = -1;
                this.MaskSize = 0;
                // Digits are weighted from right to left by multiplying every earlier weight by n
                // when a new integer digit arrives. Example "\0\0:\0\0": weights end as 600, 60,
                // 0, 10, 1, so "12:34" means 754.
                for (int i = 0; i < _Format.Length; i++)
                {
                    if (_Format[i] == '\n')
                    {
                        MaskMul[i] = 0;
                        MaskType[i] = CharType.SIGN;
                    }
                    else if (_Format[i] == 0)
                    {
                        // After the decimal symbol, weights are 0.1, 0.01, ... and dot counts the
                        // fractional digits.
                        if (dot >= 0)
                        {
                            MaskType[i] = CharType.NUM_09;
                            MaskMul[i] = 1 / (double)n;
                            dot++;
                            n *= 10;
                        }
                        else
                        {
                            // A digit right after ':' is a tens digit limited to 0-5.
                            if (n == 6)
                                MaskType[i] = CharType.NUM_05;
                            else MaskType[i] = CharType.NUM_09;
                            MaskMul[i] = 1;
                            for (int j = 0; j < i; j++) MaskMul[j] *= n;
                            n = 10;
                        }
                    }
                    else if (_Format[i] == ':')
                    {
                        MaskType[i] = CharType.FORMAT;
                        MaskMul[i] = 0;
                        n = 6;
                    }
                    else if (_Format[i] == BRIRAVAN.Misc.cVal.DotSymbol)
                    {
                        MaskType[i] = CharType.DOT;
                        MaskMul[i] = 0;
                        // dot becomes 0 at the decimal symbol and is raised by each following
                        // digit.
                        dot = 0;
                        n = 10;
                    }
                    else
                    {
                        MaskType[i] = CharType.FORMAT;
                        MaskMul[i] = 0;
                    }
                    this.MaskSize++;
                }
                // A mask without a decimal symbol means zero fractional digits.
                if (dot < 0) dot = 0;
            }
        }
        public string DoubleToFormatedString(double dval)
        {
            string result = "";
            if (dot < 0) return result;
            // Works in scaled integers: the value times cVal.X_10(dot), rounded, so fractional
            // digits can be split off with integer arithmetic.
            long u = (long)Math.Round(dval * cVal.X_10(dot), 0);
            long S = u;
            bool Neg = false;
            if (u < 0)
            {
                u = -u;
                Neg = true;
            }
            for (int i = 0; i < MaskSize; i++)
            {
                if ((MaskType[i] == CharType.NUM_05) || (MaskType[i] == CharType.NUM_09))
                {
                    // Digit value at this slot; the first slot takes the whole quotient, so a
                    // value too large for the mask shows more than one character there.
                    long d = (long)((double)u / (MaskMul[i] * cVal.X_10(dot)));
                    // S is the rounded, scaled value with its sign. When infinity is on and S
                    // equals the maximum scaled the same way, every digit slot shows '-'.
                    if ((_infinity) && (S == Math.Round(_maximum * cVal.X_10(dot), 0)))
                        result += "-";
                    else
                        result += d.ToString();
                    // Removes this digit's share so the next slot sees only the remainder.
                    u -= d * (long)(MaskMul[i] * cVal.X_10(dot));

                }
                else if (MaskType[i] == CharType.SIGN)
                {
                    // Zero magnitude shows a blank sign; the sign slot normally comes first, where
                    // u is still the full magnitude.
                    if (u == 0) result += " ";
                    else
                        if (Neg) result += "-";
                        else result += "+";
                }
                else
                {
                    result += _Format[i].ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// Inverse of DoubleToFormatedString: sums each digit character times its slot weight and
        /// negates when the sign slot holds '-'. str must be at least MaskSize characters long.
        /// </summary>
        public double FormatedStringToDouble(string str)
        {
            double value = 0;
            bool Neg = false;
            for (int i = 0; i < MaskSize; i++)
            {
                if ((MaskType[i] == CharType.NUM_05) || (MaskType[i] == CharType.NUM_09))
                {
                    value += (str[i] - 48) * MaskMul[i];
                }
                else if ((MaskType[i] == CharType.SIGN) && (str[i] == '-'))
                {
                    Neg = true;
                }
            }
            if (Neg) value = -value;
            return value;
        }

        #endregion ToolsFunction
        #region Handles
        /// <summary>
        /// Repaints the text one character at a time so the slot at index gets the selection
        /// colours; -1 highlights nothing. An index past the format is drawn but not stored in
        /// _select.
        /// </summary>
        public void SelectChar(int index)
        {
            rtbValue.SuspendLayout();
            string rv = rtbValue.Text;
            // The text is cleared and rebuilt by AppendText, because SelectionBackColor and
            // SelectionColor apply to text appended after them.
            this.rtbValue.Text = "";
            if (index < _Format.Length)
                this._select = index;
            // A disabled inner box is painted only in the read-only or disabled colours.
            if (rtbValue.Enabled == false)
            {
                if (_readOnly == true)
                {
                    this.rtbValue.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.rtbValue.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Text and background in the same gray hide the value while disabled.
                    this.rtbValue.BackColor = System.Drawing.Color.Gray;
                    this.rtbValue.ForeColor = System.Drawing.Color.Gray;
                }
                this.rtbValue.Text = rv;
            }
            else
            {
                // && binds tighter than ||, so a forced ERROR wins on its own; otherwise an
                // out-of-range value shows the error colours only when ERROR is enabled and
                // nothing is forced.
                if ((!CorrectValue) && (IsState(STATE.ERROR)) && (_forceState == STATE.OFF)
                    || (_forceState == STATE.ERROR))
                {
                    rtbValue.BackColor = cs.ColorErrorPanel;
                    rtbValue.ForeColor = cs.ColorErrorText;
                }
                else if ((_initvalue != _value) && (IsState(STATE.WARNING)) && (_forceState == STATE.OFF)
                    || (_forceState == STATE.WARNING))
                {
                    rtbValue.BackColor = cs.ColorWarningPanel;
                    rtbValue.ForeColor = cs.ColorWarningText;
                }
                else
                {
                    rtbValue.BackColor = cs.ColorNormalPanel;
                    rtbValue.ForeColor = cs.ColorNormalText;
                }

                // Unselected characters are appended with the base colours.
                rtbValue.SelectionBackColor = rtbValue.BackColor;
                rtbValue.SelectionColor = rtbValue.ForeColor;
                int i = 0;
                while (i < rv.Length)
                {
                    // Only the character at index gets the selection colours; the colours are
                    // reset right after it.
                    if (i == index)
                    {
                        rtbValue.SelectionBackColor = cs.ColorSelectPanel;
                        rtbValue.SelectionColor = cs.ColorSelectText;
                        rtbValue.AppendText(rv[i].ToString());
                        rtbValue.SelectionBackColor = rtbValue.BackColor;
                        rtbValue.SelectionColor = rtbValue.ForeColor;
                    }
                    else rtbValue.AppendText(rv[i].ToString());


                    i++;
                }
            }
            this.rtbValue.SelectAll();
            this.rtbValue.SelectionAlignment = HorizontalAlignment.Center;
            // The caret is left on the selected slot so SelectionPrev and key handling read it
            // back through SelectionStart.
            if (_select > 0)
            {
                rtbValue.Select(_select, 0);
            }
            else rtbValue.Select(0, 0);
            rtbValue.ResumeLayout(true);
        }
        /// <summary>
        /// Moves to the next digit or sign slot after _select; stays put when there is none. With
        /// _select at -1 the search starts at slot 0.
        /// </summary>
        private void SelectionNext()
        {
            int i = _select;
            int q = _select;
            do
            {
                i++;
            }
            while ((i < MaskSize) && (MaskType[i] != CharType.NUM_05) && (MaskType[i] != CharType.NUM_09) && (MaskType[i] != CharType.SIGN));
            if (i >= MaskSize) i = q;
            SelectChar(i);
        }
        private void SelectionPrev()
        {
            // Starts from the caret, which SelectChar leaves on the selected slot.
            int i = this.rtbValue.SelectionStart;
            int q = i;
            do
            {
                i--;
            }
            while ((i >= 0) && (MaskType[i] != CharType.NUM_05) && (MaskType[i] != CharType.NUM_09) && (MaskType[i] != CharType.SIGN));
            if (i < 0) i = q;
            SelectChar(i);
        }
        #endregion
        /// <summary>
        /// Handles KeyDown: navigation and value keys in the switch, then typed characters replace
        /// the character at the caret.
        /// </summary>
        private void rtbValue_Key(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Marks every key as handled so the RichTextBox never edits the text itself.
            e.Handled = true;
            if (this.rtbValue.Text.Length == 0) return;
            string s;
            char c = '\0';
            bool cm = false;
            // The caret position is the slot the key acts on.
            int i = this.rtbValue.SelectionStart;
            switch (e.KeyCode)
            {
                case Keys.Escape: //Reset
                    // Escape restores the initial value, which also clears the warning colours.
                    this.ValueToText(this._initvalue);
                    SelectChar(i);
                    break;
                case Keys.Enter: //Apply
                    // Enter repaints only when the value differs from the initial one, then always
                    // raises Enter_Press.
                    if (_initvalue != _value)
                    {
                        SelectChar(i);
                    }
                    Enter_Press(this, EventArgs.Empty);
                    break;
                case Keys.Up: //Change to next
                    double un = this._value;
                    // On the sign slot Up only turns a negative value positive, and only if the
                    // maximum is above zero.
                    if (MaskType[i] == CharType.SIGN)
                    {
                        if ((this._value < 0) && (this._maximum > 0))
                            un = -un;
                    }
                    else
                    {
                        // Adds the slot's weight and clamps to the range. Example: with
                        // "\0\0:\0\0", value 754 ("12:34") and Up on slot 1 gives 814 ("13:34").
                        un += MaskMul[i];
                        if (un > this._maximum) un = this._maximum;
                        else if (un < this._minimum) un = this._minimum;
                    }
                    ValueToText(un);
                    SelectChar(i);
                    break;
                case Keys.Down: //Change to Prior
                    double dw = this._value;
                    // Mirror of Up: the sign slot turns a positive value negative only if the
                    // minimum is below zero; elsewhere the slot weight is subtracted and clamped.
                    if (MaskType[i] == CharType.SIGN)
                    {
                        if ((this._value > 0) && (this._minimum < 0))
                            dw = -dw;
                    }
                    else
                    {
                        dw -= MaskMul[i];
                        if (dw < this._minimum) dw = this._minimum;
                        else if (dw > this._maximum) dw = this._maximum;
                    }
                    ValueToText(dw);
                    SelectChar(i);
                    break;
                case Keys.Left: //Prev
                    this.SelectionPrev();
                    break;
                case Keys.Right: //Next
                    this.SelectionNext();
                    break;
                case Keys.Home: // First
                    // Finds the first digit or sign slot, stopping at the last slot if none is
                    // found.
                    i = 0;
                    while ((i < this.MaskSize - 1) && (MaskType[i] != CharType.NUM_09) && (MaskType[i] != CharType.NUM_05) && (MaskType[i] != CharType.SIGN))
                        i++;

                    SelectChar(i);
                    break;
                case Keys.End:// last
                    // Finds the last digit or sign slot, scanning back to slot 0.
                    i = this.MaskSize - 1;
                    while ((i > 0) && (MaskType[i] != CharType.NUM_09) && (MaskType[i] != CharType.NUM_05) && (MaskType[i] != CharType.SIGN)) i--;
                    SelectChar(i);
                    break;
                case Keys.Delete: //Return to min 
                    // Delete sets the value to Minimum.
                    this.ValueToText(this._minimum);
                    SelectChar(i);
                    break;
            }

            // c is still '\0' after the switch, so every key is mapped here; keys that map to
            // nothing or to a character the slot does not accept leave c as '\0'.
            if (c == 0)
            {
                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) c = (char)('A' + (e.KeyCode - Keys.A));
                else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) c = (char)e.KeyValue;
                else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) c = (char)('0' + (e.KeyCode - Keys.NumPad0));
                else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus) c = '-';
                else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus) c = '+';

                // The slot type decides acceptance, so '7' on a 0-5 slot or any key on a literal
                // slot is ignored.
                if (IndexOf(MaskType[i], c) < 0) c = '\0';
                else
                {
                    cm = true;
                }
            }
            if (c != '\0')
            {
                // Rebuilds the text with the typed character replacing the one at the caret.
                s = this.rtbValue.Text.Substring(0, i) + c.ToString();

                if (i < this.MaskSize - 1)
                    s += this.rtbValue.Text.Substring(i + 1);

                // The typed value is not clamped; an out-of-range result is shown with
                // CorrectValue false. Example: typing '9' on slot 0 of "12:34" gives 5554.
                double newvalue = this.FormatedStringToDouble(s);
                this.ValueToText(newvalue);
                // An accepted character moves the selection to the next editable slot.
                if (cm)
                    SelectionNext();
                else SelectChar(i);
            }
        }
        private void rtbValue_Click(object sender, EventArgs e)
        {
            SelectChar(this.rtbValue.SelectionStart);
        }

        /// <summary>
        /// Swallows KeyPress so typed characters are never inserted; input is handled in KeyDown.
        /// </summary>
        private void rtbValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Wheel down acts as Down and wheel up as Up on the slot at the caret.
        /// </summary>
        private void rtbValue_MouseWell(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0) rtbValue_Key(sender, new KeyEventArgs(Keys.Down));
            else rtbValue_Key(sender, new KeyEventArgs(Keys.Up));
        }

        private void rtbValue_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the selection length at zero so only the caret position is used.
            this.rtbValue.SelectionLength = 0;
        }

        private void NumericBox_FontChanged(object sender, EventArgs e)
        {
            // Keeps the inner font monospaced at the control's size and style after a font change.
            this.rtbValue.Font = new Font(FontFamily.GenericMonospace, this.Font.Size, this.Font.Style);
        }

        private void rtbValue_Leave(object sender, EventArgs e)
        {
            SelectChar(-1);
        }

        private void NumericBox_EnabledChanged(object sender, EventArgs e)
        {
            // The inner box is enabled only when the control is enabled and not read-only; the
            // repaint drops the highlight.
            this.rtbValue.Enabled = this.Enabled && !_readOnly;
            SelectChar(-1);
        }

        private void rtbValue_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts like pressing Enter.
            System.Windows.Forms.KeyEventArgs ea = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter);
            rtbValue_Key(sender, ea);
        }
        #region Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inner text box that shows the value; it starts read-only, and all editing goes through
        /// the key handlers.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbValue;

        private void InitializeComponent()
        {
            this.rtbValue = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            this.rtbValue.BackColor = System.Drawing.Color.White;
            this.rtbValue.DetectUrls = false;
            this.rtbValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtbValue.ForeColor = System.Drawing.Color.Black;
            this.rtbValue.Location = new System.Drawing.Point(0, 0);
            this.rtbValue.MaxLength = 25;
            this.rtbValue.Multiline = false;
            this.rtbValue.Name = "rtbValue";
            this.rtbValue.ReadOnly = true;
            this.rtbValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rtbValue.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbValue.ShortcutsEnabled = false;
            this.rtbValue.Size = new System.Drawing.Size(75, 24);
            this.rtbValue.TabIndex = 9;
            this.rtbValue.Text = "00000";
            this.rtbValue.SelectionChanged += new System.EventHandler(this.rtbValue_SelectionChanged);
            this.rtbValue.Click += new System.EventHandler(this.rtbValue_Click);
            this.rtbValue.DoubleClick += new System.EventHandler(this.rtbValue_DoubleClick);
            this.rtbValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbValue_Key);
            this.rtbValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbValue_KeyPress);
            this.rtbValue.Leave += new System.EventHandler(this.rtbValue_Leave);
            this.rtbValue.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.rtbValue_MouseWell);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rtbValue);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NumericBox";
            this.Size = new System.Drawing.Size(75, 24);
            this.EnabledChanged += new System.EventHandler(this.NumericBox_EnabledChanged);
            this.FontChanged += new System.EventHandler(this.NumericBox_FontChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
