namespace WK.Radar.Data
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    public class PropriedadesRHDataService : RadarDataService
    {
        public static PropriedadesRHDataService Instance { get; } = new PropriedadesRHDataService();

        /// <summary>The version of the company's database, or 0 when none is recorded.</summary>
        public int LeVersaoRH(Empresa empresa)
        {
            var propriedades = Repositorio.Lista<PropriedadesRH>(empresa.Id).FirstOrDefault();
            return propriedades == null ? 0 : propriedades.VersaoRH;
        }
    }
}
