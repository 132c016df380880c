namespace WK.Radar.Objetos
{
    using System.Linq;
    using WK.Dados;

    /// <summary>A screen of the RH module the user was granted; its functions are further permissions named after it ("Funcionario_Movimento").</summary>
    public class PermissaoRH
    {
        public PermissaoRH(string usuario, TipoPermissaoRH tipo)
        {
            Usuario = usuario;
            Tipo = tipo;
        }

        public string Usuario { get; }

        public TipoPermissaoRH Tipo { get; }

        protected bool Possui(string funcao) =>
            Repositorio.Lista<Permissao>(0).Any(p => p.Usuario == Usuario && p.Nome == Tipo + "_" + funcao);
    }
}
