namespace WK.Radar.Objetos
{
    /// <summary>The user's permission on the employee screen.</summary>
    public class PermissaoFuncionario : PermissaoRH
    {
        public PermissaoFuncionario(string usuario) : base(usuario, TipoPermissaoRH.Funcionario)
        {
        }

        /// <summary>Whether the user may open the employee movement screens.</summary>
        public bool PodeAbrirTelaFuncionarioMovimento() => Possui("Movimento");
    }
}
