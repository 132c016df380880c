using ELDETEC.Radar.Objetos.Avisos.Factories;
using ELDETEC.Radar.Ponto.Data;
using ELDETEC.Radar.Objetos.Avisos;

namespace PNService.Factories
{
    public class AvisadorFactory : AvisadorFactoryBase
    {
        /// <summary>
        /// Joins the time-clock data service with this module's e-mail and XML builders.
        /// </summary>
        public AvisadorFactory() : base(AvisoVencimentosPontoDataService.Instance, new AvisoEmailFactory(), new AvisoXmlFactory())
        {
        }
    }
}
