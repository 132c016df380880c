/*
 * A notice about an overtime rule's validity, with its description.
 */
namespace WK.Radar.Objetos.Avisos
{
    public class AvisoVigenciaHE : AvisoVencimento
    {
        public string DescricaoHoraExtra { get; set; }
    }
}
