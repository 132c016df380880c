namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>
    /// Chooses employees by their codes, separated by commas; its label shows the name of the one
    /// employee chosen, or how many. RegistroChanged tells of each change.
    /// </summary>
    public class FuncionarioSelecaoTextBox : FuncionarioTextBoxSelecaoMultipla
    {
        public event EventHandler RegistroChanged;

        public bool ValidarDemitidos { get; set; }

        /// <summary>Dismissed employees may be chosen too (the look-up lists every employee).</summary>
        public bool ExibirDemitidos { get; set; }

        /// <summary>The ids of the employees chosen.</summary>
        public uint[] Selecionados
        {
            get { return ItensSelecionados.Select(f => f.Id).ToArray(); }
            set { SetIdsSelecionados(value ?? new uint[0]); }
        }

        /// <summary>The employees offered: those of these branches; null offers all.</summary>
        public int[] IdsFiliais
        {
            set
            {
                if (value == null || !RadarInstance.TemEmpresaAberta)
                {
                    FiltroItens = null;
                    return;
                }
                var ids = WK.Dados.Repositorio.Lista<Funcionario>(RadarInstance.EmpresaAtual.Id).Where(f => value.Contains(f.IdFilial)).Select(f => (uint) f.Id).ToList();
                FiltroItens = f => ids.Contains(f.Id);
            }
        }

        /// <summary>The employees chosen, in full.</summary>
        public Funcionario[] FuncionariosSelecionados => Selecionados.Select(id => new WK.Radar.Biz.FuncionarioBiz(RadarInstance.EmpresaAtual).Le(id)).Where(f => f != null).ToArray();

        /// <summary>The ids of the employees chosen, whatever their branch (the store keeps no inactive branches).</summary>
        public uint[] GetSelecionadosConsiderandoFiliaisInativas() => Selecionados;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
            {
                var funcionarios = ItensSelecionados;
                DescricaoLabel.Text = funcionarios.Length == 1 ? funcionarios[0].Nome
                    : funcionarios.Length == 0 ? string.Empty : funcionarios.Length + " " + Funcionario.DescricaoTelaPlural;
            }
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
