namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's monthly gross revenues, kept per branch (one record a branch, by its id).</summary>
    public class ReceitaBrutaBiz : RadarBiz
    {
        public ReceitaBrutaBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The branches that have revenues.</summary>
        public ReceitaBrutaFilial[] BuscaFilial()
        {
            return Lista<ReceitaBrutaFilial>().Where(r => r.TemReceitas()).OrderBy(r => r.Id).ToArray();
        }

        /// <summary>Stores the branch's month (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ushort idFilial, ref ReceitaBruta receitaBruta)
        {
            var receita = receitaBruta;
            if (receita.Id == 0)
                receita.Id = Lista<ReceitaBrutaFilial>().SelectMany(r => r.GetReceitasBrutas()).Select(r => r.Id).DefaultIfEmpty(0u).Max() + 1;
            var filial = Le<ReceitaBrutaFilial>(idFilial) ?? new ReceitaBrutaFilial { Id = idFilial };
            var receitas = filial.GetReceitasBrutas().Where(r => r.Id != receita.Id).Concat(new[] { receita });
            filial.SetReceitas(receitas.OrderBy(r => r.MesAno).ToArray());
            Grava(idFilial, filial);
            receitaBruta = Le<ReceitaBrutaFilial>(idFilial).GetReceitasBrutas().First(r => r.Id == receita.Id);
        }

        /// <summary>Deletes the branch's month; a branch left with none is deleted.</summary>
        public void Exclui(ushort idFilial, uint id)
        {
            var filial = Le<ReceitaBrutaFilial>(idFilial);
            if (filial == null)
                return;
            filial.SetReceitas(filial.GetReceitasBrutas().Where(r => r.Id != id).ToArray());
            if (filial.TemReceitas())
                Grava(idFilial, filial);
            else
                Exclui<ReceitaBrutaFilial>(idFilial);
        }
    }
}
