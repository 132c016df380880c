/*
 * String key and value pair attached to a menu item as a parameter.
 */
namespace ZALBETIAConfiguracaoMenu
{
    public class DadosMenuParametro
    {
        public string Key;
        public string Value;
    }
}
