/*
 * Root of the menu configuration, holding a boxed version and the top-level items.
 */
using System.Collections.Generic;

namespace ZALBETIAConfiguracaoMenu
{
    public class DadosMenu
    {
        public System.ValueType Versao;
        public List<DadosMenuItem> Itens;
    }
}
