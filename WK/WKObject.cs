namespace WK
{
    /// <summary>Base of the suite's business objects, as the audit log takes them.</summary>
    public abstract class WKObject
    {
    }
}
