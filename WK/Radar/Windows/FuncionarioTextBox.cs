namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Windows.Forms;

    /// <summary>An employee of the open company, by id; DescricaoLabel shows the name.</summary>
    public class FuncionarioTextBox : WKTextBox
    {
        private FuncionarioBiz funcionarioBiz;

        public FuncionarioTextBox()
        {
            Numerico = true;
        }

        public Label DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        /// <summary>The branch box whose branch the employees are offered from.</summary>
        public TextBox FilialTextBox { get; set; }

        public FuncionarioBiz FuncionarioBiz
        {
            get
            {
                if (funcionarioBiz == null || funcionarioBiz.Empresa != RadarInstance.EmpresaAtual)
                    funcionarioBiz = new FuncionarioBiz(RadarInstance.EmpresaAtual);
                return funcionarioBiz;
            }
        }

        public int IdFuncionario
        {
            get { return Conversao.ParaInt(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = IdFuncionario == 0 || !RadarInstance.TemEmpresaAberta ? string.Empty : FuncionarioBiz.Le(IdFuncionario)?.Nome ?? string.Empty;
            base.OnTextChanged(e);
        }
    }
}
