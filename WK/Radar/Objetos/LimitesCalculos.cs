namespace WK.Radar.Objetos
{
    /// <summary>The limits that calculations put on the months a history list may change; none by default.</summary>
    public class LimitesCalculos
    {
    }
}
