namespace WK.Radar.Objetos
{
    using WK.Radar.eSocial;

    /// <summary>A history entry reported to eSocial, with the operation its pending event sends.</summary>
    public interface IHistoricoeSocial
    {
        TipoOperacaoEvento OperacaoeSocial { get; set; }
    }
}
