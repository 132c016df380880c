namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's tax-relief entries (DesoneracaoObra), kept per branch (one record a branch, by its id).</summary>
    public class DesoneracaoObraBiz : RadarBiz
    {
        public DesoneracaoObraBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>One record for each of the company's branches, with the entries it has.</summary>
        public DesoneracaoFilialObra[] BuscaFilial()
        {
            return Lista<Filial>().OrderBy(f => f.Codigo).Select(f => Le<DesoneracaoFilialObra>(f.Id) ?? new DesoneracaoFilialObra { Id = (ushort) f.Id }).ToArray();
        }

        /// <summary>Stores the branch's entry (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ushort idFilial, ref DesoneracaoObra desoneracao)
        {
            var entrada = desoneracao;
            if (entrada.Id == 0)
                entrada.Id = Lista<DesoneracaoFilialObra>().SelectMany(r => r.GetDesoneracoes()).Select(d => d.Id).DefaultIfEmpty(0u).Max() + 1;
            var filial = Le<DesoneracaoFilialObra>(idFilial) ?? new DesoneracaoFilialObra { Id = idFilial };
            filial.SetDesoneracao(filial.GetDesoneracoes().Where(d => d.Id != entrada.Id).Concat(new[] { entrada }).OrderBy(d => d.InicioVigencia).ToArray());
            Grava(idFilial, filial);
            desoneracao = Le<DesoneracaoFilialObra>(idFilial).GetDesoneracoes().First(d => d.Id == entrada.Id);
        }

        /// <summary>Deletes the branch's entry; a branch left with none is deleted.</summary>
        public void Exclui(ushort idFilial, uint id)
        {
            var filial = Le<DesoneracaoFilialObra>(idFilial);
            if (filial == null)
                return;
            filial.SetDesoneracao(filial.GetDesoneracoes().Where(d => d.Id != id).ToArray());
            if (filial.TemDesoneracoes())
                Grava(idFilial, filial);
            else
                Exclui<DesoneracaoFilialObra>(idFilial);
        }
    }
}
