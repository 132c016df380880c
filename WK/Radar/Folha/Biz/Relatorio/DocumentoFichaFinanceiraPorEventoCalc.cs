namespace WK.Radar.Folha.Biz.Relatorio
{
    using WK.Radar.Relatorio;

    /// <summary>The report "Ficha Financeira por Evento" (function FFE).</summary>
    public class DocumentoFichaFinanceiraPorEventoCalc : IGeradorWKRelExportacaoAutomatica
    {
        public string GetFuncao() => "FFE";

        public string GetTitulo() => "Ficha Financeira por Evento";
    }
}
