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
    }
}
