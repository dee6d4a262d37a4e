/*
 * Holds one shared, static set of device parameters as plain fields, with helpers that convert
 * between a decimal-point count, a display format string and a scaled value. Init must run before
 * any array field is used: it allocates every array, sets defaults and then fills the range tables
 * through CreateMaxMinValues. Because every member is static, every caller reads and writes the
 * same values, and the constructor adds nothing.
 */
using System;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public class KC102_Params
    {
        public static short PV;
        public static short SV;
        public static short CUR;
        public static short FLAG;
        public static short[] KANAL;
        public static short KOMUT;
        public static short CLBVAL;
        public static short INTYPE;
        public static short ZERO;
        public static short SPAN;
        public static short SBRK;
        public static short CURDIR;
        public static short RTCONN;
        public static short MA4CR;
        public static short MA20CR;
        public static short[] R0CR;
        public static short[] L0CR;
        public static short[] A0CR;
        public static short[] R390CR;
        public static short[] L390CR;
        public static short[] A390CR;
        public static short MV0CR;
        public static short MV50CR;
        public static short NTC0CR;
        public static short CJ;
        public static short[] MaxValues;
        public static short[] MinValues;
        public static short[] SpanValues;

        /// <summary>
        /// Calling this again replaces every array with a new zeroed one, so values stored earlier
        /// are lost. PV, SV, CUR, FLAG, KOMUT, CLBVAL, MA4CR, MA20CR, MV0CR, MV50CR and NTC0CR are
        /// left unchanged, which is zero on first use.
        /// </summary>
        public static void Init()
        {
            KANAL = new short[16];
            ZERO = 0;
            SPAN = 1000;
            SBRK = 0;
            CURDIR = 0;
            // INTYPE is 1 only when the address is exactly 0x25, and 11 for any other address.
            if (KC102.DevAddress == 0x25) INTYPE = 1;
            else INTYPE = 11;
            RTCONN = 0;
            CJ = 0;
            R0CR = new short[4];
            L0CR = new short[4];
            A0CR = new short[4];
            R390CR = new short[4];
            L390CR = new short[4];
            A390CR = new short[4];
            MaxValues = new short[13];
            MinValues = new short[13];
            SpanValues = new short[13];
            // This must come after the three 13-element arrays are allocated above.
            CreateMaxMinValues();
        }

        /// <summary>
        /// The three tables are read together by one shared index from 0 to 12. For example, index
        /// 10 gives a minimum of -2000, a maximum of 11200 and a span value of 500. Calling this
        /// before Init throws NullReferenceException, because the arrays are still null.
        /// </summary>
        public static void CreateMaxMinValues()
        {
            MinValues[0] = -2000; MinValues[1] = -2000; MinValues[2] = -2000; MinValues[3] = -2000; MinValues[4] = -600; MinValues[5] = -600; MinValues[6] = -600; MinValues[7] = -600; MinValues[8] = -600; MinValues[9] = -600; MinValues[10] = -2000; MinValues[11] = -2000; MinValues[12] = -2000;
            MaxValues[0] = 8400; MaxValues[1] = 8400; MaxValues[2] = 8400; MaxValues[3] = 8400; MaxValues[4] = 2400; MaxValues[5] = 2400; MaxValues[6] = 2400; MaxValues[7] = 2400; MaxValues[8] = 2400; MaxValues[9] = 2400; MaxValues[10] = 11200; MaxValues[11] = 13600; MaxValues[12] = 9000;
            SpanValues[0] = 250; SpanValues[1] = 250; SpanValues[2] = 250; SpanValues[3] = 250; SpanValues[4] = 250; SpanValues[5] = 250; SpanValues[6] = 250; SpanValues[7] = 250; SpanValues[8] = 250; SpanValues[9] = 250; SpanValues[10] = 500; SpanValues[11] = 500; SpanValues[12] = 500;
        }

        /// <summary>
        /// Turns a decimal-place count into a .NET numeric format string with that many fixed
        /// decimals. For example, 2 gives "0.00", so 12.3 is shown as "12.30". A count outside 0 to
        /// 3 falls back to "0".
        /// </summary>
        public static string NokForm(int DP)
        {
            switch (DP)
            {
                case 0: return "0";
                case 1: return "0.0";
                case 2: return "0.00";
                case 3: return "0.000";
                default: return "0";
            }
        }

        /// <summary>
        /// Does the reverse of NokForm. Any string that is not one of the four patterns gives 0.
        /// </summary>
        public static UInt16 NokFormT(string DP)
        {
            switch (DP)
            {
                case "0": return 0;
                case "0.0": return 1;
                case "0.00": return 2;
                case "0.000": return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// Divides the parsed number by 10 to the power DP. For example, DP 2 with "1234" gives
        /// 12.34. Parsing follows the current culture and throws FormatException on text that is
        /// not a number.
        /// </summary>
        public static double NokDivT(int DP, string Prm)
        {
            switch (DP)
            {
                case 0: return Convert.ToDouble(Prm);
                case 1: return Convert.ToDouble(Prm) / 10;
                case 2: return Convert.ToDouble(Prm) / 100;
                case 3: return Convert.ToDouble(Prm) / 1000;
                default: return Convert.ToDouble(Prm);
            }
        }

        /// <summary>
        /// Same scaling as NokDivT, but for a short raw value. For example, DP 1 with -600 gives
        /// -60.0.
        /// </summary>
        public static double NokDiv(int DP, short Prm)
        {
            switch (DP)
            {
                case 0: return Convert.ToDouble(Prm);
                case 1: return Convert.ToDouble(Prm) / 10;
                case 2: return Convert.ToDouble(Prm) / 100;
                case 3: return Convert.ToDouble(Prm) / 1000;
                default: return Convert.ToDouble(Prm);
            }
        }

        /// <summary>
        /// Same scaling for an unsigned value, so the result is never negative.
        /// </summary>
        public static double NokDivInt(int DP, uint Prm)
        {
            switch (DP)
            {
                case 0: return Convert.ToDouble(Prm);
                case 1: return Convert.ToDouble(Prm) / 10;
                case 2: return Convert.ToDouble(Prm) / 100;
                case 3: return Convert.ToDouble(Prm) / 1000;
                default: return Convert.ToDouble(Prm);
            }
        }

        public KC102_Params()
        {
        }
    }
}
