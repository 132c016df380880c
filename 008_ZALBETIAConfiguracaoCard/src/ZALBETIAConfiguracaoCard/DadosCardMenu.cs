/*
 * Menu reference inside a card, holding only a boxed ID value.
 */
namespace ZALBETIAConfiguracaoCard
{
    public class DadosCardMenu
    {
        public System.ValueType ID;
    }
}
