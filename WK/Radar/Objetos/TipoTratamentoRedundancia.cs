namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How a scheduled item that repeats one already in the payroll is treated.</summary>
    public enum TipoTratamentoRedundancia
    {
        [Description("Acumula")] Acumula,
    }
}
