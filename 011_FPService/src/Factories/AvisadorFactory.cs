using WK.Radar.Objetos.Avisos.Factories;

namespace FPService.Factories
{
    /// <summary>The payroll's notices are only mailed: this module's e-mail builders, nothing kept for the employees.</summary>
    public class AvisadorFactory : AvisadorFactoryBase
    {
        public AvisadorFactory() : base(new AvisoEmailFactory())
        {
        }
    }
}
