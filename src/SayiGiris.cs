using System.Windows.Forms;

namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// Reads an entry of a NumericUpDown from its text. Mono's NumericUpDown keeps the old Value
    /// when the first change after a taken entry is the only one, such as one key over a selection.
    /// </summary>
    public static class SayiGiris
    {
        public static decimal Deger(NumericUpDown N)
        {
            decimal V;
            if (decimal.TryParse(N.Text, out V) && V >= N.Minimum && V <= N.Maximum) N.Value = V;
            return N.Value;
        }

        /// <summary>
        /// Sets the Value so that the text shows it too: the entry is taken first, or a Value that
        /// Mono kept stale would equal V and leave the typed text on the screen.
        /// </summary>
        public static void Koy(NumericUpDown N, decimal V)
        {
            Deger(N);
            N.Value = V;
        }
    }
}
