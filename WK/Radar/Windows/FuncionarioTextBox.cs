namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// An employee of the open company, typed by his code; DescricaoLabel shows his name, and
    /// RegistroChanged tells that another (or none) was chosen. Dismissed employees are offered
    /// only where ExibirDemitidos.
    /// </summary>
    public class FuncionarioTextBox : WKTextBox
    {
        private Funcionario selecionado;

        public Label DescricaoLabel { get; set; }

        public bool ExibirDemitidos { get; set; }

        public TextBox FilialTextBox { get; set; }

        public bool GeneroMasculino { get; set; }

        public event EventHandler RegistroChanged;

        /// <summary>The employees of the company open now.</summary>
        public FuncionarioBiz FuncionarioBiz => new FuncionarioBiz(RadarInstance.EmpresaAtual);

        /// <summary>The employee of the code typed, or null.</summary>
        public Funcionario FuncionarioSelecionado => selecionado;

        /// <summary>The chosen employee's id (0: none); setting it shows his code.</summary>
        public uint IdFuncionario
        {
            get { return selecionado == null ? 0 : (uint) selecionado.Id; }
            set
            {
                var funcionario = value == 0 || !RadarInstance.TemEmpresaAberta ? null : new FuncionarioBiz(RadarInstance.EmpresaAtual).LeSimplificado(value);
                Text = funcionario == null ? string.Empty : funcionario.Codigo.ToString();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int codigo;
            Funcionario funcionario = null;
            if (int.TryParse(Text.Trim(), out codigo) && RadarInstance.TemEmpresaAberta)
            {
                funcionario = new FuncionarioBiz(RadarInstance.EmpresaAtual).Busca().FirstOrDefault(f => f.Codigo == codigo && (ExibirDemitidos || f.EstaAtivo(DateTime.Today)));
            }
            if (DescricaoLabel != null)
                DescricaoLabel.Text = funcionario?.Nome ?? string.Empty;
            if (funcionario?.Id == selecionado?.Id)
                return;
            selecionado = funcionario;
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
