namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// A tree of dates: a root node, a node per year, its months of the period and, once a month is
    /// opened, its days. Choosing a node raises SelecionouElementoRaiz, SelecionouAno,
    /// SelecionouMesAno or SelecionouData.
    /// </summary>
    public class RadarDataTreeView : WKTreeView
    {
        private bool preenchendo;

        public string RootName { get; set; } = "Datas";

        /// <summary>Whether a month opens into its days (false: the tree stops at the months).</summary>
        public bool MostrarData { get; set; } = true;

        public PeriodosEmpresarial PeriodosEmpresarial { get; set; }

        public event DataTreeViewAnoEventHandler SelecionouAno;

        public event DataTreeViewMesAnoEventHandler SelecionouMesAno;

        public event DataTreeViewDataEventHandler SelecionouData;

        public event TreeViewEventHandler SelecionouElementoRaiz;

        /// <summary>Lists the months from inicio to termino and chooses the root, raising its event.</summary>
        public void SetPeriodo(MesAno inicio, MesAno termino)
        {
            TreeNode raiz;
            preenchendo = true;
            try
            {
                BeginUpdate();
                Nodes.Clear();
                raiz = Nodes.Add(RootName);
                for (var mes = inicio; mes != MesAno.MinValue && mes <= termino; mes = new MesAno(mes.DataInicial.AddMonths(1)))
                {
                    var ano = raiz.Nodes.Cast<TreeNode>().LastOrDefault(n => (int) n.Tag == mes.Ano) ?? raiz.Nodes.Add(mes.Ano.ToString());
                    ano.Tag = mes.Ano;
                    // A blank child until the month is opened and its days are listed.
                    var mesNode = new TreeNode(mes.ToString()) { Tag = mes };
                    if (MostrarData)
                        mesNode.Nodes.Add(string.Empty);
                    ano.Nodes.Add(mesNode);
                }
                raiz.Expand();
                EndUpdate();
                SelectedNode = raiz;
            }
            finally
            {
                preenchendo = false;
            }
            Seleciona(raiz);
        }

        /// <summary>The year chosen; 0 where the node chosen is not a year.</summary>
        public int AnoSelecionado => SelectedNode?.Tag is int ano ? ano : 0;

        public MesAno MesAnoSelecionado => SelectedNode?.Tag is MesAno mes ? mes : MesAno.MinValue;

        public DateTime DataSelecionada => SelectedNode?.Tag is DateTime dia ? dia : DateTime.MinValue;

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (e.Node.Tag is MesAno mes && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                for (var dia = mes.DataInicial; dia <= mes.DataFinal; dia = dia.AddDays(1))
                    e.Node.Nodes.Add(new TreeNode(dia.FormatDateTimeToString()) { Tag = dia });
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!preenchendo)
                Seleciona(e.Node);
        }

        private void Seleciona(TreeNode node)
        {
            if (node == null || (node.Level > 0 && node.Tag == null))
                return;
            if (node.Level == 0)
                SelecionouElementoRaiz?.Invoke(this, new TreeViewEventArgs(node));
            else if (node.Tag is int ano)
                SelecionouAno?.Invoke(this, new AnoSelecionadoEventArgs(ano));
            else if (node.Tag is MesAno mes)
                SelecionouMesAno?.Invoke(this, new MesAnoSelecionadoEventArgs(mes));
            else
                SelecionouData?.Invoke(this, new DataSelecionadaEventArgs((DateTime) node.Tag));
        }
    }
}
