namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>What a payroll item's calculation base is taken from.</summary>
    public enum TipoBaseEvento
    {
        Salario,
        Rubrica,
    }
}
