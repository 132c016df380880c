namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// Chooses the open company's employees by their ids, separated by commas; its label shows the
    /// name of the one employee chosen, or how many. RegistroChanged tells of each change.
    /// </summary>
    public class FuncionarioSelecaoTextBox : FuncionarioTextBoxSelecaoMultipla
    {
        public event EventHandler RegistroChanged;

        public bool ValidarDemitidos { get; set; }

        /// <summary>Dismissed employees may be chosen too.</summary>
        public bool ExibirDemitidos { get; set; }

        /// <summary>The ids of the employees chosen.</summary>
        public uint[] Selecionados
        {
            get { return GetSelecionadosConsiderandoFiliaisInativas(); }
            set { SetIdsSelecionados(value ?? new uint[0]); }
        }

        /// <summary>The ids of the employees chosen, whatever their branch (the store keeps no inactive branches).</summary>
        public uint[] GetSelecionadosConsiderandoFiliaisInativas() => Funcionarios().Select(f => (uint) f.Id).ToArray();

        private Funcionario[] Funcionarios()
        {
            var ids = Text.Split(',').Select(Conversao.ParaInt).Where(id => id != 0).ToList();
            if (ids.Count == 0 || !RadarInstance.TemEmpresaAberta)
                return new Funcionario[0];
            var funcionarios = new FuncionarioBiz(RadarInstance.EmpresaAtual).Busca().Where(f => ExibirDemitidos || f.DataDemissao == null).ToList();
            return ids.Distinct().Select(id => funcionarios.FirstOrDefault(f => f.Id == id)).Where(f => f != null).ToArray();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
            {
                var funcionarios = Funcionarios();
                DescricaoLabel.Text = funcionarios.Length == 1 ? funcionarios[0].Nome
                    : funcionarios.Length == 0 ? (ZeroComoTodos ? "Todos" : string.Empty) : funcionarios.Length + " empregados";
            }
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
