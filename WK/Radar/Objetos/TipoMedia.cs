namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which averages a rule's média field lists.</summary>
    public enum TipoMedia
    {
        Nenhum,
        Horas,
        Valores,
    }
}
