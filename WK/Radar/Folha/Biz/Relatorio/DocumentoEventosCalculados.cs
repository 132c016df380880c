namespace WK.Radar.Folha.Biz.Relatorio
{
    using WK.Radar.Relatorio;

    /// <summary>The report "Relação de Eventos Calculados" (function REC).</summary>
    public class DocumentoEventosCalculados : IGeradorWKRelExportacaoAutomatica
    {
        public string GetFuncao() => "REC";

        public string GetTitulo() => "Relação de Eventos Calculados";
    }
}
