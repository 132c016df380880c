namespace WK.Radar.Folha.Data
{
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class ExameDataService : RadarDataService
    {
        public Exame Le(AbreEmpresaResult empresa, int id) => Repositorio.Le<Exame>(empresa.Id, id);
    }
}
