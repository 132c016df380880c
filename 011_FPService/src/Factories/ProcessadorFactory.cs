/*
 * Supplies the notice processors this service adds to the shared factory base. Each processor
 * receives the same company and the same list of due-date communications. Twelve processors are
 * created in a fixed order.
 */
namespace FPService.Factories
{
    using System.Collections.Generic;
    using FPService.Servicos.Processadores;
    using WK.Radar;
    using WK.Radar.Objetos.Avisos;
    using WK.Radar.Objetos.Avisos.Factories;
    using WK.Radar.Objetos.Avisos.Processadores;

    public class ProcessadorFactory : ProcessadorFactoryBase
    {
        /// <summary>
        /// A new list with new processors is built on every call, so no processor instance is
        /// reused between calls. Adding an occurrence kind means adding its processor here.
        /// </summary>
        protected override IEnumerable<IProcessadorVencimentos> CriarProcessadoresDisponiveisEspecificos(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
        {
            return new List<IProcessadorVencimentos>()
                       {
                           new ProcessadorAtestados(empresa, comunicadoVencimentos), 
                           new ProcessadorContratos(empresa, comunicadoVencimentos), 
                           new ProcessadorExamesMedicos(empresa, comunicadoVencimentos),
                           new ProcessadorFerias(empresa, comunicadoVencimentos),
                           new ProcessadorEstabilidades(empresa, comunicadoVencimentos),
                           new ProcessadorDependentesIR(empresa, comunicadoVencimentos),
                           new ProcessadorDependentesSalarioFamilia(empresa, comunicadoVencimentos),
                           new ProcessadorDocumentosSalarioFamilia(empresa, comunicadoVencimentos),
                           new ProcessadorAvisoPrevio(empresa, comunicadoVencimentos),
                           new ProcessadorPagamentoRescisao(empresa, comunicadoVencimentos),
                           new ProcessadorProgramacaoFerias(empresa, comunicadoVencimentos),
                           new ProcessadoreSocial(empresa, comunicadoVencimentos)
                       };
        }
    }
}
