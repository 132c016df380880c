namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's work schedules.</summary>
    public class HorarioBiz : RadarBiz
    {
        public HorarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<Horario> Busca() => Lista<Horario>();

        public Horario Le(int id) => Le<Horario>(id);

        /// <summary>Stores the record (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref Horario registro)
        {
            if (string.IsNullOrWhiteSpace(registro.Descricao))
                throw new WKConsistenciaException("A descrição deve ser informada.");
            if (registro.Id == 0)
                registro.Id = NovoId<Horario>();
            Grava(registro.Id, registro);
            registro = Le<Horario>(registro.Id);
        }

        public Horario Existe(ushort codigo)
        {
            return Lista<Horario>().FirstOrDefault(h => h.Codigo == codigo);
        }
    }
}
