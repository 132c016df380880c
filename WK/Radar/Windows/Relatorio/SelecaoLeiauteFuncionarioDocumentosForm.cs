namespace WK.Radar.Windows.Relatorio
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "DOC"); the filter it leaves is a ParametrosDocumentoFuncionarioBase.</summary>
    public class SelecaoLeiauteFuncionarioDocumentosForm : SelecaoLeiauteForm<ParametrosDocumentoFuncionarioBase>
    {
        public SelecaoLeiauteFuncionarioDocumentosForm(bool opcao1, bool opcao2) : base("DOC")
        {
        }
    }
}
