namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// An eSocial worker category (701, 711, ...), typed by its code; CategoriaSEFIP is the SEFIP
    /// category and CodigoVinculo the bond it is derived from, which may allow a single one (CategoriaUnica).
    /// </summary>
    public class TipoCategoriaeSocialTextBox : WKTextBox
    {
        public TipoCategoriaeSocial CategoriaeSocial
        {
            get { return (TipoCategoriaeSocial) Conversao.ParaUshort(Text); }
            set { Text = value == TipoCategoriaeSocial.Nenhum ? string.Empty : ((ushort) value).ToString(); }
        }

        public ushort CategoriaSEFIP { get; set; }

        public ushort CodigoVinculo { get; set; }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool ConsiderarOrgaoPublico { get; set; }

        public bool DemonstrarNenhum { get; set; }

        public bool MostrarTodasCategoriasValidas { get; set; }

        public object Filtro { get; set; }

        /// <summary>The one eSocial category the SEFIP category and the bond allow; Nenhum where there are several or none.</summary>
        public TipoCategoriaeSocial CategoriaUnica
        {
            get
            {
                switch (CategoriaSEFIP)
                {
                    case 1:
                        return CodigoVinculo == 50 ? TipoCategoriaeSocial.Temporario : CodigoVinculo == 0 ? TipoCategoriaeSocial.Nenhum : TipoCategoriaeSocial.Empregado;
                    case 4:
                        return TipoCategoriaeSocial.ContratoTermo;
                    case 6:
                        return TipoCategoriaeSocial.Domestico;
                    case 7:
                        return TipoCategoriaeSocial.Aprendiz;
                    default:
                        return TipoCategoriaeSocial.Nenhum;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = CategoriaeSocial == TipoCategoriaeSocial.Nenhum ? string.Empty : CategoriaeSocial.GetDescricao();
            base.OnTextChanged(e);
        }
    }
}
