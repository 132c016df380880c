namespace WK.Radar.Objetos
{
    /// <summary>A part of the value an employee is paid, by its description.</summary>
    public class ComposicaoValores
    {
        public int Id { get; set; }

        public int IdFuncionario { get; set; }

        public string Descricao { get; set; }

        public decimal Valor { get; set; }
    }
}
