/*
 * Menu permission entry that pairs a module name with a boxed value.
 */
namespace ZALBETIAConfiguracaoMenu
{
    public class DadosMenuPermissao
    {
        public string Modulo;
        public System.ValueType Valor;
    }
}
