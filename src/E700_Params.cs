/*
 * Holds E700 device values in static fields with no instance state; Init sets the configuration
 * fields back to defaults and allocates fresh TAG, CUSTX and CUSTY arrays.
 */
using System;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// Static settings of the E700 device, shared by every form. ADRS and BAUD are the device's
    /// address and baud code (9600 * 2^BAUD).
    /// </summary>
    public class E700_Params
    {
        public static short ADRS;
        public static short BAUD;
        public static short PV;
        public static short CUR;
        public static short BITLER;
        public static short PVMOD;
        public static short INPT;
        public static short LINZ;
        public static short ZERO;
        public static short SPAN;
        public static short CURL;
        public static short CURH;
        public static short SBRK;
        public static short OUTFRM;
        public static short FILTER;
        public static short CJ;
        public static short LNTYPE;
        public static short PTCON;
        /// <summary>
        /// The three arrays stay null until Init runs, so indexing them earlier throws
        /// NullReferenceException.
        /// </summary>
        public static short[] TAG;
        public static short[] CUSTX;
        public static short[] CUSTY;
        public static short CMD;
        public static short DOUT;
        public static short ADACL;
        public static short ADACH;
        public static short KNL1;
        public static short KNL2;
        public static short KNL3;
        public static short KNL4;
        public static short MV50CR;
        public static short DEG0CR;
        public static short AMBCR;
        public static short L390CR;
        public static short R390CR;
        public static short A390CR;
        public static short MA20CR;
        public static short V10CR;

        /// <summary>
        /// Init sets only ADRS, BAUD, the arrays and the listed configuration fields, for example
        /// ADRS 1, BAUD 0, ZERO 0 and SPAN 1000. Readings and calibration fields such as PV, CUR,
        /// CMD, DOUT and the CR values keep whatever they held.
        /// </summary>
        public static void Init()
        {
            ADRS = 1;
            BAUD = 0;
            // New arrays replace the old ones on every call, so a reference taken before Init
            // keeps the old contents.
            TAG = new short[16];
            CUSTX = new short[21];
            CUSTY = new short[21];
            INPT = 0;
            LINZ = 0;
            ZERO = 0;
            SPAN = 1000;
            CURL = 0;
            CURH = 0;
            SBRK = 0;
            OUTFRM = 0;
            FILTER = 0;
            CJ = 0;
            LNTYPE = 0;
            PTCON = 0;
        }
    }
}
