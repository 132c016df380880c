namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A contractor (individual contributor) paid by the company, with his web password (its SHA-256 hash).</summary>
    public class Terceiro
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Senha { get; set; }

        public bool ValidatePassword(string senha) => Senha != null && Senha == Funcionario.Hash(senha);
    }
}
