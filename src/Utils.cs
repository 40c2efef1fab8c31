using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    static class Utils
    {
        /// <summary>
        /// A shown value made readable: not precise, its leading number is rounded to one decimal
        /// and the rest (the unit) kept; precise, or without a leading number, it stays as it is.
        /// </summary>
        public static string GetMaybePrecisedReadableString(string s, bool precise)
        {
            double value;
            int len;
            if (precise || !TryParseLeadingNumber(s, out value, out len))
                return s;
            return value.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + s.Substring(len);
        }

        /// <summary>
        /// The number (invariant culture) at the start of s, e.g. 13.2 of "13.2 V".
        /// </summary>
        public static bool TryParseLeadingNumber(string s, out double value)
        {
            int len;
            return TryParseLeadingNumber(s, out value, out len);
        }

        private static bool TryParseLeadingNumber(string s, out double value, out int len)
        {
            value = 0;
            len = 0;
            if (s == null)
                return false;
            while (len < s.Length && (char.IsDigit(s[len]) || s[len] == '.' || (len == 0 && s[len] == '-')))
                len++;
            return double.TryParse(s.Substring(0, len), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        internal static class FaultCode
        {
            /// <summary>
            /// Reads the first DTC of an OBD "show DTCs" reply (service 0x43: count, then two bytes
            /// per DTC); false when the reply lists none.
            /// </summary>
            public static bool parseUdsResponse(J1939Msg m, out ushort fault)
            {
                fault = 0;
                byte[] p = m.payload;
                int i = System.Array.IndexOf(p, (byte)0x43);
                if (i < 0 || i + 3 >= p.Length || p[i + 1] == 0)
                    return false;
                fault = (ushort)((p[i + 2] << 8) | p[i + 3]);
                return fault != 0;
            }
        }

        internal static class Convert
        {
            private const double LitersPerCubicFoot = 28.316846592;
            // The dosing valve closes once per pump stroke, at one stroke per second.
            private const double StrokesPerHour = 3600;

            /// <summary>
            /// Two bytes, least significant first, times res.
            /// </summary>
            public static double ByteToDouble(byte lo, byte hi, double res, bool signed)
            {
                int raw = lo | (hi << 8);
                if (signed)
                    raw = (short)raw;
                return raw * res;
            }

            public static double litersToFt3(double liters)
            {
                return liters / LitersPerCubicFoot;
            }

            public static double hoursToStrokes(double hours)
            {
                return hours * StrokesPerHour;
            }
        }

        internal static class Math
        {
            /// <summary>
            /// len bits of b starting at bit pos (0 = least significant).
            /// </summary>
            public static int GetBits(byte b, int pos, int len)
            {
                return (b >> pos) & ((1 << len) - 1);
            }
        }
    }
}
