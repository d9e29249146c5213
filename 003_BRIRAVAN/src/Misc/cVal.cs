using System;
using System.Globalization;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Value helpers: number parsing, format codes, fixed-point scaling and Unix time.
    /// </summary>
    public static class cVal
    {
        /// <summary>
        /// The decimal separator of the current culture.
        /// </summary>
        public static char DotSymbol
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]; }
        }

        /// <summary>
        /// Reads a decimal number, or a hex number after "0X"; 0 when the text is neither.
        /// </summary>
        public static int FindInt32(string str)
        {
            int value;
            str = str.Trim();
            if (str.StartsWith("0X", StringComparison.OrdinalIgnoreCase))
            {
                if (int.TryParse(str.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)) return value;
            }
            else if (int.TryParse(str, out value)) return value;
            return 0;
        }

        /// <summary>
        /// True when the format code in the low 12 bits of param is code.
        /// </summary>
        public static bool Type(uint param, uint code)
        {
            return (param & 0xFFF) == code;
        }

        public static double X_10(int dot)
        {
            return Math.Pow(10, dot);
        }

        /// <summary>
        /// Value to an integer with dot decimal places moved in: 12.5 with dot 1 gives 125.
        /// </summary>
        public static int F32toD(float value, int dot)
        {
            return (int)Math.Round(value * X_10(dot));
        }

        public static float DtoF32(int value, int dot)
        {
            return (float)(value / X_10(dot));
        }

        public static string F32toSTR(float value, int dot)
        {
            return value.ToString("F" + dot);
        }

        private static readonly DateTime UnixOrigin = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        public static DateTime ConvertFromUnixTimestamp(double timestamp)
        {
            return UnixOrigin.AddSeconds(timestamp);
        }

        public static double ConvertToUnixTimestamp(DateTime date)
        {
            return Math.Floor((date - UnixOrigin).TotalSeconds);
        }
    }
}
