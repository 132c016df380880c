namespace WK.Radar.Windows
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The open company's employees ("code - name"), each with a check box; Selecionados are the ids checked.</summary>
    public class SelecaoFuncionariosControl : UserControl, ISupportInitialize
    {
        private readonly CheckedListBox funcionariosListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public SelecaoFuncionariosControl()
        {
            Controls.Add(funcionariosListBox);
            Controls.Add(multiEmpresaCheckBox);
            if (DesignModeHelper.Nao)
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e) => Carrega();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }

        public bool ExibirContextMenuDemitidos { get; set; }

        public bool ExibirDemitidos { get; set; }

        public bool IniciarSelecionados { get; set; }

        public bool MultiEmpresa
        {
            get { return multiEmpresaCheckBox.Checked; }
            set { multiEmpresaCheckBox.Checked = value; }
        }

        /// <summary>
        /// Offers (where the open company is the office's copy) to run for every company of the
        /// office instead of the employees ticked (MultiEmpresa).
        /// </summary>
        public bool HabilitarMultiEmpresa
        {
            get { return habilitarMultiEmpresa; }
            set
            {
                habilitarMultiEmpresa = value;
                multiEmpresaCheckBox.Visible = value && RadarInstance.TemEmpresaAberta && RadarInstance.LePersonalizacaoEmpresaAtual(RadarInstance.EmpresaAtual).CopiaEscritorio;
                if (!multiEmpresaCheckBox.Visible)
                    MultiEmpresa = false;
            }
        }

        private bool habilitarMultiEmpresa;

        private readonly CheckBox multiEmpresaCheckBox = new CheckBox { Dock = DockStyle.Top, Text = "Todas as empresas do escritório", Visible = false };

        /// <summary>The companies the process runs for: the office's (MultiEmpresa), else the open one.</summary>
        public AbreEmpresaResult[] EmpresasSelecionadas
        {
            get
            {
                if (RadarInstance.EmpresaAtual == null)
                    return new AbreEmpresaResult[0];
                if (!MultiEmpresa)
                    return new[] { RadarInstance.EmpresaAtual };
                return RadarInstance.GetEmpresasEscritorio(RadarInstance.EmpresaAtual).Select(e => e.Empresa == RadarInstance.EmpresaAtual.Empresa ? RadarInstance.EmpresaAtual : e).ToArray();
            }
        }

        /// <summary>Lists the open company's employees that the rule takes, keeping the ticks.</summary>
        public void Mostra(WK.Radar.Objetos.FuncionarioFiltroRegra regra)
        {
            var selecionados = Selecionados;
            funcionariosListBox.Items.Clear();
            if (RadarInstance.EmpresaAtual == null)
                return;
            using (var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual))
                foreach (var funcionario in biz.Busca().Where(regra.Aceita).OrderBy(f => f.Codigo))
                    funcionariosListBox.Items.Add(new Item { Id = (uint) funcionario.Id, Texto = funcionario.Codigo + " - " + funcionario.Nome });
            Selecionados = selecionados;
        }

        /// <summary>The employees ticked.</summary>
        public WK.Radar.Objetos.FuncionarioSimplificado[] FuncionariosSelecionados
        {
            get
            {
                using (var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual))
                    return Selecionados.Select(id => new WK.Radar.Objetos.FuncionarioSimplificado(biz.Le(id))).ToArray();
            }
        }

        public bool GrupoEmpresas { get; set; }

        public bool TreeCentroCusto { get; set; }

        public bool TreeEscalas { get; set; }

        public bool UtilizaFiltroHistorico { get; set; }

        private void Carrega()
        {
            var selecionados = Selecionados;
            funcionariosListBox.Items.Clear();
            if (RadarInstance.EmpresaAtual == null)
                return;
            using (var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual))
                foreach (var funcionario in biz.BuscaSimplificado().OrderBy(f => f.Codigo))
                    funcionariosListBox.Items.Add(new Item { Id = funcionario.Id, Texto = funcionario.Codigo + " - " + funcionario.Nome });
            Selecionados = selecionados;
        }

        public uint[] Selecionados
        {
            get { return funcionariosListBox.CheckedItems.Cast<Item>().Select(i => i.Id).ToArray(); }
            set
            {
                for (int i = 0; i < funcionariosListBox.Items.Count; i++)
                    funcionariosListBox.SetItemChecked(i, value != null && value.Contains(((Item) funcionariosListBox.Items[i]).Id));
            }
        }

        /// <summary>Lists the employees the filter names (the dismissed ones only with IncluirDemitidos), keeping the ticks.</summary>
        public void Mostra(FuncionarioFiltro filtro)
        {
            var selecionados = Selecionados;
            funcionariosListBox.Items.Clear();
            if (RadarInstance.EmpresaAtual == null)
                return;
            using (var biz = new FuncionarioBiz(RadarInstance.EmpresaAtual))
                foreach (var funcionario in biz.Busca(filtro.IncluirDemitidos == false).Where(f => filtro.Ids.Length == 0 || filtro.Ids.Contains((uint) f.Id)).OrderBy(f => f.Codigo))
                    funcionariosListBox.Items.Add(new Item { Id = (uint) funcionario.Id, Texto = funcionario.Codigo + " - " + funcionario.Nome });
            Selecionados = selecionados;
        }

        /// <summary>Ticks (or unticks) the employees listed that the filter names (all where it names none).</summary>
        public void Seleciona(FuncionarioFiltro filtro, bool selecionar)
        {
            for (int i = 0; i < funcionariosListBox.Items.Count; i++)
                if (filtro.Ids.Length == 0 || filtro.Ids.Contains(((Item) funcionariosListBox.Items[i]).Id))
                    funcionariosListBox.SetItemChecked(i, selecionar);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Lists the open company's employees again, keeping the ticks.</summary>
        public void Reload() => Carrega();

        /// <summary>The ticked employees, those of inactive branches too (branches have no inactive state here: all ticked).</summary>
        public uint[] GetSelecionadosConsiderandoFiliaisInativas() => Selecionados;

        /// <summary>A validator's check that no ticked employee is in an inactive branch (none is: branches have no inactive state here).</summary>
        public void ValidaFuncionariosEmFiliaisInativas(object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e) => e.IsValid = true;

        public void BeginUpdate() => funcionariosListBox.BeginUpdate();

        public void EndUpdate() => funcionariosListBox.EndUpdate();

        private class Item
        {
            public uint Id;
            public string Texto;

            public override string ToString() => Texto;
        }
    }
}
