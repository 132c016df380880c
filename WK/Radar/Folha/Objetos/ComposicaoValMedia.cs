namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payroll item (its id) that makes up an employee's averages.</summary>
    public class ComposicaoValMedia
    {
        public ushort Id { get; set; }
    }
}
