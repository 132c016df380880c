/*
 * Top-level card configuration holding a boxed version value and the list of cards.
 */
using System.Collections.Generic;

namespace ZALBETIAConfiguracaoCard
{
    public class DadosCardHeader
    {
        public System.ValueType Versao;
        public List<DadosCard> Cards;
    }
}
