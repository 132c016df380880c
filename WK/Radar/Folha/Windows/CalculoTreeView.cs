namespace WK.Radar.Folha.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>
    /// The tree of payroll months (CompetenciaTreeView) with, under each month, the company's
    /// calculations of it that generate MostrarTipoFolhaGerada. Choosing a calculation raises
    /// SelecionouCalculos with its sheets.
    /// </summary>
    public class CalculoTreeView : CompetenciaTreeView
    {
        public TipoFolhaGerada MostrarTipoFolhaGerada { get; set; }

        public event CalculoTreeViewEventHandler SelecionouCalculos;

        /// <summary>Setting the company's periods fills the tree.</summary>
        public new PeriodosEmpresarial PeriodosEmpresarial
        {
            get { return base.PeriodosEmpresarial; }
            set
            {
                base.PeriodosEmpresarial = value;
                Reload();
            }
        }

        /// <summary>The month chosen (that of the calculation chosen); MinValue when none is.</summary>
        public Competencia CompetenciaSelecionada
        {
            get
            {
                for (var node = SelectedNode; node != null; node = node.Parent)
                    if (node.Tag is Competencia)
                        return (Competencia) node.Tag;
                return Competencia.MinValue;
            }
            set
            {
                var node = Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).SelectMany(a => a.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Tag is Competencia && (Competencia) n.Tag == value);
                if (node != null)
                    SelectedNode = node;
            }
        }

        /// <summary>Lists the months of the company's period and their calculations again.</summary>
        public void Reload()
        {
            if (!RadarInstance.TemEmpresaAberta)
                return;
            var biz = new CalculoFolhaBiz(RadarInstance.EmpresaAtual);
            var periodo = biz.LePeriodoMovimentacaoBloqueio();
            SetPeriodo(periodo.CompetenciaInicioVisualizacao, periodo.CompetenciaTerminoVisualizacao);
            var calculos = biz.Busca(new CalculoFiltro { TipoFolhaGerada = MostrarTipoFolhaGerada });
            foreach (TreeNode ano in Nodes[0].Nodes)
                foreach (TreeNode mes in ano.Nodes)
                    foreach (var calculo in calculos.Where(c => c.Competencia == (Competencia) mes.Tag).OrderBy(c => c.Id))
                        mes.Nodes.Add(new TreeNode(calculo.TipoFolha.GetDescricao() + (calculo.Sequencia > 1 ? " " + calculo.Sequencia : string.Empty)) { Tag = calculo });
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            var calculo = e.Node?.Tag as Calculo;
            if (calculo == null)
            {
                base.OnAfterSelect(e);
                return;
            }
            var folhas = new FolhaFuncionarioBiz(RadarInstance.EmpresaAtual).Busca(calculo);
            SelecionouCalculos?.Invoke(this, new CalculoTreeViewEventArgs(new[] { e.Node }, folhas));
        }
    }
}
