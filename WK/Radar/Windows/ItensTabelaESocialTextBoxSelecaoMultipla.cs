namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box of several items of an eSocial table (Tabela), chosen by their ids or with F4.</summary>
    public class ItensTabelaESocialTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<ItemTabelaESocial>
    {
        public TipoTabelaESocial Tabela { get; set; }

        protected override IEnumerable<ItemTabelaESocial> BuscaItens() => CadastroBiz.Busca(Tabela);

        protected override int Codigo(ItemTabelaESocial item) => item.Id;

        protected override string Descricao(ItemTabelaESocial item) => item.Codigo + " - " + item.Descricao;
    }
}
