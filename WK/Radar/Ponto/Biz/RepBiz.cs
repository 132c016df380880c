namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>The company's time clocks.</summary>
    public class RepBiz : RadarBiz
    {
        public RepBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<Rep> Busca() => Lista<Rep>();

        public Rep Le(ushort id) => Le<Rep>(id);

        /// <summary>Stores the clock and hands back the stored copy.</summary>
        public void Grava(ref Rep rep)
        {
            Grava(rep.Id, rep);
            rep = Le<Rep>(rep.Id);
        }
    }
}
