namespace WK.Radar.Objetos
{
    /// <summary>An employee's id, code and name.</summary>
    public class FuncionarioSimplificado
    {
        public uint Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }
    }
}
