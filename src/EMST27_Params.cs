/*
 * Holds static short fields shared across the process, and Init sets five of them to fixed
 * starting values. The other methods convert a decimal-point count into a numeric format pattern
 * and back, or scale a raw integer by that count. Counts 0 to 3 are handled, and any other count
 * falls back to no decimals.
 */
using System;

namespace CeviriciKonfigurasyon
{
    public class EMST27_Params
    {
        public static short PV;
        public static short CUR;
        public static short FLAG;
        public static short KANAL;
        public static short KOMUT;
        public static short CLBVAL;
        public static short ZERO;
        public static short SPAN;
        public static short SBRK;
        public static short CURDIR;
        public static short R100CR;
        public static short R200CR;
        public static short MA4CR;
        public static short MA20CR;
        public static short INTYPE;
        public static short R1000CR;
        public static short R2000CR;

        /// <summary>
        /// Only ZERO, SPAN, SBRK, CURDIR and INTYPE are set here. The other fields keep whatever
        /// they hold, which is 0 for a static field that was never assigned.
        /// </summary>
        public static void Init()
        {
            ZERO = 0;
            SPAN = 2000;
            SBRK = 0;
            CURDIR = 0;
            INTYPE = 0;           
        }

        /// <summary>
        /// DP 2 gives "0.00", a pattern that double.ToString can use to show two decimals.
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
        /// Reverses NokForm for its four patterns. Any other string, such as "0.0000", maps to 0.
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
        /// Uses the same scaling for a signed 16-bit value, so DP 1 and -250 give -25.
        /// </summary>
        public static double NokDiv(int DP, Int16 Prm)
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
        /// Uses the same scaling for an unsigned 32-bit value, so DP 3 and 4000 give 4.
        /// </summary>
        public static double NokDivInt(int DP, UInt32 Prm)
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
    }
}
