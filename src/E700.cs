using System;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    public class E700 : Form
    {
        public static bool FirstComm;
        public static bool ParamLoad;
        public static bool CommState;
        public static bool KalibMode;
        public static bool KalibMsgTyp;
        public static bool MsgLoad;
        public static int MsgSyc;
        public static string TurMsg;
        public static string EngMsg;
        public static bool CommSet;
        public static bool CommSend;
    }
}
