/*
 * Card permission entry that pairs a module name with a boxed value.
 */
namespace ZALBETIAConfiguracaoCard
{
    public class DadosCardPermissao
    {
        public string Modulo;
        public System.ValueType Valor;
    }
}
