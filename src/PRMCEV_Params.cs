/*
 * Holds shared static short parameters and converts between a decimal-place count and a numeric
 * value or display pattern. Call Init first to get its defaults; any field it skips stays zero.
 * NokForm and NokFormT map a count of 0 to 3 to and from a format pattern, and the NokDiv methods
 * divide a raw value by ten to that power.
 */
namespace CeviriciKonfigurasyon
{
    using System;
    using System.ComponentModel;    // BindingList için
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class PRMCEV_Params
    {
        /// <summary>
        /// All fields are static, so every caller shares one copy of each value.
        /// </summary>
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
        /// Sets only five fields: SPAN becomes 2000 and the other four become 0. The remaining
        /// fields keep their last written value.
        /// </summary>
        public static void Init()
        {
            ZERO = 00;
            SPAN = 2000;
            SBRK = 00;
            CURDIR = 00;
            INTYPE = 00;
        }
        /// <summary>
        /// Any count outside 0 to 3 falls back to the integer pattern "0".
        /// </summary>
        public static string NokForm(int DP)
        {
            switch (DP)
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
        /// Reverses NokForm, so NokFormT(NokForm(2)) gives 2; an unknown pattern yields 0.
        /// </summary>
        public static ushort NokFormT(string DP)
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
        public static double NokDivT(int DP,string Prm)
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
        /// Same scaling for a signed value: DP 1 with -25 gives -2.5. A count outside 0 to 3 leaves
        /// the value unscaled.
        /// </summary>
        public static double NokDiv(int DP, short  Prm)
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
        /// Unsigned variant: DP 3 with 1500 gives 1.5.
        /// </summary>
        public static double NokDivInt(int DP, uint Prm)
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
