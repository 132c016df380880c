namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "FIC"); the filter it leaves is a ParametrosDocumentoFuncionarioBase.</summary>
    public class SelecaoLeiauteRelatorioFichariosForm : SelecaoLeiauteForm<ParametrosDocumentoFuncionarioBase>
    {
        public SelecaoLeiauteRelatorioFichariosForm(bool opcao1) : base("FIC")
        {
        }

        public ParametrosDocumentoFuncionarioBase Parametros => Filtro;
    }
}
