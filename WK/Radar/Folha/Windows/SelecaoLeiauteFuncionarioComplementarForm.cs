namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "RES"); the filter it leaves is a FiltroDocumentoRescisao.</summary>
    public class SelecaoLeiauteFuncionarioComplementarForm : SelecaoLeiauteForm<FiltroDocumentoRescisao>
    {
        public SelecaoLeiauteFuncionarioComplementarForm(bool opcao1) : base("RES")
        {
        }

        public FiltroDocumentoRescisao FiltroRescisao => Filtro;
    }
}
