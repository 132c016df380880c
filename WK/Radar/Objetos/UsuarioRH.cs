namespace WK.Radar.Objetos
{
    using System.Linq;
    using WK.Dados;

    /// <summary>The signed-in user's permissions in the RH module.</summary>
    public class UsuarioRH
    {
        public UsuarioRH(string nome)
        {
            Nome = nome;
        }

        public string Nome { get; }

        /// <summary>The user's permission on the screen, or null where he was not granted it.</summary>
        public PermissaoRH GetPermissao(TipoPermissaoRH tipo)
        {
            if (!Repositorio.Lista<Permissao>(0).Any(p => p.Usuario == Nome && p.Nome == tipo.ToString()))
                return null;
            return tipo == TipoPermissaoRH.Funcionario ? new PermissaoFuncionario(Nome) : new PermissaoRH(Nome, tipo);
        }
    }
}
