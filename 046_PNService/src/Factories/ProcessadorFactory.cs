/*
 * Supplies the base factory with this service's three due-date processors: bank of hours,
 * differentiated overtime and time-clock occurrences. Each is built with the same company and the
 * same list of configured communications, and each decides from that list whether it runs.
 */
using System.Collections.Generic;
using WK.Radar;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Factories;
using WK.Radar.Objetos.Avisos.Processadores;
using PNService.Processadores;

namespace PNService.Factories
{
    public class ProcessadorFactory : ProcessadorFactoryBase
    {
        protected override IEnumerable<IProcessadorVencimentos> CriarProcessadoresDisponiveisEspecificos(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
        {
            return new IProcessadorVencimentos[]
            {
                new ProcessadorBancoHoras(empresa, comunicadoVencimentos), 
                new ProcessadorVigenciaHE(empresa, comunicadoVencimentos),
                new ProcessadorOcorrenciaPonto(empresa, comunicadoVencimentos)
            };
        }
    }
}
