namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's work schedules.</summary>
    public class HorarioBiz : RadarBiz
    {
        public HorarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public Horario Le(int id) => Le<Horario>(id);

        public Horario Existe(ushort codigo)
        {
            return Lista<Horario>().FirstOrDefault(h => h.Codigo == codigo);
        }
    }
}
