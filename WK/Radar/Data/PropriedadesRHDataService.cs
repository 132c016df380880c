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

        /// <summary>The web properties of the company opened by this name (code); standard ones where none are kept.</summary>
        public PropriedadesRH LeWeb(string empresa)
        {
            var dados = RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString() == empresa);
            return (dados == null ? null : Repositorio.Lista<PropriedadesRH>(dados.Id).FirstOrDefault()) ?? new PropriedadesRH();
        }

        /// <summary>The version of the database of the company opened by this name (code).</summary>
        public int LeVersaoRH(string empresa)
        {
            var dados = RadarInstance.GetEmpresas().FirstOrDefault(e => e.Codigo.ToString() == empresa);
            return dados == null ? 0 : LeVersaoRH(dados);
        }
    }
}
