/*
 * Holds the device's live readings (BNo, PV, CUR) and its editable settings as static fields.
 */
using System;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// Static settings of the old-protocol KC100/E770 device, shared by every form.
    /// </summary>
    public class KC100_E770_Params
    {
        public static short BNo;
        public static short PV;
        public static short CUR;
        public static short InputType;
        public static short Zero;
        public static short Span;
        public static short Curl;
        public static short Curh;
        public static short Konbtad;

        /// <summary>
        /// Restores the settings to defaults, with Span at 1000 and the rest at 0; the readings are
        /// left unchanged.
        /// </summary>
        public static void Init()
        {
            InputType = 0;
            Zero = 0;
            Span = 1000;
            Curl = 0;
            Curh = 0;
            Konbtad = 0;
        }
    }
}
