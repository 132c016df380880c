namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's report groupings.</summary>
    public class AgrupamentoRelatoriosBiz : RadarBiz
    {
        public AgrupamentoRelatoriosBiz(Empresa empresa) : base(empresa)
        {
        }

        public AgrupamentoRelatorios[] Busca() => Lista<AgrupamentoRelatorios>().OrderBy(a => a.Codigo).ToArray();

        /// <summary>The grouping of the code, or null.</summary>
        public AgrupamentoRelatorios ExisteCodigo(uint codigo) => Lista<AgrupamentoRelatorios>().FirstOrDefault(a => a.Codigo == codigo);

        /// <summary>The code after the highest in use.</summary>
        public uint SugereNovoCodigo() => Lista<AgrupamentoRelatorios>().Select(a => a.Codigo).DefaultIfEmpty(0u).Max() + 1;

        /// <summary>Stores the grouping (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref AgrupamentoRelatorios agrupamento)
        {
            if (agrupamento.Id == 0)
                agrupamento.Id = NovoId<AgrupamentoRelatorios>();
            Grava(agrupamento.Id, agrupamento);
            agrupamento = Le<AgrupamentoRelatorios>(agrupamento.Id);
        }

        public void Exclui(int id) => Exclui<AgrupamentoRelatorios>(id);
    }
}
