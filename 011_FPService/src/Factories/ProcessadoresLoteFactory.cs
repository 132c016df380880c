/*
 * Returns a new array holding a send processor followed by a query processor, in that order.
 */
namespace FPService.Factories
{
    using System.Collections.Generic;
    using FPService.Interfaces;
    using FPService.Servicos.Processadores.LoteProgramado;

    public static class ProcessadoresLoteFactory
    {
        public static IList<IProcessadorLote> CriaProcessadoresLote()
        {
            return new IProcessadorLote[]
            {
                new ProcessadorEnvio(), 
                new ProcessadorConsulta()
            };
        }
    }
}
