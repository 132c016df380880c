namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    public class BancoDeHorasBiz : RadarBiz
    {
        public BancoDeHorasBiz(Empresa empresa) : base(empresa)
        {
        }

        public BancoDeHoras[] Busca() => Lista<BancoDeHoras>().ToArray();
    }
}
