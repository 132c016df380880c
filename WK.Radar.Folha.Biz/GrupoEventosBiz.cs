namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The open company's groups of payroll items.</summary>
    public class GrupoEventosBiz : RadarBiz
    {
        public GrupoEventosBiz() : base(RadarInstance.EmpresaAtual)
        {
        }

        public List<GrupoEventos> Busca() => Lista<GrupoEventos>();

        /// <summary>The kinds of the groups the item is in.</summary>
        public List<TipoGrupoEventos> GetTiposGrupoRubrica(ushort idEvento) =>
            Busca().Where(g => g.IdsEventos.Contains(idEvento)).Select(g => g.Tipo).Distinct().OrderBy(t => t).ToList();

        /// <summary>Puts the item destino in each group of those kinds that holds the item origem.</summary>
        public void GravaRubricaConformeTipoGrupo(ushort idOrigem, ushort idDestino, List<TipoGrupoEventos> tipos)
        {
            foreach (var grupo in Busca().Where(g => tipos.Contains(g.Tipo) && g.IdsEventos.Contains(idOrigem) && !g.IdsEventos.Contains(idDestino)))
            {
                grupo.IdsEventos.Add(idDestino);
                Grava(grupo.Id, grupo);
            }
        }
    }
}
