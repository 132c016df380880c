/*
 * Stores scheduled-batch log entries for a company through the shared Repositorio, giving new
 * entries an id first.
 */
namespace WK.Radar.Folha.eSocial.Data
{
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.eSocial.Objetos;

    public class LogLoteProgramadoDataService : RadarDataService
    {
        /// <summary>
        /// One shared instance with no state of its own.
        /// </summary>
        public static LogLoteProgramadoDataService Instance { get; } = new LogLoteProgramadoDataService();

        public void Grava(AbreEmpresaResult empresa, LogLoteProgramado log)
        {
            // Id 0 marks a new entry; its new id is written back to the log so the caller sees it.
            if (log.Id == 0)
                log.Id = Repositorio.NovoId<LogLoteProgramado>(empresa.Id);
            Repositorio.Grava(empresa.Id, log.Id, log);
        }
    }
}
