namespace WK.Radar.Objetos
{
    /// <summary>An employee's id, code and name, as the lists of employees show them.</summary>
    public class FuncionarioSimplificado
    {
        public int Id { get; set; }

        public int Codigo { get; set; }

        public string Nome { get; set; }
    }
}
