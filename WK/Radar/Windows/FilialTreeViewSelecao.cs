/*
 * Supplies SelecaoTreeView with the open company's branches as pairs of id and "code - name",
 * ordered by code. When one is checked, it reads that branch again by id and raises FilialChecked
 * with it.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The open company's branches, to check.</summary>
    public class FilialTreeViewSelecao : SelecaoTreeView
    {
        public bool DemonstrarMatrizFilial { get; set; }

        public Filial FilialSelecionada { get; set; }

        public ModoFilialTreeView Modo { get; set; }

        public bool SomenteLeitura { get; set; }

        public event FilialTreeViewEventHandler FilialChecked;

        protected override IEnumerable<KeyValuePair<int, string>> Itens() =>
            new FilialBiz(RadarInstance.EmpresaAtual).Busca().OrderBy(f => f.Codigo).Select(f => new KeyValuePair<int, string>(f.Id, f.Codigo + " - " + f.Nome));

        /// <summary>
        /// Each check builds a new FilialBiz and reads the branch from it by id.
        /// </summary>
        protected override void OnChecked(int id) => FilialChecked?.Invoke(this, new FilialTreeViewEventArgs(new FilialBiz(RadarInstance.EmpresaAtual).Le(id)));
    }
}
