namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "CTR"); the filter it leaves is a ParametrosDocumentoFuncionarioBase.</summary>
    public class SelecaoLeiauteRelatorioContratosForm : SelecaoLeiauteForm<ParametrosDocumentoFuncionarioBase>
    {
        public SelecaoLeiauteRelatorioContratosForm(bool opcao1) : base("CTR")
        {
        }

        public ParametrosDocumentoFuncionarioBase Parametros => Filtro;
    }
}
