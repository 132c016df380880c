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

        /// <summary>The category of the employees the box is meant for (Nenhum: any).</summary>
        public TipoCategoriaeSocial CategoriaeSocial { get; set; }

        public event EventHandler RegistroChanged;

        /// <summary>The employees of the company open now.</summary>
        public FuncionarioBiz FuncionarioBiz => new FuncionarioBiz(RadarInstance.EmpresaAtual);

        /// <summary>The employee of the code typed, or null.</summary>
        public Funcionario FuncionarioSelecionado => selecionado;

        private AbreEmpresaResult empresa;

        /// <summary>The company whose employees are looked up: the open one unless another is set.</summary>
        public AbreEmpresaResult Empresa
        {
            get { return empresa ?? RadarInstance.EmpresaAtual; }
            set { empresa = value; }
        }

        /// <summary>The selected employee's id; 0 clears the box.</summary>
        public uint IdRegistroSelecionado
        {
            get { return IdFuncionario; }
            set { IdFuncionario = value; }
        }

        public FuncionarioSimplificado FuncionarioSimplificadoSelecionado => selecionado == null ? null : new FuncionarioSimplificado(selecionado);

        /// <summary>The branches the caller works on; a code typed finds the employee of any branch, and the caller checks it.</summary>
        public ushort[] IdsFiliais { get; set; }

        /// <summary>The chosen employee's id (0: none); setting it shows his code.</summary>
        public uint IdFuncionario
        {
            get { return selecionado == null ? 0 : (uint) selecionado.Id; }
            set
            {
                var funcionario = value == 0 || Empresa == null ? null : new FuncionarioBiz(Empresa).LeSimplificado(value);
                Text = funcionario == null ? string.Empty : funcionario.Codigo.ToString();
            }
        }

        /// <summary>Whether the code typed names an employee the box offers.</summary>
        public override bool Informado => selecionado != null;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int codigo;
            Funcionario funcionario = null;
            if (int.TryParse(Text.Trim(), out codigo) && Empresa != null)
            {
                funcionario = new FuncionarioBiz(Empresa).Busca().FirstOrDefault(f => f.Codigo == codigo && (ExibirDemitidos || f.EstaAtivo(DateTime.Today)));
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
