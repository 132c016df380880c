namespace WK.Radar.Objetos
{
    /// <summary>Which of the company's pay items to find (no field set: all).</summary>
    public class EventoFiltro
    {
    }
}
