namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether a payroll item adds to (Soma) or takes from (Subtracao) a total (the hour bank has its own, WK.Radar.Ponto.Objetos).</summary>
    public enum TipoOperacao
    {
        Soma,
        Subtracao,

        /// <summary>No operation chosen.</summary>
        [Description("(Nenhum)")]
        Nenhuma,
    }
}
