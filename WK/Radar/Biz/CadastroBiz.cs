namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>The eSocial tables, shared by every company.</summary>
    public static class CadastroBiz
    {
        public static List<ItemTabelaESocial> Busca(TipoTabelaESocial tabela) => Repositorio.Lista<ItemTabelaESocial>(0).Where(i => i.Tabela == tabela).ToList();

        /// <summary>The table's item of the id, or null.</summary>
        public static ItemTabelaESocial Le(int id, TipoTabelaESocial tabela) => Busca(tabela).FirstOrDefault(i => i.Id == id);
    }
}
