namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A tree of the open company's items (branches, departments) with check boxes, one node per item
    /// (Tag: its id); IdsSelecionados holds the checked ones. It fills itself when created and when a
    /// company is opened.
    /// </summary>
    public abstract class SelecaoTreeView : WKTreeView
    {
        protected SelecaoTreeView()
        {
            if (!DesignModeHelper.Nao)
                return;
            RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
            Carrega();
        }

        public bool DeveExpandir { get; set; }

        public bool PropagaAscendente { get; set; }

        /// <summary>The tree that holds the selection (the control itself).</summary>
        public SelecaoTreeView TreeControl => this;

        public List<ushort> IdsSelecionados => Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => (ushort) (int) n.Tag).ToList();

        /// <summary>The items listed: id and text.</summary>
        protected abstract IEnumerable<KeyValuePair<int, string>> Itens();

        protected abstract void OnChecked(int id);

        public void CheckAll(bool marca)
        {
            foreach (TreeNode node in Nodes)
                node.Checked = marca;
        }

        protected void Carrega()
        {
            Nodes.Clear();
            if (!RadarInstance.TemEmpresaAberta)
                return;
            foreach (var item in Itens())
                Nodes.Add(new TreeNode(item.Value) { Tag = item.Key });
        }

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e) => Carrega();

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            OnChecked((int) e.Node.Tag);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
            base.Dispose(disposing);
        }
    }
}
