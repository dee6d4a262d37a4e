namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// The same log window as E700ACGirisComLog; one device window is open at a time, so they share its log.
    /// </summary>
    public class E700ComLog : E700ACGirisComLog
    {
    }
}
