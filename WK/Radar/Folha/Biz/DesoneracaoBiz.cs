namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's tax-relief entries (Desoneracao), kept per branch (one record a branch, by its id).</summary>
    public class DesoneracaoBiz : RadarBiz
    {
        public DesoneracaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>One record for each of the company's branches, with the entries it has.</summary>
        public DesoneracaoFilial[] BuscaFilial()
        {
            return Lista<Filial>().OrderBy(f => f.Codigo).Select(f => Le<DesoneracaoFilial>(f.Id) ?? new DesoneracaoFilial { Id = (ushort) f.Id }).ToArray();
        }

        /// <summary>Stores the branch's entry (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ushort idFilial, ref Desoneracao desoneracao)
        {
            var entrada = desoneracao;
            if (entrada.Id == 0)
                entrada.Id = Lista<DesoneracaoFilial>().SelectMany(r => r.GetDesoneracoes()).Select(d => d.Id).DefaultIfEmpty(0u).Max() + 1;
            var filial = Le<DesoneracaoFilial>(idFilial) ?? new DesoneracaoFilial { Id = idFilial };
            filial.SetDesoneracao(filial.GetDesoneracoes().Where(d => d.Id != entrada.Id).Concat(new[] { entrada }).OrderBy(d => d.MesAno).ToArray());
            Grava(idFilial, filial);
            desoneracao = Le<DesoneracaoFilial>(idFilial).GetDesoneracoes().First(d => d.Id == entrada.Id);
        }

        /// <summary>Deletes the branch's entry; a branch left with none is deleted.</summary>
        public void Exclui(ushort idFilial, uint id)
        {
            var filial = Le<DesoneracaoFilial>(idFilial);
            if (filial == null)
                return;
            filial.SetDesoneracao(filial.GetDesoneracoes().Where(d => d.Id != id).ToArray());
            if (filial.TemDesoneracoes())
                Grava(idFilial, filial);
            else
                Exclui<DesoneracaoFilial>(idFilial);
        }
    }
}
