namespace WK.Radar.Folha.Objetos
{
    /// <summary>The filter of a report, as its layout dialog leaves it and a report grouping stores it.</summary>
    public class FiltroRelacaoIRRF
    {
    }
}
