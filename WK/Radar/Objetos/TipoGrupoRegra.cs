namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The group of a payroll item's rule, which decides which of its fields apply.</summary>
    public enum TipoGrupoRegra
    {
        Nenhum,
        Valor,
        Percentual,
        Media,
        Adicional,
    }
}
