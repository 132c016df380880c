namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The rules of a record's month-dated history (its entries and those deleted while editing).</summary>
    public static class HistoricosMesAno
    {
        /// <summary>The latest start; MesAno.MinValue where there is no entry.</summary>
        public static MesAno Ultimo<T>(List<T> historicos) where T : IHistoricoMesAno => historicos.Count == 0 ? MesAno.MinValue : historicos.Max(h => h.Inicio);

        /// <summary>The entry in force in the month: the latest that starts by then, null where none does.</summary>
        public static T EmVigor<T>(List<T> historicos, MesAno mesAno) where T : class, IHistoricoMesAno => historicos.Where(h => h.Inicio <= mesAno).OrderBy(h => h.Inicio).LastOrDefault();

        /// <summary>Puts the entry in place of the one of the same id (or month); a deleted entry goes to excluidos.</summary>
        public static void Adiciona<T>(List<T> historicos, List<T> excluidos, T historico) where T : IHistoricoMesAno
        {
            int i = historicos.FindIndex(h => historico.IdHistorico != 0 ? h.IdHistorico == historico.IdHistorico : h.Inicio == historico.Inicio);
            if (i >= 0)
                historicos.RemoveAt(i);
            if (historico.Excluido)
            {
                if (historico.IdHistorico != 0 && excluidos.All(h => h.IdHistorico != historico.IdHistorico))
                    excluidos.Add(historico);
                return;
            }
            if (historico.IdHistorico == 0)
                historico.IdHistorico = historicos.Concat(excluidos).Select(h => h.IdHistorico).DefaultIfEmpty(0).Max() + 1;
            historicos.Add(historico);
            historicos.Sort((a, b) => a.Inicio.CompareTo(b.Inicio));
        }
    }
}
