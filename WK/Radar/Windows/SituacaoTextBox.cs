namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A box for a situation's code; its label shows the open company's situation of that code, if Filtro accepts it.</summary>
    public class SituacaoTextBox : WKTextBox
    {
        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public SituacaoFiltro Filtro { get; set; }

        public SituacaoBiz SituacaoBiz => new SituacaoBiz(RadarInstance.EmpresaAtual);

        /// <summary>The situation the code typed names (0 where it names none the box offers); setting it shows that code.</summary>
        public ushort IdSituacao
        {
            get { return Situacao == null ? (ushort) 0 : Text.ParaUshort(); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        /// <summary>The open company's situation of the code typed, if Filtro accepts it; null where none.</summary>
        private Situacao Situacao
        {
            get
            {
                ushort id = Text.ParaUshort();
                var situacao = id == 0 || !RadarInstance.TemEmpresaAberta ? null : SituacaoBiz.Le(id);
                return situacao != null && (Filtro == null || Filtro.Aceita(situacao)) ? situacao : null;
            }
        }

        /// <summary>Whether the code typed names a situation the box offers.</summary>
        public override bool Informado => Situacao != null;

        protected override void OnTextChanged(EventArgs e)
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = Situacao?.Descricao ?? string.Empty;
            base.OnTextChanged(e);
        }
    }
}
