namespace WK
{
    /// <summary>A record of the suite, as the audit log describes it.</summary>
    public abstract class WKObject
    {
    }
}
