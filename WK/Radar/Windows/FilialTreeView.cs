/*
 * Lists the open company's branches as "code - name" nodes under one root, each node tagged with
 * its Filial. The list is rebuilt whenever a company is initialised or closed. In Matriz mode only
 * branches whose CNPJ contains "/0001-" are kept. Selecting a node stores its Filial in
 * FilialSelecionada before either event is raised.
 */
namespace WK.Radar.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>The open company's branches (or head offices) under one root; choosing one raises SelecionouFilial, the root SelecionouElementoRaiz.</summary>
    public class FilialTreeView : WKTreeView
    {
        public FilialTreeView()
        {
            // Opening and closing a company both rebuild through Carrega, which clears the nodes
            // first; Dispose removes these handlers again.
            RadarInstance.InicializouEmpresa += OnEmpresa;
            RadarInstance.FechouEmpresa += OnEmpresa;
        }

        private void OnEmpresa(object sender, EmpresaEventArgs e) => Carrega();

        protected override void Dispose(bool disposing)
        {
            RadarInstance.InicializouEmpresa -= OnEmpresa;
            RadarInstance.FechouEmpresa -= OnEmpresa;
            base.Dispose(disposing);
        }

        public bool DemonstrarMatrizFilial { get; set; }

        public bool DeveExpandir { get; set; }

        public bool SomenteLeitura { get; set; }

        public ModoFilialTreeView Modo { get; set; }

        public Filial FilialSelecionada { get; set; }

        public event FilialTreeViewEventHandler SelecionouFilial;

        public event TreeViewEventHandler SelecionouElementoRaiz;

        public void Carrega()
        {
            Nodes.Clear();
            if (!RadarInstance.TemEmpresaAberta)
                return;
            var raiz = Nodes.Add(Modo == ModoFilialTreeView.Matriz ? "Matrizes" : "Filiais");
            // A null CNPJ is read as empty, so it never matches in Matriz mode; any other mode
            // keeps every branch.
            var filiais = new FilialBiz(RadarInstance.EmpresaAtual).Busca().Where(f => Modo != ModoFilialTreeView.Matriz || (f.Cnpj ?? string.Empty).Contains("/0001-"));
            foreach (var filial in filiais.OrderBy(f => f.Codigo))
                raiz.Nodes.Add(new TreeNode(filial.Codigo + " - " + filial.Nome) { Tag = filial });
            raiz.Expand();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // The root has no Tag, so selecting it clears FilialSelecionada to null and raises
            // SelecionouElementoRaiz instead.
            FilialSelecionada = e.Node?.Tag as Filial;
            if (FilialSelecionada != null)
                SelecionouFilial?.Invoke(this, new FilialTreeViewEventArgs(FilialSelecionada));
            else
                SelecionouElementoRaiz?.Invoke(this, e);
        }
    }
}
