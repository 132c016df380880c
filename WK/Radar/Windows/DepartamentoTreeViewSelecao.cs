/*
 * Supplies the open company's departments, ordered by id, as tree items. When an item is checked,
 * it raises DepartamentoChecked with the department read again by its id.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;

    /// <summary>The open company's departments, to check.</summary>
    public class DepartamentoTreeViewSelecao : SelecaoTreeView
    {
        public event DepartamentoTreeViewEventHandler DepartamentoChecked;

        protected override IEnumerable<KeyValuePair<int, string>> Itens() =>
            new DepartamentoBiz(RadarInstance.EmpresaAtual).Busca().OrderBy(d => d.Id).Select(d => new KeyValuePair<int, string>(d.Id, d.Descricao));

        protected override void OnChecked(int id) => DepartamentoChecked?.Invoke(this, new DepartamentoTreeViewEventArgs(new DepartamentoBiz(RadarInstance.EmpresaAtual).Le(id)));
    }
}
