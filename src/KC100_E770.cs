using System;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public class KC100_E770 : Form
    {
        public static bool CommState;
        public static bool ParamLoad;
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;
        public static int DaCalType;
        public static int DaCalValue;
    }
}
