namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether the accident led to a leave.</summary>
    public enum TipoAcidente
    {
        [Description("Com afastamento")]
        ComAfastamento,
        [Description("Sem afastamento")]
        SemAfastamento,
    }
}
