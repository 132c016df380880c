namespace WK.Radar.Objetos
{
    /// <summary>An employee in short form: what lists and look-ups show.</summary>
    public class FuncionarioSimplificado
    {
        public uint Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }
    }
}
