/*
 * Follows the company lifecycle. On initialisation it fetches simplified employees with an empty
 * FuncionarioFiltro, orders them by code if asked, and rebuilds the nodes under a root titled
 * RootName. On close it only clears the nodes. Selection is routed by node depth, and each
 * employee node carries its FuncionarioSimplificado in Tag.
 */
namespace WK.Radar.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// The open company's employees under a root node ("code - name"); filled when a company is
    /// initialised, emptied when it closes. Choosing a node raises SelecionouElementoRaiz or
    /// SelecionouFuncionario.
    /// </summary>
    public class FuncionarioTreeView : WKTreeView
    {
        public FuncionarioTreeView()
        {
            // In the designer no handlers are hooked, so the tree stays empty there.
            if (DesignModeHelper.Nao)
            {
                RadarInstance.InicializouEmpresa += OnInicializouEmpresa;
                RadarInstance.FechouEmpresa += OnFechouEmpresa;
            }
        }

        public string RootName { get; set; } = Funcionario.DescricaoTelaPlural.FirstCharToUpper();

        public bool DeveExpandir { get; set; }

        public bool ExibirCodigo { get; set; }

        public bool ExibirNome { get; set; }

        public TipoOrdenacaoTreeView Ordenar { get; set; }

        public event FuncionarioTreeViewEventHandler SelecionouFuncionario;

        public event TreeViewEventHandler SelecionouElementoRaiz;

        private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
        {
            System.Collections.Generic.IEnumerable<FuncionarioSimplificado> funcionarios = new FuncionarioBiz(e.Empresa).BuscaSimplificado(new FuncionarioFiltro());
            // Any other Ordenar value keeps the order BuscaSimplificado returns.
            if (Ordenar == TipoOrdenacaoTreeView.Codigo)
                funcionarios = funcionarios.OrderBy(f => f.Codigo);
            // Repainting is suspended while the nodes are replaced, so a long list is drawn once,
            // at EndUpdate.
            BeginUpdate();
            Nodes.Clear();
            var raiz = Nodes.Add(RootName);
            foreach (var funcionario in funcionarios)
                raiz.Nodes.Add(new TreeNode(funcionario.Codigo + " - " + funcionario.Nome) { Tag = funcionario });
            // The root stays collapsed unless DeveExpandir is set before the company is
            // initialised.
            if (DeveExpandir)
                raiz.Expand();
            EndUpdate();
        }

        private void OnFechouEmpresa(object sender, EmpresaEventArgs e) => Nodes.Clear();

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Level 0 is the root; every deeper node is an employee, whose Tag is passed on
            // through the as-cast.
            if (e.Node.Level == 0)
                SelecionouElementoRaiz?.Invoke(this, e);
            else
                SelecionouFuncionario?.Invoke(this, new FuncionarioTreeViewEventArgs(e.Node.Tag as FuncionarioSimplificado));
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                RadarInstance.InicializouEmpresa -= OnInicializouEmpresa;
                RadarInstance.FechouEmpresa -= OnFechouEmpresa;
            }
            base.Dispose(disposing);
        }
    }
}
