namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;

    /// <summary>A total of a sheet: what its items accumulate into one base, and the base taken from it.</summary>
    public class Totalizador
    {
        public TipoAcumulador TipoAcumulador { get; set; }

        public decimal ValorAcumulado { get; set; }

        public decimal ValorBase { get; set; }
    }
}
