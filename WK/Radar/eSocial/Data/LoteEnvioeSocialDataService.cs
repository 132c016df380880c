/*
 * Reads and writes eSocial sending batches in the repository, keyed by the company's id, through
 * one shared instance. Busca keeps only the batches of the given environment that the filter
 * accepts. Grava gives a new batch an id and stamps the environment before writing it.
 */
namespace WK.Radar.eSocial.Data
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;

    public class LoteEnvioeSocialDataService : RadarDataService
    {
        public static LoteEnvioeSocialDataService Instance { get; } = new LoteEnvioeSocialDataService();

        public IEnumerable<LoteEnvioeSocial> Busca(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente, LoteEnvioeSocialFiltro filtro) =>
            Repositorio.Lista<LoteEnvioeSocial>(empresa.Id).Where(l => l.Ambiente == ambiente && filtro.Aceita(l)).ToList();

        public void Grava(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente, ref LoteEnvioeSocial lote)
        {
            if (lote.Id == 0)
                lote.Id = Repositorio.NovoId<LoteEnvioeSocial>(empresa.Id);
            // The environment is overwritten on every save, so a stored batch always carries the
            // one passed in.
            lote.Ambiente = ambiente;
            Repositorio.Grava(empresa.Id, lote.Id, lote);
        }
    }
}
