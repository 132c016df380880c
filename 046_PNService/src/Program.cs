/*
 * Console entry point: with arguments it sets the module to Ponto and inspects only the first one.
 * A case-insensitive "-rrs" substring starts collection and "-cav" starts expiry notices. A first
 * argument containing both runs both, in that order; no arguments does nothing.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using WK.Radar;
using WK.Radar.Objetos.Avisos;

namespace PNService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length > 0) {
                RadarInstance.Modulo = Modulo.Ponto;
                if (args[0].ToLower().Contains("-rrs")) {
                    ColetaAutomaticaService coletaAutomaticaService = new ColetaAutomaticaService();
                    coletaAutomaticaService.DispararColeta();
                }
                if (args[0].ToLower().Contains("-cav"))
                {
                    AvisosVencimentosService service = new AvisosVencimentosService(Modulo.Ponto);
                    service.DispararAvisos();
                }
            }
        }
    }
}
