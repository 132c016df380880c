/*
 * Rebuilds a two-level check tree whenever EmpresasEspecificas is set: each company node holds its
 * AbreEmpresaResult in Tag, and each branch node holds its Filial. Checking a node raises
 * EmpresaChecked or FilialChecked, depending on that tag.
 */
namespace WK.Radar.Windows
{
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>The companies given in EmpresasEspecificas, each with its branches below it, to check.</summary>
    public class EmpresasFiliaisTreeView : WKTreeView
    {
        private AbreEmpresaResult[] empresasEspecificas = new AbreEmpresaResult[0];

        public bool DeveExpandir { get; set; }

        public bool ExibirContextMenuDemitidos { get; set; }

        public bool SomenteFiliaiseSocial { get; set; }

        public event EmpresaTreeViewEventHandler EmpresaChecked;

        public event FilialTreeViewEventHandler FilialChecked;

        public AbreEmpresaResult[] EmpresasEspecificas
        {
            get { return empresasEspecificas; }
            set
            {
                // Null clears the tree; each set drops the old nodes and reads the branches again.
                empresasEspecificas = value ?? new AbreEmpresaResult[0];
                Nodes.Clear();
                foreach (var empresa in empresasEspecificas)
                {
                    var node = Nodes.Add(empresa.ToString());
                    node.Tag = empresa;
                    foreach (var filial in WK.Dados.Repositorio.Lista<Filial>(empresa.Id))
                        node.Nodes.Add(new TreeNode(filial.Codigo + " - " + filial.Nome) { Tag = filial });
                }
            }
        }

        /// <summary>
        /// Only company nodes count, so checked branches are not returned.
        /// </summary>
        public AbreEmpresaResult[] GetEmpresasMarcadas() => Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => (AbreEmpresaResult) n.Tag).ToArray();

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // Any node whose tag is not a company is treated as a branch, so every other node must
            // carry a Filial.
            if (e.Node.Tag is AbreEmpresaResult empresa)
                EmpresaChecked?.Invoke(this, new EmpresaTreeViewEventArgs(empresa));
            else
                FilialChecked?.Invoke(this, new FilialTreeViewEventArgs((Filial) e.Node.Tag));
        }
    }
}
