namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// A tree of payroll months: a root node, a node per year, and under each year its months of the
    /// period. Choosing a node raises SelecionouElementoRaiz, SelecionouAno or SelecionouCompetencia.
    /// </summary>
    public class CompetenciaTreeView : WKTreeView
    {
        private bool preenchendo;

        public TipoOrdenacao Ordenacao { get; set; }

        public PeriodosEmpresarial PeriodosEmpresarial { get; set; }

        public event CompetenciaTreeViewEventHandler SelecionouCompetencia;

        public event DataTreeViewAnoEventHandler SelecionouAno;

        public event TreeViewEventHandler SelecionouElementoRaiz;

        /// <summary>
        /// Lists the months from inicio to termino. The node chosen before (the same year or month)
        /// is chosen again where the period still holds it, and its event is raised.
        /// </summary>
        public void SetPeriodo(Competencia inicio, Competencia termino)
        {
            string caminho = SelectedNode?.FullPath;
            var meses = new List<MesAno>();
            for (var mes = inicio.ParaMesAno(); mes <= termino.ParaMesAno(); mes = mes.Mes == 12 ? new MesAno(1, mes.Ano + 1) : new MesAno(mes.Mes + 1, mes.Ano))
                meses.Add(mes);
            if (Ordenacao == TipoOrdenacao.Decrescente)
                meses.Reverse();

            preenchendo = true;
            try
            {
                BeginUpdate();
                Nodes.Clear();
                var raiz = Nodes.Add("Competências");
                foreach (var ano in meses.GroupBy(m => m.Ano))
                {
                    var anoNode = raiz.Nodes.Add(ano.Key.ToString());
                    anoNode.Tag = ano.Key;
                    foreach (var mes in ano)
                        anoNode.Nodes.Add(new TreeNode(mes.ToString()) { Tag = new Competencia(mes) });
                }
                EndUpdate();
                SelectedNode = Encontra(Nodes, caminho);
            }
            finally
            {
                preenchendo = false;
            }
            Seleciona(SelectedNode);
        }

        private static TreeNode Encontra(TreeNodeCollection nodes, string caminho)
        {
            foreach (TreeNode node in nodes)
                if (node.FullPath == caminho)
                    return node;
                else if (caminho != null && caminho.StartsWith(node.FullPath + node.TreeView.PathSeparator))
                    return Encontra(node.Nodes, caminho);
            return null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!preenchendo)
                Seleciona(e.Node);
        }

        private void Seleciona(TreeNode node)
        {
            if (node == null)
                return;
            if (node.Level == 0)
                SelecionouElementoRaiz?.Invoke(this, new TreeViewEventArgs(node));
            else if (node.Level == 1)
                SelecionouAno?.Invoke(this, new AnoSelecionadoEventArgs((int) node.Tag));
            else
                SelecionouCompetencia?.Invoke(this, new CompetenciaTreeViewEventArgs((Competencia) node.Tag));
        }
    }
}
