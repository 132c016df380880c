namespace WK.Radar.Windows
{
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>An employee of the open company, typed by its id; its label shows the name.</summary>
    public class FuncionarioTextBox : F4TextBox
    {
        public TextBox FilialTextBox { get; set; }

        public uint IdFuncionario
        {
            get { return (uint) Conversao.ParaUlong(Text); }
            set { Text = value.ToString(); }
        }

        /// <summary>The employee typed, null where none.</summary>
        public Funcionario FuncionarioSelecionado => RadarInstance.TemEmpresaAberta && IdFuncionario != 0 ? new FuncionarioBiz(RadarInstance.EmpresaAtual).Le(IdFuncionario) : null;

        protected override string Descricao(int id) => FuncionarioSelecionado?.Nome;
    }
}
