/*
 * Card personalisation entry that carries only a module name string.
 */
namespace ZALBETIAConfiguracaoCard
{
    public class DadosCardPersonalizacao
    {
        public string Modulo;
    }
}
