/*
 * A notice about a time-clock occurrence: the marking's day, the expected schedule and the counted
 * markings.
 */
namespace WK.Radar.Objetos.Avisos
{
    public class AvisoOcorrenciaPonto : AvisoVencimento
    {
        public string DataMarcacao { get; set; }

        public string HorarioPrevisto { get; set; }

        public string MarcacoesApuradas { get; set; }
    }
}
