/*
 * Writes automatic-collection log rows, giving a new row an id first.
 */
namespace WK.Radar.Ponto.Biz
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    public class ColetaAutomaticaLogBiz : RadarBiz
    {
        public ColetaAutomaticaLogBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>Stores the row, giving a new one its id.</summary>
        public void Grava(ref ColetaAutomaticaLog log)
        {
            // An Id of 0 marks a row not yet stored; any other Id is written under that same id.
            if (log.Id == 0)
                log.Id = NovoId<ColetaAutomaticaLog>();
            Grava(log.Id, log);
        }
    }
}
