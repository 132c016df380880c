/*
 * Entry point that picks batch jobs by a case-insensitive substring match on the first argument:
 * "-rrs" fires payroll due-date notices and "-ltps" dispatches scheduled eSocial lots.
 */
using System;
using System.Linq;
using WK.Radar;
using WK.Radar.Objetos.Avisos;

using FPService.Servicos;

namespace FPService
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                if (args[0].ToLower().Contains("-rrs"))
                {
                    RadarInstance.Modulo = Modulo.FolhaPagamento;

                    new AvisosVencimentosService(Modulo.FolhaPagamento).DispararAvisos();
                }

                // This check is independent of the one above, so one argument containing both
                // substrings runs both jobs in turn.
                if (args[0].ToLower().Contains("-ltps"))
                {
                    LoteProgramadoService servico = new LoteProgramadoService();

                    servico.DispararLotesProgramados();
                }
            }
        }
    }
}
