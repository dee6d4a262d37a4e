using System.Threading;
using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// The device windows' way to MainForm's Save and Open dialogs, which MainForm's timer shows on
    /// its own thread.
    /// </summary>
    public static class DosyaDiyalog
    {
        /// <summary>
        /// Sets the flag (MainForm.SaveFileOpens or OpenFileOpens), waits until MainForm clears it
        /// and tells whether the dialog's Result is OK. The waiting window pumps no messages
        /// meanwhile: Mono crashed drawing from both threads.
        /// </summary>
        public static bool Ac(ref bool Opens, ref DialogResult Result)
        {
            Opens = true;
            while (Opens)
            {
                Thread.Sleep(10);
            }
            return Result == DialogResult.OK;
        }
    }
}
