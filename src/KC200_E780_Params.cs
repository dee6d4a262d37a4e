/*
 * Holds every KC200/E780 value in public static fields that the form finds by name through
 * reflection, so renaming a field breaks the form's lookup of it.
 */
using System;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// Static settings of the KC200/E780 device, shared by every form. The measured values and the
    /// ranges are floats, read by TakeFloat and written by AddFloat as two registers each.
    /// </summary>
    public class KC200_E780_Params
    {
        public static float PV;
        public static float SV;
        public static float CUR;
        public static short PVUnit;
        public static short SVUnit;
        public static short Status;
        public static short InputType;
        public static float PVMax;
        public static float PVMin;
        public static float SVMax;
        public static float SVMin;
        public static float Zero;
        public static float Span;
        public static float PVDamp;
        public static short PVAlarm;
        public static short RTConnType;
        public static float OHMValue;
        public static float SVDamp;
        public static short CJType;
        public static float CJValue;
        /// <summary>
        /// Six words of two characters each, high byte first; null until Init runs, and the form's
        /// tag code needs that array.
        /// </summary>
        public static short[] TAG;
        public static short CMD;
        public static short DOUT;
        public static short ADACL;
        public static short ADACH;
        public static short CH1;
        public static short CH2;
        public static short CH3;
        public static short CH4;
        public static short MV50CR;
        public static short R390G16CR;
        public static short MV0CR;
        public static short R0CR;
        public static short L0CR;
        public static short R390G32CR;
        public static short R390G8CR;
        public static short R390G4CR;
        public static short A0CR;
        public static short Byte1;
        public static short Byte2;
        public static short Byte3;

        /// <summary>
        /// Restores the edited defaults, a Span of 100 and 0 for the others, and gives TAG a new
        /// zeroed array. The live, calibration and HART fields keep their values.
        /// </summary>
        public static void Init()
        {
            TAG = new short[6];
            InputType = 0;
            Zero = 0;
            Span = 100;
            PVDamp = 0;
            SVDamp = 0;
            OHMValue = 0;
            CJValue = 0;
        }
    }
}
