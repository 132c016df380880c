namespace WK.Radar.eSocial
{
    /// <summary>Which of a record's events to list; an empty filter lists them all.</summary>
    public class EventoeSocialFiltro
    {
    }
}
