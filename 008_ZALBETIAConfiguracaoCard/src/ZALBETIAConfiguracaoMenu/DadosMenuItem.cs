/*
 * One menu entry with a boxed ID, several display and path strings, and permission and parameter
 * lists. It also has its own Itens list of the same type, so menus nest as a tree of any depth.
 */
using System.Collections.Generic;

namespace ZALBETIAConfiguracaoMenu
{
    public class DadosMenuItem
    {
        public System.ValueType ID;
        public string Nome;
        public string Tipo;
        public string Icone;
        public string Caminho;
        public string Componente;
        public string Pagina;
        public string Container;
        public string URLHelp;
        public string DescricaoAdicional;
        public string CaminhoAdicional;
        public List<DadosMenuPermissao> Permissoes;
        public List<DadosMenuParametro> Parametros;
        public List<DadosMenuItem> Itens;
    }
}
