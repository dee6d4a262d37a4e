namespace CeviriciKonfigurasyon
{
    /// <summary>
    /// The same log window as EMST27ComLog; one device window is open at a time, so they share its log.
    /// </summary>
    public class E790ComLog : EMST27ComLog
    {
    }
}
