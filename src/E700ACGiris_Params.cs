/*
 * Holds one shared set of static 16-bit device parameters, plus helpers that convert between a
 * decimal-place count, a numeric format string and a scaled reading. Fields start at 0 like any
 * static field. Init assigns only the zero, span, input type, current direction and output type
 * fields and leaves the rest unchanged. The Nok helpers treat a stored value as an integer scaled
 * by ten to the power of the decimal-place count, and divide that scale back out.
 */
using System;

namespace CeviriciKonfigurasyon
{
    public class E700ACGiris_Params
    {
        
        public static short PV;
        public static short CUR;
        public static short FLAG;
        public static short KANAL;
        public static short KANAL2;
        public static short KOMUT;
        public static short CLBVAL;
        public static short ZERO;
        public static short SPAN;
        public static short INTYPE;
        public static short CURDIR;
        public static short VZEROCR;
        public static short VSPANCR;
        public static short MA4CR;
        public static short MA20CR;
        public static short OUTTYPE;
        public static short AZEROCR;
        public static short ASPANCR;
        public static short A002CR;
        

        public static void Init()
        {
            ZERO = 0;

            SPAN = 3000;
            INTYPE = 0;
            CURDIR = 0;
            OUTTYPE = 0;
        }

        /// <summary>
        /// Maps a decimal-place count from 0 to 3 to a format string with that many places, so 2
        /// gives "0.00". Any other count falls back to no decimals.
        /// </summary>
        public static string NokForm(int DP)
        {
            switch(DP)
            {
                case 0:
                    return "0";
                case 1:
                    return "0.0";
                case 2:
                    return "0.00";
                case 3:
                    return "0.000";
                default:
                    return "0";

            }
        }

        /// <summary>
        /// Reverses NokForm, so "0.000" gives 3. An unrecognised string gives 0, the same result as
        /// "0".
        /// </summary>
        public static UInt16 NokFormT(string DP)
        {
            switch (DP)
            {
                case "0":
                    return 0;
                case "0.0":
                    return 1;
                case "0.00":
                    return 2;
                case "0.000":
                    return 3;
                default:
                    return 0;


            }
        }

        public static double NokDivT(int DP, string Prm)
        {
            switch (DP)
            {
                case 0:
                    return Convert.ToDouble(Prm);
                case 1:
                    return Convert.ToDouble(Prm) / 10;
                case 2:
                    return Convert.ToDouble(Prm) / 100;
                case 3:
                    return Convert.ToDouble(Prm) / 1000;
                default:
                    return Convert.ToDouble(Prm);

            }
        }

        /// <summary>
        /// Applies the same scaling to a stored short. A SPAN of 3000 with DP 3 gives 3.0, and any
        /// DP outside 0 to 3 returns the value unscaled.
        /// </summary>
        public static double NokDiv(int DP, short Prm)
        {
            switch (DP)
            {
                case 0:
                    return Convert.ToDouble(Prm);
                case 1:
                    return Convert.ToDouble(Prm) / 10;
                case 2:
                    return Convert.ToDouble(Prm) / 100;
                case 3:
                    return Convert.ToDouble(Prm) / 1000;
                default:
                    return Convert.ToDouble(Prm);

            }
        }

        /// <summary>
        /// Same scaling for an unsigned 32-bit value, which can exceed the range of a short.
        /// </summary>
        public static double NokDivInt(int DP, UInt32 Prm)
        {
            switch (DP)
            {
                case 0:
                    return Convert.ToDouble(Prm);
                case 1:
                    return Convert.ToDouble(Prm) / 10;
                case 2:
                    return Convert.ToDouble(Prm) / 100;
                case 3:
                    return Convert.ToDouble(Prm) / 1000;
                default:
                    return Convert.ToDouble(Prm);

            }
        }
    }



    
}
