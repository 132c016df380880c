namespace WK.Radar.eSocial
{
    /// <summary>Who made a batch: a person, or the scheduled sending.</summary>
    public enum OrigemRegistroeSocial
    {
        Manual,
        Automático,
    }
}
