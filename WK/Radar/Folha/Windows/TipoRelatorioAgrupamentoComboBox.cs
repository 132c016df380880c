/*
 * A combo box over TipoRelatorioAgrupamento. Each Modo* method narrows the list to the reports
 * that fit one kind of grouping by giving Filtro every other member name. Nenhum always stays
 * available.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>The reports a report grouping may list; each Modo* leaves those that fit the grouping's kind.</summary>
    public class TipoRelatorioAgrupamentoComboBox : BaseEnumComboBox
    {
        public TipoRelatorioAgrupamentoComboBox()
        {
            EnumType = typeof(TipoRelatorioAgrupamento);
        }

        public TipoRelatorioAgrupamento TipoRelatorioAgrupamentoSelecionado => (TipoRelatorioAgrupamento) SelectedEnumValue;

        /// <summary>
        /// The listed names must match TipoRelatorioAgrupamento member names. A name that doesn't
        /// match is ignored, so that report stays hidden.
        /// </summary>
        public void ModoAdmissao() => Modo("Contrato", "Fichario", "EmpregadoDocumentos", "FichaRegistroGeral", "FichaRegistroDocumento", "AtualizacaoCtps", "Ppp");

        public void ModoFolhaPagamento() => Modo("FolhaPagamento", "PensaoAlimenticia", "Medias", "ResumoCalculo", "RelacaoCalculo", "RelacaoCustoEmpregado",
            "RelacaoLiquidosDePagar", "RelacaoGpsPeriodo", "RelacaoCompensacaoOrigem", "RelacaoCompensacaoGPS", "RelacaoFGTS", "RelacaoINSS", "RelacaoIRRF",
            "RelacaoEventosCalculados", "RelacaoFichaFinanceiraPorFuncionario", "RelacaoFichaFinanceiraPorEvento", "RelacaoPensaoAlimenticia", "RelacaoPISFolha",
            "RelacaoAcumuladores", "MapaTroco", "MediasPrevisao", "Desoneracao", "Provisao");

        public void ModoFerias() => Modo("InformativoFerias", "DocumentosFerias", "FolhaPagamento", "PensaoAlimenticia", "Medias");

        public void ModoRescisao() => Modo("Rescisao", "DocumentosRescisao", "PensaoAlimenticia", "Medias", "Ppp", "AtualizacaoCtps", "RelacaoCalculo");

        public void ModoGuias() => Modo("GuiasGPSNormal", "GuiasDARFNormal", "GuiasDARFComplementar");

        /// <summary>
        /// Example: ModoGuias builds Nenhum plus its three names, and Filtro becomes every other
        /// member name, so the list shows only those four.
        /// </summary>
        private void Modo(params string[] relatorios)
        {
            // One extra slot at the front holds Nenhum, so no mode hides it.
            var nomes = new string[relatorios.Length + 1];
            nomes[0] = TipoRelatorioAgrupamento.Nenhum.ToString();
            relatorios.CopyTo(nomes, 1);
            // Filtro names the values left out: all but these.
            Filtro = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(System.Enum.GetNames(typeof(TipoRelatorioAgrupamento)), nomes));
        }
    }
}
