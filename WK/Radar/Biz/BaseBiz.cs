namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    public static class BaseBiz
    {
        /// <summary>The company database's properties (blank where none are recorded).</summary>
        public static PropriedadesRH LePropriedadesRH(Empresa empresa)
        {
            return Repositorio.Lista<PropriedadesRH>(empresa.Id).FirstOrDefault() ?? new PropriedadesRH();
        }
    }
}
