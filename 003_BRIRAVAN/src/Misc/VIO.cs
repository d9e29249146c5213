using System;
using System.Globalization;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// One device variable, filled in by VIOS from its definition. _ActValue is the value read from
    /// the device, _ReqValue the value requested by the user; both are in the variable's units
    /// (a register holds the value times 10^Dot, or a Q15/UQ16 fraction, or float bits).
    /// Every event passes the VIO as sender.
    /// </summary>
    public class VIO
    {
        public enum TYPE { CONST, WORD, LONG, FLOAT, COIL, WARNING, ERROR, INFO }
        public enum ACCESS { R, W, RW }

        public event EventHandler ActValue_Changed = delegate { };
        public event EventHandler ReqValue_Changed = delegate { };
        public event EventHandler Something_Changed = delegate { };
        /// <summary>
        /// Raised by SetReqValue and SetReqStatus so that the program sends the request.
        /// </summary>
        public event EventHandler ReqValue_Send = delegate { };

        public string Name = "";
        public string Text = "";
        public string Unit = "";
        public TYPE Type = TYPE.CONST;
        public ACCESS Access = ACCESS.R;
        /// <summary>
        /// The upper 16 bits are the Modbus function number (Fnc).
        /// </summary>
        public int Address;
        public int Fnc;
        public double _ActValue;
        public double _ReqValue;
        public double Min;
        public double Max;
        public int Dot;
        /// <summary>
        /// 12 means not set.
        /// </summary>
        public int Length = 12;
        /// <summary>
        /// Format code in the low 12 bits; 0x40000000 unsigned, 0x80000000 signed, 0x08000000
        /// infinity (Max shown as dashes), 0x04000000 length given.
        /// </summary>
        public uint Param;
        public bool Init;
        public bool Digital;
        public int ParentIndex;
        public string[] TextValue;

        private bool _ready;
        /// <summary>
        /// True while the actual value is valid. A change raises Something_Changed.
        /// </summary>
        public bool Ready
        {
            get { return _ready; }
            set
            {
                if (_ready != value)
                {
                    _ready = value;
                    Something_Changed(this, EventArgs.Empty);
                }
            }
        }

        private bool Signed { get { return (Param & 0x80000000) != 0; } }

        public void Reset()
        {
            Name = ""; Text = ""; Unit = "";
            Type = TYPE.CONST; Access = ACCESS.R;
            Address = 0; Fnc = 0;
            _ActValue = 0; _ReqValue = 0; Min = 0; Max = 0;
            Dot = 0; Length = 12; Param = 0;
            Init = false; Digital = false; TextValue = null;
            Ready = false;
        }

        #region following another variable
        public void Min_Setting(object sender, EventArgs e)
        {
            Min = ((VIO)sender)._ActValue;
            Something_Changed(this, EventArgs.Empty);
        }

        public void Max_Setting(object sender, EventArgs e)
        {
            Max = ((VIO)sender)._ActValue;
            Something_Changed(this, EventArgs.Empty);
        }

        public void Dot_Setting(object sender, EventArgs e)
        {
            Dot = (int)((VIO)sender)._ActValue;
            Something_Changed(this, EventArgs.Empty);
        }
        #endregion

        #region actual value
        /// <summary>
        /// Stores a value read from the device and makes the variable Ready. ActValue_Changed is
        /// raised when the value changes or the variable was not ready; the request then follows
        /// the new actual value. An analog variable that becomes ready also raises
        /// Something_Changed, on which the supply panels enable their set-value controls (the
        /// event panel, which counts every event of a digital one as a start, gets one event).
        /// </summary>
        public bool SetActValue(double value)
        {
            if (_ready && _ActValue == value) return true;
            bool wasReady = _ready;
            _ActValue = value;
            _ready = true;
            if (_ReqValue != value)
            {
                _ReqValue = value;
                ReqValue_Changed(this, EventArgs.Empty);
            }
            ActValue_Changed(this, EventArgs.Empty);
            if (!wasReady && !Digital) Something_Changed(this, EventArgs.Empty);
            return true;
        }

        public bool SetActStatus(bool value)
        {
            return SetActValue(value ? 1 : 0);
        }

        /// <summary>
        /// bits holds the states of a coil or input block read from blockStart: bit k is address
        /// blockStart + k. Returns false when this variable lies outside the block.
        /// </summary>
        public bool SetActStatus(int blockStart, uint bits)
        {
            int k = Address - blockStart;
            if (k < 0 || k > 31) return false;
            return SetActStatus(((bits >> k) & 1) != 0);
        }

        /// <summary>
        /// One 16-bit register: signed if Param says so, Q15 and UQ16 as fractions, otherwise
        /// divided by 10^Dot.
        /// </summary>
        public bool DecodeActValue(ushort value)
        {
            return SetActValue(Scale(Signed ? (short)value : value));
        }

        /// <summary>
        /// Two registers, high word first: float bits for FLOAT, otherwise as the 16-bit form.
        /// </summary>
        public bool DecodeActValue(uint value)
        {
            U32 u = new U32();
            u.ui = value;
            if (Type == TYPE.FLOAT) return SetActValue(u.f32);
            return SetActValue(Scale(Signed ? u.si : (double)value));
        }

        private double Scale(double raw)
        {
            if (cVal.Type(Param, 0x10F)) return raw / 32768.0;
            if (cVal.Type(Param, 0x20F)) return raw / 65536.0;
            return raw / cVal.X_10(Dot);
        }

        /// <summary>
        /// The requested value in the register form DecodeActValue reads.
        /// </summary>
        public int EncodeReqValue()
        {
            U32 u = new U32();
            if (Type == TYPE.FLOAT)
            {
                u.f32 = (float)_ReqValue;
                return u.si;
            }
            double raw;
            if (cVal.Type(Param, 0x10F)) raw = _ReqValue * 32768.0;
            else if (cVal.Type(Param, 0x20F)) raw = _ReqValue * 65536.0;
            else raw = _ReqValue * cVal.X_10(Dot);
            return (int)(long)Math.Round(raw);
        }
        #endregion

        #region requested value
        public void SetReqValue(double value)
        {
            if (_ReqValue != value)
            {
                _ReqValue = value;
                ReqValue_Changed(this, EventArgs.Empty);
            }
            ReqValue_Send(this, EventArgs.Empty);
        }

        public bool SetReqStatus(bool value)
        {
            SetReqValue(value ? 1 : 0);
            return true;
        }
        #endregion

        #region text
        private const string DateFormat = "HH:mm:ss dd.MM.yyyy";

        /// <summary>
        /// value as text in the variable's format: decimal with Dot places, "h:mm:ss" for HMS,
        /// date and time for HMSDMY, the list entry for SSEL, hex for MSEL.
        /// </summary>
        public static string ValueToString(VIO vio, double value)
        {
            switch (vio.Param & 0xFFF)
            {
                case cHmiVio.VISVAL_05__TIME_STP:
                    long t = (long)Math.Round(Math.Abs(value));
                    return (value < 0 ? "-" : "") + (t / 3600).ToString("00") + ":" + (t / 60 % 60).ToString("00") + ":" + (t % 60).ToString("00");
                case cHmiVio.VISVAL_06__PASSWORD_NRM:
                    return cVal.ConvertFromUnixTimestamp(value).ToString(DateFormat, CultureInfo.InvariantCulture);
                case cHmiVio.VISVAL_09__COMBOBOX:
                    if (vio.TextValue != null && value >= 0 && value < vio.TextValue.Length) return vio.TextValue[(int)value];
                    break;
                case cHmiVio.VISVAL_0A__VALUE_HEX:
                    return "0x" + ((int)value).ToString(vio.Max < 8 ? "X2" : vio.Max < 16 ? "X4" : "X8");
            }
            return value.ToString("F" + vio.Dot);
        }

        /// <summary>
        /// Reads text in the ValueToString format. False when it cannot be read or the value lies
        /// outside Min..Max.
        /// </summary>
        public static bool StringToValue(string str, VIO vio, out double value)
        {
            bool ok;
            str = str.Trim();
            value = 0;
            switch (vio.Param & 0xFFF)
            {
                case cHmiVio.VISVAL_05__TIME_STP:
                    string[] hms = str.TrimStart('-').Split(':');
                    ok = hms.Length == 3;
                    for (int i = 0; ok && i < 3; i++)
                    {
                        uint part;
                        ok = uint.TryParse(hms[i].Trim(), out part);
                        value = value * 60 + part;
                    }
                    if (str.StartsWith("-")) value = -value;
                    break;
                case cHmiVio.VISVAL_06__PASSWORD_NRM:
                    DateTime date;
                    ok = DateTime.TryParseExact(str, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                    if (ok) value = cVal.ConvertToUnixTimestamp(date);
                    break;
                case cHmiVio.VISVAL_09__COMBOBOX:
                    value = vio.TextValue == null ? -1 : Array.IndexOf(vio.TextValue, str);
                    ok = value >= 0;
                    break;
                case cHmiVio.VISVAL_0A__VALUE_HEX:
                    int hex;
                    if (str.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) str = str.Substring(2);
                    ok = int.TryParse(str, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex);
                    value = hex;
                    break;
                default:
                    ok = double.TryParse(str, out value);
                    break;
            }
            return ok && value >= vio.Min && value <= vio.Max;
        }
        #endregion
    }
}
