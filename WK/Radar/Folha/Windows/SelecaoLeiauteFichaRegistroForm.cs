namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "FRG"); the filter it leaves is a FiltroDocumentoFichaRegistro.</summary>
    public class SelecaoLeiauteFichaRegistroForm : SelecaoLeiauteForm<FiltroDocumentoFichaRegistro>
    {
        public SelecaoLeiauteFichaRegistroForm(bool opcao1, bool opcao2) : base("FRG")
        {
        }

        /// <summary>The document printed: "FRG" (general) or "FRD"; its layouts are listed.</summary>
        public string FuncaoDocumento { get => Funcao; set => Funcao = value; }
    }
}
