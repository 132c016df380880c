namespace WK.Radar.Ponto.Data
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Ponto.Objetos;

    public class ColetaAutomaticaDataService : RadarDataService
    {
        public static ColetaAutomaticaDataService Instance { get; } = new ColetaAutomaticaDataService();

        /// <summary>The company's automatic collection, or null when it has none.</summary>
        public ColetaAutomatica Busca(AbreEmpresaResult empresa) => Repositorio.Lista<ColetaAutomatica>(empresa.Id).FirstOrDefault();
    }
}
