/*
 * A deadline notice about an hour bank, with its description.
 */
namespace WK.Radar.Objetos.Avisos
{
    public class AvisoBancoHoras : AvisoVencimento
    {
        public string DescricaoBancoHoras { get; set; }
    }
}
