/*
 * Offers the items of the eSocial table chosen by TipoTabela and keeps the choice as an id, which
 * ItemTabelaSelecionado reads back through CadastroBiz.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box for an item of an eSocial table (TipoTabela), by id.</summary>
    public class ItensTabelaESocialF4TextBox : F4TextBox
    {
        public TipoTabelaESocial TipoTabela { get; set; }

        public ItemTabelaESocial ItemTabelaSelecionado
        {
            get { return CadastroBiz.Le((int) IdSelecionado, TipoTabela); }
            // A null item sets the id to 0.
            set { IdSelecionado = value?.Id ?? 0; }
        }

        /// <summary>
        /// Each item's Id serves as both its code and its id.
        /// </summary>
        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() => CadastroBiz.Busca(TipoTabela).Select(i => ((long) i.Id, i.Descricao, (long) i.Id));
    }
}
