/*
 * Holds one card's configuration: a title, boxed ID and minimum row and column values, and lists
 * of permissions, personalisation entries and menus.
 */
using System.Collections.Generic;

namespace ZALBETIAConfiguracaoCard
{
    public class DadosCard
    {
        public string Titulo;
        public System.ValueType ID;
        public System.ValueType MinimoLinhas;
        public System.ValueType MinimoColunas;
        public List<DadosCardPermissao> Permissoes;
        public List<DadosCardPersonalizacao> Personalizacao;
        public List<DadosCardMenu> Menus;
    }
}
