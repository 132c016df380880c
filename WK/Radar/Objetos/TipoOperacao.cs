namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether a payroll item adds to (Soma) or takes from (Subtracao) a total.</summary>
    public enum TipoOperacao
    {
        Soma,
        Subtracao,
    }
}
