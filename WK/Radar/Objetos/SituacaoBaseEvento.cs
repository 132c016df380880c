namespace WK.Radar.Objetos
{
    using WK.Radar.Folha.Objetos;

    /// <summary>A situation whose hours make up a payroll item's base, added or subtracted.</summary>
    public class SituacaoBaseEvento
    {
        public int IdSituacao { get; set; }

        public TipoOperacao Operacao { get; set; }
    }
}
