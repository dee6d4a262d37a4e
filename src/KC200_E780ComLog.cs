namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// The same log window as KC102ComLog; one device window is open at a time, so they share its log.
    /// </summary>
    public class KC200_E780ComLog : KC102ComLog
    {
    }
}
