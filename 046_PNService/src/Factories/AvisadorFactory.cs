/*
 * Wires the base notice factory to the due-date data service and to this service's email and XML
 * factories.
 */
using WK.Radar.Objetos.Avisos.Factories;
using WK.Radar.Ponto.Data;
using WK.Radar.Objetos.Avisos;

namespace PNService.Factories
{
    public class AvisadorFactory : AvisadorFactoryBase
    {
        public AvisadorFactory() : base(AvisoVencimentosPontoDataService.Instance, new AvisoEmailFactory(), new AvisoXmlFactory())
        {
        }
    }
}
