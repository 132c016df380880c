namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payroll item of an employee's sheet, with its reference (hours, days, %) and value.</summary>
    public class EventoCalculado
    {
        public int IdTabelaEventos { get; set; }

        public ushort IdEvento { get; set; }

        public decimal Referencia { get; set; }

        public decimal ValorCalculado { get; set; }
    }
}
