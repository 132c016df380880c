namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// The open company's groups of payroll items, and the system's groups (the standard table,
    /// stored under company 0, codes from 10001 on). A company's changes to a system group are
    /// stored under the company with the group's id, in place of it; ids are unique across both.
    /// </summary>
    public class GrupoEventosBiz : RadarBiz
    {
        private const ushort PrimeiroCodigoSistema = 10001;

        public GrupoEventosBiz() : base(RadarInstance.EmpresaAtual)
        {
        }

        public GrupoEventosBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<GrupoEventos> Busca() => Lista<GrupoEventos>();

        /// <summary>The company's groups and, where incluirSistema, the system's groups it has not changed.</summary>
        public List<GrupoEventos> Busca(bool incluirSistema)
        {
            var grupos = Busca();
            if (incluirSistema)
                grupos.AddRange(BuscaSistema().Where(s => grupos.All(g => g.Id != s.Id)));
            return grupos.OrderBy(g => g.Codigo).ToList();
        }

        public List<GrupoEventos> Busca(TipoGrupoEventos tipo, bool incluirSistema) => Busca(incluirSistema).Where(g => g.Tipo == tipo).ToList();

        public List<GrupoEventos> BuscaSistema() => Repositorio.Lista<GrupoEventos>(0).OrderBy(g => g.Codigo).ToList();

        /// <summary>The group as the company sees it (its own copy of a system group, else the system's).</summary>
        public GrupoEventos Le(int id) => Le<GrupoEventos>(id) ?? Repositorio.Le<GrupoEventos>(0, id);

        public GrupoEventos Existe(ushort codigo) => Busca(true).FirstOrDefault(g => g.Codigo == codigo);

        public GrupoEventos ExisteSistema(ushort codigo) => BuscaSistema().FirstOrDefault(g => g.Codigo == codigo);

        public ushort SugereNovoCodigo() => (ushort) (Busca(true).Where(g => g.Codigo < PrimeiroCodigoSistema).Select(g => (int) g.Codigo).DefaultIfEmpty(0).Max() + 1);

        public ushort SugereNovoCodigoSistema() => (ushort) BuscaSistema().Select(g => g.Codigo + 1).DefaultIfEmpty(PrimeiroCodigoSistema).Max();

        public void Grava(ref GrupoEventos grupo)
        {
            Valida(grupo, Busca(true));
            if (grupo.Id == 0)
                grupo.Id = NovoIdGrupo();
            Grava(grupo.Id, grupo);
            grupo = Le(grupo.Id);
        }

        public void GravaSistema(ref GrupoEventos grupo)
        {
            Valida(grupo, BuscaSistema());
            if (grupo.Id == 0)
                grupo.Id = NovoIdGrupo();
            grupo.GrupoSistema = true;
            Repositorio.Grava(0, grupo.Id, grupo);
            grupo = Repositorio.Le<GrupoEventos>(0, grupo.Id);
        }

        public void Exclui(int id) => Exclui<GrupoEventos>(id);

        public void ExcluiSistema(int id) => Repositorio.Exclui<GrupoEventos>(0, id);

        private static void Valida(GrupoEventos grupo, List<GrupoEventos> grupos)
        {
            if (grupos.Any(g => g.Codigo == grupo.Codigo && g.Id != grupo.Id))
                throw new WKConsistenciaException($"Já existe um grupo de rubricas com o código {grupo.Codigo}.");
        }

        private int NovoIdGrupo() => System.Math.Max(NovoId<GrupoEventos>(), Repositorio.NovoId<GrupoEventos>(0));

        /// <summary>The kinds of the groups the item is in.</summary>
        public List<TipoGrupoEventos> GetTiposGrupoRubrica(ushort idEvento) =>
            Busca().Where(g => g.IdsEventos.Contains(idEvento)).Select(g => g.Tipo).Distinct().OrderBy(t => t).ToList();

        /// <summary>Puts the item destino, with the values of the item origem, in each group of those kinds that holds the origem.</summary>
        public void GravaRubricaConformeTipoGrupo(ushort idOrigem, ushort idDestino, List<TipoGrupoEventos> tipos)
        {
            foreach (var grupo in Busca().Where(g => tipos.Contains(g.Tipo) && g.IdsEventos.Contains(idOrigem) && !g.IdsEventos.Contains(idDestino)))
            {
                var item = (ItemGrupoEventos) grupo.GetItemsComposicao().First(i => i.IdEvento == idOrigem).Clone();
                item.IdEvento = idDestino;
                grupo.AdicionaItemComposicao(item);
                Grava(grupo.Id, grupo);
            }
        }
    }
}
