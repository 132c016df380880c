namespace RadarWebNetMVC.Models
{
    /// <summary>The signed-in user the session holds: his company, branch and record.</summary>
    public class UsuarioAcesso
    {
        public string Empresa { get; set; }

        public int IdFilial { get; set; }

        public int IdFuncionario { get; set; }

        public string Nome { get; set; }

        public bool Contratado { get; set; }
    }
}
