namespace WK.Radar.Objetos
{
    /// <summary>The value of a wage floor from a month on.</summary>
    public class PisoEstadualValor
    {
        public MesAno MesAno { get; set; }

        public decimal Valor { get; set; }
    }
}
