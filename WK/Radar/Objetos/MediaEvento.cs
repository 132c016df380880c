namespace WK.Radar.Objetos
{
    /// <summary>An average (of hours or values) a payroll item may be paid by.</summary>
    public class MediaEvento
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoMedia Tipo { get; set; }

        public override string ToString() => $"{Codigo} - {Descricao}";
    }
}
