using System.Collections.Generic;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// The old-protocol log: the same window as the others, with one text line a frame in place
    /// of bytes. KC100CommFunction logs during the scan too, so the lines exist from the start.
    /// </summary>
    public class KC100_E770ComLog : EMST27ComLog
    {
        public static List<string> RxLines = new List<string>();
        public static List<string> TxLines = new List<string>();

        public KC100_E770ComLog()
        {
            gelenListbox.HorizontalScrollbar = true;
            gidenListbox.HorizontalScrollbar = true;
        }

        /// <summary>
        /// An empty text adds no line; each list keeps the last twenty.
        /// </summary>
        public static void RefreshListbox(string R, string T)
        {
            lock (RxLines)
            {
                if (R != "") RxLines.Add(R);
                if (T != "") TxLines.Add(T);
                if (RxLines.Count > 20) RxLines.RemoveAt(0);
                if (TxLines.Count > 20) TxLines.RemoveAt(0);
            }
        }

        protected override void LoadListboxes()
        {
            lock (RxLines)
            {
                gelenListbox.DataSource = RxLines.ToArray();
                gidenListbox.DataSource = TxLines.ToArray();
            }
            aciklamaListbox.Items.Clear();
        }
    }
}
