namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>A branch of the open company, typed by its id; DescricaoLabel shows its name. SomenteMatriz takes head offices only.</summary>
    public class FilialTextBox : WKTextBox
    {
        private FilialBiz filialBiz;

        public FilialTextBox()
        {
            Numerico = true;
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public bool SomenteMatriz { get; set; }

        /// <summary>The branches of the company open now.</summary>
        public FilialBiz FilialBiz
        {
            get
            {
                if (filialBiz == null || filialBiz.Empresa != RadarInstance.EmpresaAtual)
                    filialBiz = new FilialBiz(RadarInstance.EmpresaAtual);
                return filialBiz;
            }
        }

        public ushort IdFilial
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        /// <summary>The branch typed, or null where none of the company matches.</summary>
        public Filial FilialSelecionada => IdFilial == 0 || !RadarInstance.TemEmpresaAberta ? null : FilialBiz.Existe(IdFilial);

        protected override void OnTextChanged(EventArgs e)
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = FilialSelecionada?.Nome ?? string.Empty;
            base.OnTextChanged(e);
        }
    }
}
