namespace WK.Radar.Objetos
{
    using WK.Radar.Folha.Objetos;

    /// <summary>An accumulator a payroll item adds to or takes from.</summary>
    public class AcumuladorEvento
    {
        public TipoAcumulador Tipo { get; set; }

        public TipoOperacao Operacao { get; set; }
    }
}
