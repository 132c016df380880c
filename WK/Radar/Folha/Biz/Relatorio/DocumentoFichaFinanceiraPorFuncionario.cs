namespace WK.Radar.Folha.Biz.Relatorio
{
    using WK.Radar.Relatorio;

    /// <summary>The report "Ficha Financeira por Funcionário" (function FFF).</summary>
    public class DocumentoFichaFinanceiraPorFuncionario : IGeradorWKRelExportacaoAutomatica
    {
        public string GetFuncao() => "FFF";

        public string GetTitulo() => "Ficha Financeira por Funcionário";
    }
}
