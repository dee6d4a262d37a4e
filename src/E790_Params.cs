/*
 * Holds device parameters as process-wide static short fields and turns raw integer readings into
 * scaled doubles based on a decimal-point count. Init resets Zero, Span and the output limits. It
 * picks the limits from the current OutTyp, so OutTyp must be set before Init runs. NokForm and
 * NokFormT map a count of 0 to 3 to a numeric format string and back, and the NokDiv methods
 * divide a raw value by 10 raised to that count. Counts outside 0 to 3 fall back to no scaling and
 * the plain "0" format.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CeviriciKonfigurasyon
{
    public class E790_Params
    {
#region Pramameter Description   
        /// <summary>
        /// Static fields shared by every caller; each starts at 0 until Init or other code assigns
        /// it.
        /// </summary>
        public static short PVRMS=0;
        public static short PVP_P = 0;
        public static short CUR = 0;
        public static short GIRISTIP = 0;
        public static short Zero = 0;
        public static short Span = 0;
        public static short Outl = 0;
        public static short Outh = 0;
        public static short OutTyp = 0;
        public static short OutSrc = 0;
        public static short Offset = 0;
        public static short Dacl = 0;
        public static short Dach = 0;
        public static short A0rms = 0;
        public static short A0p_p = 0;
        public static short A5rms = 0;
        public static short A5p_p = 0;

        public static void Init()
        {
            Zero = 0;
            Span = 500;
            // OutTyp 0 gives limits 400 to 2000; any other value gives 0 to 1000.
            if (OutTyp == 0)
            {
                 Outl = 400;
                 Outh = 2000;
            }
            else
            {
                Outl = 000;
                Outh = 1000;
            }
        }
#endregion

        /// <summary>
        /// Returns a format string with DP zeros after the point, e.g. DP 2 gives "0.00".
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
        /// Inverse of NokForm: "0.00" returns 2, and any unmatched string returns 0.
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
        /// Same scaling as NokDivT for a signed raw value: DP 3 with -1500 gives -1.5.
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
